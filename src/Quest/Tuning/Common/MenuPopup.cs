namespace Quest.Tuning.Common
{
    /// <summary>
    /// Which commands the right-click menu of an SQL editor offers (SQLTextEditorCtrl.AttachCommonPopup).
    /// By default every editing command is offered.
    /// </summary>
    public partial class MenuPopup
    {
        public bool ShowOpenButton { get; set; } = true;
        public bool ShowUndoRedoButton { get; set; } = true;
        public bool ShowCopyButton { get; set; } = true;
        public bool ShowCutButton { get; set; } = true;
        public bool ShowPasteButton { get; set; } = true;
        public bool ShowDeleteButton { get; set; } = true;
        public bool ShowSelectAllButton { get; set; } = true;
        public bool ShowSaveButton { get; set; } = true;
        public bool ShowPrintButton { get; set; } = true;

        /// <summary>The menu of a read-only editor: no open, undo/redo, cut, paste or delete.</summary>
        public static MenuPopup ForReadOnly(bool aReadOnly)
        {
            MenuPopup menu = new MenuPopup();
            if (aReadOnly)
            {
                menu.ShowOpenButton = false;
                menu.ShowUndoRedoButton = false;
                menu.ShowCutButton = false;
                menu.ShowPasteButton = false;
                menu.ShowDeleteButton = false;
            }
            return menu;
        }
    }
}
