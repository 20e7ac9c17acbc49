namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The kind of an index of the lab (LabXML writes "UNIQUE", "BITMAP", "" for B-tree).</summary>
    public enum TIndexType
    {
        none = 0,
        NormalBtree,
        Unique,
        Bitmap,
    }
}
