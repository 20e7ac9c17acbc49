using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Asks the owner whether the scenarios with the ids given may be changed (restarted, deleted,
    /// re-planned); the owner may prompt with normalPromptMessage, or ctrPromptMessage when a custom
    /// test run depends on them, under promptHeader. True lets the change go on.
    /// </summary>
    public delegate bool CheckAllowChangesHandler(List<int> ids, string normalPromptMessage, string ctrPromptMessage, string promptHeader);
}
