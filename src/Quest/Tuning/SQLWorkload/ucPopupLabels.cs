/*
 * Turns a list of PopupLabelsEntry items into WinForms labels laid out in one auto-sizing
 * TableLayoutPanel. Populate first drops empty Skip parts through LeaveOutEmptyParts, then groups
 * the remaining entries into rows of controls, and only then rebuilds the table in one suspended
 * layout pass. NewLabel maps an entry's kind and styles to alignment, margin, colour and font, and
 * NewRule makes the separators. The table is the only state kept between calls, and each Populate
 * replaces everything it showed before.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.SQLWorkload
{
    /// <summary>
    /// A popup's content made of labels (PopupLabelsEntry): lines of text, tables of label and value
    /// cells (Columns n starts a table of n columns, 0 ends it), separators and blank lines. A part
    /// between Skip and SkipEnd is left out when it has no value to show, and so are the
    /// SkipSeparators inside it. The control sizes itself to its content (PreferredSize).
    /// </summary>
    public partial class ucPopupLabels : XtraUserControl
    {
        private readonly TableLayoutPanel FTable;

        public ucPopupLabels()
        {
            // Because the table fills the control and sizes itself, and the control grows and
            // shrinks with it, the popup ends up the size of its content.
            FTable = new TableLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                GrowStyle = TableLayoutPanelGrowStyle.AddRows,
                Padding = new Padding(4)
            };
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(FTable);
        }

        /// <summary>The entries shown last.</summary>
        public List<PopupLabelsEntry> Entries { get; private set; }

        /// <summary>Shows the entries, replacing what was shown.</summary>
        public void Populate(List<PopupLabelsEntry> aEntries)
        {
            // A null list shows an empty popup, and Entries then holds an empty list rather than
            // null.
            Entries = aEntries ?? new List<PopupLabelsEntry>();
            List<PopupLabelsEntry> shown = LeaveOutEmptyParts(Entries);
            List<List<Control>> rows = new List<List<Control>>();
            // columns is the number of cells per row in the table being built. maxColumns is the
            // largest of these and becomes the table's column count. Both start at 1, so plain
            // lines with no table still get one column.
            int columns = 1;
            int maxColumns = 1;
            List<Control> row = null;
            foreach (PopupLabelsEntry entry in shown)
            {
                switch (entry.EntryType)
                {
                    case PopupLabelsEntryType.Columns:
                    case PopupLabelsEntryType.Header:
                        // A count of 0 or less gives one cell per row, which is how Columns 0 ends
                        // a table. Header only sets the count and adds no control of its own.
                        // Clearing row makes the next cell start a fresh row.
                        columns = entry.Count > 0 ? entry.Count : 1;
                        maxColumns = System.Math.Max(maxColumns, columns);
                        row = null;
                        break;
                    case PopupLabelsEntryType.Label:
                    case PopupLabelsEntryType.Value:
                    case PopupLabelsEntryType.StyledSpace:
                        // A new row starts when no row is open or the open one is full. With
                        // Columns 2 and five cells, the rows hold 2, 2 and 1 cells, and the last
                        // row spans the full width because it has a single cell.
                        if (row == null || row.Count >= columns)
                        {
                            row = new List<Control>();
                            rows.Add(row);
                        }
                        row.Add(NewLabel(entry));
                        break;
                    case PopupLabelsEntryType.Separator:
                    case PopupLabelsEntryType.SkipSeparator:
                        rows.Add(new List<Control> { NewRule() });
                        row = null;
                        break;
                    case PopupLabelsEntryType.SpaceByCountOfN:
                        // A count of 0 or less still gives one blank line. Count 3 gives three
                        // empty labels, each in its own row.
                        for (int i = 0; i < System.Math.Max(1, entry.Count); i++)
                            rows.Add(new List<Control> { NewLabel(new PopupLabelsEntry(PopupLabelsEntryType.Empty)) });
                        row = null;
                        break;
                    // Each of these becomes a full-width line and closes any open table row. A
                    // leftover SkipEnd matches no case and shows nothing.
                    case PopupLabelsEntryType.Empty:
                    case PopupLabelsEntryType.NormalStyle:
                    case PopupLabelsEntryType.ScenarioStatusResults:
                        rows.Add(new List<Control> { NewLabel(entry) });
                        row = null;
                        break;
                }
            }

            // Suspending layout on both controls means all the cells are laid out once, by the two
            // ResumeLayout calls at the end, inner table first.
            SuspendLayout();
            FTable.SuspendLayout();
            foreach (Control c in FTable.Controls)
                c.Dispose();
            FTable.Controls.Clear();
            FTable.RowStyles.Clear();
            FTable.ColumnStyles.Clear();
            // Every column and row is AutoSize, so each column takes the width of its widest cell.
            FTable.ColumnCount = maxColumns;
            for (int i = 0; i < maxColumns; i++)
                FTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            FTable.RowCount = rows.Count;
            for (int r = 0; r < rows.Count; r++)
            {
                FTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                List<Control> cells = rows[r];
                for (int c = 0; c < cells.Count; c++)
                {
                    FTable.Controls.Add(cells[c], c, r);
                    // A line alone in its row spans the whole table.
                    if (cells.Count == 1)
                        FTable.SetColumnSpan(cells[c], maxColumns);
                }
            }
            FTable.ResumeLayout(true);
            ResumeLayout(true);
        }

        /// <summary>The entries without the Skip parts that hold no value (and without the Skip marks).</summary>
        private static List<PopupLabelsEntry> LeaveOutEmptyParts(List<PopupLabelsEntry> aEntries)
        {
            // Entries are added to current, which starts as result. Each Skip saves current on the
            // stack and opens a new list, so parts can nest. A matched SkipEnd goes back to the
            // saved list and copies the closed part into it only if HasValue finds text. For
            // example, Skip, a Label with empty text, a SkipSeparator, then SkipEnd leaves
            // nothing. A SkipEnd with no open part falls to the else branch and is kept.
            List<PopupLabelsEntry> result = new List<PopupLabelsEntry>();
            Stack<List<PopupLabelsEntry>> parts = new Stack<List<PopupLabelsEntry>>();
            List<PopupLabelsEntry> current = result;
            foreach (PopupLabelsEntry entry in aEntries)
            {
                if (entry.EntryType == PopupLabelsEntryType.Skip)
                {
                    parts.Push(current);
                    current = new List<PopupLabelsEntry>();
                }
                else if (entry.EntryType == PopupLabelsEntryType.SkipEnd && parts.Count > 0)
                {
                    List<PopupLabelsEntry> part = current;
                    current = parts.Pop();
                    if (HasValue(part))
                        current.AddRange(part);
                }
                else
                    current.Add(entry);
            }
            // Parts still open at the end are closed innermost first, with the same HasValue test.
            while (parts.Count > 0)
            {
                List<PopupLabelsEntry> part = current;
                current = parts.Pop();
                if (HasValue(part))
                    current.AddRange(part);
            }
            return result;
        }

        /// <summary>
        /// A part is kept when any Value, Label, NormalStyle or StyledSpace entry in it has
        /// non-empty text. Separators, blank lines and headers alone do not keep a part. Inner
        /// parts that passed were merged in first, so their text counts here too.
        /// </summary>
        private static bool HasValue(List<PopupLabelsEntry> aPart)
        {
            foreach (PopupLabelsEntry entry in aPart)
            {
                if ((entry.EntryType == PopupLabelsEntryType.Value || entry.EntryType == PopupLabelsEntryType.Label
                    || entry.EntryType == PopupLabelsEntryType.NormalStyle || entry.EntryType == PopupLabelsEntryType.StyledSpace)
                    && !string.IsNullOrEmpty(entry.Text))
                    return true;
            }
            return false;
        }

        private Label NewLabel(PopupLabelsEntry aEntry)
        {
            // The 8-pixel right margin keeps a cell apart from the next one. StyledSpace entries
            // get a 16-pixel left indent below.
            Label label = new Label { AutoSize = true, Margin = new Padding(2, 1, 8, 1), Text = aEntry.Text ?? string.Empty };
            if (aEntry.EntryType == PopupLabelsEntryType.Value)
                label.TextAlign = ContentAlignment.MiddleRight;
            if (aEntry.EntryType == PopupLabelsEntryType.StyledSpace)
                label.Margin = new Padding(16, 1, 8, 1);
            FontStyle fontStyle = FontStyle.Regular;
            // Styles are applied in list order, so the last back colour wins: BS2 followed by BS3
            // shows the BS3 colour. Bold styles add to the flag, and a style with no case here,
            // such as Normal, changes nothing.
            foreach (PopupLabelStyle style in aEntry.Styles)
            {
                switch (style)
                {
                    case PopupLabelStyle.SubTitleFontStyle:
                    case PopupLabelStyle.StyledSpace_ForTestRunSettings_Subtitle:
                    case PopupLabelStyle.BS4:
                        fontStyle |= FontStyle.Bold;
                        break;
                    case PopupLabelStyle.StyledSpace_ForTestRunSettings_NumberOfExecution:
                        label.Margin = new Padding(16, 1, 8, 1);
                        break;
                    case PopupLabelStyle.BS2:
                        label.BackColor = Color.FromArgb(235, 241, 250);
                        break;
                    case PopupLabelStyle.BS3:
                        label.BackColor = Color.FromArgb(255, 245, 220);
                        break;
                    case PopupLabelStyle.FG6:
                        label.ForeColor = Color.SteelBlue;
                        break;
                }
            }
            if (fontStyle != FontStyle.Regular)
                label.Font = new Font(Font, fontStyle);
            return label;
        }

        private static Label NewRule()
        {
            // The rule is a one-pixel bordered label that fills its cell. Since it sits alone in
            // its row it spans every column, so the line runs across the whole table.
            return new Label { AutoSize = false, Height = 1, Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(2, 3, 2, 3) };
        }
    }
}
