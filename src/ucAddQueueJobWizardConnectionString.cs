/*
 * A wizard page with two connection pickers that pass the chosen connection profiles to the parent
 * wizard form. The first picker sets the job's main profile. It also sets the EXE profile for as
 * long as the second picker has nothing selected. The second picker sets only the EXE profile.
 * CurrentModule points both pickers at per-module layout files, and ResetDefaultLayout deletes
 * those same two files. The event handlers cast ParentForm to frmAddQueueJobWizard, so this
 * control must sit on that form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    using Quest.Tuning.Common;
    using Quest.Tuning.Oracle.Common;

    public class ucAddQueueJobWizardConnectionString : BaseXtraUserControl
    {
        private Quest.Tuning.Oracle.Common.ucChooseConnection ucChooseConnection1;
        private DevExpress.XtraEditors.LabelControl lblConnection;
        private DevExpress.XtraEditors.LabelControl lblConnectionEXE;
        private TableLayoutPanel tableLayoutPanel1;
        private Quest.Tuning.Oracle.Common.ucChooseConnection ucChooseConnectionEXE;
        /// <summary>
        /// Backing field for CurrentModule.
        /// </summary>
        private TOracleCommon.Layouts FCurrentModule;

        public ucAddQueueJobWizardConnectionString()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the controls in one table column, rows 0 to 3: main label, main picker, EXE label,
        /// EXE picker; text, sizes and colours come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAddQueueJobWizardConnectionString));
            this.lblConnection = new DevExpress.XtraEditors.LabelControl();
            this.lblConnectionEXE = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucChooseConnectionEXE = new Quest.Tuning.Oracle.Common.ucChooseConnection();
            this.ucChooseConnection1 = new Quest.Tuning.Oracle.Common.ucChooseConnection();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConnection
            // 
            resources.ApplyResources(this.lblConnection, "lblConnection");
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Click += new System.EventHandler(this.lblConnection_Click);
            // 
            // lblConnectionEXE
            // 
            resources.ApplyResources(this.lblConnectionEXE, "lblConnectionEXE");
            this.lblConnectionEXE.Name = "lblConnectionEXE";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblConnection, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucChooseConnectionEXE, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionEXE, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ucChooseConnection1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ucChooseConnectionEXE
            // 
            this.ucChooseConnectionEXE.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucChooseConnectionEXE.Appearance.BackColor")));
            this.ucChooseConnectionEXE.Appearance.Options.UseBackColor = true;
            this.ucChooseConnectionEXE.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ucChooseConnectionEXE, "ucChooseConnectionEXE");
            this.ucChooseConnectionEXE.Name = "ucChooseConnectionEXE";
            this.ucChooseConnectionEXE.OnSelectedGroupChanged += new Quest.Tuning.Oracle.Common.ucChooseConnection.SelectedGroupEventHandler(this.ucChooseConnectionEXE_OnSelectedGroupChanged);
            // 
            // ucChooseConnection1
            // 
            this.ucChooseConnection1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucChooseConnection1.Appearance.BackColor")));
            this.ucChooseConnection1.Appearance.Options.UseBackColor = true;
            this.ucChooseConnection1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ucChooseConnection1, "ucChooseConnection1");
            this.ucChooseConnection1.Name = "ucChooseConnection1";
            this.ucChooseConnection1.OnSelectedGroupChanged += new Quest.Tuning.Oracle.Common.ucChooseConnection.SelectedGroupEventHandler(this.ucChooseConnection1_OnSelectedGroupChanged);
            // 
            // ucAddQueueJobWizardConnectionString
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAddQueueJobWizardConnectionString.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucAddQueueJobWizardConnectionString";
            this.Load += new System.EventHandler(this.ucAddQueueJobWizardConnectionString_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void ucChooseConnection1_OnSelectedGroupChanged()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                ((frmAddQueueJobWizard)ParentForm).SetAddJobConnectionProfile(ucChooseConnection1.lkpConnection.EditValue.ToString());
                // An ItemIndex of -1 means no EXE profile has been picked, so the EXE profile
                // follows the main one. Once the user picks one, later main changes leave it
                // alone.
                if (ucChooseConnectionEXE.lkpConnection.ItemIndex == -1)
                {
                    ((frmAddQueueJobWizard)ParentForm).SetAddJobConnectionProfileEXE(ucChooseConnection1.lkpConnection.EditValue.ToString());
                }
            }
            finally
            {
                // The finally block restores the cursor even if the cast or the EditValue call
                // throws.
                Cursor = Cursors.Default;
            }

        }

        private void ucChooseConnectionEXE_OnSelectedGroupChanged()
        {
            try
            {
                // Overwrites any EXE profile that was copied from the main picker.
                Cursor = Cursors.WaitCursor;
                ((frmAddQueueJobWizard)ParentForm).SetAddJobConnectionProfileEXE(ucChooseConnectionEXE.lkpConnection.EditValue.ToString());
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Set successful connection profile in the drop down control.
        /// </summary>
        public void SetChooseConnection(string aConnectionProfile)
        {
            // The name is matched through EnsureMatch first. An unknown profile leaves the current
            // selection unchanged, and only the main picker is ever set here.
            aConnectionProfile = ucChooseConnection1.EnsureMatch(aConnectionProfile);
            if (ucChooseConnection1.isContainConnectionProfile(aConnectionProfile))
            {
                ucChooseConnection1.lkpConnection.EditValue = aConnectionProfile;
            }
        }

        [Browsable(true),
        Category("Layout"),
        Description("Save layout by the module name, except the module name is None."),
        DefaultValue(typeof(TOracleCommon.Layouts), "None")]
        public TOracleCommon.Layouts CurrentModule
        {
            get { return FCurrentModule; }
            set
            {
                FCurrentModule = value;
                // At design time only the field is stored, so the layout files are left alone.
                if (!DesignMode)
                {
                    if (FCurrentModule != TOracleCommon.Layouts.None)
                    {
                        // For example, module X with sub-name SQLTuning gives
                        // "XSQLTuningChooseConnection.xml"; the EXE picker uses the SchemaAnalysis
                        // sub-name instead.
                        ucChooseConnection1.ConnectionLayout.LayoutFileName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.SQLTuning.ToString() + "ChooseConnection.xml";
                        ucChooseConnectionEXE.ConnectionLayout.LayoutFileName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.SchemaAnalysis.ToString() + "ChooseConnection.xml";
                    }
                    else
                    {
                        // None turns layouts off for both pickers and clears their file name and
                        // resource manager.
                        ucChooseConnection1.ConnectionLayout.UseLayout = false;
                        ucChooseConnection1.ConnectionLayout.LayoutFileName = string.Empty;
                        ucChooseConnection1.ConnectionLayout.LayoutResourceManager = null;
                        ucChooseConnectionEXE.ConnectionLayout.UseLayout = false;
                        ucChooseConnectionEXE.ConnectionLayout.LayoutFileName = string.Empty;
                        ucChooseConnectionEXE.ConnectionLayout.LayoutResourceManager = null;
                    }
                }
            }
        }

        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            // Builds the same names as the CurrentModule setter; if the two drift apart, the wrong
            // files are deleted.
            string FCurrentLayoutFileName = aModule.ToString() + TOracleCommon.TLayoutsSubName.SQLTuning.ToString() + "ChooseConnection.xml";
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(FCurrentLayoutFileName);
            FCurrentLayoutFileName = aModule.ToString() + TOracleCommon.TLayoutsSubName.SchemaAnalysis.ToString() + "ChooseConnection.xml";
            // Only the second deletion's result is returned; the first is ignored.
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(FCurrentLayoutFileName);
        }

        /// <summary>
        /// Empty handler wired to Load in InitializeComponent.
        /// </summary>
        private void ucAddQueueJobWizardConnectionString_Load(object sender, EventArgs e)
        {

        }

        private void lblConnection_Click(object sender, EventArgs e)
        {

        }
    }
}
