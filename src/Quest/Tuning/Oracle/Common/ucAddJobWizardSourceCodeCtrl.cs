/*
 * Builds a wizard page that lists source files to scan, each tagged with its full path and shown
 * with the file kind chosen in the combo when it was added. Add opens a multi-select file dialog
 * filtered by that kind and lists each picked file through AddFile, which skips a path already
 * listed; Remove drops the selected rows. Reading AddGroupJob_SourceCodeFile turns every listed
 * row, not only selected ones, into a file job, reading its kind back from the Type column.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The add-job wizard's page of source code files: the kind of source (SQL*Plus scripts, COBOL,
    /// binaries, or unknown text), the files added with Add (a file dialog) and taken off with Remove;
    /// each file listed becomes a scan job (AddGroupJob_SourceCodeFile).
    /// </summary>
    public partial class ucAddJobWizardSourceCodeCtrl : ucAddJobWizardCtrlBase
    {
        private const string C_PageName = "ucAddJobWizardSourceCodeCtrl";

        /// <summary>
        /// The combo lists these in this order, so SQLPlus is the kind chosen when the page opens.
        /// </summary>
        private static readonly TCommonScanJobSubType[] FFileKinds =
        {
            TCommonScanJobSubType.SQLPlus,
            TCommonScanJobSubType.Cobol,
            TCommonScanJobSubType.Binary,
            TCommonScanJobSubType.Unknown,
        };

        private readonly bool FIsQueue;
        private readonly ComboBox cboFileType;
        private readonly ListView lvFiles;
        private readonly SimpleButton btnAdd;
        private readonly SimpleButton btnRemove;

        public ucAddJobWizardSourceCodeCtrl(bool isQueue)
        {
            FIsQueue = isQueue;
            Name = C_PageName;
            cboFileType = new ComboBox { Name = "cboFileType", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (TCommonScanJobSubType kind in FFileKinds)
                cboFileType.Items.Add(kind);
            // A kind is always selected, so the cast of SelectedItem in btnAdd_Click has a value
            // to unbox.
            cboFileType.SelectedIndex = 0;
            lvFiles = new ListView { Name = "lvFiles", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
            lvFiles.Columns.Add("File", 300);
            lvFiles.Columns.Add("Type", 100);
            lvFiles.Columns.Add("Folder", 260);
            LayoutList = lvFiles;
            btnAdd = new SimpleButton { Name = "btnAdd", Text = "Add...", Dock = DockStyle.Right, Width = 80 };
            btnRemove = new SimpleButton { Name = "btnRemove", Text = "Remove", Dock = DockStyle.Right, Width = 80 };
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;

            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 26 };
            LabelControl lblFileType = new LabelControl { Text = "File type:", Dock = DockStyle.Left, AutoSize = false, Width = 70, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            // Later-added controls dock first: the label takes the left edge, Add the right edge
            // with Remove beside it, and the combo fills what is left.
            pnlTop.Controls.Add(cboFileType);
            pnlTop.Controls.Add(btnRemove);
            pnlTop.Controls.Add(btnAdd);
            pnlTop.Controls.Add(lblFileType);
            pnlContent.Controls.Add(lvFiles);
            pnlContent.Controls.Add(pnlTop);
        }

        /// <summary>Forgets the column widths the page kept under aModule.</summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            return DeleteLayout(aModule, C_PageName);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            TCommonScanJobSubType kind = (TCommonScanJobSubType)cboFileType.SelectedItem;
            using (OpenFileDialog dlg = new OpenFileDialog { Multiselect = true, Title = "Add source code files" })
            {
                // SQL*Plus and COBOL get their own filter with All files as the second choice;
                // Binary and Unknown show all files.
                dlg.Filter = kind == TCommonScanJobSubType.SQLPlus ? "SQL scripts (*.sql)|*.sql|All files (*.*)|*.*"
                    : kind == TCommonScanJobSubType.Cobol ? "COBOL sources (*.cob;*.cbl;*.pco)|*.cob;*.cbl;*.pco|All files (*.*)|*.*"
                    : "All files (*.*)|*.*";
                // Cancelling adds nothing.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (string file in dlg.FileNames)
                    AddFile(file, kind);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Walks the selection from its end, since each removal shrinks SelectedItems and would
            // shift the items still ahead of a forward loop.
            for (int i = lvFiles.SelectedItems.Count - 1; i >= 0; i--)
                lvFiles.Items.Remove(lvFiles.SelectedItems[i]);
        }

        /// <summary>Lists a file to scan as source of aKind; a file already listed is not listed twice.</summary>
        public void AddFile(string aPath, TCommonScanJobSubType aKind)
        {
            // Paths are compared whole and without regard to case, so re-adding a listed file with
            // another kind keeps the first kind.
            foreach (ListViewItem listed in lvFiles.Items)
                if (string.Equals((string)listed.Tag, aPath, StringComparison.OrdinalIgnoreCase))
                    return;
            // GetDirectoryName gives null for a root path, which is shown as an empty folder.
            ListViewItem item = new ListViewItem(new[] { Path.GetFileName(aPath), aKind.ToString(), Path.GetDirectoryName(aPath) ?? string.Empty });
            item.Tag = aPath;
            lvFiles.Items.Add(item);
        }

        /// <summary>A scan job for each listed file, in a group of the queue (or of the console).</summary>
        public CommonScanGroup AddGroupJob_SourceCodeFile
        {
            get
            {
                CommonScanGroup group = new CommonScanGroup { GroupSource = FIsQueue ? TGroupSource.Queue : TGroupSource.gsConsole };
                foreach (ListViewItem item in lvFiles.Items)
                {
                    TCommonScanJobSubType kind;
                    // The kind is read from the text AddFile wrote with ToString; text that does
                    // not parse as a kind becomes Unknown.
                    if (!System.Enum.TryParse(item.SubItems[1].Text, out kind))
                        kind = TCommonScanJobSubType.Unknown;
                    // File jobs always take the page's ParsingUser and ParsingUserEXE and carry
                    // the full path as PathORSchema and the file name as Name.
                    group.CommonScanJobs.Add(new CommonScanJob
                    {
                        JobType = TCommonScanJobType.File,
                        JobSubType = kind,
                        Name = item.Text,
                        PathORSchema = (string)item.Tag,
                        ParsingSchema = ParsingUser,
                        ParsingSchemaEXE = ParsingUserEXE,
                    });
                }
                return group;
            }
        }
    }
}
