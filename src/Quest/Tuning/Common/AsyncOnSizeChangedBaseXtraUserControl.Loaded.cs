using System;

namespace Quest.Tuning.Common
{
    /// <summary>This part: whether the control has been loaded once, so Load handlers can run their one-time set-up only once.</summary>
    public partial class AsyncOnSizeChangedBaseXtraUserControl
    {
        private bool FIsLoaded;

        /// <summary>
        /// False until the control's first Load has run (the Load handlers see false then), true
        /// afterwards.
        /// </summary>
        public bool IsLoaded
        {
            get { return FIsLoaded; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FIsLoaded = true;
        }
    }
}
