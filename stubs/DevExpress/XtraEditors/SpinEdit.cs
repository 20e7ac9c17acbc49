// Stands in for DevExpress.XtraEditors.SpinEdit: a numeric editor with up/down spin buttons; the value is a decimal
// kept within MinValue..MaxValue.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class SpinEdit : ButtonEdit
	{
		private Point FLastDown;

		public SpinEdit()
		{
			base.EditValue = 0m;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

		/// <summary>The value as a number (0 when there is none).</summary>
		[Bindable(true)]
		public decimal Value
		{
			get { decimal? d = Properties.ToDecimal(EditValue); return d ?? 0m; }
			set { EditValue = value; }
		}

		protected override object NormalizeEditValue(object value)
		{
			decimal? d = Properties.ToDecimal(value);
			if (!d.HasValue) return value is string && ((string)value).Trim().Length == 0 ? null : value is string ? EditValue : value;
			return IsLoading || IsTyping ? d.Value : Properties.CheckValue(d.Value);
		}

		protected override object ParseEditText(string text)
		{
			decimal? d = Properties.ToDecimal(text);
			if (!d.HasValue) return string.IsNullOrWhiteSpace(text) ? null : EditValue;
			return d.Value;
		}

		protected override void OnLeave(EventArgs e)
		{
			// the typed text may have been out of range: show the value that was kept
			decimal? d = Properties.ToDecimal(EditValue);
			if (d.HasValue && Properties.CheckValue(d.Value) != d.Value) SetEditValue(Properties.CheckValue(d.Value), true);
			base.OnLeave(e);
		}

		/// <summary>Adds a number of steps (negative to go down).</summary>
		public void Spin(int steps)
		{
			if (Properties.ReadOnly) return;
			decimal inc = Properties.Increment == 0m ? 1m : Properties.Increment;
			SetEditValue(Properties.CheckValue(Value + inc * steps), true);
			if (ContainsFocus) SelectAll();
		}

		/// <summary>The first button is the spin button whatever its kind (a designer's new EditorButton() is one); others by their kind.</summary>
		private bool IsSpinButton(EditorButton b)
		{
			return Properties.Buttons.IndexOf(b) == 0 || b.Kind == ButtonPredefines.SpinUp || b.Kind == ButtonPredefines.SpinDown || b.Kind == ButtonPredefines.Combo
				|| b.Kind == ButtonPredefines.SpinLeft || b.Kind == ButtonPredefines.SpinRight;
		}

		protected override int GetButtonWidth(EditorButton b)
		{
			return IsSpinButton(b) && b.Width <= 0 ? 16 : base.GetButtonWidth(b);
		}

		protected override void DrawButton(Graphics g, EditorButton b, Rectangle r)
		{
			// Spin buttons are drawn with the Windows button renderer as two stacked halves with
			// arrows, whereas the library paints its editor buttons with its skins.
			if (!IsSpinButton(b)) { base.DrawButton(g, b, r); return; }
			bool enabled = Enabled && b.Enabled;
			Rectangle up = new Rectangle(r.X, r.Y, r.Width, r.Height / 2);
			Rectangle down = new Rectangle(r.X, up.Bottom, r.Width, r.Height - up.Height);
			ButtonRenderer.DrawButton(g, up, enabled ? PushButtonState.Normal : PushButtonState.Disabled);
			ButtonRenderer.DrawButton(g, down, enabled ? PushButtonState.Normal : PushButtonState.Disabled);
			Brush br = enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
			int cx = r.X + r.Width / 2;
			g.FillPolygon(br, new[] { new Point(cx - 3, up.Bottom - 3), new Point(cx + 4, up.Bottom - 3), new Point(cx, up.Top + 2) });
			g.FillPolygon(br, new[] { new Point(cx - 3, down.Top + 2), new Point(cx + 4, down.Top + 2), new Point(cx, down.Bottom - 3) });
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			FLastDown = e.Location;
			base.OnMouseDown(e);
		}

		protected override void PerformButtonPressed(EditorButton button)
		{
			base.PerformButtonPressed(button);
			if (!IsSpinButton(button)) return;
			if (button.Kind == ButtonPredefines.SpinDown || button.Kind == ButtonPredefines.SpinLeft) { Spin(-1); return; }
			if (button.Kind == ButtonPredefines.SpinRight) { Spin(1); return; }
			foreach (var kv in GetButtonRects())
			{
				if (kv.Key != button) continue;
				Spin(FLastDown.Y < kv.Value.Y + kv.Value.Height / 2 ? 1 : -1);
				return;
			}
			Spin(1);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || e.Modifiers != Keys.None) return;
			if (e.KeyCode == Keys.Up) { Spin(1); e.Handled = true; }
			else if (e.KeyCode == Keys.Down) { Spin(-1); e.Handled = true; }
			else if (e.KeyCode == Keys.PageUp) { Spin(10); e.Handled = true; }
			else if (e.KeyCode == Keys.PageDown) { Spin(-10); e.Handled = true; }
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (Properties.AllowMouseWheel && ContainsFocus && e.Delta != 0) Spin(e.Delta > 0 ? 1 : -1);
		}
	}
}
