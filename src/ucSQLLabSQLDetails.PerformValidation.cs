using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails
    {
        /// <summary>
        /// Checks an optimize or index action before it starts (Action_OnGrid runs it until it
        /// no longer answers Ignore):
        /// - ValError: there is no session, or its original SQL has no text to optimize (the user
        ///   is told, as for a plan request without SQL);
        /// - RestricationNotPass: the original SQL was changed after the rewrites and index
        ///   alternatives were generated, so they no longer belong to it: the action goes ahead
        ///   and clears them;
        /// - EditorCountOverPass: nothing stands in the way.
        /// aHitRuleList (the running actions that hit the concurrency rules) and
        /// aToBeDeletedKeys (the alternatives already held for deletion) are what Action_OnGrid
        /// found so far; an action with hit rules was stopped before it got here.
        /// </summary>
        private TValidationResult PerformValidation(TAction aAction, TActionScope aScope, object aArg,
            ref List<TConcurrentSearchingObj> aHitRuleList, List<List<string>> aToBeDeletedKeys)
        {
            TuningSession session = aAction == TAction.Optimize_FromDataDictChanged && aArg is TuningSession
                ? (TuningSession)aArg : FCurrentSession;
            if (session == null)
                return TValidationResult.ValError;

            Scenario original = session.OriginalScenario;
            if (original == null || string.IsNullOrWhiteSpace(FormattedUnformattedSQLUtil.EitherSQLText(original)))
            {
                Tuning.MessageBox.ShowMessage.Error(LabCommon.GetErrorNoSQLTextContent(session.Mode),
                    Oracle.Queue.TuningLab.rcTuningLab.Error_NoSQLText_Head, MessageBoxButtons.OK);
                return TValidationResult.ValError;
            }

            if (original.IsSQLModified
                && (session.HasAnyScenarioWith(TScenarioType.EngGenerated) || session.HasAnyScenarioWith(TScenarioType.Index)))
                return TValidationResult.RestricationNotPass;

            return TValidationResult.EditorCountOverPass;
        }
    }
}
