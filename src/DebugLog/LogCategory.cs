/*
 * Puts the program's log categories into the queue's own namespace, each as a constant of the
 * common LogCategory enum type, so a view can write DebugLog.LogCategory.Queue and pass it
 * straight to DebugLog.TLogMessage. The alias Category is needed because the static class here is
 * itself named LogCategory: inside it, that simple name would mean this class and not the enum.
 * Because these are const, each value is copied into the code that uses it, so a renumbered common
 * enum needs those callers rebuilt too.
 */
using Category = Quest.Tuning.Common.Business.DebugLog.LogCategory;

namespace Quest.Tuning.Oracle.Queue.DebugLog
{
    /// <summary>
    /// The log categories as the queue's views name them (DebugLog.LogCategory.X): each is the
    /// program's one LogCategory value of that name (Quest.Tuning.Common.Business.DebugLog).
    /// </summary>
    public static class LogCategory
    {
        /// <summary>
        /// Each constant is set from the common value of the same name, so it compares equal to
        /// that value and needs no conversion where a Category is expected, as in
        /// TLogMessage.SendLog and SendError.
        /// </summary>
        public const Category General = Category.General;
        public const Category Error = Category.Error;
        public const Category ErrorLog = Category.ErrorLog;
        public const Category Exception = Category.Exception;
        public const Category Trace = Category.Trace;
        public const Category UI = Category.UI;
        public const Category UIDebug = Category.UIDebug;
        public const Category Business = Category.Business;
        public const Category FunctionModule = Category.FunctionModule;
        public const Category ProductFlow = Category.ProductFlow;
        public const Category UserPref = Category.UserPref;
        public const Category ConsoleAdditional = Category.ConsoleAdditional;
        public const Category CriticalSection = Category.CriticalSection;
        public const Category CaptureScreenShotDebug = Category.CaptureScreenShotDebug;
        public const Category FreeTrial = Category.FreeTrial;
        public const Category Queue = Category.Queue;
        public const Category QueueEvent = Category.QueueEvent;
        public const Category QueueManagement = Category.QueueManagement;
        public const Category QueueOther = Category.QueueOther;
        public const Category QueueRefresh = Category.QueueRefresh;
        public const Category QueueRuntimeError = Category.QueueRuntimeError;
        public const Category Queue_Jobs = Category.Queue_Jobs;
        public const Category ucQueueController_RelayFlowLockObj = Category.ucQueueController_RelayFlowLockObj;
        public const Category BatchOptimizerGUI = Category.BatchOptimizerGUI;
        public const Category UIAorAIM = Category.UIAorAIM;
        public const Category TuningLab = Category.TuningLab;
        public const Category LabError = Category.LabError;
        public const Category TuneSessionMsg = Category.TuneSessionMsg;
        public const Category ChangeSQLabParsingSchema = Category.ChangeSQLabParsingSchema;
        public const Category SQLRewrite = Category.SQLRewrite;
        public const Category AutoPilot = Category.AutoPilot;
        public const Category OracleSQLTuning = Category.OracleSQLTuning;
        public const Category PA = Category.PA;
        public const Category ScalabilityTest = Category.ScalabilityTest;
        public const Category DirectlyOptLogger = Category.DirectlyOptLogger;
        public const Category SRACustomerIssue = Category.SRACustomerIssue;
        public const Category TPCUsageStatistics = Category.TPCUsageStatistics;
        public const Category eTestLog = Category.eTestLog;
        public const Category goodIgnore = Category.goodIgnore;
        public const Category ltTlgCommand = Category.ltTlgCommand;
        /// <summary>
        /// A category cannot be added here alone: every initializer must name an existing common
        /// value, or the class does not compile.
        /// </summary>
        public const Category ueExceptionOccurred = Category.ueExceptionOccurred;
    }
}
