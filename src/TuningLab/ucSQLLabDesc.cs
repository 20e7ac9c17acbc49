/*
 * Serves as the start page for creating tuning lab sessions. Each button or link sends a command
 * through the ucLabBaseUI found three parents up, asking ucTuneSessionTabMidUI to open a new
 * session tab in a chosen LabMode or to load the saved-session list. The check boxes write their
 * state straight into the TParaQueue singleton. SetUIDefault reads those settings back into the
 * check boxes, both at construction (outside design mode) and whenever the parent sends
 * Lab_InitDescPageValues.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class ucSQLLabDesc : BaseUserControlMidLvl 
    {

        /// <summary>
        /// Resolves the owner lazily and caches it once found. The "as" cast leaves it null when
        /// the third ancestor is not a ucLabBaseUI, and every caller then returns without acting.
        /// When nothing is cached yet, the control must already be nested at least three levels
        /// deep.
        /// </summary>
        private void EnsureBaseObj()
        {
            this.BaseUserControlObj = this.BaseUserControlObj ?? this.Parent.Parent.Parent as ucLabBaseUI;
        }

        #region constructor
        /// <summary>
        /// Settings and the session image are loaded only at run time, when DesignMode is false.
        /// </summary>
        public ucSQLLabDesc()
        {
            InitializeComponent();
            if (this.DesignMode == false)
            {
                this.SetUIDefault();
                this.pictureEdit1.Image = (Image)rcAddJob.qso_CreateSessionImage;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Passes null as the mode. The three Create methods below send the same
        /// Lab_NewTabNewSession command but pass an explicit LabMode.
        /// </summary>
        public void CreateNewSession()
        {
            EnsureBaseObj();
            if (this.BaseUserControlObj == null) return;
            this.BaseUserControlObj.ExecuteInUIToUserControl
                                    (new TCommandWithCallerID(TLabUItoUIActions.Lab_NewTabNewSession , TQueueUserControl.ucTuneSessionTabMidUI), null);
        }
        public void CreateNewRewriteSession()
        {
            EnsureBaseObj();
            if (this.BaseUserControlObj == null) return;
            this.BaseUserControlObj.ExecuteInUIToUserControl
                                    (new TCommandWithCallerID(TLabUItoUIActions.Lab_NewTabNewSession, TQueueUserControl.ucTuneSessionTabMidUI), LabMode.SQLRewrite);
        }
        public void CreateNewBaselineSession()
        {
            EnsureBaseObj();
            if (this.BaseUserControlObj == null) return;
            this.BaseUserControlObj.ExecuteInUIToUserControl
                                    (new TCommandWithCallerID(TLabUItoUIActions.Lab_NewTabNewSession, TQueueUserControl.ucTuneSessionTabMidUI), LabMode.PlanControl);
        }
        public void CreateNewPlanExplorerSession()
        {
            EnsureBaseObj();
            if (this.BaseUserControlObj == null) return;
            this.BaseUserControlObj.ExecuteInUIToUserControl
                                    (new TCommandWithCallerID(TLabUItoUIActions.Lab_NewTabNewSession, TQueueUserControl.ucTuneSessionTabMidUI), LabMode.PlanExplorer);
        }
        /// <summary>
        /// Uses the same target control as session creation, but sends Lab_LoadLabList instead of
        /// opening a new tab.
        /// </summary>
        public void OpenSessionsList()
        {
            EnsureBaseObj();
            if (this.BaseUserControlObj == null) return;
            this.BaseUserControlObj.ExecuteInUIToUserControl
                                    (new TCommandWithCallerID(TLabUItoUIActions.Lab_LoadLabList, TQueueUserControl.ucTuneSessionTabMidUI), null);
        }
        #endregion
        /// <summary>
        /// Only Lab_InitDescPageValues is handled. Any other TLabUItoUIActions value is logged, and
        /// actions of other types are ignored. The method returns null in every case.
        /// </summary>
        public override Object ExecuteInUIFromUserControl(Object aAction, Object bObject)
        {
            if (aAction is TLabUItoUIActions)
            {
                TLabUItoUIActions action = (TLabUItoUIActions)aAction;
                switch (action)
                {
                    case TLabUItoUIActions.Lab_InitDescPageValues:
                        {
                            this.SetUIDefault();
                        }
                        break;
                    default:
                        {
                            TLogMessage.SendLog(LogCategory.UI, String.Format("Unhandle case in ExecuteInUIFromUserControl - TQueueUItoUIActions: {0}", action.ToString()));
                        }
                        break;
                }
            }
            return null;
        }
       
        private void lnkBaselineInfo_Click(object sender, EventArgs e)
        {
            TOracleCommon.ShowOracleHelpTopic(this, 450901);
        }

        private void lnkRewriteInfo_Click(object sender, EventArgs e)
        {
            TOracleCommon.ShowOracleHelpTopic(this, 450202);            
        }

        /// <summary>
        /// Both radios share RadioGroupIndex 0, so checking one unchecks the other and fires both
        /// handlers. Acting only on the checked one stops the losing box from overwriting the new
        /// default.
        /// </summary>
        private void chkSetBaselineAsDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSetBaselineAsDefault.Checked == true)
            {
                TParaQueue.Instance.DefaultCreateTuningSessionMode = LabMode.PlanControl;
            }
        }

        private void chkSetRewriteAsDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSetRewriteAsDefault.Checked == true)
            {
                TParaQueue.Instance.DefaultCreateTuningSessionMode = LabMode.SQLRewrite;
            }
        }

        /// <summary>
        /// The box means "do not show", so its value is stored inverted: checked gives
        /// ShowCreateSessionDesc = false.
        /// </summary>
        private void chkNotShowDescPage_CheckedChanged(object sender, EventArgs e)
        {
            TParaQueue.Instance.ShowCreateSessionDesc = !chkNotShowDescPage.Checked;
        }

        private void lnkNewRewrite_Click(object sender, EventArgs e)
        {
            this.CreateNewRewriteSession();
        }

        private void lnkNewBaseline_Click(object sender, EventArgs e)
        {
            this.CreateNewBaselineSession();
        }

        private void lnkOpenASavedSession_Click(object sender, EventArgs e)
        {
            this.OpenSessionsList();
        }
        /// <summary>
        /// Plan Explorer elements are shown only when LabCommon.IsDevVersion is true. Setting
        /// Checked here fires the CheckedChanged handlers, which write the same values back to
        /// TParaQueue.
        /// </summary>
        internal void SetUIDefault()
        {
            pictureBox1.Visible = lnkPlanExplorerInfo.Visible  = lblPlanExplorerIntro.Visible 
                = lblPlanExplorerDesc.Visible = btnPlanExplorer.Visible = LabCommon.IsDevVersion;
            this.chkNotShowDescPage.Checked = !TParaQueue.Instance.ShowCreateSessionDesc;
            // Any mode other than SQLRewrite or PlanControl, for example PlanExplorer, leaves both
            // radios in their current state.
            switch (TParaQueue.Instance.DefaultCreateTuningSessionMode)
            {
                case LabMode.SQLRewrite:
                    {
                        this.chkSetRewriteAsDefault.Checked = true;
                    }
                    break;
                case LabMode.PlanControl:
                    {
                        this.chkSetBaselineAsDefault.Checked = true;
                    }
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Pressing F1 anywhere on the control opens the page's help topic.
        /// </summary>
        private void ucSQLLabDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                TOracleCommon.ShowOracleHelpTopic(this, 450740);
            }
        }

        private void btnCreatePlanControl_Click(object sender, EventArgs e)
        {
            this.CreateNewBaselineSession();
        }

        private void btnCreateSQLRewrite_Click(object sender, EventArgs e)
        {
            this.CreateNewRewriteSession();
        }

        /// <summary>
        /// Lets Space trigger the link as if it were clicked, for keyboard users. The designer also
        /// sets Space as the link's StartKey.
        /// </summary>
        private void lnkBaselineInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                lnkBaselineInfo_Click(sender, e);
            }
        }

        private void lnkRewriteInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                lnkRewriteInfo_Click(sender, e);
            }
        }

        /// <summary>
        /// Same Space-key handling as the other links, here calling OpenSessionsList directly
        /// rather than the click handler.
        /// </summary>
        private void lnkOpenASavedSession_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                this.OpenSessionsList();
            }
        }

        private void lnkPlanExplorerInfo_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void lnkPlanExplorerInfo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reachable only in dev versions, because SetUIDefault hides this button otherwise.
        /// </summary>
        private void btnPlanExplorer_Click(object sender, EventArgs e)
        {
            this.CreateNewPlanExplorerSession();
        }
    }

}
