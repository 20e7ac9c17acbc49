// Stands in for Devart.Data.Oracle.OracleParameter and OracleParameterCollection: a bind value of a
// statement (":name" in its text, the name given with or without the colon) and the command's list
// of them, by name or position.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Devart.Data.Oracle
{
    public class OracleParameter : DbParameter
    {
        /// <summary>
        /// This stub keeps DbType as String whatever Value is given, while the Devart parameter
        /// infers its type from the Value when none is set.
        /// </summary>
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = string.Empty;
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = string.Empty;
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }
    }

    public class OracleParameterCollection : DbParameterCollection
    {
        private readonly List<OracleParameter> FItems = new List<OracleParameter>();

        public override int Count { get { return FItems.Count; } }
        public override object SyncRoot { get { return ((ICollection)FItems).SyncRoot; } }

        public override int Add(object value)
        {
            FItems.Add((OracleParameter)value);
            return FItems.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values) Add(v);
        }

        public override void Clear() { FItems.Clear(); }
        public override bool Contains(object value) { return FItems.Contains(value as OracleParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)FItems).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return FItems.GetEnumerator(); }
        public override int IndexOf(object value) { return FItems.IndexOf(value as OracleParameter); }

        /// <summary>The position of the parameter of that name (the colon and case do not count); -1 when there is none.</summary>
        public override int IndexOf(string parameterName)
        {
            string name = (parameterName ?? string.Empty).TrimStart(':');
            return FItems.FindIndex(p => string.Equals((p.ParameterName ?? string.Empty).TrimStart(':'), name, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { FItems.Insert(index, (OracleParameter)value); }
        public override void Remove(object value) { FItems.Remove(value as OracleParameter); }
        public override void RemoveAt(int index) { FItems.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return FItems[index]; }
        protected override DbParameter GetParameter(string parameterName) { return FItems[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { FItems[index] = (OracleParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { FItems[IndexOf(parameterName)] = (OracleParameter)value; }
    }
}
