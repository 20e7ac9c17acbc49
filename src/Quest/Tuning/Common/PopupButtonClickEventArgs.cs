using System.ComponentModel;

namespace Quest.Tuning.Common
{
    public delegate void BeforePopupButtonClickEventHandler(object sender, PopupButtonClickEventArgs e);

    /// <summary>
    /// Raised before an SQL editor carries out one of its menu or tool-bar actions; a handler that
    /// does the action its own way sets Cancel.
    /// </summary>
    public partial class PopupButtonClickEventArgs : CancelEventArgs
    {
        public PopupButtonClickEventArgs(TCommonPopupActions.Editor.EditorActions aEditorAction)
        {
            EditorAction = aEditorAction;
        }

        public TCommonPopupActions.Editor.EditorActions EditorAction { get; private set; }
    }
}
