namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Where a statement came from in a performance repository (the PARep element of a scanned
    /// statement). It is kept as its XML and handed on unchanged.
    /// </summary>
    public partial class TPARepositoryInfo
    {
        public TPARepositoryInfo(string aXML)
        {
            XML = aXML ?? string.Empty;
        }

        public string XML { get; private set; }
    }
}
