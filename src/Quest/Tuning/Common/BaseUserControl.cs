using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The top container of a module (the optimization queue, the tuning lab). It holds:
    /// - the way to its controller: ExecuteInController (waiting calls, ProcessUIRequest) and
    ///   ExecuteInController_Dispatcher (queued calls, ProcessUIRequest_Dispatcher), set by the host
    ///   that joins the container to its controller;
    /// - its views (BaseUserControlMidLvl), each registered under its caller id (AddUserControl, or
    ///   the view's own AddUserControlToBase). A controller's answer, a TCommandWithCallerID, comes in
    ///   through ExecuteInUI, is run on the UI thread and handed by ExecuteInUIToUserControl to the
    ///   view it names; a view's request to the container itself goes to ExecuteInUIFromUserControl;
    /// - the registry of running actions and the rules of which may run beside which
    ///   (ConcurrentManipulation, AddConcurrentRule; BaseUserControl.Concurrent.cs).
    /// What is specific to a module (IBaseUserControlSpecific) the module's container gives.
    /// </summary>
    public abstract partial class BaseUserControl : BaseXtraUserControl, IBaseUserControlSpecific
    {
        private readonly Dictionary<object, BaseUserControlMidLvl> FUserControls = new Dictionary<object, BaseUserControlMidLvl>();
        private readonly object FUserControlsLock = new object();

        private delegate object DelegateExecuteInUI(object aObject, object bObject);

        /// <summary>The controller's waiting entry (its ProcessUIRequest); null until the host joins them.</summary>
        public TExecuteInController ExecuteInController { get; set; }

        /// <summary>The controller's queued entry (its ProcessUIRequest_Dispatcher); null until the host joins them.</summary>
        public TExecuteInController ExecuteInController_Dispatcher { get; set; }

        /// <summary>
        /// Joins the container to a controller: waiting calls go to aProcessUIRequest, queued ones to
        /// aProcessUIRequestDispatcher.
        /// </summary>
        public void LinkController(TExecuteInController aProcessUIRequest, TExecuteInController aProcessUIRequestDispatcher)
        {
            ExecuteInController = aProcessUIRequest;
            ExecuteInController_Dispatcher = aProcessUIRequestDispatcher;
        }

        #region views

        /// <summary>
        /// Registers a view under its caller id (a TQueueUserControl value); answers addressed to that id
        /// reach it. A later registration under the same id replaces the earlier one. The view is linked
        /// to this container when it is not linked yet, and takes the id as its caller id when it has none.
        /// </summary>
        public void AddUserControl(object aUserControlID, BaseUserControlMidLvl aUserControl)
        {
            if (aUserControlID == null || aUserControl == null) return;
            if (aUserControl.BaseUserControlObj == null) aUserControl.BaseUserControlObj = this;
            if (aUserControl.UserControlID == null) aUserControl.UserControlID = aUserControlID;
            lock (FUserControlsLock)
            {
                FUserControls[aUserControlID] = aUserControl;
            }
        }

        /// <summary>The view registered under aUserControlID; null when none is.</summary>
        public BaseUserControlMidLvl GetUserControl(object aUserControlID)
        {
            if (aUserControlID == null) return null;
            lock (FUserControlsLock)
            {
                BaseUserControlMidLvl c;
                return FUserControls.TryGetValue(aUserControlID, out c) ? c : null;
            }
        }

        #endregion

        #region From IBaseUserControlSpecific interface

        /// <summary>
        /// The controller's way in: runs on the UI thread (a call from another thread waits for it) and
        /// hands a TCommandWithCallerID to the view it names; any other action is a request to the
        /// container itself (ExecuteInUIFromUserControl). The answer goes back to the caller.
        /// </summary>
        public virtual object ExecuteInUI(object aObject, object bObject)
        {
            if (IsDisposed || Disposing) return null;
            if (InvokeRequired)
            {
                if (!IsHandleCreated) return null;
                return Invoke(new DelegateExecuteInUI(ExecuteInUI), new object[] { aObject, bObject });
            }
            TCommandWithCallerID command = aObject as TCommandWithCallerID;
            if (command != null) return ExecuteInUIToUserControl(command, bObject);
            return ExecuteInUIFromUserControl(aObject, bObject);
        }

        /// <summary>What the container does on a request one of its views makes to it.</summary>
        public abstract object ExecuteInUIFromUserControl(object aAction, object bObject);

        /// <summary>False while aStatus is one that is still changing (the concurrency checks wait for it to settle).</summary>
        public abstract bool ConcurrentStatusShouldCompleted(object aStatus);

        #endregion

        /// <summary>
        /// Hands aAction's command and bObject to the view registered under aAction's caller id (its
        /// ExecuteInUIFromUserControl) and returns its answer. An answer for a view that is not registered
        /// (not loaded yet, or gone) is dropped and null returned.
        /// </summary>
        public object ExecuteInUIToUserControl(TCommandWithCallerID aAction, object bObject)
        {
            if (aAction == null) return null;
            BaseUserControlMidLvl target = GetUserControl(aAction.UserControlID);
            if (target == null || target.IsDisposed) return null;
            return target.ExecuteInUIFromUserControl(UserControlAction(aAction.ActionCommand), bObject);
        }

        /// <summary>
        /// The action as the views know it. A container whose callers name some actions under a type of
        /// their own maps them here onto the views' type.
        /// </summary>
        protected virtual object UserControlAction(object aAction)
        {
            return aAction;
        }
    }
}
