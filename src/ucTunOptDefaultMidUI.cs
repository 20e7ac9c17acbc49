/*
 * A mid-level user control holds one description control docked to fill it and answers UI-to-UI
 * action requests. ExecuteInUIFromUserControl acts only on BRING_TO_FRONT, raising this control
 * above its siblings. It logs any other TLabUItoUIActions value, or any other action object, as an
 * exception-category message and returns null. InitDescPageValue passes the reset on to the
 * embedded description control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.Oracle.Queue
{
    public class ucTunOptDefaultMidUI : BaseUserControlMidLvl
    {
        private ucSQLLabDesc ucSQLLabDesc1;
        System.ComponentModel.IContainer components = null;

        #region Constructor
        public ucTunOptDefaultMidUI()
        {
            InitializeComponent();
        }
        #endregion

        #region Abstract member
        public override object ExecuteInUIFromUserControl(object aAction,object bObject)
        {
            if (aAction is TLabUItoUIActions)
            {
                TLabUItoUIActions action = (TLabUItoUIActions)aAction;
                switch (action)
                {
                    case TLabUItoUIActions.BRING_TO_FRONT:
                        this.BringToFront();
                        return null;
                }
                TLogMessage.SendLog( LogCategory.Exception, string.Format( "Unhandle case in ExecuteInUIFromUserControl - TQueueUItoUIActions: {0}", action.ToString() ) );
                return null;
            }
            else
            {
                // Any action that is not a TLabUItoUIActions is cast to TQueueControllerActions,
                // and that cast throws for null or any other type.
                TQueueControllerActions action = (TQueueControllerActions)aAction;
                TLogMessage.SendLog( LogCategory.Exception, string.Format( "Unhandle case in ExecuteInUIFromUserControl - TQueueControllerActions: {0}", action.ToString() ) );
                return null;
            }
        }
        #endregion

        #region Utility Function
        internal void InitDescPageValue()
        {
            ucSQLLabDesc1.SetUIDefault();
        }
        #endregion

        #region Windows member

        protected override void Dispose(bool disposing)
        {
            // Only the components container is released, and only when disposing, while
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The description control's AutoScrollMinSize of 923 by 609 exceeds the 522 by 391 size,
        /// so at the default size it scrolls.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucSQLLabDesc1 = new ucSQLLabDesc();
            this.SuspendLayout();
            // 
            // ucSQLLabDesc1
            // 
            this.ucSQLLabDesc1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(223)))), ((int)(((byte)(242)))));
            this.ucSQLLabDesc1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ucSQLLabDesc1.Appearance.Options.UseBackColor = true;
            this.ucSQLLabDesc1.Appearance.Options.UseForeColor = true;
            this.ucSQLLabDesc1.AutoScroll = true;
            this.ucSQLLabDesc1.AutoScrollMinSize = new System.Drawing.Size(923, 609);
            this.ucSQLLabDesc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSQLLabDesc1.Location = new System.Drawing.Point(0, 0);
            this.ucSQLLabDesc1.Name = "ucSQLLabDesc1";
            this.ucSQLLabDesc1.Size = new System.Drawing.Size(522, 391);
            this.ucSQLLabDesc1.TabIndex = 0;
            // 
            // ucTunOptDefaultMidUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucSQLLabDesc1);
            this.Name = "ucTunOptDefaultMidUI";
            this.Size = new System.Drawing.Size(522, 391);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
