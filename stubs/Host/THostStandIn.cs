// Stands in for the product's other modules around this one, which are not here: the optimizer's
// option dialogs (OptimizerUI), the product and workflow screens (ProductUI, WorkflowUI), the
// manage-plan tab's dispatcher (Dispatcher) and the index-analysis modules (UIA, AIM). One receiver
// at each of those locations logs what it was sent and shows it in the main window's status bar.
using System.Linq;
using System.Reflection;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public class THostStandIn : TWinReceiverController
    {
        public static readonly TMessageLocation[] Locations =
        {
            TMessageLocation.OptimizerUI, TMessageLocation.ProductUI, TMessageLocation.WorkflowUI,
            TMessageLocation.Dispatcher, TMessageLocation.UIA, TMessageLocation.AIM,
        };

        /// <summary>aShow gets the command and the line that tells what arrived, to log and show.</summary>
        public THostStandIn(TMessageLocation aLocation, TExecuteInUI aShow)
            : base(aLocation, aShow)
        {
        }

        public override object ProcessControllerRequest(object aCommand, object aMessage)
        {
            string text = string.Format("{0} received {1}{2}", MessageLocation, aCommand, Describe(aMessage));
            ExecuteInUI(aCommand, text);
            return null;
        }

        /// <summary>The message's public fields and properties, each value cut to 80 characters.</summary>
        private static string Describe(object aMessage)
        {
            if (aMessage == null)
                return string.Empty;
            var values = aMessage.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => new { f.Name, Value = f.GetValue(aMessage) })
                .Concat(aMessage.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0)
                    .Select(p => new { p.Name, Value = p.GetValue(aMessage, null) }))
                .Select(v => v.Name + "=" + Cut(Text(v.Value)));
            return ": " + string.Join(", ", values);
        }

        /// <summary>A value's text; a list's text is its items, each by its Name where it has one.</summary>
        private static string Text(object aValue)
        {
            System.Collections.IEnumerable items = aValue as System.Collections.IEnumerable;
            if (items == null || aValue is string)
                return string.Concat(aValue);
            return "[" + string.Join(", ", items.Cast<object>().Select(i => string.Concat(i == null || i.GetType().GetProperty("Name") == null ? i : i.GetType().GetProperty("Name").GetValue(i, null)))) + "]";
        }

        private static string Cut(string aText)
        {
            return aText.Length <= 80 ? aText : aText.Substring(0, 80) + "... (" + aText.Length + " characters)";
        }
    }
}
