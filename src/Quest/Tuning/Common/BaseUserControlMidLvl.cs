using System.Text;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A view of a module (a list or detail level: the queue's tree, batch, job and SQL lists; the lab's
    /// session pages), hosted by a top container (BaseUserControlObj, a BaseUserControl).
    /// - It registers with its container under its caller id (AddUserControlToBase); answers addressed
    ///   to that id come to its ExecuteInUIFromUserControl.
    /// - Its requests to the controller (ExecuteInController, ExecuteInController_Dispatcher) go through
    ///   the container, carrying its caller id (a TCommandWithCallerID) so the answers come back to it.
    /// - It keeps what its pages remember while it runs (UIStore, keys from ComposeUIKey).
    /// </summary>
    public partial class BaseUserControlMidLvl : BaseXtraUserControl
    {
        private BaseUserControl FBaseUserControlObj;
        private object FUserControlID;
        private readonly TUIStore FUIStore = new TUIStore();
        private readonly TExecuteInController FExecuteInController;
        private readonly TExecuteInController FExecuteInController_Dispatcher;

        public BaseUserControlMidLvl()
        {
            FExecuteInController = new TExecuteInController(RequestController);
            FExecuteInController_Dispatcher = new TExecuteInController(RequestController_Dispatcher);
        }

        /// <summary>
        /// The container hosting this view. When it was not set, the first BaseUserControl among the
        /// view's parents is taken.
        /// </summary>
        public BaseUserControl BaseUserControlObj
        {
            get
            {
                if (FBaseUserControlObj == null)
                {
                    for (Control p = Parent; p != null; p = p.Parent)
                    {
                        BaseUserControl b = p as BaseUserControl;
                        if (b != null) { FBaseUserControlObj = b; break; }
                    }
                }
                return FBaseUserControlObj;
            }
            set { FBaseUserControlObj = value; }
        }

        /// <summary>What the view's pages remember while it runs.</summary>
        public TUIStore UIStore
        {
            get { return FUIStore; }
        }

        /// <summary>
        /// Registers this view (aUserControl) with its container under aUserControlID, so that the
        /// controller's answers and the other views' requests addressed to that id reach it.
        /// </summary>
        /// <summary>The id this view is registered under: its requests carry it as their caller id.</summary>
        internal object UserControlID
        {
            get { return FUserControlID; }
            set { FUserControlID = value; }
        }

        protected void AddUserControlToBase(object aUserControlID, BaseUserControlMidLvl aUserControl)
        {
            if (aUserControl == null) return;
            if (aUserControl == this) FUserControlID = aUserControlID;
            else aUserControl.FUserControlID = aUserControlID;
            BaseUserControl container = BaseUserControlObj;
            if (container == null) return;
            if (aUserControl.FBaseUserControlObj == null) aUserControl.FBaseUserControlObj = container;
            container.AddUserControl(aUserControlID, aUserControl);
        }

        /// <summary>A waiting request to the controller (its answer comes back), through the container.</summary>
        public TExecuteInController ExecuteInController
        {
            get { return FExecuteInController; }
        }

        /// <summary>A queued request to the controller (answered later through ExecuteInUI), through the container.</summary>
        public TExecuteInController ExecuteInController_Dispatcher
        {
            get { return FExecuteInController_Dispatcher; }
        }

        private object RequestController(object aAction, object bObject)
        {
            BaseUserControl container = BaseUserControlObj;
            if (container == null || container.ExecuteInController == null) return null;
            return container.ExecuteInController(WithCallerID(aAction), bObject);
        }

        private object RequestController_Dispatcher(object aAction, object bObject)
        {
            BaseUserControl container = BaseUserControlObj;
            if (container == null || container.ExecuteInController_Dispatcher == null) return null;
            return container.ExecuteInController_Dispatcher(WithCallerID(aAction), bObject);
        }

        /// <summary>A bare action gets this view's caller id, so the controller's answers come back here.</summary>
        private object WithCallerID(object aAction)
        {
            if (aAction == null || aAction is TCommandWithCallerID || FUserControlID == null) return aAction;
            return new TCommandWithCallerID(aAction, FUserControlID);
        }

        /// <summary>
        /// What the view does with an answer or request addressed to it. A view that does not handle
        /// requests itself hands them to its container.
        /// </summary>
        public virtual object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            BaseUserControl container = BaseUserControlObj;
            return container == null ? null : container.ExecuteInUIFromUserControl(aAction, bObject);
        }

        /// <summary>
        /// The UI store key of the given parts (a session ID, a control's name, a member, ...): the parts'
        /// texts joined by '/', a null part as an empty text.
        /// </summary>
        protected string ComposeUIKey(params object[] aParts)
        {
            if (aParts == null) return string.Empty;
            StringBuilder key = new StringBuilder();
            for (int i = 0; i < aParts.Length; i++)
            {
                if (i > 0) key.Append('/');
                if (aParts[i] != null) key.Append(aParts[i].ToString());
            }
            return key.ToString();
        }
    }
}
