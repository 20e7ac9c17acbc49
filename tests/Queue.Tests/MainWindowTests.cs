/*
 * Opens the queue main window, lets it process its pending messages, and checks that it shows its
 * queue and lab pages side by side in one parent with the expected captions.
 */
using System.Windows.Forms;
using Quest.Tuning.Oracle.Queue;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensWithQueueAndLabPages()
        {
            using (var main = new frmQueueMain())
            {
                main.Show();
                // Pending show messages are processed here, before Visible is read.
                Application.DoEvents();
                Assert.True(main.Visible);
                Assert.Same(main.QueuePage.Parent, main.LabPage.Parent);
                Assert.Equal(new[] { "Optimization Queue", "Tuning Lab" },
                    new[] { main.QueuePage.Text, main.LabPage.Text });
                main.Close();
            }
        }
    }
}
