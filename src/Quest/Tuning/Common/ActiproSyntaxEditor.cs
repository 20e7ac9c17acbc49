using ActiproSoftware.SyntaxEditor;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The syntax editor the framework's SQL editors hold (SQLTextEditorCtrl.syeSQLText).
    /// </summary>
    public partial class ActiproSyntaxEditor : SyntaxEditor
    {
        public ActiproSyntaxEditor()
        {
        }
    }
}
