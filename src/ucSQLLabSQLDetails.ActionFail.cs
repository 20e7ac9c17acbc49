using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails
    {
        /// <summary>Releases the failed action's entries on the keys; no scenarios were held for deletion.</summary>
        private void ActionFailRemoveConcurrent(TAction aAction, List<List<string>> keystocheck)
        {
            ActionFailRemoveConcurrent(aAction, keystocheck, null);
        }
    }
}
