/*
 * Property bag pairing UI and controller actions with sent and returned message objects.
 */
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    public class CommandReturn
    {
        public TLabUIActions UIAction { get; set; }
        public TLabControllerActions ControllerAction { get; set; }
        public object MessageSent { get; set; }
        public object MessageReturn { get; set; }
    }
}
