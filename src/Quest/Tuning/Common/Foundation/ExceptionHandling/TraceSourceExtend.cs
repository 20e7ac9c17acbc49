using System.Diagnostics;

namespace Quest.Tuning.Common.Foundation.ExceptionHandling
{
    /// <summary>A named trace source of the program's exception tracing.</summary>
    public partial class TraceSourceExtend : TraceSource
    {
        public TraceSourceExtend(string aName) : base(aName)
        {
        }
    }
}
