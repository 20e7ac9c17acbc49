using System;
using System.IO;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Common.Business.Integration
{
    /// <summary>
    /// The link back to a program that sent SQL here to be tuned (its caller id is the ModuleID of
    /// its request). A caller waiting for answers keeps an exchange folder named after its id in
    /// the exchange directory (CallerExchangeDirectory, by default "QAIT" in the temporary folder);
    /// answers are written there as files, one for each kind of answer.
    /// </summary>
    public static partial class TCmdLineProcessor
    {
        private static string FCallerExchangeDirectory = Path.Combine(Path.GetTempPath(), "QAIT");

        /// <summary>Where the callers' exchange folders are.</summary>
        public static string CallerExchangeDirectory
        {
            get { return FCallerExchangeDirectory; }
            set { FCallerExchangeDirectory = value; }
        }

        /// <summary>True while the caller the answer is for still waits for it (its exchange folder exists).</summary>
        public static bool IsRebarWindowExists(QAITReturnDataRequest aRequest)
        {
            string folder = CallerFolder(aRequest);
            return folder != null && Directory.Exists(folder);
        }

        /// <summary>Hands the answer to its caller: the text is written to the caller's exchange folder.</summary>
        public static void ReturnSQL(QAITReturnDataRequest aRequest)
        {
            string folder = CallerFolder(aRequest);
            if (folder == null || !Directory.Exists(folder))
            {
                TLogMessage.SendWarning(LogCategory.General, "No caller waits for the answer of " + (aRequest == null ? "(none)" : aRequest.ModuleID) + ".");
                return;
            }
            string file = Path.Combine(folder, aRequest.RetType + ".sql");
            File.WriteAllText(file, aRequest.ReturnData ?? string.Empty);
            TLogMessage.SendLog(LogCategory.General, "Answer from " + aRequest.FromModule + " returned to " + file);
        }

        private static string CallerFolder(QAITReturnDataRequest aRequest)
        {
            if (aRequest == null || string.IsNullOrEmpty(aRequest.ModuleID) || aRequest.ModuleID.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return null;
            return Path.Combine(FCallerExchangeDirectory, aRequest.ModuleID);
        }
    }
}
