// Stands in for DevExpress.Utils.FormatInfo and FormatType: how a value is turned into display text.
using System;

namespace DevExpress.Utils
{
	public enum FormatType { None, Numeric, DateTime, Custom }

	public partial class FormatInfo
	{
		private FormatType FFormatType = FormatType.None;
		private string FFormatString = string.Empty;
		private IFormatProvider FFormat;

		public event EventHandler Changed;

		public FormatType FormatType { get { return FFormatType; } set { FFormatType = value; OnChanged(); } }
		public string FormatString { get { return FFormatString; } set { FFormatString = value ?? string.Empty; OnChanged(); } }
		public IFormatProvider Format { get { return FFormat; } set { FFormat = value; OnChanged(); } }

		public bool IsEmpty { get { return FFormatType == FormatType.None && FFormatString.Length == 0; } }

		protected void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public void Assign(FormatInfo source)
		{
			if (source == null) return;
			FFormatType = source.FFormatType;
			FFormatString = source.FFormatString;
			FFormat = source.FFormat;
			OnChanged();
		}

		public void Reset()
		{
			FFormatType = FormatType.None;
			FFormatString = string.Empty;
			FFormat = null;
			OnChanged();
		}

		/// <summary>The text of a value under this format ("{0:n2}" style or a bare "n2" format string).</summary>
		public string GetDisplayText(object value)
		{
			if (value == null || value is DBNull) return string.Empty;
			if (FFormatType == FormatType.None || FFormatString.Length == 0) return Convert.ToString(value, FFormat);
			bool numericOk = FFormatType != FormatType.Numeric || value is IFormattable;
			bool dateOk = FFormatType != FormatType.DateTime || value is DateTime;
			if (!numericOk || !dateOk) return Convert.ToString(value, FFormat);
			try
			{
				if (FFormatString.Contains("{"))
					return string.Format(FFormat, FFormatString, value);
				IFormattable f = value as IFormattable;
				return f != null ? f.ToString(FFormatString, FFormat) : value.ToString();
			}
			catch (FormatException)
			{
				return Convert.ToString(value, FFormat);
			}
		}
	}
}
