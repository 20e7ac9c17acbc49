// Stands in for DevExpress.XtraEditors.ButtonEdit: a text editor with buttons at its sides; pressing one raises
// ButtonPressed, releasing it over the button raises ButtonClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class ButtonEdit : TextEdit
	{
		private EditorButton FPressed;
		private EditorButton FHot;

		public ButtonEdit()
		{
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

		public event ButtonPressedEventHandler ButtonClick;
		public event ButtonPressedEventHandler ButtonPressed;

		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			RepositoryItemButtonEdit p = base.Properties as RepositoryItemButtonEdit;
			if (p == null) return;
			MaskBox.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
			MaskBox.ReadOnly = p.ReadOnly || p.TextEditStyle != TextEditStyles.Standard;
			LayoutInner();
		}

		protected override bool PaintFocusRect { get { return Properties.TextEditStyle == TextEditStyles.HideTextEditor; } }

		/// <summary>The width one button takes.</summary>
		protected virtual int GetButtonWidth(EditorButton b)
		{
			if (b.Width > 0) return b.Width;
			if (b.Image != null) return b.Image.Width + 6;
			string text = b.GetDisplayText();
			return Math.Max(17, TextRenderer.MeasureText(text, Font).Width + 6);
		}

		/// <summary>The visible buttons with where each is drawn.</summary>
		protected List<KeyValuePair<EditorButton, Rectangle>> GetButtonRects()
		{
			List<KeyValuePair<EditorButton, Rectangle>> list = new List<KeyValuePair<EditorButton, Rectangle>>();
			Rectangle r = base.ContentBounds;
			int right = r.Right, left = r.Left;
			foreach (EditorButton b in Properties.Buttons)
			{
				// A Separator button is skipped here and takes no space, whereas DevExpress draws
				// it as a divider between the editor's buttons.
				if (!b.Visible || b.Kind == ButtonPredefines.Separator) continue;
				int w = GetButtonWidth(b);
				Rectangle br;
				if (b.IsLeft) { br = new Rectangle(left, r.Top, w, r.Height); left += w; }
				else { br = new Rectangle(right - w, r.Top, w, r.Height); right -= w; }
				list.Add(new KeyValuePair<EditorButton, Rectangle>(b, br));
			}
			return list;
		}

		protected override Rectangle ContentBounds
		{
			get
			{
				Rectangle r = base.ContentBounds;
				int left = r.Left, right = r.Right;
				foreach (KeyValuePair<EditorButton, Rectangle> kv in GetButtonRects())
				{
					if (kv.Key.IsLeft) left = Math.Max(left, kv.Value.Right);
					else right = Math.Min(right, kv.Value.Left);
				}
				return new Rectangle(left, r.Top, Math.Max(0, right - left), r.Height);
			}
		}

		/// <summary>The button at a point, or null.</summary>
		public EditorButton GetButtonAt(Point p)
		{
			foreach (KeyValuePair<EditorButton, Rectangle> kv in GetButtonRects())
				if (kv.Value.Contains(p)) return kv.Key;
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Properties.TextEditStyle == TextEditStyles.HideTextEditor)
			{
				Rectangle tr = ContentBounds;
				tr.Inflate(-1, 0);
				TextRenderer.DrawText(e.Graphics, DisplayText, Font, tr, Enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
			foreach (KeyValuePair<EditorButton, Rectangle> kv in GetButtonRects())
				DrawButton(e.Graphics, kv.Key, kv.Value);
		}

		protected virtual void DrawButton(Graphics g, EditorButton b, Rectangle r)
		{
			bool enabled = Enabled && b.Enabled;
			PushButtonState state = !enabled ? PushButtonState.Disabled : b == FPressed ? PushButtonState.Pressed : b == FHot ? PushButtonState.Hot : PushButtonState.Normal;
			if (Properties.ButtonsStyle == BorderStyles.NoBorder || Properties.ButtonsStyle == BorderStyles.UltraFlat || Properties.ButtonsStyle == BorderStyles.HotFlat)
			{
				Color back = state == PushButtonState.Pressed ? SystemColors.ControlDark : state == PushButtonState.Hot ? SystemColors.ControlLight : SystemColors.Control;
				using (SolidBrush br = new SolidBrush(back)) g.FillRectangle(br, r);
			}
			else
				ButtonRenderer.DrawButton(g, r, state);
			// Kind picks no predefined glyph in this drawing: a button shows only its image or the
			// text GetDisplayText gives, whereas DevExpress paints a built-in glyph for kinds such
			// as Ellipsis or Combo.
			if (b.Image != null)
			{
				Image img = b.Image;
				int x = r.X + (r.Width - img.Width) / 2, y = r.Y + (r.Height - img.Height) / 2;
				if (enabled) g.DrawImage(img, x, y, img.Width, img.Height);
				else ControlPaint.DrawImageDisabled(g, img, x, y, SystemColors.Control);
				return;
			}
			TextRenderer.DrawText(g, b.GetDisplayText(), Font, r, enabled ? SystemColors.ControlText : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			EditorButton b = e.Button == MouseButtons.Left ? GetButtonAt(e.Location) : null;
			if (b != null && b.Enabled && Enabled)
			{
				FPressed = b;
				Invalidate();
				if (CanFocus && !ContainsFocus) Focus();
				PerformButtonPressed(b);
				return;
			}
			base.OnMouseDown(e);
			if (Properties.TextEditStyle != TextEditStyles.Standard && e.Button == MouseButtons.Left) OnTextAreaClick();
		}

		/// <summary>A click on the text where it cannot be typed in (popup editors open their popup).</summary>
		protected virtual void OnTextAreaClick() { }

		protected override void OnMouseUp(MouseEventArgs e)
		{
			EditorButton pressed = FPressed;
			FPressed = null;
			if (pressed != null)
			{
				Invalidate();
				if (GetButtonAt(e.Location) == pressed) PerformClick(pressed);
				return;
			}
			base.OnMouseUp(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			EditorButton hot = GetButtonAt(e.Location);
			if (hot != FHot) { FHot = hot; Invalidate(); }
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if (FHot != null) { FHot = null; Invalidate(); }
			base.OnMouseLeave(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			foreach (EditorButton b in Properties.Buttons)
			{
				if (b.Visible && b.Enabled && b.Shortcut != null && b.Shortcut.IsExist && b.Shortcut.Key == e.KeyData)
				{
					PerformButtonPressed(b);
					PerformClick(b);
					e.Handled = true;
					return;
				}
			}
		}

		protected virtual void PerformButtonPressed(EditorButton button)
		{
			ButtonPressedEventArgs args = new ButtonPressedEventArgs(button);
			Properties.RaiseButtonPressed(this, args);
			ButtonPressed?.Invoke(this, args);
		}

		/// <summary>Raises ButtonClick for a button, as a click on it does.</summary>
		public virtual void PerformClick(EditorButton button)
		{
			if (button == null) return;
			ButtonPressedEventArgs args = new ButtonPressedEventArgs(button);
			Properties.RaiseButtonClick(this, args);
			ButtonClick?.Invoke(this, args);
		}
	}
}
