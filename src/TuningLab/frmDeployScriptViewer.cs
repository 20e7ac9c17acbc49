using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    /// <summary>
    /// The script viewer the deploy page opens on a baseline's deploy script. It works on the lab
    /// session's own database helper, which the session goes on using: closing the viewer leaves
    /// the helper to the session instead of disposing it as the plain viewer does.
    /// </summary>
    public partial class frmDeployScriptViewer : frmScriptViewer
    {
        public frmDeployScriptViewer(string aSQLText, TDBAccessHelper aSessionHelper)
            : base(aSQLText, aSessionHelper)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DBAccessHelper = null;
            base.Dispose(disposing);
        }
    }
}
