using System;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Defers a control's OnSizeChanged to the message loop: a run of size changes (a splitter drag,
    /// a window being resized) raises SizeChanged once, after the last change, so a control that
    /// lays itself out on SizeChanged does so with the final size. Before the handle exists the
    /// change is raised at once.
    /// </summary>
    internal sealed class AsyncOnSizeChanged
    {
        private readonly Control FControl;
        private readonly Action<EventArgs> FRaise;
        private bool FPending;

        public AsyncOnSizeChanged(Control aControl, Action<EventArgs> aRaise)
        {
            FControl = aControl;
            FRaise = aRaise;
        }

        public void SizeChanged(EventArgs e)
        {
            if (!FControl.IsHandleCreated || FControl.IsDisposed || FControl.Disposing)
            {
                FRaise(e);
                return;
            }
            if (FPending) return;
            FPending = true;
            FControl.BeginInvoke(new MethodInvoker(() =>
            {
                FPending = false;
                if (!FControl.IsDisposed && !FControl.Disposing)
                    FRaise(e);
            }));
        }
    }
}
