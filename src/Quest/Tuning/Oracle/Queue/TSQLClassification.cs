namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// How the scan rated a statement. The SQL list stores it and reads it back as a
    /// TClassificationType, so each class has that type's value.
    /// </summary>
    public enum TSQLClassification
    {
        Default = -1,
        None = 0,
        Simple = 1,
        Complex = 2,
        Problematic = 3,
        NoPlan = 4,
    }
}
