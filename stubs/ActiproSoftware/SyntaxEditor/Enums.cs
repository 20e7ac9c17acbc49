// Stands in for the enumerations of ActiproSoftware.SyntaxEditor that src and its editors name:
// ScrollBarType (which scroll bars an editor shows), SyntaxEditorSplitType (how its view is split),
// WordWrapType (whether long lines wrap), DocumentModificationType (the kind of a text change, also
// deciding whether it merges with the previous undo step) and LineTerminator (the line ends a saved
// document is written with).
namespace ActiproSoftware.SyntaxEditor
{
    public enum ScrollBarType
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Both = 3
    }

    public enum SyntaxEditorSplitType
    {
        None = 0,
        DualHorizontal = 1,
        DualVertical = 2,
        Four = 3
    }

    public enum WordWrapType
    {
        None = 0,
        Word = 1,
        Character = 2,
        WordWrapStyleWordWrap = 3
    }

    public enum DocumentModificationType
    {
        Custom = 0,
        Typing = 1,
        Delete = 2,
        Paste = 3,
        Cut = 4,
        Replace = 5,
        Undo = 6,
        Redo = 7,
        DoNotMerge = 8
    }

    public enum LineTerminator
    {
        CrLf = 0,
        Lf = 1,
        Cr = 2
    }

    public enum PasteDragDropSource
    {
        Paste = 0,
        DragDrop = 1
    }
}
