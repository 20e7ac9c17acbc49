namespace Quest.Tuning.Oracle.Queue {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class rcBestPractice {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcBestPractice() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.rcBestPractice", typeof(rcBestPractice).Assembly);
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
        ///   Looks up a localized string similar to ALTER SESSION SET {0} = {1}.
        /// </summary>
        public static string BP_AlterSession {
            get {
                return ResourceManager.GetString("BP_AlterSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CREATE INDEX {0} ON {1} ({2}).
        /// </summary>
        public static string BP_CreateIndex {
            get {
                return ResourceManager.GetString("BP_CreateIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gather statistics of table {0}.
        /// </summary>
        public static string BP_GatherTableStats {
            get {
                return ResourceManager.GetString("BP_GatherTableStats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table {0} has no index on column {1}.
        /// </summary>
        public static string BP_MissingIndex {
            get {
                return ResourceManager.GetString("BP_MissingIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No best practices found for this SQL..
        /// </summary>
        public static string BP_NoBestPracticeFound {
            get {
                return ResourceManager.GetString("BP_NoBestPracticeFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The statistics of table {0} are stale.
        /// </summary>
        public static string BP_StaleStatistics {
            get {
                return ResourceManager.GetString("BP_StaleStatistics", resourceCulture);
            }
        }
    }
}
