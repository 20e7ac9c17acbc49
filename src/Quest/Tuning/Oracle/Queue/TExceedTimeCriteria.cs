namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The time after which a run is stopped (LabXML.ParseTExceedTimeCriteria): the original
    /// SQL's time, the fastest alternative's time, or a time the user gives; None when not set.
    /// </summary>
    public enum TExceedTimeCriteria
    {
        None = 0,
        Unknown = None,
        Empty = None,
        Original,
        UserDefinedTime,
        Fastest,
    }
}
