using System;
using System.Text.RegularExpressions;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Access to the Oracle database of a connection. This part holds the rules for writing
    /// object names and literals.
    /// </summary>
    public partial class TDBAccessHelper
    {
        private static readonly Regex FPlainIdentifier = new Regex(@"^[A-Z][A-Z0-9_$#]*$");

        /// <summary>
        /// A name as the user writes it in SQL turned into the name the database stores: a name
        /// in double quotes keeps its case (without the quotes), any other is upper-cased.
        /// </summary>
        public static string DBObjConvert(string aName)
        {
            if (aName == null) return null;
            string s = aName.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
                return s.Substring(1, s.Length - 2).Replace("\"\"", "\"");
            return s.ToUpperInvariant();
        }

        /// <summary>
        /// A stored name turned into the form to write in SQL: a plain upper-case name stays as
        /// it is, any other is put in double quotes.
        /// </summary>
        public static string DBObjReverse(string aName)
        {
            if (string.IsNullOrEmpty(aName)) return aName;
            if (FPlainIdentifier.IsMatch(aName)) return aName;
            return "\"" + aName.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>aText between aQuote characters, each aQuote inside doubled (a string literal).</summary>
        public static string QuoteString(string aText, string aQuote)
        {
            return aQuote + (aText ?? string.Empty).Replace(aQuote, aQuote + aQuote) + aQuote;
        }
    }
}
