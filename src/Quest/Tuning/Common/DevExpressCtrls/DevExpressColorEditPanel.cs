using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// A colour swatch: shows its Color and, when clicked, lets the user pick another one from
    /// the colour dialog; ColorChanged tells the chart that uses the colour to redraw.
    /// </summary>
    [DefaultEvent("ColorChanged")]
    public partial class DevExpressColorEditPanel : PanelControl
    {
        private Color FColor = Color.Silver;

        public DevExpressColorEditPanel()
        {
            Cursor = Cursors.Hand;
            Size = new Size(16, 16);
        }

        public event EventHandler ColorChanged;

        /// <summary>The colour shown (and picked).</summary>
        public Color Color
        {
            get { return FColor; }
            set
            {
                if (FColor == value) return;
                FColor = value;
                Invalidate();
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The user's own colours the dialog offers (as ARGB values).</summary>
        [Browsable(false)]
        public int[] CustomColors { get; set; }

        /// <summary>Opens the colour dialog; OK takes the picked colour.</summary>
        public bool PickColor()
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = FColor;
                dlg.FullOpen = true;
                if (CustomColors != null) dlg.CustomColors = CustomColors;
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return false;
                CustomColors = dlg.CustomColors;
                Color = dlg.Color;
                return true;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && Enabled) PickColor();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if ((e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter) && Enabled) { PickColor(); e.Handled = true; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = DisplayRectangle;
            r.Inflate(-1, -1);
            if (r.Width <= 0 || r.Height <= 0) return;
            Color c = Enabled ? FColor : Color.FromArgb(FColor.A, (FColor.R + 2 * SystemColors.Control.R) / 3, (FColor.G + 2 * SystemColors.Control.G) / 3, (FColor.B + 2 * SystemColors.Control.B) / 3);
            using (SolidBrush b = new SolidBrush(c)) e.Graphics.FillRectangle(b, r);
            e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height - 1);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }
    }
}
