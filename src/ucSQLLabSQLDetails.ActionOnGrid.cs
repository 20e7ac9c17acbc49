using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails
    {
        /// <summary>The grid action without an argument: Action_OnGrid with a null aArg.</summary>
        internal object Action_OnGrid(TAction aAction, TActionScope aScope)
        {
            return Action_OnGrid(aAction, aScope, null);
        }
    }
}
