// Stand-in for the benchmark program's window for a scalability test: one plain window showing
// the command it was sent (test, connection, bind variables, the statements with their names).
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BMF
{
    internal sealed class frmCommand : Form
    {
        public const string Caption = "Benchmark program (stand-in)";

        public frmCommand(BMFCommand aCommand, string aPath)
        {
            Text = Caption + " - " + (aCommand.IsNewerFormat ? "SQL scalability test" : "Capacity test");
            Size = new Size(900, 520);
            StartPosition = FormStartPosition.CenterScreen;

            string binds = aCommand.Binds.Count == 0
                ? "none"
                : string.Join(", ", aCommand.Binds.Select(b => b.Id + " " + b.DataType + " = " + (b.IsNull ? "NULL" : b.Value)));
            Label header = new Label
            {
                Dock = DockStyle.Top,
                AutoSize = false,
                Height = 96,
                Padding = new Padding(8),
                Text = "Command file: " + aPath
                    + "\nTest: " + aCommand.Name + " (" + aCommand.DatabaseType + ")"
                    + (string.IsNullOrEmpty(aCommand.CallingProgram) ? string.Empty : ", sent by " + aCommand.CallingProgram)
                    + "\nConnection: server " + aCommand.Server + ", user " + aCommand.User
                    + (string.IsNullOrEmpty(aCommand.Mode) ? string.Empty : " as " + aCommand.Mode)
                    + "\nBind variables: " + binds
                    + "\nStatements: " + aCommand.Statements.Count,
            };

            ListView statements = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                GridLines = true,
            };
            statements.Columns.Add("Name", 160);
            statements.Columns.Add("SQL", 700);
            foreach (BMFStatement s in aCommand.Statements)
                statements.Items.Add(new ListViewItem(new[] { s.Name, s.Text.Replace("\r", " ").Replace("\n", " ") }) { ToolTipText = s.Text });
            statements.ShowItemToolTips = true;

            Button close = new Button { Text = "Close", Dock = DockStyle.Bottom };
            CancelButton = close;
            close.Click += (sender, e) => Close();

            Controls.Add(statements);
            Controls.Add(header);
            Controls.Add(close);
        }
    }
}
