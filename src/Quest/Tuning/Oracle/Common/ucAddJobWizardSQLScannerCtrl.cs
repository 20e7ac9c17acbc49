/*
 * Fills a wizard page with the scanner's groups, fetched from the wizard once when the page is
 * first shown with a wizard, and lists the jobs the wizard returns for the chosen group. Selecting
 * a group, including the first fill's choice of index 0, runs ListJobs, which rebuilds the list
 * and so drops any checks made before. Reading AddGroupJob_Scanner copies each checked job into a
 * new group whose source follows the page's queue flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The add-job wizard's page of scanner jobs: the scanner's groups (asked of the wizard,
    /// GetScanGroups, when the page is first shown) and the jobs of the chosen group (GetScanJobs);
    /// the checked jobs are added (AddGroupJob_Scanner), with the page's schemas where a job has none.
    /// </summary>
    public partial class ucAddJobWizardSQLScannerCtrl : ucAddJobWizardCtrlBase
    {
        private const string C_PageName = "ucAddJobWizardSQLScannerCtrl";

        private readonly bool FIsQueue;
        private readonly ComboBox cboGroup;
        private readonly ListView lvJobs;
        /// <summary>
        /// Same order as the combo's items; ListJobs maps the combo index straight into it.
        /// </summary>
        private readonly List<CommonScanGroup> FGroups = new List<CommonScanGroup>();
        /// <summary>
        /// Keeps the groups from being fetched again on later shows.
        /// </summary>
        private bool FGroupsLoaded;

        public ucAddJobWizardSQLScannerCtrl(bool isQueue)
        {
            FIsQueue = isQueue;
            Name = C_PageName;
            cboGroup = new ComboBox { Name = "cboGroup", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            lvJobs = new ListView { Name = "lvJobs", Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true, HideSelection = false };
            lvJobs.Columns.Add("Job", 260);
            lvJobs.Columns.Add("Type", 100);
            lvJobs.Columns.Add("Path or schema", 260);
            LayoutList = lvJobs;
            // Runs ListJobs on every selection change, including the one the first fill makes.
            cboGroup.SelectedIndexChanged += (s, e) => ListJobs();

            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 26 };
            LabelControl lblGroup = new LabelControl { Text = "Scanner group:", Dock = DockStyle.Left, AutoSize = false, Width = 100, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            // Later-added controls dock first: the label takes the left edge and the combo fills
            // the rest, and pnlTop takes the top with the list filling below.
            pnlTop.Controls.Add(cboGroup);
            pnlTop.Controls.Add(lblGroup);
            pnlContent.Controls.Add(lvJobs);
            pnlContent.Controls.Add(pnlTop);
        }

        /// <summary>Forgets the column widths the page kept under aModule.</summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            return DeleteLayout(aModule, C_PageName);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            frmAddCommonScanJobWizard wizard = Wizard;
            // Waits for a visible page with a wizard; with no wizard the flag stays unset, so a
            // later show retries.
            if (!Visible || wizard == null || FGroupsLoaded)
                return;
            // Set before the fetch, so even a fetch that throws is not repeated.
            FGroupsLoaded = true;
            Cursor = Cursors.WaitCursor;
            try
            {
                CommonScanGroups groups = wizard.GetScanGroups();
                FGroups.Clear();
                cboGroup.Items.Clear();
                if (groups != null)
                {
                    FGroups.AddRange(groups.Groups);
                    for (int i = 0; i < FGroups.Count; i++)
                        cboGroup.Items.Add(string.IsNullOrEmpty(FGroups[i].GroupPath) ? "Group " + (i + 1) : FGroups[i].GroupPath);
                }
                if (cboGroup.Items.Count > 0)
                    cboGroup.SelectedIndex = 0;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ListJobs()
        {
            // The list is rebuilt from the wizard's answer, and checks made in the previous group
            // are not carried over.
            lvJobs.BeginUpdate();
            lvJobs.Items.Clear();
            frmAddCommonScanJobWizard wizard = Wizard;
            int index = cboGroup.SelectedIndex;
            if (wizard != null && index >= 0 && index < FGroups.Count)
            {
                CommonScanGroup jobs = wizard.GetScanJobs(FGroups[index]);
                if (jobs != null)
                {
                    foreach (CommonScanJob job in jobs.CommonScanJobs)
                    {
                        ListViewItem item = new ListViewItem(new[] { job.Name, job.JobSubType.ToString(), job.PathORSchema });
                        // The Tag keeps the job so AddGroupJob_Scanner can copy it back from the
                        // checked items.
                        item.Tag = job;
                        lvJobs.Items.Add(item);
                    }
                }
            }
            lvJobs.EndUpdate();
        }

        /// <summary>The checked scanner jobs, in a group of the queue (or of the console).</summary>
        public CommonScanGroup AddGroupJob_Scanner
        {
            get
            {
                CommonScanGroup group = new CommonScanGroup { GroupSource = FIsQueue ? TGroupSource.Queue : TGroupSource.gsConsole };
                foreach (ListViewItem item in lvJobs.CheckedItems)
                {
                    CommonScanJob source = (CommonScanJob)item.Tag;
                    // A job with JobType NotAssigned becomes a Scanner job and any other type is
                    // kept; empty parsing schemas fall back to the page's ParsingUser and
                    // ParsingUserEXE.
                    group.CommonScanJobs.Add(new CommonScanJob
                    {
                        JobType = source.JobType == TCommonScanJobType.NotAssigned ? TCommonScanJobType.Scanner : source.JobType,
                        JobSubType = source.JobSubType,
                        Name = source.Name,
                        FromSQLText = source.FromSQLText,
                        PathORSchema = source.PathORSchema,
                        ParsingSchema = string.IsNullOrEmpty(source.ParsingSchema) ? ParsingUser : source.ParsingSchema,
                        ParsingSchemaEXE = string.IsNullOrEmpty(source.ParsingSchemaEXE) ? ParsingUserEXE : source.ParsingSchemaEXE,
                    });
                }
                return group;
            }
        }
    }
}
