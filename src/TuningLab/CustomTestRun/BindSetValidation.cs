using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// Checks the bind sets of a custom test run before they are run: every set needs a name no
    /// other set has, one value per bind variable, values its variable's data type can take
    /// (numbers for number types, dates for date types; an empty value is NULL and always fits),
    /// and no set the engine marked invalid (flag -1) that the user has not changed since. ValidateAll collects the problems per bind
    /// set ID; IsValid tells whether none were found.
    /// </summary>
    public partial class BindSetValidation
    {
        private readonly CTRBindVarSets FBindVarSets;
        private readonly Dictionary<int, List<string>> FProblems = new Dictionary<int, List<string>>();

        public BindSetValidation(CTRBindVarSets aBindVarSets)
        {
            FBindVarSets = aBindVarSets;
        }

        /// <summary>The problems found by the last validation, per bind set ID.</summary>
        public IDictionary<int, List<string>> Problems { get { return FProblems; } }

        public void ValidateAll()
        {
            FProblems.Clear();
            if (FBindVarSets == null || FBindVarSets.BindSets == null)
                return;
            foreach (CTRBindSet bs in FBindVarSets.BindSets)
                Validate(bs);
        }

        /// <summary>Checks one bind set; returns true when it has no problem.</summary>
        public bool Validate(CTRBindSet aBindSet)
        {
            FProblems.Remove(aBindSet.ID);
            List<string> problems = new List<string>();

            if (string.IsNullOrWhiteSpace(aBindSet.Name))
            {
                problems.Add("The bind set has no name.");
            }
            else
            {
                foreach (CTRBindSet other in FBindVarSets.BindSets)
                {
                    if (!ReferenceEquals(other, aBindSet) && string.Equals(other.Name.Trim(), aBindSet.Name.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        problems.Add(string.Format("The name \"{0}\" is used by more than one bind set.", aBindSet.Name.Trim()));
                        break;
                    }
                }
            }

            // The engine's mark stands until the user changes the set; a changed set is judged
            // on its new values here and by the engine when it is saved.
            if (aBindSet.Flag == -1 && !aBindSet.Modified)
                problems.Add("The bind set was found invalid.");

            List<CTRBindVar> vars = FBindVarSets.BindVars ?? new List<CTRBindVar>();
            if (aBindSet.Values.Count != vars.Count)
            {
                problems.Add(string.Format("The bind set has {0} values for {1} bind variables.", aBindSet.Values.Count, vars.Count));
            }
            else
            {
                for (int i = 0; i < vars.Count; i++)
                {
                    if (!IsValueOfType(aBindSet.Values[i], vars[i].DataType))
                        problems.Add(string.Format("The value \"{0}\" of {1} is not a valid {2}.", aBindSet.Values[i], vars[i].Name, vars[i].DataType));
                }
            }

            if (problems.Count > 0)
                FProblems[aBindSet.ID] = problems;
            return problems.Count == 0;
        }

        public bool IsValid()
        {
            return FProblems.Count == 0;
        }

        public bool IsValid(int aBindSetID)
        {
            return !FProblems.ContainsKey(aBindSetID);
        }

        /// <summary>The problems found, one line each, named after their bind set.</summary>
        public string Explanation()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<int, List<string>> pair in FProblems)
            {
                CTRBindSet bs = FBindVarSets.GetBindSet(pair.Key);
                string name = bs == null || string.IsNullOrWhiteSpace(bs.Name) ? pair.Key.ToString(CultureInfo.InvariantCulture) : bs.Name;
                foreach (string problem in pair.Value)
                    sb.AppendLine(name + ": " + problem);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Whether a value fits an Oracle data type: an empty value (NULL) fits any type; number
        /// types take a number, date and timestamp types a date; other types take any text.
        /// </summary>
        public static bool IsValueOfType(string aValue, string aDataType)
        {
            if (string.IsNullOrEmpty(aValue))
                return true;
            string type = (aDataType ?? string.Empty).Trim().ToUpperInvariant();
            int paren = type.IndexOf('(');
            if (paren >= 0)
                type = type.Substring(0, paren).Trim();

            switch (type)
            {
                case "NUMBER":
                case "INTEGER":
                case "INT":
                case "SMALLINT":
                case "DECIMAL":
                case "NUMERIC":
                case "FLOAT":
                case "REAL":
                case "BINARY_INTEGER":
                case "PLS_INTEGER":
                case "BINARY_FLOAT":
                case "BINARY_DOUBLE":
                    decimal d;
                    double f;
                    return decimal.TryParse(aValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                        || double.TryParse(aValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f);
                case "DATE":
                case "TIMESTAMP":
                    DateTime dt;
                    return DateTime.TryParse(aValue.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)
                        || DateTime.TryParse(aValue.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
                default:
                    return true;
            }
        }
    }
}
