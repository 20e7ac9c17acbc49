/*
 * Fills a wizard page with the inspector's groups and lists the jobs of the chosen group below any
 * jobs handed over by another module. The groups are fetched from the wizard once, when the page
 * is first shown with a wizard. Choosing a group, whether by the user or by the first fill, runs
 * ListJobs, which rebuilds the list and keeps earlier checks by job object. Handed-over jobs
 * accumulate and are listed checked on every rebuild. Reading AddGroupJob_Inspector copies each
 * checked job into a new group whose source follows the page's queue flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The add-job wizard's page of inspector jobs (SQL captured from the SGA): the inspector's groups
    /// (asked of the wizard, GetInspGroups, when the page is first shown) and the jobs of the chosen
    /// group (GetInspJobs); a group handed over by another module (SetCommonScanGroupFromOtherModule)
    /// is listed with its jobs checked. The checked jobs are added (AddGroupJob_Inspector).
    /// </summary>
    public partial class ucAddJobWizardSQLInspectorCtrl : ucAddJobWizardCtrlBase
    {
        /// <summary>
        /// Serves both as the control's name and as the key its saved layout is deleted under.
        /// </summary>
        private const string C_PageName = "ucAddJobWizardSQLInspectorCtrl";

        private readonly bool FIsQueue;
        private readonly ComboBox cboGroup;
        private readonly ListView lvJobs;
        /// <summary>
        /// Kept in the same order as the combo's items, so a combo index picks the group to ask
        /// jobs of.
        /// </summary>
        private readonly List<JobGroup> FGroups = new List<JobGroup>();
        /// <summary>
        /// Only grows; every ListJobs lists these first and checks them, whatever the user
        /// unchecked before.
        /// </summary>
        private readonly List<CommonScanJob> FHandedOver = new List<CommonScanJob>();
        /// <summary>
        /// Set once the groups were fetched, so later shows of the page do not fetch them again.
        /// </summary>
        private bool FGroupsLoaded;

        public ucAddJobWizardSQLInspectorCtrl(bool isQueue)
        {
            FIsQueue = isQueue;
            Name = C_PageName;
            cboGroup = new ComboBox { Name = "cboGroup", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            lvJobs = new ListView { Name = "lvJobs", Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true, HideSelection = false };
            lvJobs.Columns.Add("Job", 260);
            lvJobs.Columns.Add("Type", 100);
            lvJobs.Columns.Add("Path or schema", 260);
            LayoutList = lvJobs;
            // This also fires when the first fill sets SelectedIndex to 0, which is what lists the
            // jobs the first time.
            cboGroup.SelectedIndexChanged += (s, e) => ListJobs();

            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 26 };
            LabelControl lblGroup = new LabelControl { Text = "Inspector group:", Dock = DockStyle.Left, AutoSize = false, Width = 100, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            // Later-added controls dock first, so the label takes the left edge and the combo
            // fills the rest; likewise pnlTop takes the top and the list fills the space below.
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

        /// <summary>Lists the jobs of a group another module handed over, checked, ahead of the inspector's groups.</summary>
        public void SetCommonScanGroupFromOtherModule(CommonScanGroup aGroup)
        {
            if (aGroup == null)
                return;
            // Relisted at once, so the jobs appear even before the inspector's groups are loaded.
            FHandedOver.AddRange(aGroup.CommonScanJobs);
            ListJobs();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            frmAddCommonScanJobWizard wizard = Wizard;
            // Acts only on becoming visible; while Wizard is null the flag stays unset and a later
            // show tries again.
            if (!Visible || wizard == null || FGroupsLoaded)
                return;
            // Set before the fetch, so the groups are asked for once even if the fetch throws.
            FGroupsLoaded = true;
            Cursor = Cursors.WaitCursor;
            try
            {
                JobGroups groups = wizard.GetInspGroups();
                FGroups.Clear();
                cboGroup.Items.Clear();
                if (groups != null)
                {
                    FGroups.AddRange(groups.Groups);
                    foreach (JobGroup group in FGroups)
                        cboGroup.Items.Add(string.IsNullOrEmpty(group.Name) ? group.ID : group.Name);
                }
                // With no groups nothing is selected and ListJobs does not run here; only
                // handed-over jobs stay listed.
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
            // Checks are remembered by job object, so a job returned by GetInspJobs stays checked
            // only if the set finds it equal to one checked before.
            HashSet<CommonScanJob> wasChecked = new HashSet<CommonScanJob>();
            foreach (ListViewItem item in lvJobs.CheckedItems)
                wasChecked.Add((CommonScanJob)item.Tag);
            lvJobs.BeginUpdate();
            lvJobs.Items.Clear();
            foreach (CommonScanJob job in FHandedOver)
                AddItem(job, true);
            frmAddCommonScanJobWizard wizard = Wizard;
            int index = cboGroup.SelectedIndex;
            // SelectedIndex is -1 when nothing is chosen, and the range check keeps FGroups from
            // being indexed outside its bounds.
            if (wizard != null && index >= 0 && index < FGroups.Count)
            {
                Jobs jobs = wizard.GetInspJobs(FGroups[index]);
                if (jobs != null)
                    foreach (CommonScanJob job in jobs.Items)
                        AddItem(job, wasChecked.Contains(job));
            }
            lvJobs.EndUpdate();
        }

        private void AddItem(CommonScanJob aJob, bool aChecked)
        {
            ListViewItem item = new ListViewItem(new[] { aJob.Name, aJob.JobSubType.ToString(), aJob.PathORSchema });
            item.Tag = aJob;
            item.Checked = aChecked;
            lvJobs.Items.Add(item);
        }

        /// <summary>The checked inspector jobs, in a group of the queue (or of the console).</summary>
        public CommonScanGroup AddGroupJob_Inspector
        {
            get
            {
                CommonScanGroup group = new CommonScanGroup { GroupSource = FIsQueue ? TGroupSource.Queue : TGroupSource.gsConsole };
                foreach (ListViewItem item in lvJobs.CheckedItems)
                {
                    CommonScanJob source = (CommonScanJob)item.Tag;
                    // Copies the listed job as an inspector job, whatever type it carried; an
                    // empty parsing schema falls back to the page's ParsingUser, and likewise for
                    // ParsingUserEXE.
                    group.CommonScanJobs.Add(new CommonScanJob
                    {
                        JobType = TCommonScanJobType.Inspector,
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
