using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Runs statements on a database and shows what they give: one page per statement, with the
    /// rows of a query in a grid or the count of rows a statement changed, or the error. Opened
    /// by the tuning lab (run a scenario's SQL with its bind variables) and by the schema pages
    /// (analyze or reorganize scripts: the script shown on a page of its own, then each statement run).
    /// </summary>
    public partial class frmRetrieveResult : Form
    {
        /// <summary>Who opened the form; the lab's runs can re-enter their bind variables.</summary>
        public enum TUIMode
        {
            Lab,
            TuningAdvisor,
            Others,
        }

        /// <summary>Asks for the bind variables again (the lab's bind variable form); OK runs the statements with the new ones.</summary>
        public delegate DialogResult DelegatePromptBindVar(ref List<string> aSQLs, ref List<TBindVar> aBindVars, object aSessionObject, string aOriginalSQLText);

        public event DelegatePromptBindVar OnPromptBindVar;

        private List<string> FSQLs;
        private readonly List<string> FDisplayScript;
        private readonly TDBAccessHelper FDBAccessHelper;
        private List<TBindVar> FBindVars;
        private readonly object FSessionObject;
        private readonly string FOriginalSQLText;

        private readonly Label FTitle;
        private readonly TabControl FPages;
        private readonly Button FBindVarsButton;
        private readonly Button FCloseButton;

        /// <summary>Runs aSQLs with aBindVars (the lab: a scenario's SQL and the session it belongs to).</summary>
        public frmRetrieveResult(string aCaption, List<string> aSQLs, TDBAccessHelper aDBAccessHelper, List<TBindVar> aBindVars, object aSessionObject, string aOriginalSQLText)
            : this(aCaption, aSQLs, null, aDBAccessHelper)
        {
            FBindVars = aBindVars;
            FSessionObject = aSessionObject;
            FOriginalSQLText = aOriginalSQLText;
        }

        /// <summary>Shows the script aDisplayScript (the statements with their comments), then runs aScripts.</summary>
        public frmRetrieveResult(string aCaption, List<string> aScripts, List<string> aDisplayScript, TDBAccessHelper aDBAccessHelper)
        {
            FSQLs = aScripts ?? new List<string>();
            FDisplayScript = aDisplayScript ?? new List<string>();
            FDBAccessHelper = aDBAccessHelper;
            CurrentUIMode = TUIMode.Others;

            Text = aCaption ?? string.Empty;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(760, 520);
            MinimizeBox = false;
            ShowInTaskbar = false;

            FTitle = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 36, Padding = new Padding(8), Visible = false };
            FPages = new TabControl { Dock = DockStyle.Fill };
            FBindVarsButton = new Button { Text = "Bind Variables...", AutoSize = true, Visible = false };
            FBindVarsButton.Click += BindVarsButton_Click;
            FCloseButton = new Button { Text = "Close", DialogResult = DialogResult.Cancel, AutoSize = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(4) };
            buttons.Controls.Add(FCloseButton);
            buttons.Controls.Add(FBindVarsButton);
            Controls.Add(FPages);
            Controls.Add(FTitle);
            Controls.Add(buttons);
            CancelButton = FCloseButton;
        }

        public TUIMode CurrentUIMode { get; set; }

        /// <summary>Whether the title (TitleMessage) is shown above the results.</summary>
        public bool ShowTitle
        {
            get { return FTitle.Visible; }
            set { FTitle.Visible = value; }
        }

        /// <summary>The message above the results (a warning about what the run leaves out); setting it shows it.</summary>
        public string TitleMessage
        {
            get { return FTitle.Text; }
            set
            {
                FTitle.Text = value ?? string.Empty;
                FTitle.Visible = !string.IsNullOrEmpty(FTitle.Text);
            }
        }

        /// <summary>The kind of statement the lab runs (a query shows rows, other statements their count).</summary>
        public TSQLStatementType StatementType { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            FBindVarsButton.Visible = CurrentUIMode == TUIMode.Lab && OnPromptBindVar != null && FBindVars != null && FBindVars.Count > 0;
            RunAll();
        }

        private void BindVarsButton_Click(object sender, EventArgs e)
        {
            DelegatePromptBindVar prompt = OnPromptBindVar;
            if (prompt == null) return;
            List<string> sqls = FSQLs;
            List<TBindVar> binds = FBindVars;
            if (prompt(ref sqls, ref binds, FSessionObject, FOriginalSQLText) == DialogResult.OK)
            {
                FSQLs = sqls ?? new List<string>();
                FBindVars = binds;
                RunAll();
            }
        }

        /// <summary>Shows the script, then runs every statement, each on a page of its own.</summary>
        private void RunAll()
        {
            Cursor = Cursors.WaitCursor;
            FPages.SuspendLayout();
            try
            {
                foreach (TabPage p in FPages.TabPages) p.Dispose();
                FPages.TabPages.Clear();
                if (FDisplayScript.Count > 0)
                    FPages.TabPages.Add(TextPage("Script", string.Join("\n", FDisplayScript.ConvertAll(l => l.TrimEnd('\n'))).Replace("\n", Environment.NewLine)));
                int n = 1;
                foreach (string sql in FSQLs)
                    // the lab's statement is followed by the block of its bind variables' values, shown and not run
                    FPages.TabPages.Add(CurrentUIMode == TUIMode.Lab && n > 1 ? TextPage("Bind variables", sql) : Run(sql, FBindVars, n++));
            }
            finally
            {
                FPages.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        private static TabPage TextPage(string aTitle, string aText)
        {
            TabPage page = new TabPage(aTitle);
            page.Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                Font = new Font(FontFamily.GenericMonospace, 9f), Text = aText });
            return page;
        }

        private TabPage Run(string aSQL, List<TBindVar> aBindVars, int aNumber)
        {
            TabPage page = new TabPage("SQL " + aNumber);
            page.ToolTipText = aSQL;
            if (string.IsNullOrWhiteSpace(aSQL))
            {
                page.Controls.Add(Message(string.Empty));
                return page;
            }
            try
            {
                if (FDBAccessHelper == null)
                    throw new InvalidOperationException("There is no database connection to run on.");
                int rows;
                DataTable table = FDBAccessHelper.ExecuteStatement(aSQL.Trim().TrimEnd(';'), aBindVars, out rows);
                if (table != null)
                {
                    DataGridView grid = new DataGridView
                    {
                        Dock = DockStyle.Fill,
                        ReadOnly = true,
                        AllowUserToAddRows = false,
                        AllowUserToDeleteRows = false,
                        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                        DataSource = table,
                    };
                    page.Controls.Add(grid);
                    page.Controls.Add(Message(rows + " row(s) retrieved."));
                }
                else
                {
                    page.Controls.Add(Message(Math.Max(rows, 0) + " row(s) processed."));
                }
            }
            catch (Exception ex) when (ex is System.Data.Common.DbException || ex is InvalidOperationException)
            {
                page.Text += " (error)";
                page.Controls.Add(Message(ex.Message));
            }
            return page;
        }

        private static Label Message(string aText)
        {
            return new Label { Dock = DockStyle.Top, AutoSize = false, Height = 28, Padding = new Padding(6), Text = aText };
        }
    }
}
