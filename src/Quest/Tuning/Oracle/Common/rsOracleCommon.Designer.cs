namespace Quest.Tuning.Oracle.Common {
    /// <summary>
    /// Texts the Oracle views share (the default schema entry, the status bar's job count words, a
    /// view link, the executing line of a script run): a strongly typed reader of rsOracleCommon.resx
    /// (beside the program's other resources in src/).
    /// </summary>
    public class rsOracleCommon {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal rsOracleCommon() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.rsOracleCommon", typeof(rsOracleCommon).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Looks up the text "&lt;Default&gt;".</summary>
        public static string DefaultSchema {
            get {
                return ResourceManager.GetString("DefaultSchema", resourceCulture);
            }
        }

        /// <summary>Looks up the text "jobs".</summary>
        public static string StatusText_JobMultiple {
            get {
                return ResourceManager.GetString("StatusText_JobMultiple", resourceCulture);
            }
        }

        /// <summary>Looks up the text "job".</summary>
        public static string StatusText_JobSingle {
            get {
                return ResourceManager.GetString("StatusText_JobSingle", resourceCulture);
            }
        }

        /// <summary>Looks up the text "View".</summary>
        public static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }

        /// <summary>Looks up the text "{0} Executing...".</summary>
        public static string _0HhMmSsExecuting {
            get {
                return ResourceManager.GetString("_0HhMmSsExecuting", resourceCulture);
            }
        }
    }
}
