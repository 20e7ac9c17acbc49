namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    partial class ucSQLLabSessionTabMidUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabSessionTabMidUI));
            this.ucSessionTabControl1 = new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl();
            this.iglTree = new System.Windows.Forms.ImageList(this.components);
            this.hpTree = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // ucSessionTabControl1
            // 
            this.ucSessionTabControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ucSessionTabControl1.Appearance.Options.UseBackColor = true;
            this.ucSessionTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSessionTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ucSessionTabControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.ucSessionTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ucSessionTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSessionTabControl1.Name = "ucSessionTabControl1";
            this.ucSessionTabControl1.Size = new System.Drawing.Size(944, 30);
            this.ucSessionTabControl1.SkinName = "SO_SessionTabs";
            this.ucSessionTabControl1.TabImageList = this.iglTree;
            this.ucSessionTabControl1.TabIndex = 0;
            this.ucSessionTabControl1.OnCreateTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.CreateTabEventHandler(this.ucSessionTabControl1_OnCreateTab);
            this.ucSessionTabControl1.OnAfterCreateTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.AfterCreateTabEventHandler(this.ucSessionTabControl1_OnAfterCreateTab);
            this.ucSessionTabControl1.OnBeforeCreateSessionPopup += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.CancelEventHandler(this.ucSessionTabControl1_OnBeforeCreateSessionPopup);
            this.ucSessionTabControl1.OnRemoveTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.RemoveTabEventHandler(this.ucSessionTabControl1_OnRemoveTab);
            this.ucSessionTabControl1.OnAfterRemoveTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.AfterRemoveTabEventHandler(this.ucSessionTabControl1_OnAfterRemoveTab);
            this.ucSessionTabControl1.OnCreateRewriteTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.CreateRewriteTabEventHandler(this.ucSessionTabControl1_OnCreateRewriteTab);
            this.ucSessionTabControl1.OnAfterCreateRewriteTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.AfterCreateRewriteTabEventHandler(this.ucSessionTabControl1_OnAfterCreateRewriteTab);
            this.ucSessionTabControl1.OnCreateBaselineTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.CreateBaselineTabEventHandler(this.ucSessionTabControl1_OnCreateBaselineTab);
            this.ucSessionTabControl1.OnAfterCreateBaselineTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.AfterCreateBaselineTabEventHandler(this.ucSessionTabControl1_OnAfterCreateBaselineTab);
            this.ucSessionTabControl1.OnCreatePlanExplorerTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.CreatePlanExplorerTabEventHandler(this.ucSessionTabControl1_OnCreatePlanExplorerTab);
            this.ucSessionTabControl1.OnAfterCreatePlanExplorerTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.AfterCreatePlanExplorerTabEventHandler(this.ucSessionTabControl1_OnAfterCreatePlanExplorerTab);
            this.ucSessionTabControl1.OnSetCreateTabDefaultMode += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.SetCreateTabDefaultMode(this.ucSessionTabControl1_OnSetCreateTabDefaultMode);
            this.ucSessionTabControl1.OnDeleteTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.DeleteTabEventHandler(this.ucSessionTabControl1_OnDeleteTab);
            this.ucSessionTabControl1.OnAfterDeleteTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.AfterDeleteTabEventHandler(this.ucSessionTabControl1_OnAfterDeleteTab);
            this.ucSessionTabControl1.OnRenameTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.RenameTabEventHandler(this.ucSessionTabControl1_OnRenameTab);
            this.ucSessionTabControl1.OnAllowRenameTab += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.AllowRenameTabEventHandler(this.ucSessionTabControl1_OnAllowRenameTab);
            this.ucSessionTabControl1.OnGetTabName += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.GetTabNameEventHandler(this.ucSessionTabControl1_OnGetTabName);
            this.ucSessionTabControl1.OnOpenSession += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.OpenSessionEventHandler(this.ucSessionTabControl1_OnOpenSession);
            this.ucSessionTabControl1.OnSaveSession += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.SaveSessionEventHandler(this.ucSessionTabControl1_OnSaveSession);
            this.ucSessionTabControl1.OnChangedConnection += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.ChangedConnectionEventHandler(this.ucSessionTabControl1_OnChangedConnection);
            this.ucSessionTabControl1.OnTabSelectedPageChanging += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.TabSelectedPageChangingEventHandler(this.ucSessionTabControl1_OnTabSelectedPageChanging);
            this.ucSessionTabControl1.OnTabSelectedPageChanged += new Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl.TabSelectedPageChangeEventHandler(this.ucSessionTabControl1_OnTabSelectedPageChanged);
            this.iglTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglTree.ImageStream")));
            this.iglTree.TransparentColor = System.Drawing.Color.White;
            this.iglTree.Images.SetKeyName(0, "qso_scanning-file.png");
            this.iglTree.Images.SetKeyName(1, "qso_scanning-database.png");
            this.iglTree.Images.SetKeyName(2, "qso_scanning-inspector.png");
            this.iglTree.Images.SetKeyName(3, "qso_Buffer.png");
            this.iglTree.Images.SetKeyName(4, "PALogo.png");
            this.iglTree.Images.SetKeyName(5, "qso_AddNew.png");
            this.iglTree.Images.SetKeyName(6, "qso_optimize.png");
            this.iglTree.Images.SetKeyName(7, "qso_open.png");
            this.iglTree.Images.SetKeyName(8, "qso_Folder.bmp");
            this.iglTree.Images.SetKeyName(9, "qso_analyzer.bmp");
            this.iglTree.Images.SetKeyName(10, "qso_addScript.bmp");
            this.iglTree.Images.SetKeyName(11, "qso_JobStatusError.gif");
            this.iglTree.Images.SetKeyName(12, "qso_JobStatusCompleted.gif");
            this.iglTree.Images.SetKeyName(13, "qso_JobStatusWorking.gif");
            this.iglTree.Images.SetKeyName(14, "qso_error.png");
            this.iglTree.Images.SetKeyName(15, "qso_note_grey.png");
            this.iglTree.Images.SetKeyName(16, "FoldPause.gif");
            this.iglTree.Images.SetKeyName(17, "qso_pausing.gif");
            this.iglTree.Images.SetKeyName(18, "qso_JobStatusAbort.gif");
            this.iglTree.Images.SetKeyName(19, "BufferReview.gif");
            this.iglTree.Images.SetKeyName(20, "BufferWorking.gif");
            this.iglTree.Images.SetKeyName(21, "BufferComplete.gif");
            this.iglTree.Images.SetKeyName(22, "BufferPause.gif");
            this.iglTree.Images.SetKeyName(23, "BufferAbort.gif");
            this.iglTree.Images.SetKeyName(24, "FileReview.gif");
            this.iglTree.Images.SetKeyName(25, "FileWorking.gif");
            this.iglTree.Images.SetKeyName(26, "FileComplete.gif");
            this.iglTree.Images.SetKeyName(27, "FilePause.gif");
            this.iglTree.Images.SetKeyName(28, "FileAbort.gif");
            this.iglTree.Images.SetKeyName(29, "DBReview.gif");
            this.iglTree.Images.SetKeyName(30, "DBWorking.gif");
            this.iglTree.Images.SetKeyName(31, "DBComplete.gif");
            this.iglTree.Images.SetKeyName(32, "DBPause.gif");
            this.iglTree.Images.SetKeyName(33, "DBAbort.gif");
            this.iglTree.Images.SetKeyName(34, "ProfilerReview.gif");
            this.iglTree.Images.SetKeyName(35, "ProfilerWorking.gif");
            this.iglTree.Images.SetKeyName(36, "ProfilerComplete.gif");
            this.iglTree.Images.SetKeyName(37, "ProfilerPause.gif");
            this.iglTree.Images.SetKeyName(38, "ProfilerAbort.gif");
            this.iglTree.Images.SetKeyName(39, "PAReview.gif");
            this.iglTree.Images.SetKeyName(40, "PAWorking.gif");
            this.iglTree.Images.SetKeyName(41, "PAComplete.gif");
            this.iglTree.Images.SetKeyName(42, "PAPause.gif");
            this.iglTree.Images.SetKeyName(43, "PAAbort.gif");
            this.iglTree.Images.SetKeyName(44, "ScannerReview.gif");
            this.iglTree.Images.SetKeyName(45, "ScannerWorking.gif");
            this.iglTree.Images.SetKeyName(46, "ScannerComplete.gif");
            this.iglTree.Images.SetKeyName(47, "ScannerPause.gif");
            this.iglTree.Images.SetKeyName(48, "ScannerAbort.gif");
            this.iglTree.Images.SetKeyName(49, "qso_Folder_Edit.png");
            this.iglTree.Images.SetKeyName(50, "qso_Folder_Save.png");
            this.iglTree.Images.SetKeyName(51, "qso_Folder_New.png");
            // 
            // ucSQLLabSessionTabMidUI
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(163)))), ((int)(((byte)(218)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucSessionTabControl1);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucSQLLabSessionTabMidUI";
            this.Size = new System.Drawing.Size(944, 30);
            this.Load += new System.EventHandler(this.ucSQLLabSessionTabMidUI_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Quest.Tuning.Common.TabComponent.ucSessionTabHeaderControl ucSessionTabControl1;
        private System.Windows.Forms.ImageList iglTree;
        private System.Windows.Forms.HelpProvider hpTree;
    }
}
