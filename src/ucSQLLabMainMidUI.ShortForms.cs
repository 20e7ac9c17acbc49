namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabMainMidUI
    {
        /// <summary>
        /// An explicit request (another view asked to set the session's connection): the
        /// connection and schema form is shown whether or not the session has a profile.
        /// </summary>
        internal bool GetLabConnectionAndSchema(ref TuningSession aGroup)
        {
            return GetLabConnectionAndSchema(ref aGroup, false);
        }

        /// <summary>Saves the session on screen, keeping the outdated flags as they are.</summary>
        public void SaveCurrentLabSession(bool aForceToSaveSession)
        {
            SaveCurrentLabSession(aForceToSaveSession, false);
        }

        /// <summary>Refreshes the lab's status bar for this view (now in front), through the lab container.</summary>
        internal void UpdateStatusBarAfterUISwitched()
        {
            if (LabBaseUI != null)
                LabBaseUI.UpdateStatusBarAfterUISwitched(this);
        }
    }
}
