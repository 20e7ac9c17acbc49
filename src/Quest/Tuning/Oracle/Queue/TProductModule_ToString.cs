using System.Collections.Generic;
using System.Text;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>The name a product module (who submitted a job) is shown under.</summary>
    public static partial class TProductModule_ToString
    {
        private static readonly Dictionary<TBaseCommon.ProductModule, string> FNames = new Dictionary<TBaseCommon.ProductModule, string>
        {
            { TBaseCommon.ProductModule.Default, string.Empty },
            { TBaseCommon.ProductModule.Undefined, string.Empty },
            { TBaseCommon.ProductModule.SQL, "SQL" },
            { TBaseCommon.ProductModule.SGA, "SGA" },
            { TBaseCommon.ProductModule.SPA, "SPA" },
            { TBaseCommon.ProductModule.RTSM, "RTSM" },
            { TBaseCommon.ProductModule.TOAD, "TOAD" },
            { TBaseCommon.ProductModule.QAIT, "QAIT" },
            { TBaseCommon.ProductModule.DBe, "DBe" },
            // OptQ, OptqLab and the other names of the queue are the same key.
            { TBaseCommon.ProductModule.OptimizationQueue, "Optimization Queue" },
            { TBaseCommon.ProductModule.OptiCTRLab, "Custom Test Run Lab" },
        };

        /// <summary>
        /// The module's name with its words apart ("GlobalIndex" shows as "Global Index");
        /// Default and Undefined show nothing.
        /// </summary>
        public static string Text(TBaseCommon.ProductModule aModule)
        {
            string name;
            if (FNames.TryGetValue(aModule, out name)) return name;
            return SplitWords(aModule.ToString());
        }

        private static string SplitWords(string aName)
        {
            StringBuilder sb = new StringBuilder(aName.Length + 8);
            for (int i = 0; i < aName.Length; i++)
            {
                char c = aName[i];
                bool upper = char.IsUpper(c);
                bool boundary = i > 0 && upper
                    && (char.IsLower(aName[i - 1]) || (i + 1 < aName.Length && char.IsLower(aName[i + 1]) && char.IsUpper(aName[i - 1])));
                if (boundary) sb.Append(' ');
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
