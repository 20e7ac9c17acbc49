using System.Collections.Generic;

namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// One action in the registry of running actions: the keys of what it works on (a session and
    /// scenario ID, a group and job ID, ...), the action and its status.
    /// </summary>
    public partial class TConcurrentObj
    {
        public List<string> Keys { get; set; }
        public object Action { get; set; }
        public object Status { get; set; }

        public TConcurrentObj(List<string> aKeys, object aAction)
            : this(aKeys, aAction, null)
        {
        }

        public TConcurrentObj(List<string> aKeys, object aAction, object aStatus)
        {
            Keys = aKeys ?? new List<string>();
            Action = aAction;
            Status = aStatus;
        }
    }
}
