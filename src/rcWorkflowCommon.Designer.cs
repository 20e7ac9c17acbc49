namespace Quest.Tuning.Oracle.Common {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class rcWorkflowCommon {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcWorkflowCommon() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class. The strings are
        ///   src/rcWorkflowCommon.resx, embedded under the program's root namespace.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.rcWorkflowCommon", typeof(rcWorkflowCommon).Assembly);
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
        ///   Looks up a localized string similar to Binary.
        /// </summary>
        public static string TCommonScanJobSubType_Binary {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_Binary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buffer.
        /// </summary>
        public static string TCommonScanJobSubType_Buffer {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_Buffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COBOL.
        /// </summary>
        public static string TCommonScanJobSubType_Cobol {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_Cobol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function.
        /// </summary>
        public static string TCommonScanJobSubType_Function {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_Function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Materialized View.
        /// </summary>
        public static string TCommonScanJobSubType_MView {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_MView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Assigned.
        /// </summary>
        public static string TCommonScanJobSubType_NOTAssigned {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_NOTAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Package.
        /// </summary>
        public static string TCommonScanJobSubType_Package {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_Package", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Procedure.
        /// </summary>
        public static string TCommonScanJobSubType_Procedure {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_Procedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SQL*Plus.
        /// </summary>
        public static string TCommonScanJobSubType_SQLPlus {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_SQLPlus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger.
        /// </summary>
        public static string TCommonScanJobSubType_Trigger {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_Trigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string TCommonScanJobSubType_Unknown {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string TCommonScanJobSubType_View {
            get {
                return ResourceManager.GetString("TCommonScanJobSubType_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inspector.
        /// </summary>
        public static string TCommonScanJobType_Inspector {
            get {
                return ResourceManager.GetString("TCommonScanJobType_Inspector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Performance Repository.
        /// </summary>
        public static string TCommonScanJobType_PARepository {
            get {
                return ResourceManager.GetString("TCommonScanJobType_PARepository", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanner.
        /// </summary>
        public static string TCommonScanJobType_Scanner {
            get {
                return ResourceManager.GetString("TCommonScanJobType_Scanner", resourceCulture);
            }
        }
    }
}
