namespace Quest.Tuning.Oracle.Queue {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class rcOptAltMsg {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcOptAltMsg() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.rcOptAltMsg", typeof(rcOptAltMsg).Assembly);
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
        ///   Looks up a localized string similar to The estimated cost of this alternative ({0}) is higher than the original's ({1})..
        /// </summary>
        public static string AltCostHigher {
            get {
                return ResourceManager.GetString("AltCostHigher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hint {0} added to the statement..
        /// </summary>
        public static string AltHintAdded {
            get {
                return ResourceManager.GetString("AltHintAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The statement was rewritten: {0}..
        /// </summary>
        public static string AltRewritten {
            get {
                return ResourceManager.GetString("AltRewritten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This alternative has the same execution plan as the original statement..
        /// </summary>
        public static string AltSameAsOriginal {
            get {
                return ResourceManager.GetString("AltSameAsOriginal", resourceCulture);
            }
        }
    }
}
