namespace Quest.Tuning.Oracle.Common {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class rcConnection {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal rcConnection() {
        }
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.Quest.Tuning.Oracle.Common.rcConnection", typeof(rcConnection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Limited user.
        /// </summary>
        internal static string LimitedUser {
            get {
                return ResourceManager.GetString("LimitedUser", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Not connected.
        /// </summary>
        internal static string NotConnected {
            get {
                return ResourceManager.GetString("NotConnected", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to This is only available for Oracle {0} or above..
        /// </summary>
        internal static string OnlyAvailableForOracle0OrAbove {
            get {
                return ResourceManager.GetString("OnlyAvailableForOracle0OrAbove", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Power user.
        /// </summary>
        internal static string PowerUser {
            get {
                return ResourceManager.GetString("PowerUser", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to This database connection does not have access to {0}..
        /// </summary>
        internal static string ThisDatabaseConnectionDoesNotHaveAccessTo0 {
            get {
                return ResourceManager.GetString("ThisDatabaseConnectionDoesNotHaveAccessTo0", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to This database connection does not have the {0} privilege..
        /// </summary>
        internal static string ThisDatabaseConnectionDoesNotHaveThe0Privilege {
            get {
                return ResourceManager.GetString("ThisDatabaseConnectionDoesNotHaveThe0Privilege", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to This database connection does not have the privilege to execute {0}..
        /// </summary>
        internal static string ThisDatabaseConnectionDoesNotHaveThePrivilegeToExecute0 {
            get {
                return ResourceManager.GetString("ThisDatabaseConnectionDoesNotHaveThePrivilegeToExecute0", resourceCulture);
            }
        }
    }
}
