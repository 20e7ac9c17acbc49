namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    public partial class frmLoadLabSession
    {
        /// <summary>
        /// Loads a session from imported data on the UI thread (Invoke) and returns what the
        /// session page made of it.
        /// </summary>
        private delegate object delegate_GeneralProcWithObjPara_RtnObj(LabRebarData aRebarData);
    }
}
