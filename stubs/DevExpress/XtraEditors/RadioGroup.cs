// Stands in for DevExpress.XtraEditors.RadioGroup: a group of radio buttons drawn in rows and columns; the edit value
// is the value of the chosen item.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	[DefaultEvent("SelectedIndexChanged")]
	public partial class RadioGroup : BaseEdit
	{
		private int FLastIndex = -1;
		private int FFocusedIndex = -1;

		public RadioGroup()
		{
			SetStyle(ControlStyles.Selectable, true);
			TabStop = true;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemRadioGroup(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

		public event EventHandler SelectedIndexChanged;

		protected override Size DefaultEditSize { get { return new Size(100, 96); } }
		protected override bool PaintFocusRect { get { return false; } }

		public int SelectedIndex
		{
			get { return Properties.Items.GetItemIndexByValue(EditValue); }
			set
			{
				RadioGroupItemCollection items = Properties.Items;
				EditValue = value >= 0 && value < items.Count ? items[value].Value : null;
			}
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			int i = SelectedIndex;
			if (i == FLastIndex) return;
			FLastIndex = i;
			if (i >= 0) FFocusedIndex = i;
			Properties.RaiseSelectedIndexChanged(this);
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnPropertiesChanged()
		{
			FLastIndex = SelectedIndex;
			base.OnPropertiesChanged();
		}

		/// <summary>Where each item is drawn.</summary>
		protected Rectangle GetItemBounds(int index)
		{
			Rectangle r = ContentBounds;
			int count = Properties.Items.Count;
			if (count == 0) return Rectangle.Empty;
			int columns = Properties.Columns <= 0 ? count : Math.Min(Properties.Columns, count);
			int rows = (count + columns - 1) / columns;
			int w = r.Width / columns, h = r.Height / rows;
			return new Rectangle(r.X + (index % columns) * w, r.Y + (index / columns) * h, w, h);
		}

		public int GetItemIndexAt(Point p)
		{
			for (int i = 0; i < Properties.Items.Count; i++)
				if (GetItemBounds(i).Contains(p)) return i;
			return -1;
		}

		/// <summary>
		/// Glyphs and captions are drawn with the Windows RadioButtonRenderer and TextRenderer,
		/// whatever LookAndFeel holds. DevExpress paints them with the skin or style painter in
		/// use.
		/// </summary>
		protected override void DrawContent(Graphics g, Rectangle bounds)
		{
			int selected = SelectedIndex;
			for (int i = 0; i < Properties.Items.Count; i++)
			{
				RadioGroupItem item = Properties.Items[i];
				Rectangle r = GetItemBounds(i);
				bool enabled = Enabled && item.Enabled;
				Size gs = RadioButtonRenderer.GetGlyphSize(g, RadioButtonState.UncheckedNormal);
				Point gp = new Point(r.X + 2, r.Y + (r.Height - gs.Height) / 2);
				RadioButtonRenderer.DrawRadioButton(g, gp, i == selected
					? (enabled ? RadioButtonState.CheckedNormal : RadioButtonState.CheckedDisabled)
					: (enabled ? RadioButtonState.UncheckedNormal : RadioButtonState.UncheckedDisabled));
				Rectangle tr = new Rectangle(gp.X + gs.Width + 3, r.Y, r.Right - gp.X - gs.Width - 3, r.Height);
				TextRenderer.DrawText(g, item.Description, Font, tr, enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.WordBreak);
				if (Focused && ShowFocusCues && i == (FFocusedIndex >= 0 ? FFocusedIndex : Math.Max(selected, 0)))
				{
					Size ts = TextRenderer.MeasureText(item.Description, Font);
					ControlPaint.DrawFocusRectangle(g, new Rectangle(tr.X - 1, tr.Y + (tr.Height - ts.Height) / 2, Math.Min(ts.Width + 2, tr.Width), ts.Height));
				}
			}
		}

		private void Choose(int index)
		{
			if (index < 0 || index >= Properties.Items.Count || !Properties.Items[index].Enabled || Properties.ReadOnly) return;
			FFocusedIndex = index;
			SetEditValue(Properties.Items[index].Value, true);
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				if (CanFocus) Focus();
				Choose(GetItemIndexAt(e.Location));
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			Keys k = keyData & Keys.KeyCode;
			return k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || Properties.Items.Count == 0) return;
			int i = SelectedIndex < 0 ? 0 : SelectedIndex;
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right) { Choose(Math.Min(Properties.Items.Count - 1, i + 1)); e.Handled = true; }
			else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left) { Choose(Math.Max(0, i - 1)); e.Handled = true; }
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

		protected override Color DefaultBackColor_ { get { return Parent != null ? Parent.BackColor : SystemColors.Control; } }
	}
}
