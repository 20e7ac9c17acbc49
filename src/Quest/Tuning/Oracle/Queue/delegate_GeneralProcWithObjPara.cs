namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>A procedure that takes one object (an event of the lab's SQL editor, a call made on the UI thread).</summary>
    public delegate void delegate_GeneralProcWithObjPara(object aObject);
}
