namespace Quest.Tuning.Common
{
    /// <summary>
    /// The name some callers give Quest.Tuning.Oracle.Queue.rcQueueImage; its pictures are that
    /// class's.
    /// </summary>
    public partial class rcQueueImage : Quest.Tuning.Oracle.Queue.rcQueueImage
    {
        private rcQueueImage()
        {
        }
    }
}
