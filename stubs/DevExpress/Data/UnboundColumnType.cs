// Stands in for DevExpress.Data.UnboundColumnType: the kind of value an unbound (computed) grid column holds;
// Bound marks a column that reads its value from the data source.
using System;

namespace DevExpress.Data
{
	public enum UnboundColumnType
	{
		Bound,
		Integer,
		Decimal,
		DateTime,
		String,
		Boolean,
		Object
	}

	internal static class UnboundColumnTypeHelper
	{
		/// <summary>The .NET type of the values of an unbound column of the given kind.</summary>
		public static Type ToType(UnboundColumnType kind)
		{
			switch (kind)
			{
				case UnboundColumnType.Integer: return typeof(int);
				case UnboundColumnType.Decimal: return typeof(decimal);
				case UnboundColumnType.DateTime: return typeof(DateTime);
				case UnboundColumnType.String: return typeof(string);
				case UnboundColumnType.Boolean: return typeof(bool);
				default: return typeof(object);
			}
		}
	}
}
