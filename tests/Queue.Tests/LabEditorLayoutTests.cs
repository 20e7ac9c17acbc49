using System;
using System.Windows.Forms;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>A new lab session's SQL editor, as a user types into it.</summary>
    public class LabEditorLayoutTests : IDisposable
    {
        readonly Form FForm = new Form { Width = 1300, Height = 850 };

        public void Dispose() { FForm.Hide(); }

        [Fact]
        public void NewSession_EditorFillsItsPane()
        {
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select ename from emp where deptno = 10");
            Settle();
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(Field<ucSQLLabSQLDetails>(main, "ucSQLDetails"), "ucSQLTextScenario");

            // the editor takes the pane below the scenario navigator, not a designer default size
            Assert.True(text.MainSQLEditor.Visible);
            Assert.Equal(text.ClientSize.Width, text.MainSQLEditor.Width);
            Assert.True(text.MainSQLEditor.Height > text.ClientSize.Height / 2, "editor height " + text.MainSQLEditor.Height + " of " + text.ClientSize.Height);
        }
    }
}
