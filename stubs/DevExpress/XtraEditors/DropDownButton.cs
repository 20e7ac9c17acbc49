// Stands in for DevExpress.XtraEditors.DropDownButton: a button with an arrow part that drops down a menu or popup
// control (an IDXDropDownControl) below it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors
{
	public partial class DropDownButton : SimpleButton
	{
		private const int ArrowWidth = 16;

		public event EventHandler ArrowButtonClick;
		public event EventHandler ShowDropDownControl;

		/// <summary>What drops down: a popup menu or control.</summary>
		public IDXDropDownControl DropDownControl { get; set; }

		/// <summary>Whether a click on the arrow part only drops down (the rest of the button clicks).</summary>
		public bool ActAsDropDown { get; set; }

		public bool IsOpened { get { return DropDownControl != null && DropDownControl.Visible; } }

		private Rectangle ArrowBounds { get { return new Rectangle(Width - ArrowWidth, 0, ArrowWidth, Height); } }

		/// <summary>Drops the control down below the button.</summary>
		public void ShowDropDown()
		{
			if (DropDownControl == null || !Enabled) return;
			ShowDropDownControl?.Invoke(this, EventArgs.Empty);
			DropDownControl.Show(this, new Point(0, Height));
		}

		public void HideDropDown()
		{
			DropDownControl?.Hide();
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			if (mevent.Button == MouseButtons.Left && (ActAsDropDown || ArrowBounds.Contains(mevent.Location)) && ClientRectangle.Contains(mevent.Location))
			{
				ArrowButtonClick?.Invoke(this, EventArgs.Empty);
				ShowDropDown();
			}
			base.OnMouseUp(mevent);
		}

		protected override void OnClick(EventArgs e)
		{
			Point p = PointToClient(MousePosition);
			if (ActAsDropDown || (ArrowBounds.Contains(p) && MouseButtons == MouseButtons.None && ClientRectangle.Contains(p))) return;
			base.OnClick(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyData == (Keys.Alt | Keys.Down)) { ShowDropDown(); e.Handled = true; return; }
			base.OnKeyDown(e);
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			Rectangle a = ArrowBounds;
			Brush b = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
			int cx = a.X + a.Width / 2, cy = a.Y + a.Height / 2;
			pevent.Graphics.FillPolygon(b, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
			pevent.Graphics.DrawLine(SystemPens.ControlDark, a.X, a.Y + 3, a.X, a.Bottom - 4);
		}
	}
}
