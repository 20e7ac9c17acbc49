namespace Quest.Tuning.Oracle.SQLab {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class rcLabPre {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcLabPre() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.Quest.Tuning.Oracle.SQLab.rcLabPre", typeof(rcLabPre).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string FlushBUFFER_CACHECanOnlyBeUsedInOracle10GOrLater {
            get {
                return ResourceManager.GetString("FlushBUFFER_CACHECanOnlyBeUsedInOracle10GOrLater", resourceCulture);
            }
        }
        
        internal static string FlushBUFFER_CACHERequiresALTERSYSTEMPrivilege {
            get {
                return ResourceManager.GetString("FlushBUFFER_CACHERequiresALTERSYSTEMPrivilege", resourceCulture);
            }
        }
        
        internal static string Pref_Custom {
            get {
                return ResourceManager.GetString("Pref_Custom", resourceCulture);
            }
        }
    }
}
