// Stands in for Devart.Data.Oracle.OracleDataReader: the rows of a query, read from PostgreSQL
// through Npgsql. Column names PostgreSQL folded to lower case come back upper-cased, as Oracle
// names them, and PostgreSQL's type names as Oracle's (NUMBER, VARCHAR2, DATE, ...).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.Oracle
{
    public class OracleDataReader : DbDataReader
    {
        private readonly NpgsqlCommand FCommand;
        private readonly NpgsqlDataReader FReader;

        internal OracleDataReader(NpgsqlCommand aCommand, NpgsqlDataReader aReader)
        {
            FCommand = aCommand;
            FReader = aReader;
        }

        public override int Depth { get { return FReader.Depth; } }
        public override int FieldCount { get { return FReader.FieldCount; } }
        public override bool HasRows { get { return FReader.HasRows; } }
        public override bool IsClosed { get { return FReader.IsClosed; } }
        public override int RecordsAffected { get { return FReader.RecordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override string GetName(int ordinal)
        {
            string name = FReader.GetName(ordinal);
            return name == name.ToLowerInvariant() ? name.ToUpperInvariant() : name;
        }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < FieldCount; i++)
                if (string.Equals(GetName(i), name, StringComparison.Ordinal)) return i;
            for (int i = 0; i < FieldCount; i++)
                if (string.Equals(GetName(i), name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        /// <summary>The Oracle name of the column's type.</summary>
        public override string GetDataTypeName(int ordinal)
        {
            // A type whose name starts with none of the listed names comes back as PostgreSQL's
            // own name in upper case, e.g. "uuid" gives "UUID", which Devart's reader, naming only
            // Oracle types, does not report.
            string pg = FReader.GetDataTypeName(ordinal);
            string[][] map =
            {
                new[] { "smallint", "NUMBER" }, new[] { "integer", "NUMBER" }, new[] { "bigint", "NUMBER" }, new[] { "numeric", "NUMBER" },
                new[] { "real", "BINARY_FLOAT" }, new[] { "double precision", "BINARY_DOUBLE" }, new[] { "character varying", "VARCHAR2" },
                new[] { "character", "CHAR" }, new[] { "text", "VARCHAR2" }, new[] { "name", "VARCHAR2" }, new[] { "date", "DATE" },
                new[] { "timestamp with time zone", "TIMESTAMP WITH TIME ZONE" }, new[] { "timestamp", "TIMESTAMP" }, new[] { "bytea", "BLOB" },
            };
            foreach (string[] m in map)
                if (pg.StartsWith(m[0], StringComparison.Ordinal)) return m[1];
            return pg.ToUpperInvariant();
        }

        /// <summary>One row per column: ColumnName, ColumnOrdinal, ColumnSize, DataType, DataTypeName, AllowDBNull.</summary>
        public override DataTable GetSchemaTable()
        {
            // The schema has only these six columns, with ColumnSize always -1 and AllowDBNull
            // always true; Devart's OracleDataReader gives each column's real size and
            // nullability, and further columns such as NumericPrecision and NumericScale.
            DataTable schema = new DataTable("SchemaTable");
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnOrdinal", typeof(int));
            schema.Columns.Add("ColumnSize", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            schema.Columns.Add("DataTypeName", typeof(string));
            schema.Columns.Add("AllowDBNull", typeof(bool));
            for (int i = 0; i < FieldCount; i++)
                schema.Rows.Add(GetName(i), i, -1, GetFieldType(i), GetDataTypeName(i), true);
            return schema;
        }

        public override Type GetFieldType(int ordinal) { return FReader.GetFieldType(ordinal); }
        public override object GetValue(int ordinal) { return FReader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return FReader.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return FReader.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return FReader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return FReader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return FReader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return FReader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return FReader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return FReader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return FReader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return FReader.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return FReader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return FReader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return FReader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return FReader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return FReader.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return FReader.GetString(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this, true); }

        public override bool Read()
        {
            try
            {
                return FReader.Read();
            }
            catch (NpgsqlException ex)
            {
                throw OracleCommand.ToOracleException(ex);
            }
        }

        public override bool NextResult()
        {
            try
            {
                return FReader.NextResult();
            }
            catch (NpgsqlException ex)
            {
                throw OracleCommand.ToOracleException(ex);
            }
        }

        public override void Close()
        {
            FReader.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                FReader.Dispose();
                FCommand.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
