using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// What a view remembers of its pages while it runs, by key (BaseUserControlMidLvl.ComposeUIKey:
    /// a session, a control's name and a member): plain values (Merge(key, member, value)) and the
    /// values of a control's members (Merge(key, control, member) reads the control's public property
    /// of that name; GetValue(key, control) writes the stored value back into it).
    /// </summary>
    public partial class TUIStore
    {
        private sealed class TEntry
        {
            public string Member;
            public object Value;
        }

        private readonly Dictionary<string, TEntry> FEntries = new Dictionary<string, TEntry>();
        private readonly object FLock = new object();

        /// <summary>The value stored under aKey; null when none is.</summary>
        public object GetValue(string aKey)
        {
            if (aKey == null) return null;
            lock (FLock)
            {
                TEntry e;
                return FEntries.TryGetValue(aKey, out e) ? e.Value : null;
            }
        }

        /// <summary>
        /// Writes the value stored under aKey back into aControl's member it was read from. False when
        /// nothing is stored under aKey (or the control has no such member to write).
        /// </summary>
        public bool GetValue(string aKey, Control aControl)
        {
            if (aKey == null || aControl == null) return false;
            TEntry e;
            lock (FLock)
            {
                if (!FEntries.TryGetValue(aKey, out e)) return false;
            }
            PropertyInfo property = WritableProperty(aControl, e.Member);
            if (property == null) return false;
            object value = e.Value;
            if (value != null && !property.PropertyType.IsInstanceOfType(value))
            {
                TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
                if (value is string && converter.CanConvertFrom(typeof(string)))
                    value = converter.ConvertFromInvariantString((string)value);
                else
                    value = Convert.ChangeType(value, property.PropertyType);
            }
            property.SetValue(aControl, value, null);
            return true;
        }

        /// <summary>Stores aControl's member aMember (a public property) under aKey.</summary>
        public MergeReturn Merge(string aKey, Control aControl, string aMember)
        {
            if (aKey == null || aControl == null || string.IsNullOrEmpty(aMember)) return MergeReturn.NotStored;
            PropertyInfo property = aControl.GetType().GetProperty(aMember, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.CanRead || property.GetIndexParameters().Length > 0) return MergeReturn.NotStored;
            return Merge(aKey, aMember, property.GetValue(aControl, null));
        }

        /// <summary>Stores aValue under aKey, as the value of aMember.</summary>
        public MergeReturn Merge(string aKey, string aMember, object aValue)
        {
            if (aKey == null) return MergeReturn.NotStored;
            lock (FLock)
            {
                TEntry e;
                if (!FEntries.TryGetValue(aKey, out e))
                {
                    FEntries.Add(aKey, new TEntry { Member = aMember, Value = aValue });
                    return MergeReturn.Added;
                }
                bool same = object.Equals(e.Value, aValue) && string.Equals(e.Member, aMember);
                e.Member = aMember;
                e.Value = aValue;
                return same ? MergeReturn.Unchanged : MergeReturn.Updated;
            }
        }

        /// <summary>True when something is stored under aKey.</summary>
        public bool Exist(string aKey)
        {
            if (aKey == null) return false;
            lock (FLock)
            {
                return FEntries.ContainsKey(aKey);
            }
        }

        /// <summary>Forgets what is stored under aKey; false when nothing was.</summary>
        public bool Remove(string aKey)
        {
            if (aKey == null) return false;
            lock (FLock)
            {
                return FEntries.Remove(aKey);
            }
        }

        private static PropertyInfo WritableProperty(Control aControl, string aMember)
        {
            if (string.IsNullOrEmpty(aMember)) return null;
            PropertyInfo property = aControl.GetType().GetProperty(aMember, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.CanWrite || property.GetIndexParameters().Length > 0) return null;
            return property;
        }
    }
}
