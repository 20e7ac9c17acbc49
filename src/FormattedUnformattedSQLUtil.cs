/*
 * Chooses which of a scenario's two SQL texts to show, preferring the formatted text over the
 * unformatted one.
 */
using System;

namespace Quest.Tuning.Oracle.Queue
{
    internal static partial class FormattedUnformattedSQLUtil
    {
        internal static string EitherSQLText(this Scenario scen)
        {
            return EitherSQLText(scen.FormattedSQLText, scen.UnformattedSQLText);
        }

        private static string EitherSQLText(string formatted, string nonformatted)
        {
            // Order of preference: text with visible characters, then whitespace-only text, then
            // whichever is not null; e.g. formatted "  " and unformatted "" gives "  ", and both
            // null gives null.
            return !string.IsNullOrWhiteSpace(formatted)
                ? formatted
                : !string.IsNullOrWhiteSpace(nonformatted)
                    ? nonformatted
                    : !string.IsNullOrEmpty(formatted)
                        ? formatted
                        : !string.IsNullOrEmpty(nonformatted)
                            ? nonformatted
                            : formatted ?? nonformatted;
        }
    }
}
