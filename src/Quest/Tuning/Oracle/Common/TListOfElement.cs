using System.Collections.Generic;
using System.Linq;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>A list of values (e.g. the work going on for a job) that can be tested against another such list.</summary>
    public partial class TListOfElement<T>
    {
        public TListOfElement()
        {
            ListOfElement = new List<T>();
        }

        public TListOfElement(T[] aElement)
        {
            ListOfElement = aElement == null ? new List<T>() : new List<T>(aElement);
        }

        public List<T> ListOfElement { get; private set; }

        /// <summary>True when any element of aOther is in this list.</summary>
        public bool IsExistAny(TListOfElement<T> aOther)
        {
            return aOther != null && aOther.ListOfElement.Any(e => ListOfElement.Contains(e));
        }

        public override string ToString()
        {
            return string.Join(",", ListOfElement);
        }
    }
}
