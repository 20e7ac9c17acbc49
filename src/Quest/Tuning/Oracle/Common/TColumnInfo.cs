namespace Quest.Tuning.Oracle.Common
{
    /// <summary>A column of a database object, as listed with the object's schema information.</summary>
    public partial class TColumnInfo
    {
    }
}
