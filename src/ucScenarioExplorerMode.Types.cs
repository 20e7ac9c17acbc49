/*
 * Declares two private enums nested in the partial ucScenarioExplorerMode control, so only that
 * class can use them.
 */
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerMode : BaseXtraUserControl
    {
        private enum LinkAction
        {
            FocuseFastestSQL,
            FocuseSQL
        }

        private enum ButtonDirection
        {
            /// <summary>
            /// None is zero, so it is this enum's default value.
            /// </summary>
            None,
            Left,
            LeftToRight,
            TopDown
        }
    }
}
