using System;
using System.Globalization;
using System.IO;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Settings shared by the queue and the lab; use Instance.</summary>
    public sealed partial class TParaComm
    {
        public static readonly TParaComm Instance = new TParaComm();

        private TParaComm()
        {
        }

        /// <summary>
        /// The folder where the queue engine keeps job definition and spool files: the stored
        /// setting, or a folder under the user's local application data.
        /// </summary>
        public string QueueDataDirectory
        {
            get
            {
                string dir = TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Queue_Data_Directory, null);
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SQLTuning", "Queue");
                return dir;
            }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Queue_Data_Directory, value); }
        }

        /// <summary>The language plans and notes are shown in (the user interface culture, e.g. "en-US").</summary>
        public string LanguageName
        {
            get { return CultureInfo.CurrentUICulture.Name; }
        }

        /// <summary>The language of the program's own texts (the user interface culture).</summary>
        public string LanguageName_ForApplication
        {
            get { return CultureInfo.CurrentUICulture.Name; }
        }
    }
}
