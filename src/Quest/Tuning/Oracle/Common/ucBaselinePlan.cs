using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Shows the plan of a baseline as the database formats it (DBMS_XPLAN text), or says there is none.</summary>
    public partial class ucBaselinePlan : XtraUserControl
    {
        public const string NoPlanText = "No baselined plan is selected.";

        private readonly TextBox FText;

        public ucBaselinePlan()
        {
            FText = new TextBox
            {
                Dock = DockStyle.Fill,
                Multiline = true,
                ReadOnly = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                Font = new Font(FontFamily.GenericMonospace, 9f),
                Text = NoPlanText
            };
            Controls.Add(FText);
        }

        /// <summary>The plan text shown (empty when there is none).</summary>
        public string PlanText { get; private set; }

        /// <summary>Shows the plan text; an empty one shows that there is no plan.</summary>
        public void UpdatePlan(string aPlanText)
        {
            PlanText = aPlanText ?? string.Empty;
            FText.Text = PlanText.Length == 0 ? NoPlanText : PlanText.Replace("\r\n", "\n").Replace("\n", System.Environment.NewLine);
        }

        /// <summary>Shows the plan lines (each row's first column, as DBMS_XPLAN returns them).</summary>
        public void UpdatePlan(DataTable aPlanLines)
        {
            StringBuilder text = new StringBuilder();
            if (aPlanLines != null)
            {
                foreach (DataRow row in aPlanLines.Rows)
                    text.AppendLine(row.IsNull(0) ? string.Empty : row[0].ToString());
            }
            UpdatePlan(text.ToString());
        }

        public void UpdatePlan(IEnumerable<string> aPlanLines)
        {
            UpdatePlan(aPlanLines == null ? string.Empty : string.Join("\n", aPlanLines));
        }

        /// <summary>Shows no plan.</summary>
        public void CleanPlan()
        {
            UpdatePlan(string.Empty);
        }
    }
}
