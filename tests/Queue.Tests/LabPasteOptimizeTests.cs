/*
 * Drives the lab UI on a real form. It opens an empty lab session, puts SQL on the clipboard,
 * pastes it through the scenario explorer's Paste SQL link, then clicks the Auto optimize link
 * straight away. A timer cancels each visible modal window it finds and records its type and
 * title. The test passes only when exactly one window appeared and it was the test run settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The scenario explorer's Auto optimize link straight after its Paste SQL link (L5, L7).</summary>
    public class LabPasteOptimizeTests : IDisposable
    {
        readonly Form FForm = new Form { ClientSize = new System.Drawing.Size(1024, 720) };

        public void Dispose()
        {
            FForm.Hide();
        }

        /// <summary>A click on aLink whose press and release wait in the queue together, handed on one after the other.</summary>
        static void PressAndRelease(Control aLink)
        {
            // WndProc is protected, so reflection reaches it to hand the messages straight to the
            // link without the message queue.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // lParam packs y in the high word and x in the low. For a link 20 pixels high this is
            // (10 << 16) | 10 = 655370, the point 10,10.
            IntPtr at = (IntPtr)((aLink.Height / 2 << 16) | 10);
            // 0x201 and 0x202 are the Windows left-button down and up messages, and wParam 1 marks
            // the left button as held during the press.
            wndProc.Invoke(aLink, new object[] { Message.Create(aLink.Handle, 0x201, (IntPtr)1, at) });
            wndProc.Invoke(aLink, new object[] { Message.Create(aLink.Handle, 0x202, IntPtr.Zero, at) });
        }

        [Fact]
        public void AutoOptimizeLink_RightAfterPasteSQL_OptimizesThePastedSQL()
        {
            ucSQLLabMainMidUI main = NewLabSession(FForm, string.Empty);
            ucScenarioExplorerMode mode = Field<ucScenarioExplorerMode>(Field<ucSQLLabSQLDetails>(main, "ucSQLDetails"), "ucScenarioMode");
            Clipboard.SetText("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");
            List<string> opened = new List<string>();
            // A Windows Forms timer ticks on the UI thread while the waits pump messages, which is
            // how the modal windows opened by the clicks get answered.
            using (var answer = new Timer { Interval = 300 })
            {
                // the run's settings and any message are answered, and told
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => { opened.Add(f.GetType().Name + ": " + f.Text); f.DialogResult = DialogResult.Cancel; });
                answer.Start();
                PressAndRelease(Field<HyperLinkEdit>(mode, "hplPasteSQL"));
                Settle();

                PressAndRelease(Field<HyperLinkEdit>(mode, "hplAutoOpimizer_OptimizerPage"));
                WaitUntil(() => opened.Count > 0);
            }

            // The joined list is the failure message, so any unexpected extra window is named in
            // the output.
            Assert.True(opened.Count == 1 && opened[0].StartsWith(nameof(frmTestingRunSettings)), string.Join("; ", opened));
        }
    }
}
