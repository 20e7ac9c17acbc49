namespace Quest.Tuning.Oracle.Queue
{
    partial class ucAddQueueJobWizardGroupSelector
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpGroupInformation;
        private Quest.Tuning.Oracle.Common.ucCommonGroupList ucCommonGroupList1;
        private DevExpress.XtraEditors.MemoEdit edtUserComment;
        private DevExpress.XtraEditors.CheckEdit radChooseGroup;
        private DevExpress.XtraEditors.CheckEdit radCreateGroup;
        private DevExpress.XtraEditors.LabelControl lblGettingGroupList;
        private DevExpress.XtraEditors.TextEdit edtNewGroup;
        private DevExpress.XtraEditors.LabelControl lblComments;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblGroupName;
        private DevExpress.XtraEditors.LabelControl lblExistGroup;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAddQueueJobWizardGroupSelector));
            this.grpGroupInformation = new System.Windows.Forms.GroupBox();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.radChooseGroup = new DevExpress.XtraEditors.CheckEdit();
            this.ucCommonGroupList1 = new Quest.Tuning.Oracle.Common.ucCommonGroupList();
            this.lblExistGroup = new DevExpress.XtraEditors.LabelControl();
            this.lblComments = new DevExpress.XtraEditors.LabelControl();
            this.edtNewGroup = new DevExpress.XtraEditors.TextEdit();
            this.edtUserComment = new DevExpress.XtraEditors.MemoEdit();
            this.lblGroupName = new DevExpress.XtraEditors.LabelControl();
            this.radCreateGroup = new DevExpress.XtraEditors.CheckEdit();
            this.lblGettingGroupList = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.grpGroupInformation.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radChooseGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNewGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUserComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCreateGroup.Properties)).BeginInit();
            this.baseTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGroupInformation
            // 
            this.grpGroupInformation.Controls.Add(this.baseTableLayoutPanel1);
            resources.ApplyResources(this.grpGroupInformation, "grpGroupInformation");
            this.grpGroupInformation.Name = "grpGroupInformation";
            this.grpGroupInformation.TabStop = false;
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.radChooseGroup, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.ucCommonGroupList1, 1, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.lblExistGroup, 0, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.lblComments, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.edtNewGroup, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.edtUserComment, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.lblGroupName, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.radCreateGroup, 0, 0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // radChooseGroup
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.radChooseGroup, 2);
            resources.ApplyResources(this.radChooseGroup, "radChooseGroup");
            this.radChooseGroup.Name = "radChooseGroup";
            this.radChooseGroup.Properties.Appearance.Options.UseTextOptions = true;
            this.radChooseGroup.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radChooseGroup.Properties.AutoWidth = true;
            this.radChooseGroup.Properties.Caption = resources.GetString("radChooseGroup.Properties.Caption");
            this.radChooseGroup.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radChooseGroup.Properties.RadioGroupIndex = 0;
            this.radChooseGroup.TabStop = false;
            this.radChooseGroup.CheckedChanged += new System.EventHandler(this.radChooseGroup_CheckedChanged);
            // 
            // ucCommonGroupList1
            // 
            this.ucCommonGroupList1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucCommonGroupList1.Appearance.BackColor")));
            this.ucCommonGroupList1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucCommonGroupList1, "ucCommonGroupList1");
            this.ucCommonGroupList1.Expr = null;
            this.ucCommonGroupList1.Groups = null;
            this.ucCommonGroupList1.IsAllowAmendGroup = false;
            this.ucCommonGroupList1.IsAllowChangeGroup = true;
            this.ucCommonGroupList1.IsGroupListReadOnly = false;
            this.ucCommonGroupList1.Name = "ucCommonGroupList1";
            this.ucCommonGroupList1.OldGroupId = TuningLab.rcTuningLab.TLabStatus_ExecEndRunSQL;
            this.ucCommonGroupList1.SelectedDT = null;
            this.ucCommonGroupList1.SelectedGroup = null;
            this.ucCommonGroupList1.ShowColumnConnectionProfile = false;
            this.ucCommonGroupList1.ShowColumnConnectionProfileDisplay = false;
            this.ucCommonGroupList1.ShowColumnDescription = true;
            this.ucCommonGroupList1.ShowColumnDisplayText = false;
            this.ucCommonGroupList1.ShowColumnGroupID = false;
            this.ucCommonGroupList1.ShowColumnGroupName = true;
            this.ucCommonGroupList1.ShowColumnModifyDT = true;
            this.ucCommonGroupList1.ShowDisplayTextForConnectionProfile = false;
            this.ucCommonGroupList1.TextColor = System.Drawing.Color.Blue;
            // 
            // lblExistGroup
            // 
            resources.ApplyResources(this.lblExistGroup, "lblExistGroup");
            this.lblExistGroup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblExistGroup.Name = "lblExistGroup";
            // 
            // lblComments
            // 
            this.lblComments.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblComments, "lblComments");
            this.lblComments.Name = "lblComments";
            // 
            // edtNewGroup
            // 
            resources.ApplyResources(this.edtNewGroup, "edtNewGroup");
            this.edtNewGroup.EditValue = TuningLab.rcTuningLab.TLabStatus_ExecEndRunSQL;
            this.edtNewGroup.Name = "edtNewGroup";
            this.edtNewGroup.Properties.NullText = resources.GetString("edtNewGroup.Properties.NullText");
            // 
            // edtUserComment
            // 
            resources.ApplyResources(this.edtUserComment, "edtUserComment");
            this.edtUserComment.Name = "edtUserComment";
            // 
            // lblGroupName
            // 
            resources.ApplyResources(this.lblGroupName, "lblGroupName");
            this.lblGroupName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGroupName.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblGroupName.Name = "lblGroupName";
            // 
            // radCreateGroup
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.radCreateGroup, 2);
            resources.ApplyResources(this.radCreateGroup, "radCreateGroup");
            this.radCreateGroup.Name = "radCreateGroup";
            this.radCreateGroup.Properties.Appearance.Options.UseTextOptions = true;
            this.radCreateGroup.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radCreateGroup.Properties.AutoWidth = true;
            this.radCreateGroup.Properties.Caption = resources.GetString("radCreateGroup.Properties.Caption");
            this.radCreateGroup.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radCreateGroup.Properties.RadioGroupIndex = 0;
            this.radCreateGroup.CheckedChanged += new System.EventHandler(this.radCreateGroup_CheckedChanged);
            // 
            // lblGettingGroupList
            // 
            this.lblGettingGroupList.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblGettingGroupList.Appearance.ForeColor")));
            resources.ApplyResources(this.lblGettingGroupList, "lblGettingGroupList");
            this.lblGettingGroupList.Name = "lblGettingGroupList";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.grpGroupInformation, 0, 2);
            this.baseTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.lblGettingGroupList, 0, 1);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            // 
            // ucAddQueueJobWizardGroupSelector
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAddQueueJobWizardGroupSelector.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTableLayoutPanel2);
            this.MinimumSize = new System.Drawing.Size(580, 430);
            this.Name = "ucAddQueueJobWizardGroupSelector";
            this.grpGroupInformation.ResumeLayout(false);
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radChooseGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNewGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUserComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCreateGroup.Properties)).EndInit();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
