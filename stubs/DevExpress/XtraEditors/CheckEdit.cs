// Stands in for DevExpress.XtraEditors.CheckEdit: a check box (or radio button) with a caption; its edit value is
// ValueChecked/ValueUnchecked/ValueGrayed, and check editors that share a RadioGroupIndex act as one radio group.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	[DefaultEvent("CheckedChanged")]
	public partial class CheckEdit : BaseEdit
	{
		private CheckState FLastState = CheckState.Unchecked;

		public CheckEdit()
		{
			SetStyle(ControlStyles.Selectable, true);
			TabStop = true;
			base.EditValue = false;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

		protected override Size DefaultEditSize { get { return new Size(75, 19); } }

		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;

		public CheckState CheckState
		{
			get { return Properties.GetStateByValue(EditValue); }
			set { EditValue = Properties.GetValueByState(value); }
		}

		[Bindable(true)]
		public bool Checked
		{
			get { return CheckState == CheckState.Checked; }
			set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
		}

		public override string Text
		{
			get { return Properties == null ? string.Empty : Properties.Caption; } // asked by the base constructor first
			set { Properties.Caption = value; }
		}

		protected override void ParseText(string text) { Properties.Caption = text; }

		public override string DisplayText { get { return Properties.Caption; } }

		protected override bool PaintFocusRect { get { return false; } }

		/// <summary>A check editor draws a border only where one is asked for.</summary>
		protected override bool HasBorder { get { return Properties.BorderStyle != BorderStyles.NoBorder && Properties.BorderStyle != BorderStyles.Default; } }

		protected override Color DefaultBackColor_ { get { return Parent != null ? Parent.BackColor : SystemColors.Control; } }

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			CheckState state = CheckState;
			if (state == FLastState) return;
			bool checkedChanged = (state == CheckState.Checked) != (FLastState == CheckState.Checked);
			FLastState = state;
			if (state == CheckState.Checked) UncheckGroupSiblings();
			Properties.RaiseCheckStateChanged(this);
			CheckStateChanged?.Invoke(this, EventArgs.Empty);
			if (checkedChanged)
			{
				Properties.RaiseCheckedChanged(this);
				CheckedChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>Unchecks the other check editors of the same parent and radio group.</summary>
		private void UncheckGroupSiblings()
		{
			int group = Properties.RadioGroupIndex;
			if (group < 0 || Parent == null) return;
			foreach (Control c in Parent.Controls)
			{
				CheckEdit other = c as CheckEdit;
				if (other != null && other != this && other.Properties.RadioGroupIndex == group && other.Checked) other.Checked = false;
			}
		}

		/// <summary>Moves to the next state, as a click does.</summary>
		public void Toggle()
		{
			if (Properties.ReadOnly) return;
			CheckState s = CheckState;
			if (Properties.RadioGroupIndex >= 0)
			{
				if (s != CheckState.Checked) SetEditValue(Properties.GetValueByState(CheckState.Checked), true);
				return;
			}
			CheckState next = s == CheckState.Unchecked ? CheckState.Checked
				: s == CheckState.Checked && Properties.AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
			SetEditValue(Properties.GetValueByState(next), true);
		}

		protected override void OnClick(EventArgs e)
		{
			Toggle();
			base.OnClick(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!e.Handled && e.KeyCode == Keys.Space)
			{
				Toggle();
				e.Handled = true;
			}
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

		protected override void OnPropertiesChanged()
		{
			FLastState = CheckState;
			if (Properties.AutoWidth && !IsLoading) Width = PreferredWidth;
			base.OnPropertiesChanged();
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// AutoWidth: the width follows the caption whatever the designer stored
			if (Properties != null && Properties.AutoWidth && !IsLoading && !Properties.IsLoading) width = PreferredWidth;
			base.SetBoundsCore(x, y, width, height, specified);
		}

		/// <summary>The width the glyph and caption need.</summary>
		public int PreferredWidth
		{
			get
			{
				int text = string.IsNullOrEmpty(Properties.Caption) ? 0 : TextRenderer.MeasureText(Properties.Caption, Font).Width + 4;
				// The glyph size and the 6, 4 and 4 pixel gaps are fixed numbers here, so the
				// width ignores the look-and-feel, unlike DevExpress, which measures the check
				// glyph through its skin painter; with a skin the real width can differ. For
				// example, a 13-pixel glyph, a caption 40 pixels wide and no border give 13 + 6 +
				// 44 = 63.
				return RepositoryItemCheckEdit.GlyphSize.Width + 6 + text + (HasBorder ? 4 : 0);
			}
		}

		protected override void DrawContent(Graphics g, Rectangle bounds)
		{
			RepositoryItemCheckEdit p = Properties;
			bool hasCaption = !string.IsNullOrEmpty(p.Caption);
			Rectangle glyph = p.GetGlyphBounds(bounds, hasCaption);
			p.DrawGlyph(g, glyph, CheckState, Enabled);
			if (!hasCaption) return;
			Rectangle text = glyph.X > bounds.X + bounds.Width / 2
				? new Rectangle(bounds.X, bounds.Y, glyph.X - bounds.X - 3, bounds.Height)
				: new Rectangle(glyph.Right + 3, bounds.Y, bounds.Right - glyph.Right - 3, bounds.Height);
			AppearanceObject app = ActiveAppearance;
			using (StringFormat sf = app.GetStringFormat())
			using (SolidBrush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
			{
				if (app.TextOptions.VAlignment == VertAlignment.Default) sf.LineAlignment = StringAlignment.Center;
				sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
				g.DrawString(p.Caption, Font, b, text, sf);
			}
			if (Focused && ShowFocusCues)
			{
				Size s = TextRenderer.MeasureText(p.Caption, Font);
				Rectangle f = p.FullFocusRect ? bounds : new Rectangle(text.X - 1, text.Y + (text.Height - s.Height) / 2, Math.Min(s.Width + 2, text.Width + 1), s.Height);
				ControlPaint.DrawFocusRectangle(g, f);
			}
		}

		protected override bool ProcessMnemonic(char charCode)
		{
			if (CanSelect && IsMnemonic(charCode, Properties.Caption))
			{
				Focus();
				Toggle();
				return true;
			}
			return false;
		}
	}
}
