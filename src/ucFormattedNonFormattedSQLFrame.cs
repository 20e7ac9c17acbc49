/*
 * A user control stacks a link row above an editor panel and exposes both to callers. A static
 * helper keeps, for each SQL editor, a formatted and an unformatted copy of its text. Extension
 * methods register an editor on first use, hook its text-change and dispose events, and then read,
 * copy or load both copies between editors and Scenario objects. Loading goes through Populate,
 * which raises a static flag so the text change it causes is not committed. Any other edit
 * overwrites both copies with the current text, and disposal unhooks the editor and drops its
 * entry.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ActiproSoftware.SyntaxEditor;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Quest.Tuning.Common;

#endregion

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucFormattedNonFormattedSQLFrame : UserControl
    {
        #region Public properties

        /// <summary>
        /// Hidden from the property grid and from designer serialization; returns the panel that
        /// fills the lower, percent-sized row of the layout.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PanelControl EditorPanel
        {
            get { return pnlEditor; }
        }

        /// <summary>
        /// Returns the link that sits in the auto-sized top row of the layout.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DevExpressHyperLinkEdit SwitchControl
        {
            get { return hypLink; }
        }

        #endregion

        #region Constructors

        public ucFormattedNonFormattedSQLFrame()
        {
            InitializeComponent();
        }
        #endregion
        private void devExpressRichTextEdit1_VisibleChanged(object sender, EventArgs e)
        {
            // Gives the toggle row a 3-pixel margin on every side while the link is visible, and
            // none while it is hidden.
            pnlToggle.Margin = new Padding(hypLink.Visible ? 3 : 0);
        }
    }

    internal static partial class FormattedUnformattedSQLUtil
    {
        internal class Data
        {
            internal SQLTextEditorCtrl Editor { get; set; }
            internal string Formatted { get; set; }
            internal string Unformatted { get; set; }
        }

        /// <summary>
        /// Shared by every editor in the process, keyed by editor instance; an entry lives until
        /// that editor raises Disposed.
        /// </summary>
        private static Dictionary<SQLTextEditorCtrl, Data> Dict = new Dictionary<SQLTextEditorCtrl, Data>();

        #region private methods

        private static void EnsureInit(SQLTextEditorCtrl editor)
        {
            // An editor without a parent is not registered, so callers find no entry and return an
            // empty string or false, or do nothing. The ContainsKey test keeps the handlers from
            // being attached twice.
            if (!Dict.ContainsKey(editor) && editor.Parent != null)
            {
                editor.DocumentTextChanged += editor_DocumentTextChanged;
                editor.Disposed += editor_Disposed;
                Dict[editor] = new Data { Editor = editor, Formatted = string.Empty, Unformatted = string.Empty };
            }
        }

        private static void editor_Disposed(object sender, EventArgs e)
        {
            SQLTextEditorCtrl editor = sender as SQLTextEditorCtrl;
            if (editor == null)
                return;
            editor.DocumentTextChanged -= editor_DocumentTextChanged;
            editor.Disposed -= editor_Disposed;
            Dict.Remove(editor);
        }

        /// <summary>
        /// True only while Populate assigns text, so the change event it triggers does not commit.
        /// </summary>
        private static bool populating;

        private static Data FindEntry(SQLTextEditorCtrl editor)
        {
            Data result = null;
            Dict.TryGetValue(editor, out result);
            return result;
        }

        /// <summary>
        /// The change event's sender is the inner syntax editor, not the SQLTextEditorCtrl, so
        /// entries are scanned linearly for a matching syeSQLText. Returns null for an unregistered
        /// or null sender.
        /// </summary>
        private static Data FindEntry(ActiproSyntaxEditor actiproSyntaxEditor)
        {
            foreach (Data data in Dict.Values)
                if (data.Editor.syeSQLText == actiproSyntaxEditor)
                    return data;
            return null;
        }

        /// <summary>
        /// Any text edit in a registered editor, other than one made by Populate, commits it, so both stored versions become equal to
        /// the current text.
        /// </summary>
        private static void editor_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
        {
            Data data = FindEntry(sender as ActiproSyntaxEditor);
            if (data != null && !populating)
                Commit(data.Editor);
        }

        private static void Populate(SQLTextEditorCtrl editor)
        {
            Data data = FindEntry(editor);
            if (data != null)
            {
                populating = true;
                try
                {
                    // The finally block clears the flag even if the assignment throws; otherwise
                    // every later user edit would stop committing.
                    editor.SQLText = EitherSQLText(data.Formatted, data.Unformatted);
                }
                finally
                {
                    populating = false;
                }
            }
        }

        #endregion

        #region internal methods

        /// <summary>
        /// Picks from the stored copies, not from the editor's current text.
        /// </summary>
        internal static string EitherSQLText(this SQLTextEditorCtrl editor)
        {
            // lazy crate the extended property
            EnsureInit(editor);

            Data data = FindEntry(editor);
            if (data != null)
                return EitherSQLText(data.Formatted, data.Unformatted);
            return string.Empty;
        }

        /// <summary>
        /// Null copies are written to the scenario as empty strings.
        /// </summary>
        internal static void AssignBothSQLText(this Scenario to, SQLTextEditorCtrl from)
        {
            // lazy crate the extended property
            EnsureInit(from);

            Data data = FindEntry(from);
            if (data != null)
            {
                to.FormattedSQLText = data.Formatted ?? string.Empty;
                to.UnformattedSQLText = data.Unformatted ?? string.Empty;
            }
        }

        /// <summary>
        /// The scenario's texts are stored first and then shown through Populate, so the load is
        /// not treated as an edit that overwrites both copies.
        /// </summary>
        internal static void AssignBothSQLText(this SQLTextEditorCtrl to, Scenario from)
        {
            // lazy crate the extended property
            EnsureInit(to);

            Data data = FindEntry(to);
            if (data != null)
            {
                data.Formatted = from.FormattedSQLText ?? string.Empty;
                data.Unformatted = from.UnformattedSQLText ?? string.Empty;
                Populate(data.Editor);
            }
        }

        internal static void AssignBothSQLText(this ucSQLLabTextEditor to, Scenario from)
        {
            // lazy crate the extended property
            EnsureInit(to.MainSQLEditor);

            // Set before the load, so it is already true when the main editor's text changes.
            to.IsSQLChangeByProgram = true;
            AssignBothSQLText(to.MainSQLEditor, from);
        }

        /// <summary>
        /// Nothing is copied unless both editors can be registered, which requires both to have a
        /// parent.
        /// </summary>
        internal static void AssignBothSQLText(this SQLTextEditorCtrl to, SQLTextEditorCtrl from)
        {
            // lazy crate the extended properties
            EnsureInit(from);
            EnsureInit(to);

            Data dataFrom = FindEntry(from);
            Data dataTo = FindEntry(to);
            if (dataFrom != null && dataTo != null)
            {
                dataTo.Formatted = dataFrom.Formatted;
                dataTo.Unformatted = dataFrom.Unformatted;
                Populate(dataTo.Editor);
            }
        }

        internal static string GetFormattedSQL(this SQLTextEditorCtrl from)
        {
            // lazy crate the extended property
            EnsureInit(from);

            Data data = FindEntry(from);
            return data != null ? data.Formatted : string.Empty;
        }

        internal static string GetUnformattedSQL(this SQLTextEditorCtrl from)
        {
            // lazy crate the extended property
            EnsureInit(from);

            Data data = FindEntry(from);
            return data != null ? data.Unformatted : string.Empty;
        }

        internal static bool IsReadOnly(SQLTextEditorCtrl editor)
        {
            return false;
        }

        internal static bool IsModified(SQLTextEditorCtrl editor)
        {
            // lazy crate the extended property
            EnsureInit(editor);

            Data data = FindEntry(editor);
            // Only the formatted copy is compared with the displayed text. For example, a
            // formatted copy "a" while the editor shows "b" gives true.
            return data != null && !string.Equals(data.Formatted, editor.SQLText);
        }

        internal static void Commit(SQLTextEditorCtrl editor)
        {
            // lazy crate the extended properties
            EnsureInit(editor);

            Data data = FindEntry(editor);
            if (data != null)
                data.Formatted = data.Unformatted = editor.SQLText;
        }

        internal static void Clear(SQLTextEditorCtrl editor)
        {
            // lazy crate the extended properties
            EnsureInit(editor);

            Data data = FindEntry(editor);
            if (data != null)
            {
                // Repopulating afterwards updates the display without the change being committed.
                data.Formatted = data.Unformatted = string.Empty;
                Populate(editor);
            }
        }
        #endregion
    }
}
