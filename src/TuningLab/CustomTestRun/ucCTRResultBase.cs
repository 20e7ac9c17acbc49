/*
 * Extends ucCTRBase with one static ResultMain reference that every instance and subclass shares.
 */
using System.Collections.Generic;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public class ucCTRResultBase : ucCTRBase
    {
        /// <summary>
        /// Static, so assigning it through any instance replaces it for all.
        /// </summary>
        protected static ucCTRResultMain ResultMain { get; set; }
    }
}
