namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI
    {
        /// <summary>Marks on the UI thread what is being done to an SQL (batch ID, job ID, SQL ID, the work).</summary>
        private delegate void delegate_UpdateJobProcessing3(object cItem, object bItem, object aItem, TListOfJobProcessing aJobProcessing);
    }
}
