// Stands in for DevExpress.XtraCharts.SeriesPoint: one point of a series: an argument and its values (a range bar has two).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class SeriesPoint : ChartElement
	{
		private static int FNextID;
		private object FArgument;
		private double[] FValues = new double[0];

		public SeriesPoint() { SeriesPointID = ++FNextID; }

		public SeriesPoint(object argument) : this() { FArgument = argument; IsEmpty = true; }

		public SeriesPoint(object argument, params double[] values) : this()
		{
			FArgument = argument;
			FValues = values ?? new double[0];
			IsEmpty = FValues.Length == 0;
		}

		public SeriesPoint(object argument, params object[] values) : this()
		{
			FArgument = argument;
			List<double> l = new List<double>();
			if (values != null)
				foreach (object v in values)
				{
					double d;
					if (v is DateTime dt) l.Add(dt.ToOADate());
					else if (v != null && double.TryParse(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d)) l.Add(d);
					else l.Add(0D);
				}
			FValues = l.ToArray();
			IsEmpty = FValues.Length == 0;
		}

		public SeriesPoint(double argument, params double[] values) : this((object)argument, values) { }

		public SeriesPoint(DateTime argument, params double[] values) : this((object)argument, values) { }

		/// <summary>The argument as text (numbers in invariant form).</summary>
		public string Argument
		{
			get { return FArgument is IFormattable f ? f.ToString(null, System.Globalization.CultureInfo.CurrentCulture) : Convert.ToString(FArgument); }
			set { FArgument = value; }
		}

		internal object ArgumentObject
		{
			get { return FArgument; }
			set { FArgument = value; }
		}

		public double NumericalArgument
		{
			get { return ChartMath.ToDouble(FArgument); }
			set { FArgument = value; }
		}

		public double[] Values
		{
			get { return FValues; }
			set { FValues = value ?? new double[0]; IsEmpty = FValues.Length == 0; Changed(); }
		}

		public bool IsEmpty { get; set; }
		public object Tag { get; set; }
		public Color Color { get; set; }
		public int SeriesPointID { get; private set; }

		public Series Series { get { return OwnerElement as Series; } }

		public double GetValue(int index) { return index < FValues.Length ? FValues[index] : 0D; }

		public override string ToString() { return Argument; }
	}
}
