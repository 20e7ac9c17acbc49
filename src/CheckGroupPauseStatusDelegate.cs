/*
 * Declares a callback that takes an untyped group ID and returns a TOptQStatus.
 */
namespace Quest.Tuning.Oracle.Queue
{
    public delegate TOptQStatus CheckGroupPauseStatusDelegate(object aGroupID);
}
