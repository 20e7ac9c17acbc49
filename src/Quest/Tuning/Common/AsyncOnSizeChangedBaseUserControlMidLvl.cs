using System;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A BaseUserControlMidLvl whose SizeChanged is raised once after a run of size changes, from
    /// the message loop (see AsyncOnSizeChanged).
    /// </summary>
    public partial class AsyncOnSizeChangedBaseUserControlMidLvl : BaseUserControlMidLvl
    {
        private readonly AsyncOnSizeChanged FAsyncOnSizeChanged;

        public AsyncOnSizeChangedBaseUserControlMidLvl()
        {
            FAsyncOnSizeChanged = new AsyncOnSizeChanged(this, e => base.OnSizeChanged(e));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            FAsyncOnSizeChanged.SizeChanged(e);
        }
    }
}
