/*
 * Lists a schema's objects of the requested types from ALL_OBJECTS, sorted by name and then type.
 * Each type is bound as its own parameter, so the IN list grows with the list. An unreachable
 * database or a database error gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Quest.Tuning.Oracle.Common
{
    public partial class TDBAccessHelper
    {
        /// <summary>
        /// The objects of a schema whose type (ALL_OBJECTS.OBJECT_TYPE, e.g. "PROCEDURE", "PACKAGE BODY")
        /// is one of aObjectTypes, as (name, type) pairs by name; empty when the database cannot be reached.
        /// </summary>
        public List<KeyValuePair<string, string>> GetSchemaObjects(string aSchema, IList<string> aObjectTypes)
        {
            List<KeyValuePair<string, string>> objects = new List<KeyValuePair<string, string>>();
            DbConnection conn = Connection;
            // An empty schema or type list returns the empty list without running a query.
            if (conn == null || string.IsNullOrEmpty(aSchema) || aObjectTypes == null || aObjectTypes.Count == 0)
                return objects;
            try
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    List<string> names = new List<string>();
                    // Each type gets a numbered bind name: two types give :t0 and :t1, and the
                    // filter IN (:t0, :t1).
                    for (int i = 0; i < aObjectTypes.Count; i++)
                    {
                        names.Add(":t" + i);
                        AddTableColumnsParameter(cmd, "t" + i, aObjectTypes[i]);
                    }
                    AddTableColumnsParameter(cmd, "owner", DBObjConvert(aSchema));
                    cmd.CommandText = "SELECT OBJECT_NAME, OBJECT_TYPE FROM ALL_OBJECTS WHERE OBJECT_TYPE IN (" + string.Join(", ", names) + ") AND OWNER = :owner ORDER BY OBJECT_NAME, OBJECT_TYPE";
                    using (DbDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                            objects.Add(new KeyValuePair<string, string>(Convert.ToString(r.GetValue(0)), Convert.ToString(r.GetValue(1))));
                    }
                }
            }
            catch (DbException)
            {
                // Rows read before the error are dropped, so a failure gives an empty list rather
                // than a partial one.
                objects.Clear();
            }
            return objects;
        }
    }
}
