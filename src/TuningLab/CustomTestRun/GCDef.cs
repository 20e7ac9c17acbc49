/*
 * Pairs a text caption with an arbitrary attached object.
 */
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public class GCDef
    {
        public string Caption { get; set; }
        /// <summary>
        /// Typed as object, so readers must cast it back before use.
        /// </summary>
        public object Tag { get; set; }
    }
}
