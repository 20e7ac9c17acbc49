/*
 * Checks that one use of the scenario explorer's user-defined link makes exactly one user-defined
 * alternative. The form is created with each test instance and is only hidden in Dispose. Once the
 * first alternative appears, two more Settle calls give any repeated action time to add a second
 * before the count is asserted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>A link of the scenario explorer acts once per click (L5, L7, L9, L11, L12).</summary>
    public class LabLinkOnceTests : IDisposable
    {
        readonly Form FForm = new Form { ClientSize = new System.Drawing.Size(1024, 720) };

        public void Dispose()
        {
            FForm.Hide();
        }

        [Fact]
        public void UserDefinedLink_OneClick_MakesOneAlternative()
        {
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");
            ucScenarioExplorerMode mode = Field<ucScenarioExplorerMode>(Field<ucSQLLabSQLDetails>(main, "ucSQLDetails"), "ucScenarioMode");
            Func<int> userAlternatives = () => main.CurrentLabSession.ScenarioList.Count(x => x.GeneratedType == TScenarioType.UserDefined);

            // ShowBrowser raises the link's own action, as a click on it does.
            Field<HyperLinkEdit>(mode, "hplUser").ShowBrowser();

            WaitUntil(() => userAlternatives() > 0);
            Settle();
            // The second Settle lets work queued by the first one finish too, so a late duplicate
            // would be counted.
            Settle();
            Assert.Equal(1, userAlternatives());
        }
    }
}
