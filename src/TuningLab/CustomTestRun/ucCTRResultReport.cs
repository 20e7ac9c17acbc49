/*
 * Builds a plain-text report of a session's custom test run results and shows it in a read-only
 * text box. LoadSession clears the box, then fills it from BuildReport only when the current
 * session has test run data. BuildReport writes one line per result scenario, followed by one
 * indented line for each of its result bind sets.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// A results view of a custom test run as plain text: for each alternative, each bind set it
    /// ran with, its values, status, elapsed time, rows and error. Filled from the session's
    /// result scenarios when a session is loaded.
    /// </summary>
    public partial class ucCTRResultReport : ucCTRResultBase
    {
        private readonly TextBox txtReport;

        public ucCTRResultReport()
        {
            txtReport = new TextBox();
            txtReport.Name = "txtReport";
            txtReport.Dock = DockStyle.Fill;
            txtReport.Multiline = true;
            txtReport.ReadOnly = true;
            txtReport.ScrollBars = ScrollBars.Both;
            // No wrapping, so each bind set's line stays on one screen row.
            txtReport.WordWrap = false;
            Controls.Add(txtReport);
            Name = "ucCTRResultReport";
        }

        internal override void LoadSession(bool reload)
        {
            // Cleared first, so a session that fails the checks below shows nothing rather than
            // the previous session's report.
            txtReport.Text = string.Empty;
            if (LabMain == null || !IsCurrentSessionValid() || CurrentSession.CustomTestRun == null)
                return;
            txtReport.Text = BuildReport(CurrentSession);
        }

        /// <summary>
        /// Takes the session as a parameter and reads neither CurrentSession nor the text box.
        /// </summary>
        internal string BuildReport(TuningSession aSession)
        {
            CTRSessionData ctr = aSession.CustomTestRun;
            StringBuilder sb = new StringBuilder();
            // A missing test run or result list gives an empty report.
            if (ctr == null || ctr.ResultScenarios == null)
                return string.Empty;
            foreach (CTRResultScenario rs in ctr.ResultScenarios)
            {
                Scenario scen = aSession.GetScenarioById(rs.ID);
                // Falls back to the numeric ID when the session has no scenario with that ID.
                sb.AppendLine(scen == null ? rs.ID.ToString(CultureInfo.InvariantCulture) : scen.ScenarioName);
                if (rs.ResultBindSets == null)
                    continue;
                foreach (CTRResultBindSet rb in rs.ResultBindSets)
                {
                    CTRBindSet bs = ctr.BindVarSets == null ? null : ctr.BindVarSets.GetBindSet(rb.ID);
                    sb.Append("  ").Append(bs == null ? rb.ID.ToString(CultureInfo.InvariantCulture) : bs.Name);
                    if (ctr.BindVarSets != null)
                        sb.Append(" (").Append(ctr.BindVarSets.GetBindValueDisplayString(rs.ID, rb.ID)).Append(")");
                    sb.Append(": ").Append(rb.Status.ToString());
                    if (rb.Stat != null)
                    {
                        // The "c" format gives, for example, 1.5 seconds as "00:00:01.5000000", so
                        // a line reads like "  Set1 (…): Complete, elapsed 00:00:01.5000000, rows
                        // 10".
                        sb.Append(", elapsed ").Append(rb.Stat.TotalElapsedTime.ToString("c", CultureInfo.InvariantCulture));
                        sb.Append(", rows ").Append(rb.Stat.RowCount.ToString(CultureInfo.InvariantCulture));
                    }
                    // Null or empty errors add nothing to the line.
                    if (!string.IsNullOrEmpty(rb.Error))
                        sb.Append(", error: ").Append(rb.Error);
                    sb.AppendLine();
                }
            }
            return sb.ToString();
        }
    }
}
