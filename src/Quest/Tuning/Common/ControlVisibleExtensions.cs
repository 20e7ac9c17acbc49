using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>Visibility helpers any control offers (the lab's explorer bars call them on editors and panels).</summary>
    public static partial class ControlVisibleExtensions
    {
        /// <summary>
        /// Sets Visible only when it differs, so an unchanged control does not relayout. Nothing
        /// changes while the parent is hidden (the rule LabCommon.SetVisibleIfDifferent keeps).
        /// </summary>
        public static void SetVisibleIfDifferent(this Control aControl, bool aVisible)
        {
            if (aControl == null) return;
            if (aControl.Parent != null && !aControl.Parent.Visible) return;
            if (aControl.Visible != aVisible) aControl.Visible = aVisible;
        }
    }
}
