using System;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A BaseXtraUserControl whose SizeChanged is raised once after a run of size changes, from the
    /// message loop (see AsyncOnSizeChanged), so pages that lay out on SizeChanged do it once.
    /// </summary>
    public partial class AsyncOnSizeChangedBaseXtraUserControl : BaseXtraUserControl
    {
        private readonly AsyncOnSizeChanged FAsyncOnSizeChanged;

        public AsyncOnSizeChangedBaseXtraUserControl()
        {
            FAsyncOnSizeChanged = new AsyncOnSizeChanged(this, e => base.OnSizeChanged(e));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            FAsyncOnSizeChanged.SizeChanged(e);
        }
    }
}
