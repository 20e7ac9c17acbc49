using System;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;

namespace HostExample
{
    /// <summary>
    /// The host's part, as the product's SQL editor plays it: opens the main window as the program
    /// does and, once it is shown, sends one statement to the tuning lab and one to the
    /// optimization queue through the module's controllers.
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
    }
}
