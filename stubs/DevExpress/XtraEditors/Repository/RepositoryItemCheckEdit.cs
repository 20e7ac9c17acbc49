// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit and CheckBoxOptions: the settings of a
// check editor (caption, check or radio style, radio group, the values it stands for) and how it draws a value.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
	public partial class CheckBoxOptions
	{
		public CheckBoxStyle Style { get; set; } = CheckBoxStyle.Default;
		public Color SvgColorChecked { get; set; }
		public Color SvgColorUnchecked { get; set; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemCheckEdit : RepositoryItem
	{
		private string FCaption = "Check";
		private CheckStyles FCheckStyle = CheckStyles.Standard;
		private int FRadioGroupIndex = -1;
		private HorzAlignment FGlyphAlignment = HorzAlignment.Default;
		private VertAlignment FGlyphVerticalAlignment = VertAlignment.Center;
		private object FValueChecked = true;
		private object FValueUnchecked = false;
		private object FValueGrayed;
		private bool FAllowGrayed;
		private bool FAutoWidth;

		public override string EditorTypeName { get { return "CheckEdit"; } }
		protected override Type EditorType { get { return typeof(CheckEdit); } }

		public event EventHandler CheckedChanged;
		public event EventHandler CheckStateChanged;

		public string Caption { get { return FCaption; } set { FCaption = value ?? string.Empty; OnPropertiesChanged(); } }
		public CheckStyles CheckStyle { get { return FCheckStyle; } set { FCheckStyle = value; OnPropertiesChanged(); } }
		public int RadioGroupIndex { get { return FRadioGroupIndex; } set { FRadioGroupIndex = value; OnPropertiesChanged(); } }
		public HorzAlignment GlyphAlignment { get { return FGlyphAlignment; } set { FGlyphAlignment = value; OnPropertiesChanged(); } }
		public VertAlignment GlyphVerticalAlignment { get { return FGlyphVerticalAlignment; } set { FGlyphVerticalAlignment = value; OnPropertiesChanged(); } }
		public object ValueChecked { get { return FValueChecked; } set { FValueChecked = value; OnPropertiesChanged(); } }
		public object ValueUnchecked { get { return FValueUnchecked; } set { FValueUnchecked = value; OnPropertiesChanged(); } }
		public object ValueGrayed { get { return FValueGrayed; } set { FValueGrayed = value; OnPropertiesChanged(); } }
		public bool AllowGrayed { get { return FAllowGrayed; } set { FAllowGrayed = value; OnPropertiesChanged(); } }
		public bool AutoWidth { get { return FAutoWidth; } set { FAutoWidth = value; OnPropertiesChanged(); } }
		public string DisplayValueChecked { get; set; } = string.Empty;
		public string DisplayValueUnchecked { get; set; } = string.Empty;
		public string DisplayValueGrayed { get; set; } = string.Empty;
		public bool FullFocusRect { get; set; }
		public Image PictureChecked { get; set; }
		public Image PictureUnchecked { get; set; }
		public Image PictureGrayed { get; set; }
		public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemCheckEdit source = item as RepositoryItemCheckEdit;
			if (source == null) return;
			FCaption = source.FCaption;
			FCheckStyle = source.FCheckStyle;
			FRadioGroupIndex = source.FRadioGroupIndex;
			FGlyphAlignment = source.FGlyphAlignment;
			FGlyphVerticalAlignment = source.FGlyphVerticalAlignment;
			FValueChecked = source.FValueChecked;
			FValueUnchecked = source.FValueUnchecked;
			FValueGrayed = source.FValueGrayed;
			FAllowGrayed = source.FAllowGrayed;
			FAutoWidth = source.FAutoWidth;
			DisplayValueChecked = source.DisplayValueChecked;
			DisplayValueUnchecked = source.DisplayValueUnchecked;
			DisplayValueGrayed = source.DisplayValueGrayed;
			PictureChecked = source.PictureChecked;
			PictureUnchecked = source.PictureUnchecked;
			PictureGrayed = source.PictureGrayed;
			// Of CheckBoxOptions only Style is copied; FullFocusRect and the Svg colors are not.
			// DevExpress's Assign copies those as well.
			CheckBoxOptions.Style = source.CheckBoxOptions.Style;
		}

		private static bool SameValue(object a, object b)
		{
			if (a == null || a is DBNull) return b == null || b is DBNull;
			if (b == null || b is DBNull) return false;
			if (a.Equals(b)) return true;
			// the same value in another type: a bool held as text, a number held in another numeric type
			string text = b as string;
			if (a is bool && text != null) { bool v; return bool.TryParse(text, out v) && v == (bool)a; }
			if (IsNumber(a) && IsNumber(b)) return Convert.ToDouble(a).Equals(Convert.ToDouble(b));
			if (a is bool && IsNumber(b)) return ((bool)a) == (Convert.ToDouble(b) != 0d);
			return false;
		}

		private static bool IsNumber(object o)
		{
			return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float
				|| o is uint || o is ulong || o is ushort || o is sbyte || o is Enum;
		}

		/// <summary>The check state a value stands for.</summary>
		public CheckState GetStateByValue(object value)
		{
			if (SameValue(FValueChecked, value)) return CheckState.Checked;
			if (SameValue(FValueUnchecked, value)) return CheckState.Unchecked;
			if (FAllowGrayed || SameValue(FValueGrayed, value)) return CheckState.Indeterminate;
			return CheckState.Unchecked;
		}

		/// <summary>The value a check state stands for.</summary>
		public object GetValueByState(CheckState state)
		{
			switch (state)
			{
				case CheckState.Checked: return FValueChecked;
				case CheckState.Indeterminate: return FValueGrayed;
				default: return FValueUnchecked;
			}
		}

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			switch (GetStateByValue(editValue))
			{
				case CheckState.Checked: return DisplayValueChecked.Length > 0 ? DisplayValueChecked : "Checked";
				case CheckState.Indeterminate: return DisplayValueGrayed.Length > 0 ? DisplayValueGrayed : "Grayed";
				default: return DisplayValueUnchecked.Length > 0 ? DisplayValueUnchecked : "Unchecked";
			}
		}

		public override bool IsNullValue(object editValue) { return false; }

		internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); }
		internal void RaiseCheckStateChanged(object sender) { CheckStateChanged?.Invoke(sender, EventArgs.Empty); }

		internal static readonly Size GlyphSize = new Size(13, 13);

		/// <summary>Draws the check box (or radio button, or picture) of a state within a rectangle.</summary>
		public void DrawGlyph(Graphics g, Rectangle glyph, CheckState state, bool enabled)
		{
			if (FCheckStyle == CheckStyles.UserDefined)
			{
				Image img = state == CheckState.Checked ? PictureChecked : state == CheckState.Indeterminate ? PictureGrayed ?? PictureUnchecked : PictureUnchecked;
				if (img != null) { g.DrawImage(img, glyph.X, glyph.Y, img.Width, img.Height); return; }
			}
			if (FCheckStyle == CheckStyles.Radio)
			{
				RadioButtonState rs = state == CheckState.Checked
					? (enabled ? RadioButtonState.CheckedNormal : RadioButtonState.CheckedDisabled)
					: (enabled ? RadioButtonState.UncheckedNormal : RadioButtonState.UncheckedDisabled);
				RadioButtonRenderer.DrawRadioButton(g, glyph.Location, rs);
				return;
			}
			CheckBoxState cs = state == CheckState.Checked
				? (enabled ? CheckBoxState.CheckedNormal : CheckBoxState.CheckedDisabled)
				: state == CheckState.Indeterminate
					? (enabled ? CheckBoxState.MixedNormal : CheckBoxState.MixedDisabled)
					: (enabled ? CheckBoxState.UncheckedNormal : CheckBoxState.UncheckedDisabled);
			CheckBoxRenderer.DrawCheckBox(g, glyph.Location, cs);
		}

		/// <summary>Where the glyph goes in a rectangle, after the glyph alignment.</summary>
		public Rectangle GetGlyphBounds(Rectangle bounds, bool withCaption)
		{
			Size gs = GlyphSize;
			HorzAlignment h = FGlyphAlignment == HorzAlignment.Default ? (withCaption ? HorzAlignment.Near : HorzAlignment.Center) : FGlyphAlignment;
			int x = h == HorzAlignment.Far ? bounds.Right - gs.Width - 2 : h == HorzAlignment.Center ? bounds.X + (bounds.Width - gs.Width) / 2 : bounds.X + 2;
			int y = FGlyphVerticalAlignment == VertAlignment.Top ? bounds.Y + 2
				: FGlyphVerticalAlignment == VertAlignment.Bottom ? bounds.Bottom - gs.Height - 2 : bounds.Y + (bounds.Height - gs.Height) / 2;
			return new Rectangle(new Point(x, y), gs);
		}

		public override void DrawEditValue(Graphics g, Rectangle bounds, object value, AppearanceObject appearance)
		{
			DrawGlyph(g, GetGlyphBounds(bounds, false), GetStateByValue(value), Enabled && !ReadOnly);
		}
	}
}
