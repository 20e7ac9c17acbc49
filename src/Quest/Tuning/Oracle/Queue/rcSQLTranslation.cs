namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>The texts of the SQL translation dialog (frmAddSQLToTranslator).</summary>
    internal static partial class rcSQLTranslation
    {
        /// <summary>The profile list's prompt while no profile is chosen.</summary>
        internal static string SelectAProile { get { return "Select a translation profile"; } }

        internal static string NoProfileFound_Header { get { return "No Translation Profile"; } }

        internal static string NoProfileFound_Detail
        {
            get { return "No SQL translation profile was found in the database of this connection. Create one with the New Profile button."; }
        }

        /// <summary>The dock windows' captions when the profile already translates the SQL (the new translation beside the existing one).</summary>
        internal static string DockName_NewTranslationSQL { get { return "New Translated SQL"; } }

        internal static string DockName_NewTranslationPlan { get { return "New Translated SQL Plan"; } }

        /// <summary>The dock windows' captions when the profile does not translate the SQL yet.</summary>
        internal static string DockName_TranslationSQL { get { return "Translated SQL"; } }

        internal static string DockName_TranslationPlan { get { return "Translated SQL Plan"; } }

        /// <summary>{0}: the translation profile that already holds a translation of the SQL.</summary>
        internal static string Message_AlreadyExists
        {
            get { return "The translation profile {0} already translates this SQL. Replace replaces the existing translation with the new one."; }
        }

        internal static string Button_Add { get { return "&Add"; } }

        internal static string Button_Replace { get { return "&Replace"; } }
    }
}
