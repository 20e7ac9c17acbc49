/*
 * Groups the fixed strings "Alert", "NoteList", "Note" and "Desc" as internal constants for reuse.
 */
namespace Quest.Tuning.Oracle.Queue
{
    public static class C_Alter
    {
        internal const string C_TagAlter = "Alert";
        internal const string C_NoteList = "NoteList";
        internal const string C_Note = "Note";
        internal const string C_Desc = "Desc";
    }
}
