using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.XtraTab;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The lab's Alternatives pane resized by its edge or auto-hidden by its pin while no tool window has the focus.</summary>
    public class LabDockDragTests : IDisposable
    {
        readonly Form FForm = new Form { ClientSize = new Size(1024, 720) };

        public void Dispose()
        {
            FForm.Hide();
        }

        /// <summary>The Alternatives pane of a new session whose focus is on the page tabs, outside every tool window.</summary>
        ToolWindow Explorer()
        {
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select * from emp where sal > 1000");
            Field<XtraTabControl>(main, "tabHeaderControl").Focus();
            Settle();
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Assert.Null(Field<DockManager>(details, "dockManager1").FocusedToolWindow);
            return Field<ToolWindow>(details, "tlwScenarioExplorer");
        }

        [Fact]
        public void AlternativesEdgeDragged_NoToolWindowFocused_Resizes()
        {
            Control container = Explorer().Parent;
            int width = container.Width;
            // the left button pressed on the pane's right edge, moved 60 px to the right and let go
            foreach (var step in new[] { Tuple.Create("OnMouseDown", width - 2), Tuple.Create("OnMouseMove", width + 58), Tuple.Create("OnMouseUp", width + 58) })
                typeof(Control).GetMethod(step.Item1, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(container, new object[] { new MouseEventArgs(MouseButtons.Left, 1, step.Item2, 300, 0) });
            Settle();
            Assert.Equal(width + 60, container.Width);
        }

        [Fact]
        public void AlternativesPinClicked_NoToolWindowFocused_AutoHides()
        {
            ToolWindow explorer = Explorer();
            explorer.AutoHide();
            Settle();
            Assert.Equal(ToolWindowState.AutoHide, explorer.State);
        }
    }
}
