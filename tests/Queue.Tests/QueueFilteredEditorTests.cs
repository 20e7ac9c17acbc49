using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;
using static Quest.Tuning.Oracle.Queue.Tests.QueueCommentKeysTests;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// A cell editor open in the SQL list filtered by status while the engine's answer moves its statement out of the
    /// filter, on the main window as the program joins it: the editor closes with its pop-up, the keyboard is the
    /// window's again and the grid has the keys (not the closed pop-up's hidden box), no other statement gets its
    /// value, and the details show the statement now focused.
    /// </summary>
    public class QueueFilteredEditorTests
    {
        [Fact]
        public void ACommentOpenWhileOptimizeTakesItsStatementOutOfTheFilter_ClosesWithItsPopupAndGoesToNoOtherStatement()
        {
            // the second statement's comment, once the first's was typed in its pop-up
            Assert.Equal(string.Empty, SQLCommentStored((sql, column) =>
            {
                Control list = sql.GridControl;
                while (!(list is ucJobMidUI)) list = list.Parent;
                // the list filtered by the status both statements have, as a pick in the status header's filter list does
                GridColumn status = Field<GridColumn>(list, "colgrdSQLStatus");
                string text = sql.GetRowCellDisplayText(1, status);
                status.FilterInfo = new ColumnFilterInfo(ColumnFilterType.Value, text, "[SQLStatus] = '" + text + "'", text);
                Settle();
                Assert.Equal(2, sql.RowCount);
                sql.FocusedRowHandle = 0;
                TypeInPopup(sql, column, "check the plan");

                // the first statement optimized, started just behind the licence check as the list's Optimize starts it
                string id = sql.GetDataRow(0)[Field<DataColumn>(list, "colSQLID")].ToString();
                JobInfo job = (JobInfo)typeof(ucJobMidUI).GetMethod("GetJobAndSQLFromID", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new List<string> { id } });
                ((ucJobMidUI)list).ExecuteInController_Dispatcher(TQueueUIActions.ScanSQL_Optimize, new QueueGroup(Field<string>(list, "FCurrGroupID"), job));
                WaitUntil(() => sql.RowCount == 1);
                WaitIdle();

                Assert.Null(sql.ActiveEditor);
                Assert.Null(KeyboardCapture());
                // the pop-up had the keys as its editor closed: they are the grid's again, so Down and Up move the list
                Assert.True(sql.GridControl.ContainsFocus);
                // the details show the statement now focused in its place
                Assert.Contains("from dept", Field<SQLTextEditorCtrl>(list, "ucOriSQLEditor").SQLText);
            }));
        }
    }
}
