using System;
using System.Collections.Generic;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// An engine as the controllers see it: it takes one XML command and answers with one or more
    /// XML messages, in order, while it works.
    /// </summary>
    public abstract partial class TSQLTuningBaseCOMWrapper
    {
        /// <summary>Runs aCommandXML; each message the engine sends goes to aOnReply as it comes.</summary>
        public abstract void Execute(string aCommandXML, Action<string> aOnReply);

        /// <summary>Runs aCommandXML and returns all its messages once it has finished.</summary>
        public List<string> Execute(string aCommandXML)
        {
            List<string> replies = new List<string>();
            Execute(aCommandXML, replies.Add);
            return replies;
        }
    }
}
