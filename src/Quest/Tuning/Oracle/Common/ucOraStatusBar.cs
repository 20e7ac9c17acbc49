using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The status bar of a screen: a pane of totals (Label1), a pane of status text (Label2) and a
    /// running progress bar shown while work goes on. On puts it into the panel that hosts it.
    /// </summary>
    public partial class ucOraStatusBar : UserControl
    {
        private readonly Dictionary<TStatusBarID, Label> FLabels = new Dictionary<TStatusBarID, Label>();
        private readonly ProgressBar FProgressBar;

        public ucOraStatusBar()
        {
            Height = 22;
            Dock = DockStyle.Fill;
            FProgressBar = new ProgressBar();
            FProgressBar.Name = "progressBar";
            FProgressBar.Style = ProgressBarStyle.Marquee;
            FProgressBar.MarqueeAnimationSpeed = 50;
            FProgressBar.Dock = DockStyle.Right;
            FProgressBar.Width = 120;
            FProgressBar.Visible = false;

            Label label2 = NewLabel("lblStatus2");
            label2.Dock = DockStyle.Fill;
            Label label1 = NewLabel("lblStatus1");
            label1.Dock = DockStyle.Left;
            label1.AutoSize = true;
            label1.Padding = new Padding(0, 0, 12, 0);
            FLabels[TStatusBarID.Label1] = label1;
            FLabels[TStatusBarID.Label2] = label2;

            Controls.Add(label2);
            Controls.Add(FProgressBar);
            Controls.Add(label1);
        }

        private static Label NewLabel(string aName)
        {
            Label label = new Label();
            label.Name = aName;
            label.AutoSize = false;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.AutoEllipsis = true;
            return label;
        }

        /// <summary>Shows the status bar in aHost, filling it.</summary>
        public void On(Control aHost)
        {
            if (aHost == null)
                return;
            if (Parent != aHost)
            {
                if (Parent != null)
                    Parent.Controls.Remove(this);
                Dock = DockStyle.Fill;
                aHost.Controls.Add(this);
            }
            Visible = true;
            BringToFront();
        }

        /// <summary>Sets the text of a pane.</summary>
        public void SetDisplayText(TStatusBarID aLabelID, string aText)
        {
            Label label;
            if (FLabels.TryGetValue(aLabelID, out label))
                label.Text = aText ?? string.Empty;
        }

        /// <summary>The text a pane shows.</summary>
        public string GetDisplayText(TStatusBarID aLabelID)
        {
            Label label;
            return FLabels.TryGetValue(aLabelID, out label) ? label.Text : string.Empty;
        }

        /// <summary>Shows or hides the running progress bar.</summary>
        public void SetProgressbarVisible(bool aVisible)
        {
            FProgressbarVisible = aVisible;
            FProgressBar.Visible = aVisible;
        }

        private bool FProgressbarVisible;

        public bool ProgressbarVisible
        {
            get { return FProgressbarVisible; }
        }
    }
}
