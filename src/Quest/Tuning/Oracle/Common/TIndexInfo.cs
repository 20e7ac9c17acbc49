namespace Quest.Tuning.Oracle.Common
{
    /// <summary>An index of a database object, as listed with the object's schema information.</summary>
    public partial class TIndexInfo
    {
    }
}
