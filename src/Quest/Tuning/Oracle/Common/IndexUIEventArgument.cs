namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// What an index command of the virtual-index editor carries: the action, its data (a
    /// TIndexObject, a TIndexReference or a list of them) and how many indexes the editor held
    /// before the action.
    /// </summary>
    public partial class IndexUIEventArgument
    {
        public IndexUIEventArgument(TIdxAction aAction, object aData, int aIndexCountBeforeEvent)
        {
            Action = aAction;
            Data = aData;
            IndexCountBeforeEvent = aIndexCountBeforeEvent;
        }

        public TIdxAction Action { get; private set; }

        public object Data { get; private set; }

        public int IndexCountBeforeEvent { get; private set; }
    }
}
