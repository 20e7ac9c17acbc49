using System.Collections;
using System.Collections.Generic;

namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// The action of a running entry (TConcurrentObj.Action) is one action (a TJobProcessing,
    /// TLabProcessing, ... value), a list of them (a TListOfJobProcessing, any IEnumerable) or none
    /// (null). These helpers read it either way.
    /// </summary>
    public static class TConcurrentActionOf
    {
        /// <summary>The actions aAction stands for: none for null, a list's items, else aAction itself.</summary>
        public static IEnumerable<object> Actions(object aAction)
        {
            if (aAction == null) yield break;
            if (!(aAction is string))
            {
                IEnumerable list = aAction as IEnumerable;
                if (list == null)
                {
                    System.Reflection.PropertyInfo elements = aAction.GetType().GetProperty("ListOfElement");
                    if (elements != null && typeof(IEnumerable).IsAssignableFrom(elements.PropertyType))
                        list = elements.GetValue(aAction, null) as IEnumerable;
                }
                if (list != null)
                {
                    foreach (object o in list) yield return o;
                    yield break;
                }
            }
            yield return aAction;
        }

        /// <summary>True when the entry's action aAction is, or lists, aWanted.</summary>
        public static bool Contains(this object aAction, object aWanted)
        {
            foreach (object a in Actions(aAction))
                if (object.Equals(a, aWanted)) return true;
            return false;
        }
    }
}
