using System;
using System.Reflection;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Window messages the views post to themselves. PostMessage queues the message for the
    /// control owning the window handle: it is handed to the control's WndProc on the UI thread once
    /// the present message has been handled (the same on Windows and on Mono, without user32).
    /// </summary>
    public static class TWin32API
    {
        private static readonly MethodInfo FWndProc =
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Message).MakeByRefType() }, null);

        /// <summary>
        /// Queues message aMsg (with aWParam, aLParam) for the control of window aHandle; false when
        /// no control of this program owns the handle.
        /// </summary>
        public static bool PostMessage(IntPtr aHandle, uint aMsg, IntPtr aWParam, IntPtr aLParam)
        {
            Control control = Control.FromHandle(aHandle);
            if (control == null || control.IsDisposed)
                return false;
            Message message = Message.Create(aHandle, unchecked((int)aMsg), aWParam, aLParam);
            control.BeginInvoke(new MethodInvoker(delegate
            {
                if (!control.IsDisposed)
                    FWndProc.Invoke(control, new object[] { message });
            }));
            return true;
        }
    }
}
