namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI
    {
        /// <summary>
        /// The actions of the SQL list of a job (Action_OnSQLGrid) and the actions whose
        /// concurrency IsActionAllowed checks; a CheckAllowed / CheckProgressBar entry only asks
        /// whether the action may run.
        /// </summary>
        private enum TAction
        {
            DoOptimize,
            DoExecute,
            AbortSQL,
            ShowInSQLab,
            CreateBMF,
            SetBestAltCriteria,
            ShowExplain,
            ShowError,
            DeleteJob,
            AddQueueGroup,
            PauseAll,
            ChangeSQLUserComment,
            ChangeJobUserComment,
            UpdateBindVar_JobLevel,
            UpdateBindVar_SQLLevel,
            UpdateBindVarWithStartExe_SQLLevel,
            CheckAllowed_ChangeSQLParsingSchema_Opt,
            CheckAllowed_ChangeSQLParsingSchema_Exe,
            CheckProgressBar,
        }
    }
}
