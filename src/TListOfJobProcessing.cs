/*
 * Typed list of TJobProcessing; both constructors pass straight through to the generic
 * TListOfElement base.
 */
using System.Collections.Generic;

using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public class TListOfJobProcessing : TListOfElement<TJobProcessing>
    {
        public TListOfJobProcessing() : base() { }

        public TListOfJobProcessing(params TJobProcessing[] aElement) : base(aElement) { }
    }
}
