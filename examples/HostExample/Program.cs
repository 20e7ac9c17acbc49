using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;

namespace HostExample
{
    /// <summary>
    /// The host's part, as the product's SQL editor plays it: opens the main window as the program
    /// does and, once it is shown, sends one statement to the tuning lab and one to the
    /// optimization queue through the module's controllers, and one to be tuned in the queue whose
    /// optimized script it waits for (the queue's Return job sends it back).
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmQueueMain main = new frmQueueMain();
            main.Shown += (s, e) => main.BeginInvoke((Action)SendStatements);
            main.Shown += (s, e) => main.BeginInvoke((Action)(() => SendStatementForScript(main)));
            Application.Run(main);
        }

        static void SendStatements()
        {
            TQueueController.getSingleSQLabController(null).ProcessControllerRequest(WorkflowControllerCommandType.Workflow_LAB_from_SQLEditor,
                new WFSSQLToLab { ConnectionProfile = "scott@orcl", SQLText = "select dname from dept where deptno = 10", Mode = LabMode.SQLTuning });
            TQueueController.getQueueController(null).ProcessControllerRequest(WorkflowControllerCommandType.Workflow_TuningSql,
                // the editor's statement as the add-job wizard takes one in (Execute: its connection, schema and text)
                new WFSSQLinQueue { FromModule = TBaseCommon.ProductModule.Execute, NameOfFileOrObject = "SQL Editor",
                    ConnectionProfile = "scott@orcl", SQLText = "select * from emp where deptno = 10" });
        }

        /// <summary>The optimized scripts the editor got back, in turn.</summary>
        static readonly List<string> Returned = new List<string>();

        /// <summary>
        /// Sends a statement to be tuned in the queue, with a return handle, and waits for its
        /// optimized script in the exchange folder named after the key the queue gave the job;
        /// each script that arrives is taken and shown.
        /// </summary>
        static void SendStatementForScript(Form aOwner)
        {
            object key = TQueueController.getQueueController(null).ProcessControllerRequest(WorkflowControllerCommandType.Workflow_LAB_QAIT_from_CommandLine,
                new QAITRequest { CallFrom = TBaseCommon.ProductModule.SQLTuningWorkshopForOracle, ReqDataType = QAITRequestDataType.SQLText, WithReturnHandle = true,
                    RequestData = "select * from dept where deptno = 10;\nselect e.ename, d.dname from emp e, dept d where e.deptno = d.deptno and e.sal > 1000;", SetSchema = "SCOTT",
                    OraProfile = new Quest.Tuning.Oracle.ConnectionPoolWrapper.ConnectionProfile { ProfileString = "scott/tiger@orcl" } });
            string folder = Path.Combine(TCmdLineProcessor.CallerExchangeDirectory, (string)key);
            Directory.CreateDirectory(folder);
            Timer wait = new Timer { Interval = 500 };
            wait.Tick += (s, e) =>
            {
                string file = Path.Combine(folder, QAITReturnType.TuningSQLScript + ".sql");
                if (!File.Exists(file))
                    return;
                string script = File.ReadAllText(file);
                File.Delete(file);
                Returned.Add(script);
                MessageBox.Show(aOwner, script, "The editor received the optimized script");
            };
            wait.Start();
            aOwner.FormClosed += (s, e) => { wait.Dispose(); Directory.Delete(folder, true); };
        }
    }
}
