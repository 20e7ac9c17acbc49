// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit: the settings of a spin editor (range,
// step, whole or fractional numbers).
using System;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		private decimal FMinValue;
		private decimal FMaxValue;
		private decimal FIncrement = 1m;
		private bool FIsFloatValue = true;

		public RepositoryItemSpinEdit()
		{
			// a spin editor takes numbers only
			Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		}

		protected override void AddDefaultButtons()
		{
			Buttons.Add(new EditorButton(ButtonPredefines.SpinUp));
		}

		public override string EditorTypeName { get { return "SpinEdit"; } }
		protected override Type EditorType { get { return typeof(SpinEdit); } }

		/// <summary>The smallest value; MinValue = MaxValue means no range.</summary>
		public decimal MinValue { get { return FMinValue; } set { FMinValue = value; OnPropertiesChanged(); } }
		public decimal MaxValue { get { return FMaxValue; } set { FMaxValue = value; OnPropertiesChanged(); } }
		public decimal Increment { get { return FIncrement; } set { FIncrement = value; } }
		public bool IsFloatValue { get { return FIsFloatValue; } set { FIsFloatValue = value; Mask.AllowFraction = value; OnPropertiesChanged(); } }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemSpinEdit source = item as RepositoryItemSpinEdit;
			if (source == null) return;
			FMinValue = source.FMinValue;
			FMaxValue = source.FMaxValue;
			FIncrement = source.FIncrement;
			FIsFloatValue = source.FIsFloatValue;
		}

		/// <summary>A value brought into the range (and to a whole number where fractions are not allowed).</summary>
		public decimal CheckValue(decimal value)
		{
			if (!FIsFloatValue) value = Math.Round(value, 0, MidpointRounding.AwayFromZero);
			if (FMinValue != FMaxValue || FMinValue != 0m)
			{
				if (FMaxValue > FMinValue || FMaxValue == FMinValue)
				{
					if (value < FMinValue) value = FMinValue;
					if (value > FMaxValue && FMaxValue >= FMinValue) value = FMaxValue;
				}
			}
			return value;
		}

		/// <summary>The number a value or text stands for, or null.</summary>
		public decimal? ToDecimal(object value)
		{
			if (value == null || value is DBNull) return null;
			if (value is decimal) return (decimal)value;
			string s = value as string;
			if (s != null)
			{
				decimal d;
				if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out d)) return d;
				if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return d;
				return null;
			}
			try { return Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
			catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException) { return null; }
		}

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			if (Mask.UseMaskAsDisplayFormat && Mask.EditMask.Length > 0) return base.ConvertToDisplayText(format, editValue);
			if (format.IsEmpty || format.FormatString.Length == 0)
			{
				decimal? d = ToDecimal(editValue);
				if (d.HasValue) return d.Value.ToString(FIsFloatValue ? "G" : "0", CultureInfo.CurrentCulture);
			}
			return base.ConvertToDisplayText(format, editValue);
		}
	}
}
