namespace Quest.Tuning.Oracle
{
    /// <summary>Help texts shared by the Oracle modules, in plain text (callers escape them for rich text).</summary>
    public static partial class OracleCommonRTF
    {
        /// <summary>The general help of the best practices page.</summary>
        public static string Using_Best_Practices
        {
            get
            {
                return "Best practices are checks of the SQL statement and of the objects it uses (tables, indexes, "
                    + "statistics and the way they are stored) against well-known rules of good performance. "
                    + "Generate the best practices of a session to check its original SQL; each finding tells what "
                    + "was found, why it can slow the statement down, and what you can do about it. "
                    + "Select a finding to read its description, and view or execute the script that addresses it.";
            }
        }
    }
}
