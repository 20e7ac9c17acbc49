namespace Quest.Tuning.Common
{
    /// <summary>A module's answer to a request to quit: whether it allows it, and why not.</summary>
    public partial class WFSProgramTerminate
    {
        public TMessageLocation MessageFrom;
        public string Message = string.Empty;
        public bool AllowedToTerminate;
    }
}
