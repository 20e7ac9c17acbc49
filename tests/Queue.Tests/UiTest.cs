using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>What the UI tests share: waiting on the message loop, a control's fields and handlers, the controls within one.</summary>
    static class UiTest
    {
        public static void WaitUntil(Func<bool> aCondition, int aSeconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(aSeconds);
            while (!aCondition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Lets the message loop run for a second.</summary>
        public static void Settle()
        {
            for (int i = 0; i < 50; i++) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>The field aName of aOwner, declared by its type or a base type.</summary>
        public static T Field<T>(object aOwner, string aName)
        {
            for (Type t = aOwner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(aName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(aOwner);
            }
            throw new MissingFieldException(aOwner.GetType().Name, aName);
        }

        /// <summary>Calls aOwner's handler aHandler, as its control's click does.</summary>
        public static void Click(object aOwner, string aHandler)
        {
            MethodInfo method = aOwner.GetType().GetMethod(aHandler, BindingFlags.NonPublic | BindingFlags.Instance);
            method.Invoke(aOwner, method.GetParameters().Length == 0 ? new object[0] : new object[] { null, null });
        }

        public static IEnumerable<Control> Within(Control aOwner)
        {
            return aOwner.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Within(c)));
        }
    }
}
