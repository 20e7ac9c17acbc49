using System;
using System.Globalization;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// A results view of a custom test run that sets the alternatives side by side: one row per
    /// alternative, one column per bind set, each cell the elapsed time of that alternative with
    /// that bind set (or its status when it has no time). Filled from the session's result
    /// scenarios when a session is loaded.
    /// </summary>
    public partial class ucCTRResultCompare : ucCTRResultBase
    {
        private readonly DataGridView grdCompare;

        public ucCTRResultCompare()
        {
            grdCompare = new DataGridView();
            grdCompare.Name = "grdCompare";
            grdCompare.Dock = DockStyle.Fill;
            grdCompare.ReadOnly = true;
            grdCompare.AllowUserToAddRows = false;
            grdCompare.AllowUserToDeleteRows = false;
            grdCompare.RowHeadersVisible = false;
            grdCompare.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            Controls.Add(grdCompare);
            Name = "ucCTRResultCompare";
        }

        internal override void LoadSession(bool reload)
        {
            grdCompare.Rows.Clear();
            grdCompare.Columns.Clear();
            if (LabMain == null || !IsCurrentSessionValid() || CurrentSession.CustomTestRun == null)
                return;
            CTRSessionData ctr = CurrentSession.CustomTestRun;
            if (ctr.ResultScenarios == null || ctr.BindVarSets == null)
                return;

            grdCompare.Columns.Add("colAlternative", "Alternative");
            foreach (CTRBindSet bs in ctr.BindVarSets.BindSets)
                grdCompare.Columns.Add("colBindSet" + bs.ID.ToString(CultureInfo.InvariantCulture), bs.Name);

            foreach (CTRResultScenario rs in ctr.ResultScenarios)
            {
                object[] cells = new object[grdCompare.Columns.Count];
                cells[0] = GetScenarioName(rs.ID);
                int column = 1;
                foreach (CTRBindSet bs in ctr.BindVarSets.BindSets)
                {
                    CTRResultBindSet rb = rs.ResultBindSets == null ? null : rs.ResultBindSets.Find(bs.ID);
                    cells[column++] = CellText(rb);
                }
                grdCompare.Rows.Add(cells);
            }
        }

        private static string CellText(CTRResultBindSet aResult)
        {
            if (aResult == null)
                return string.Empty;
            if (aResult.Stat != null && aResult.Stat.TotalElapsedTime > TimeSpan.Zero)
                return aResult.Stat.TotalElapsedTime.ToString("c", CultureInfo.InvariantCulture);
            return aResult.Status.ToString();
        }
    }
}
