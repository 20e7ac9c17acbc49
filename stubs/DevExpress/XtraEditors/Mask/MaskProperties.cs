// Stands in for DevExpress.XtraEditors.Mask.MaskProperties: the input mask of a text editor (numeric, regular
// expression, date-time) and whether it also formats the shown value.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
	public partial class MaskProperties
	{
		private string FEditMask = string.Empty;
		private MaskType FMaskType = MaskType.None;

		public event EventHandler Changed;

		public string EditMask { get { return FEditMask; } set { FEditMask = value ?? string.Empty; OnChanged(); } }
		public MaskType MaskType { get { return FMaskType; } set { FMaskType = value; OnChanged(); } }
		public bool UseMaskAsDisplayFormat { get; set; }
		public bool IgnoreMaskBlank { get; set; } = true;
		public bool SaveLiteral { get; set; } = true;
		public bool ShowPlaceHolders { get; set; } = true;
		public char PlaceHolder { get; set; } = '_';
		public bool BeepOnError { get; set; }
		public AutoCompleteType AutoComplete { get; set; }
		public CultureInfo Culture { get; set; }

		protected void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public void Assign(MaskProperties source)
		{
			if (source == null) return;
			FEditMask = source.FEditMask;
			FMaskType = source.FMaskType;
			UseMaskAsDisplayFormat = source.UseMaskAsDisplayFormat;
			IgnoreMaskBlank = source.IgnoreMaskBlank;
			SaveLiteral = source.SaveLiteral;
			ShowPlaceHolders = source.ShowPlaceHolders;
			PlaceHolder = source.PlaceHolder;
			BeepOnError = source.BeepOnError;
			AutoComplete = source.AutoComplete;
			Culture = source.Culture;
			AllowFraction = source.AllowFraction;
			OnChanged();
		}

		private CultureInfo ActiveCulture { get { return Culture ?? CultureInfo.CurrentCulture; } }

		/// <summary>Whether a numeric mask takes fractions (set by editors that hold whole numbers only).</summary>
		public bool AllowFraction { get; set; } = true;

		/// <summary>True when a typed character may go into a numeric mask.</summary>
		public bool IsAllowedChar(char c)
		{
			if (char.IsControl(c)) return true;
			switch (FMaskType)
			{
				case MaskType.Numeric:
					NumberFormatInfo nf = ActiveCulture.NumberFormat;
					if (char.IsDigit(c)) return true;
					if (nf.NegativeSign.IndexOf(c) >= 0) return true;
					bool integral = !AllowFraction || FEditMask.StartsWith("d", StringComparison.OrdinalIgnoreCase)
						|| FEditMask == "n0" || FEditMask == "N0" || FEditMask == "f0" || FEditMask == "F0";
					if (!integral && nf.NumberDecimalSeparator.IndexOf(c) >= 0) return true;
					return nf.NumberGroupSeparator.IndexOf(c) >= 0;
				default:
					return true;
			}
		}

		/// <summary>True when the whole text fits the mask (an empty text fits where blanks are ignored).</summary>
		public bool IsMatch(string text)
		{
			text = text ?? string.Empty;
			if (text.Length == 0) return IgnoreMaskBlank;
			switch (FMaskType)
			{
				case MaskType.Numeric:
					decimal d;
					return decimal.TryParse(text, NumberStyles.Number, ActiveCulture, out d);
				case MaskType.RegEx:
					return FEditMask.Length == 0 || Regex.IsMatch(text, "^(?:" + FEditMask + ")$");
				case MaskType.DateTime:
				case MaskType.DateTimeAdvancingCaret:
					DateTime dt;
					return DateTime.TryParse(text, ActiveCulture, DateTimeStyles.None, out dt);
				default:
					return true;
			}
		}

		/// <summary>The text of a value under the mask, where the mask is also the display format.</summary>
		public string Format(object value)
		{
			if (value == null || value is DBNull) return string.Empty;
			IFormattable f = value as IFormattable;
			if (FEditMask.Length > 0 && f != null && (FMaskType == MaskType.Numeric || FMaskType == MaskType.DateTime || FMaskType == MaskType.DateTimeAdvancingCaret))
			{
				try { return f.ToString(FEditMask, ActiveCulture); }
				catch (FormatException) { /* a mask that is no .NET format: plain text below */ }
			}
			return Convert.ToString(value, ActiveCulture);
		}
	}
}
