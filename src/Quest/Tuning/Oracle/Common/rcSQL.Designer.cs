namespace Quest.Tuning.Oracle.Common {
    /// <summary>The texts of the SQL classifications as the views show them: a strongly typed reader of rcSQL.resx.</summary>
    internal class rcSQL {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal rcSQL() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.Quest.Tuning.Oracle.Common.rcSQL", typeof(rcSQL).Assembly);
                }
                return resourceMan;
            }
        }

        public static string Simple {
            get { return ResourceManager.GetString("Simple", resourceCulture); }
        }

        public static string Complex {
            get { return ResourceManager.GetString("Complex", resourceCulture); }
        }

        public static string Problematic {
            get { return ResourceManager.GetString("Problematic", resourceCulture); }
        }

        public static string Invalid {
            get { return ResourceManager.GetString("Invalid", resourceCulture); }
        }

        public static string NotOptimizable {
            get { return ResourceManager.GetString("NotOptimizable", resourceCulture); }
        }

        public static string Failed {
            get { return ResourceManager.GetString("Failed", resourceCulture); }
        }

        public static string Function {
            get { return ResourceManager.GetString("Function", resourceCulture); }
        }

        public static string ParallelSQL {
            get { return ResourceManager.GetString("ParallelSQL", resourceCulture); }
        }

        public static string Good {
            get { return ResourceManager.GetString("Good", resourceCulture); }
        }

        public static string AlternativeAvailable {
            get { return ResourceManager.GetString("AlternativeAvailable", resourceCulture); }
        }
    }
}
