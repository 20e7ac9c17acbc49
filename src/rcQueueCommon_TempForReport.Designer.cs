namespace Quest.Tuning.Oracle.Queue {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class rcQueueCommon_TempForReport {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcQueueCommon_TempForReport() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.rcQueueCommon_TempForReport", typeof(rcQueueCommon_TempForReport).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Plan.
        /// </summary>
        public static string NoPlan {
            get {
                return ResourceManager.GetString("NoPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elapsed Time.
        /// </summary>
        public static string TBestAltCrit_ElapseTime {
            get {
                return ResourceManager.GetString("TBestAltCrit_ElapseTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plan.
        /// </summary>
        public static string TBestAltCrit_Plan {
            get {
                return ResourceManager.GetString("TBestAltCrit_Plan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Response Time.
        /// </summary>
        public static string TBestAltCrit_ResponseTime {
            get {
                return ResourceManager.GetString("TBestAltCrit_ResponseTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Selected.
        /// </summary>
        public static string TBestAltCrit_UserSelected {
            get {
                return ResourceManager.GetString("TBestAltCrit_UserSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Query Alternative generated ('Generate Alternatives' option is off according to current option setting).
        /// </summary>
        public static string TOptQStatus_AlernativeOptionFalse {
            get {
                return ResourceManager.GetString("TOptQStatus_AlernativeOptionFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string TOptQStatus_Completed {
            get {
                return ResourceManager.GetString("TOptQStatus_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string TOptQStatus_CompletedAll {
            get {
                return ResourceManager.GetString("TOptQStatus_CompletedAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed With Best Alternative, but Execution Criteria Not Satisified ('Improvement Criteria of Optimization' option is set to 'No Improvement').
        /// </summary>
        public static string TOptQStatus_CompletedWithNoImpExecritFalse {
            get {
                return ResourceManager.GetString("TOptQStatus_CompletedWithNoImpExecritFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed With No Improvement (see statistics below).
        ///
        ///The response time of generated alternatives are not improved when comparing to base SQL, Hence no improvement alternative can be found..
        /// </summary>
        public static string TOptQStatus_CompletedWithNoImprovement {
            get {
                return ResourceManager.GetString("TOptQStatus_CompletedWithNoImprovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed With No Optimization Needed.
        /// </summary>
        public static string TOptQStatus_CompletedWithNotOptimized {
            get {
                return ResourceManager.GetString("TOptQStatus_CompletedWithNotOptimized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred (see details below).
        ///
        ///The SQL was aborted by User. Under other status like No Alternative, it's due to an error of execution of the SQL. It's also advised that you might need to mark SQL as User Ignored in Job Tuning Lab..
        /// </summary>
        public static string TOptQStatus_ExeAbort {
            get {
                return ResourceManager.GetString("TOptQStatus_ExeAbort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aborting...
        /// </summary>
        public static string TOptQStatus_ExeAborting {
            get {
                return ResourceManager.GetString("TOptQStatus_ExeAborting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred (see details below).
        ///
        ///The SQL was aborted in optimization because of the errors of execution of the SQL..
        /// </summary>
        public static string TOptQStatus_ExeError {
            get {
                return ResourceManager.GetString("TOptQStatus_ExeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executing...
        /// </summary>
        public static string TOptQStatus_Executing {
            get {
                return ResourceManager.GetString("TOptQStatus_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executing...
        /// </summary>
        public static string TOptQStatus_ExecutingPause {
            get {
                return ResourceManager.GetString("TOptQStatus_ExecutingPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executing...
        /// </summary>
        public static string TOptQStatus_ExecutingPausing {
            get {
                return ResourceManager.GetString("TOptQStatus_ExecutingPausing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string TOptQStatus_GroupCompletedAll {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupCompletedAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed With No Improvement (see statistics below).
        ///
        ///The response time of generated alternatives are not improved when comparing to base SQL. Hence no improvement alternative can be found (catagory of the job)..
        /// </summary>
        public static string TOptQStatus_GroupCompletedWithNoImprovement {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupCompletedWithNoImprovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed With No Optimization Needed (see below for details).
        ///
        ///No optimization was needed for the job (catagory of the job)..
        /// </summary>
        public static string TOptQStatus_GroupCompletedWithNotOptimized {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupCompletedWithNotOptimized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Improvement (see statistics below).
        ///
        ///Alternatives are generated but no improved alternative was found (catagory of the job)..
        /// </summary>
        public static string TOptQStatus_GroupNoImprovement {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupNoImprovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paused.
        /// </summary>
        public static string TOptQStatus_GroupPause {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paused (Haven't done for some SQLs. See Hint for options to continue.).
        /// </summary>
        public static string TOptQStatus_GroupPauseNeedReviewJob {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupPauseNeedReviewJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paused...
        /// </summary>
        public static string TOptQStatus_GroupPausing {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupPausing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        ///
        ///The job was completed by user before being optimized..
        /// </summary>
        public static string TOptQStatus_GroupRtnCompletedJob {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupRtnCompletedJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed but stopped due to some errors met in optimization (see Hint for options to continue).
        /// </summary>
        public static string TOptQStatus_GroupWaitForUserErrorAborted {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupWaitForUserErrorAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tuning Queries (catagory of the job).
        /// </summary>
        public static string TOptQStatus_GroupWorking {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupWorking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed with part of SQLs haven't been tused (see hint for operations to continue and use the Review All Jobs feature to skip reviewing data for this job).
        /// </summary>
        public static string TOptQStatus_GroupWorkingNeedReviewJob {
            get {
                return ResourceManager.GetString("TOptQStatus_GroupWorkingNeedReviewJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paused.
        ///
        ///The SQL was paused by user..
        /// </summary>
        public static string TOptQStatus_IgnoredByUser {
            get {
                return ResourceManager.GetString("TOptQStatus_IgnoredByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Optimization Needed(SQL Not Satisifed Optimization Criteria).
        ///
        ///The SQL was paused by user..
        /// </summary>
        public static string TOptQStatus_InvalidSQLNoOpt {
            get {
                return ResourceManager.GetString("TOptQStatus_InvalidSQLNoOpt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paused.
        /// </summary>
        public static string TOptQStatus_JobPause {
            get {
                return ResourceManager.GetString("TOptQStatus_JobPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paused...
        /// </summary>
        public static string TOptQStatus_JobPausing {
            get {
                return ResourceManager.GetString("TOptQStatus_JobPausing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Alternative (see below for reasons).
        ///
        ///After scanning, no query alternative was generated for SQLs in the job..
        /// </summary>
        public static string TOptQStatus_NoAlernative {
            get {
                return ResourceManager.GetString("TOptQStatus_NoAlernative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Improvement (see statistics below).
        ///
        ///The response time of generated alternatives are not improved when comparing to base SQL, hence no improvement alternative can be found..
        /// </summary>
        public static string TOptQStatus_NoImprovement {
            get {
                return ResourceManager.GetString("TOptQStatus_NoImprovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed With No Optimization Needed (see statistics below)
        ///
        ///No optimization was started for the job because all SQLs in the job were not satisified the current optimization criteria..
        /// </summary>
        public static string TOptQStatus_NoOptNeededAll {
            get {
                return ResourceManager.GetString("TOptQStatus_NoOptNeededAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Optimization Started (SQLs Needn't Be Optimized).
        ///
        ///No SQLs have been scanned nor optimized because the SQLs in the job can't be optimized.
        ///
        ///The SQL which contains COMMIT, ROLLBACK, SAVEPOINT, ANALYZE, EXPLAIN, SET TRANSACTION, DDL, INSERT, UPDATE, APPEND or DELETE statement (The SQL containing DML and query EXEC, RETURN QUERY), can't be optimized. Please remove the statement and re-run the job..
        /// </summary>
        public static string TOptQStatus_NoOptNeededNoScanedSQL {
            get {
                return ResourceManager.GetString("TOptQStatus_NoOptNeededNoScanedSQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Optimization Needed ('Generate Alternatives' option is off according to current options setting).
        ///
        ///No optimization was needed for the job..
        /// </summary>
        public static string TOptQStatus_NoOptNeededOptionFalse {
            get {
                return ResourceManager.GetString("TOptQStatus_NoOptNeededOptionFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string TOptQStatus_None {
            get {
                return ResourceManager.GetString("TOptQStatus_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred (see details below).
        ///
        ///The SQL was aborted by User. Under other status like No Alternative, it's due to an error of generation of alternatives for the SQL. It's also advised that you might need to mark SQL as User Ignored in Job Tuning Lab..
        /// </summary>
        public static string TOptQStatus_OptAbort {
            get {
                return ResourceManager.GetString("TOptQStatus_OptAbort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aborting...
        /// </summary>
        public static string TOptQStatus_OptAborting {
            get {
                return ResourceManager.GetString("TOptQStatus_OptAborting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred (see details below).
        ///
        ///The SQL was aborted in optimization because of the errors of generation of alternatives for the SQL..
        /// </summary>
        public static string TOptQStatus_OptError {
            get {
                return ResourceManager.GetString("TOptQStatus_OptError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimizing...
        /// </summary>
        public static string TOptQStatus_Optimizing {
            get {
                return ResourceManager.GetString("TOptQStatus_Optimizing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing. The SQL need be run to get bind variable values, but bind variable values are not available through any of automation means(bind variables replacement, Bind Variable Peeking feature) for INSERT INTO .. SELECT statement..
        /// </summary>
        public static string TOptQStatus_OptimizingNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing. 'Auto Execution' option is set to 'Off', i.e. the options disable running any alternative in optimization..
        /// </summary>
        public static string TOptQStatus_OptimizingOptionFalse {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingOptionFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing. 'Auto Execution' option is set to 'Off', i.e. the options disable running any alternative in optimization, but the SQL need be run to get bind variables values while bind variables are not available through any of automation means(bind variables replacement, Bind Variable Peeking feature) for INSERT INTO .. SELECT statement..
        /// </summary>
        public static string TOptQStatus_OptimizingOptionFalseNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingOptionFalseNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing...
        /// </summary>
        public static string TOptQStatus_OptimizingPause {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing...
        /// </summary>
        public static string TOptQStatus_OptimizingPauseNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingPauseNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing...
        /// </summary>
        public static string TOptQStatus_OptimizingPauseOptionFalse {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingPauseOptionFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing...
        /// </summary>
        public static string TOptQStatus_OptimizingPauseOptionFalseNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingPauseOptionFalseNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimizing...
        /// </summary>
        public static string TOptQStatus_OptimizingPausing {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingPausing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimizing...
        /// </summary>
        public static string TOptQStatus_OptimizingPausingNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingPausingNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimizing...
        /// </summary>
        public static string TOptQStatus_OptimizingPausingOptionFalse {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingPausingOptionFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimizing...
        /// </summary>
        public static string TOptQStatus_OptimizingPausingOptionFalseNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_OptimizingPausingOptionFalseNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paused (haven't done for some SQLs).
        /// </summary>
        public static string TOptQStatus_PauseNeedReviewSQL {
            get {
                return ResourceManager.GetString("TOptQStatus_PauseNeedReviewSQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing ...
        /// </summary>
        public static string TOptQStatus_PreparingSQL {
            get {
                return ResourceManager.GetString("TOptQStatus_PreparingSQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        ///
        ///The job was completed by user before being optimized..
        /// </summary>
        public static string TOptQStatus_RtnCompletedJob {
            get {
                return ResourceManager.GetString("TOptQStatus_RtnCompletedJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed With No Improvement (see statistics below)
        ///
        ///After scanning and evaluating, no query alternative meeting the response time improvement is found for the SQL..
        /// </summary>
        public static string TOptQStatus_SQLCompletedWithNoImprovement {
            get {
                return ResourceManager.GetString("TOptQStatus_SQLCompletedWithNoImprovement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred. All alternatives generated were valid but not run in the scanning (see details below).
        ///
        ///The SQL was aborted by User. As some alternatives were not executed, they were not evaluated and no improvement was found. It's also advised that you might need to set SQL status to User IGnored if no better plan can be found..
        /// </summary>
        public static string TOptQStatus_ScanAbort {
            get {
                return ResourceManager.GetString("TOptQStatus_ScanAbort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aborting...
        /// </summary>
        public static string TOptQStatus_ScanAborting {
            get {
                return ResourceManager.GetString("TOptQStatus_ScanAborting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred. No improvement found (see details below).
        ///
        ///The SQL was aborted in optimization because of the errors of execution in scanning the SQL. No improvement was found without final scanning..
        /// </summary>
        public static string TOptQStatus_ScanError {
            get {
                return ResourceManager.GetString("TOptQStatus_ScanError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanning...
        /// </summary>
        public static string TOptQStatus_Scanning {
            get {
                return ResourceManager.GetString("TOptQStatus_Scanning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanning...
        /// </summary>
        public static string TOptQStatus_ScanningPause {
            get {
                return ResourceManager.GetString("TOptQStatus_ScanningPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanning...
        /// </summary>
        public static string TOptQStatus_ScanningPausing {
            get {
                return ResourceManager.GetString("TOptQStatus_ScanningPausing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SQL Schema is being set...
        /// </summary>
        public static string TOptQStatus_SettingSQLSchema {
            get {
                return ResourceManager.GetString("TOptQStatus_SettingSQLSchema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting execution resource in dispatcher for further processing.
        /// </summary>
        public static string TOptQStatus_WaitExeOnDispatcher {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitExeOnDispatcher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting the completion of all optimization similar to SQLs in the job for pausing..
        /// </summary>
        public static string TOptQStatus_WaitExecutionOnDispatcherPause {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitExecutionOnDispatcherPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting for user to do executing ('Auto Execution' option is set to 'Off', i.e. the options disable running any alternative in optimization)..
        /// </summary>
        public static string TOptQStatus_WaitForExe {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForExe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting for user to input bind variable values for executing(bind variable values are not available through any of automation means(bind variables replacement, Bind Variable Peeking feature) for INSERT INTO .. SELECT statement)..
        /// </summary>
        public static string TOptQStatus_WaitForExeNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForExeNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting for user to do executing ('Auto Execution' option is set to 'Off', i.e. the options disable running any alternative in optimization)..
        /// </summary>
        public static string TOptQStatus_WaitForExeOptionFalse {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForExeOptionFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting for user to input bind variable values for executing('Auto Execution' option is set to 'Off', i.e. the options disable running any alternative in optimization; also bind variable values are not available through any of automation means(bind variables replacement, Bind Variable Peeking feature) for INSERT INTO .. SELECT statement)..
        /// </summary>
        public static string TOptQStatus_WaitForExeOptionFalseNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForExeOptionFalseNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continuing.
        /// </summary>
        public static string TOptQStatus_WaitForOpt {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForOpt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting for user to input bind variable values for continuing..
        /// </summary>
        public static string TOptQStatus_WaitForOptNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForOptNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting for user to continue ('Auto Execution' option is set to 'Off', i.e. the options disable running any alternative in optimization)..
        /// </summary>
        public static string TOptQStatus_WaitForOptOptionFalse {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForOptOptionFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting for user to input bind variable values to continue(bind variable values are not available through any of automation means(bind variables replacement, Bind Variable Peeking feature) for INSERT INTO .. SELECT statement)..
        /// </summary>
        public static string TOptQStatus_WaitForOptOptionFalseNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForOptOptionFalseNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing...
        /// </summary>
        public static string TOptQStatus_WaitForOptPauseNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForOptPauseNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing...
        /// </summary>
        public static string TOptQStatus_WaitForOptPauseOptionFalse {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForOptPauseOptionFalse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing...
        /// </summary>
        public static string TOptQStatus_WaitForOptPauseOptionFalseNoBindVar {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForOptPauseOptionFalseNoBindVar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is optimizing...
        /// </summary>
        public static string TOptQStatus_WaitForOptToExePause {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForOptToExePause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting for user to confirm the continuation as statistics in SQL Statistics Review Steover doesn't suggest the SQL as complicated SQL, it is also advised user might review the SQL and even mark the SQL as User Ignored in Jib Tuning Lab if it's not qualified for optimization due to Schema problem. Please refer to SQL Explanation Error to locate the technical reasons..
        /// </summary>
        public static string TOptQStatus_WaitForOptUserConfirm {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForOptUserConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for Scanning...
        /// </summary>
        public static string TOptQStatus_WaitForScan {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimizing...
        /// </summary>
        public static string TOptQStatus_WaitForScnToOptPause {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForScnToOptPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred (see Hint for options to continue.).
        ///
        ///The SQL was aborted in optimization because of the errors in the optimization, the user might abort the optimization by pressing 'Abort Optimization' button and then review the SQL in SQLs To Be Tuned tab by Show Suggestion operation..
        /// </summary>
        public static string TOptQStatus_WaitForUserErrorAborted {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForUserErrorAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aborted 
        ///(Scanning was aborted by user because of the errors in the optimization. Please try to fix the errors then re-run the optimization).
        /// </summary>
        public static string TOptQStatus_WaitForUserNoScan {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitForUserNoScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting optimization resource in dispatcher for further processing.
        /// </summary>
        public static string TOptQStatus_WaitOptOnDispatcher {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitOptOnDispatcher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting for the completion of all optimization in previous ons for pausing where optimizing need to wait for completion of all scanning.
        /// </summary>
        public static string TOptQStatus_WaitOptimizationOnDispatcherPause {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitOptimizationOnDispatcherPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting scanning resource in dispatcher for further processing.
        /// </summary>
        public static string TOptQStatus_WaitScanOnDispatcher {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitScanOnDispatcher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is waiting the completion of all scanning from last run for pausing.
        /// </summary>
        public static string TOptQStatus_WaitScanOnDispatcherPause {
            get {
                return ResourceManager.GetString("TOptQStatus_WaitScanOnDispatcherPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Working...
        /// </summary>
        public static string TOptQStatus_Working {
            get {
                return ResourceManager.GetString("TOptQStatus_Working", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tuning (haven't done for some SQLs).
        /// </summary>
        public static string TOptQStatus_WorkingNeedReviewSQL {
            get {
                return ResourceManager.GetString("TOptQStatus_WorkingNeedReviewSQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Evaluation.
        /// </summary>
        public static string TUserAction_ComfirmScanning {
            get {
                return ResourceManager.GetString("TUserAction_ComfirmScanning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Execution.
        /// </summary>
        public static string TUserAction_ConfirmExe {
            get {
                return ResourceManager.GetString("TUserAction_ConfirmExe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Execution with Bind Variables.
        /// </summary>
        public static string TUserAction_ConfirmExeAndInpBindVars {
            get {
                return ResourceManager.GetString("TUserAction_ConfirmExeAndInpBindVars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input Bind Variables.
        /// </summary>
        public static string TUserAction_InpBindVars {
            get {
                return ResourceManager.GetString("TUserAction_InpBindVars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execute Again.
        /// </summary>
        public static string TUserAction_InspectErrAndExeAgain {
            get {
                return ResourceManager.GetString("TUserAction_InspectErrAndExeAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimize Again.
        /// </summary>
        public static string TUserAction_InspectErrAndOptAgain {
            get {
                return ResourceManager.GetString("TUserAction_InspectErrAndOptAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evaluate Again.
        /// </summary>
        public static string TUserAction_InspectErrAndScanAgain {
            get {
                return ResourceManager.GetString("TUserAction_InspectErrAndScanAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string TUserAction_None {
            get {
                return ResourceManager.GetString("TUserAction_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue.
        /// </summary>
        public static string TUserAction_PreConfirmExe {
            get {
                return ResourceManager.GetString("TUserAction_PreConfirmExe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue with Bind Variables.
        /// </summary>
        public static string TUserAction_PreConfirmExeAndInpBindVars {
            get {
                return ResourceManager.GetString("TUserAction_PreConfirmExeAndInpBindVars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execute Again.
        /// </summary>
        public static string TUserAction_RestartExe {
            get {
                return ResourceManager.GetString("TUserAction_RestartExe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimize Again.
        /// </summary>
        public static string TUserAction_RestartOpt {
            get {
                return ResourceManager.GetString("TUserAction_RestartOpt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evaluate Again.
        /// </summary>
        public static string TUserAction_RestartScanning {
            get {
                return ResourceManager.GetString("TUserAction_RestartScanning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Review SQLs To Be Tuned.
        /// </summary>
        public static string TUserAction_ReviewStatusInSQL {
            get {
                return ResourceManager.GetString("TUserAction_ReviewStatusInSQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No best alternative has been found because the SQL is not valid for Tuning (please see the error details for the SQL)..
        /// </summary>
        public static string TUserHint_InvSQLNoOptimized {
            get {
                return ResourceManager.GetString("TUserHint_InvSQLNoOptimized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No alternatives generated because the SQL is not valid for Tuning (please see the error details for the SQL)..
        /// </summary>
        public static string TUserHint_NoAltGen {
            get {
                return ResourceManager.GetString("TUserHint_NoAltGen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No best alternative found because the SQL and its alternatives satisfy 'No Improvement' option (or qualified for 'No Alternative Qualified') in the Alternative Execution Criteria, under any of the settings the SQL will end in No Improvement result after parsing, scanning and optimization. To view the details of SQL statistics for better alternatives, please open the job in Job Tuning Lab..
        /// </summary>
        public static string TUserHint_NoAltSatisfiedEXECriteria {
            get {
                return ResourceManager.GetString("TUserHint_NoAltSatisfiedEXECriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No best alternative found(the SQL and its alternatives meet 'Value of Improvement Percentage' option and satisfy 'Improvement Percentage' option, see analysis in the Hint in Job Tuning Lab), under any of the settings the SQL will end in No Improvement result after parsing, scanning and optimization. However, you might want to choose the best alternative for your own considerations if these alternatives are acceptable (e.g. with less response time improvement than the percentage). You can also choose to use elapsed time of SQLs as criteria for choosing the best alternative..
        /// </summary>
        public static string TUserHint_NoAltwithBetterEXETime {
            get {
                return ResourceManager.GetString("TUserHint_NoAltwithBetterEXETime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No best alternative found (the SQL and its alternatives satisfied 'No Improvement' in the Alternative Execution Criteria, under any of the settings the SQL will end in No Improvement result after parsing, scanning and optimization)..
        /// </summary>
        public static string TUserHint_NoImproveFound {
            get {
                return ResourceManager.GetString("TUserHint_NoImproveFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No SQL optimized (every SQL needn't to be optimized critered by 'Improvement Criteria of Optimization' option on Options dialog). 
        ///
        ///To optimize SQLs, please change the option with any criteria other than 'No Improvement' and start optimization again..
        /// </summary>
        public static string TUserHint_NoOptNeedForAnySQL {
            get {
                return ResourceManager.GetString("TUserHint_NoOptNeedForAnySQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No qualified SQL found for optimization..
        /// </summary>
        public static string TUserHint_NoSQLFound {
            get {
                return ResourceManager.GetString("TUserHint_NoSQLFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No improvement alternative found because SQL is not satisifed optimization criteria of 'Improvement Criteria of Optimization' option. Please change 'Improvement Criteria of Optimization' option on Options Dialog if needed..
        /// </summary>
        public static string TUserHint_SQLNotSatisfyOptCriteria {
            get {
                return ResourceManager.GetString("TUserHint_SQLNotSatisfyOptCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No improvement alternative found because the SQL was marked as 'User Ignored' on Job Tuning Lab before optimization..
        /// </summary>
        public static string TUserHint_UserMarkNoActionNeeded {
            get {
                return ResourceManager.GetString("TUserHint_UserMarkNoActionNeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To review current data processed for the job, it's also recommended to wait for all SQLs being tuned (see Job Tuning Lab) first, then operate..
        /// </summary>
        public static string TUserHint_WorkingSQLsWaiting {
            get {
                return ResourceManager.GetString("TUserHint_WorkingSQLsWaiting", resourceCulture);
            }
        }
    }
}
