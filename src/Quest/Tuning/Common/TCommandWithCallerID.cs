namespace Quest.Tuning.Common
{
    /// <summary>
    /// A command (an action enum value) together with the control that asked for it, so that the
    /// answer can be sent back to that control.
    /// </summary>
    public partial class TCommandWithCallerID
    {
        private readonly object FActionCommand;
        private readonly object FUserControlID;

        public TCommandWithCallerID(object aActionCommand, object aUserControlID)
        {
            FActionCommand = aActionCommand;
            FUserControlID = aUserControlID;
        }

        /// <summary>The action (a TQueueUIActions, TLabUIActions, ... value).</summary>
        public object ActionCommand
        {
            get { return FActionCommand; }
        }

        /// <summary>The control the answer goes back to.</summary>
        public object UserControlID
        {
            get { return FUserControlID; }
        }

        public override string ToString()
        {
            return string.Format("{0} (caller {1})", FActionCommand, FUserControlID);
        }
    }
}
