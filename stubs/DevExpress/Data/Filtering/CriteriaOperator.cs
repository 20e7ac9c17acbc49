// Stands in for DevExpress.Data.Filtering.CriteriaOperator and its node types (BinaryOperator, UnaryOperator,
// GroupOperator, InOperator, BetweenOperator, FunctionOperator, OperandProperty, OperandValue): a filter condition
// over a row's named values, parsed from the text form "[Column] = 'value' And Not [Other] Is Null", printed back
// to that text and evaluated against a row.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
	public enum BinaryOperatorType
	{
		Equal,
		NotEqual,
		Greater,
		Less,
		LessOrEqual,
		GreaterOrEqual,
		Like,
		BitwiseAnd,
		BitwiseOr,
		BitwiseXor,
		Divide,
		Modulo,
		Multiply,
		Plus,
		Minus
	}

	public enum UnaryOperatorType
	{
		BitwiseNot,
		Plus,
		Minus,
		Not,
		IsNull
	}

	public enum GroupOperatorType
	{
		And,
		Or
	}

	public enum FunctionOperatorType
	{
		None,
		IsNullOrEmpty,
		Contains,
		StartsWith,
		EndsWith,
		Upper,
		Lower,
		Trim,
		Len,
		Concat
	}

	/// <summary>Gives the value of a named field of the row a criterion is evaluated against.</summary>
	public delegate object CriteriaValueGetter(string propertyName);

	public abstract partial class CriteriaOperator
	{
		/// <summary>Parses the text form of a criterion; null or blank text gives null (no filter).</summary>
		public static CriteriaOperator Parse(string criteria, params object[] parameters)
		{
			if (string.IsNullOrWhiteSpace(criteria)) return null;
			return new CriteriaParser(criteria, parameters).ParseAll();
		}

		public static string ToString(CriteriaOperator criteria)
		{
			return ReferenceEquals(criteria, null) ? string.Empty : criteria.ToString();
		}

		public static bool ToBool(object value)
		{
			if (value == null || value is DBNull) return false;
			if (value is bool) return (bool)value;
			try { return Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
			catch (FormatException) { return false; }
			catch (InvalidCastException) { return false; }
		}

		/// <summary>Combines criteria with And, skipping nulls.</summary>
		public static CriteriaOperator And(params CriteriaOperator[] operands)
		{
			return GroupOperator.Combine(GroupOperatorType.And, operands);
		}

		public static CriteriaOperator Or(params CriteriaOperator[] operands)
		{
			return GroupOperator.Combine(GroupOperatorType.Or, operands);
		}

		/// <summary>Evaluates the criterion against the row whose values <paramref name="getter"/> gives.</summary>
		public abstract object Evaluate(CriteriaValueGetter getter);

		/// <summary>True when the row fits the criterion.</summary>
		public bool Fit(CriteriaValueGetter getter)
		{
			return ToBool(Evaluate(getter));
		}

		/// <summary>The names of the fields the criterion reads.</summary>
		public IEnumerable<string> GetPropertyNames()
		{
			var names = new List<string>();
			CollectProperties(names);
			return names.Distinct();
		}

		internal abstract void CollectProperties(List<string> names);

		public override bool Equals(object obj)
		{
			var other = obj as CriteriaOperator;
			return !ReferenceEquals(other, null) && GetType() == other.GetType() && ToString() == other.ToString();
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		public static CriteriaOperator operator &(CriteriaOperator left, CriteriaOperator right)
		{
			return And(left, right);
		}

		public static CriteriaOperator operator |(CriteriaOperator left, CriteriaOperator right)
		{
			return Or(left, right);
		}

		public static CriteriaOperator operator !(CriteriaOperator operand)
		{
			return ReferenceEquals(operand, null) ? null : new UnaryOperator(UnaryOperatorType.Not, operand);
		}

		internal static int CompareValues(object left, object right)
		{
			if (IsNull(left)) return IsNull(right) ? 0 : -1;
			if (IsNull(right)) return 1;
			if (IsNumber(left) && IsNumber(right))
				return Convert.ToDecimal(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(right, CultureInfo.InvariantCulture));
			// two texts that both read as numbers (a number column filtered by its display text) compare as numbers
			decimal leftNumber, rightNumber;
			if (left is string && right is string && decimal.TryParse((string)left, NumberStyles.Float, CultureInfo.CurrentCulture, out leftNumber) && decimal.TryParse((string)right, NumberStyles.Float, CultureInfo.CurrentCulture, out rightNumber))
				return leftNumber.CompareTo(rightNumber);
			if (left.GetType() == right.GetType() && left is IComparable)
				return ((IComparable)left).CompareTo(right);
			if (left is IComparable && !(right is string))
			{
				try { return ((IComparable)left).CompareTo(Convert.ChangeType(right, left.GetType(), CultureInfo.InvariantCulture)); }
				catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is ArgumentException) { }
			}
			if (right is string && left is IComparable && !(left is string))
			{
				// a typed value against text: convert the text to the value's type where it reads as one
				try { return ((IComparable)left).CompareTo(Convert.ChangeType(right, left.GetType(), CultureInfo.InvariantCulture)); }
				catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is ArgumentException) { }
			}
			return string.Compare(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture), StringComparison.CurrentCultureIgnoreCase);
		}

		internal static bool IsNull(object value)
		{
			return value == null || value is DBNull;
		}

		internal static bool IsNumber(object value)
		{
			return value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
				|| value is long || value is ulong || value is float || value is double || value is decimal;
		}

		internal static string FormatValue(object value)
		{
			if (IsNull(value)) return "null";
			if (value is string) return "'" + ((string)value).Replace("'", "''") + "'";
			if (value is bool) return (bool)value ? "True" : "False";
			if (value is DateTime) return "#" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
			if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
			return "'" + value.ToString().Replace("'", "''") + "'";
		}
	}

	public partial class OperandProperty : CriteriaOperator
	{
		public OperandProperty() { }
		public OperandProperty(string propertyName) { PropertyName = propertyName; }

		public string PropertyName { get; set; }

		public override object Evaluate(CriteriaValueGetter getter)
		{
			return getter == null ? null : getter(PropertyName);
		}

		internal override void CollectProperties(List<string> names) { names.Add(PropertyName); }

		public override string ToString() { return "[" + PropertyName + "]"; }
	}

	public partial class OperandValue : CriteriaOperator
	{
		public OperandValue() { }
		public OperandValue(object value) { Value = value; }

		public virtual object Value { get; set; }

		public override object Evaluate(CriteriaValueGetter getter) { return Value; }

		internal override void CollectProperties(List<string> names) { }

		public override string ToString() { return FormatValue(Value); }
	}

	public partial class ConstantValue : OperandValue
	{
		public ConstantValue() { }
		public ConstantValue(object value) : base(value) { }
	}

	public partial class BinaryOperator : CriteriaOperator
	{
		public BinaryOperator() { }

		public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
		{
			LeftOperand = leftOperand;
			RightOperand = rightOperand;
			OperatorType = type;
		}

		public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
			: this(new OperandProperty(propertyName), new OperandValue(value), type) { }

		public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }

		public CriteriaOperator LeftOperand { get; set; }
		public CriteriaOperator RightOperand { get; set; }
		public BinaryOperatorType OperatorType { get; set; }

		public override object Evaluate(CriteriaValueGetter getter)
		{
			object left = ReferenceEquals(LeftOperand, null) ? null : LeftOperand.Evaluate(getter);
			object right = ReferenceEquals(RightOperand, null) ? null : RightOperand.Evaluate(getter);
			switch (OperatorType)
			{
				case BinaryOperatorType.Equal: return !IsNull(left) && !IsNull(right) ? CompareValues(left, right) == 0 : IsNull(left) && IsNull(right);
				case BinaryOperatorType.NotEqual: return !IsNull(left) && !IsNull(right) ? CompareValues(left, right) != 0 : IsNull(left) != IsNull(right);
				case BinaryOperatorType.Greater: return !IsNull(left) && !IsNull(right) && CompareValues(left, right) > 0;
				case BinaryOperatorType.GreaterOrEqual: return !IsNull(left) && !IsNull(right) && CompareValues(left, right) >= 0;
				case BinaryOperatorType.Less: return !IsNull(left) && !IsNull(right) && CompareValues(left, right) < 0;
				case BinaryOperatorType.LessOrEqual: return !IsNull(left) && !IsNull(right) && CompareValues(left, right) <= 0;
				case BinaryOperatorType.Like: return !IsNull(left) && !IsNull(right) && LikeMatch(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture));
			}
			if (IsNull(left) || IsNull(right)) return null;
			switch (OperatorType)
			{
				case BinaryOperatorType.Plus:
					if (left is string || right is string) return Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture);
					return Convert.ToDecimal(left) + Convert.ToDecimal(right);
				case BinaryOperatorType.Minus: return Convert.ToDecimal(left) - Convert.ToDecimal(right);
				case BinaryOperatorType.Multiply: return Convert.ToDecimal(left) * Convert.ToDecimal(right);
				case BinaryOperatorType.Divide: return Convert.ToDecimal(left) / Convert.ToDecimal(right);
				case BinaryOperatorType.Modulo: return Convert.ToDecimal(left) % Convert.ToDecimal(right);
				case BinaryOperatorType.BitwiseAnd: return Convert.ToInt64(left) & Convert.ToInt64(right);
				case BinaryOperatorType.BitwiseOr: return Convert.ToInt64(left) | Convert.ToInt64(right);
				case BinaryOperatorType.BitwiseXor: return Convert.ToInt64(left) ^ Convert.ToInt64(right);
			}
			return null;
		}

		/// <summary>SQL-style Like: % any run of characters, _ one character, case-insensitive.</summary>
		internal static bool LikeMatch(string text, string pattern)
		{
			var sb = new StringBuilder("^");
			foreach (char c in pattern)
			{
				if (c == '%') sb.Append(".*");
				else if (c == '_') sb.Append('.');
				else sb.Append(Regex.Escape(c.ToString()));
			}
			sb.Append('$');
			return Regex.IsMatch(text, sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
		}

		internal override void CollectProperties(List<string> names)
		{
			if (!ReferenceEquals(LeftOperand, null)) LeftOperand.CollectProperties(names);
			if (!ReferenceEquals(RightOperand, null)) RightOperand.CollectProperties(names);
		}

		internal static string OperatorText(BinaryOperatorType type)
		{
			switch (type)
			{
				case BinaryOperatorType.Equal: return "=";
				case BinaryOperatorType.NotEqual: return "<>";
				case BinaryOperatorType.Greater: return ">";
				case BinaryOperatorType.Less: return "<";
				case BinaryOperatorType.LessOrEqual: return "<=";
				case BinaryOperatorType.GreaterOrEqual: return ">=";
				case BinaryOperatorType.Like: return "Like";
				case BinaryOperatorType.BitwiseAnd: return "&";
				case BinaryOperatorType.BitwiseOr: return "|";
				case BinaryOperatorType.BitwiseXor: return "^";
				case BinaryOperatorType.Divide: return "/";
				case BinaryOperatorType.Modulo: return "%";
				case BinaryOperatorType.Multiply: return "*";
				case BinaryOperatorType.Plus: return "+";
				default: return "-";
			}
		}

		public override string ToString()
		{
			return LeftOperand + " " + OperatorText(OperatorType) + " " + RightOperand;
		}
	}

	public partial class UnaryOperator : CriteriaOperator
	{
		public UnaryOperator() { }

		public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand)
		{
			OperatorType = operatorType;
			Operand = operand;
		}

		public UnaryOperator(UnaryOperatorType operatorType, string propertyName)
			: this(operatorType, new OperandProperty(propertyName)) { }

		public UnaryOperatorType OperatorType { get; set; }
		public CriteriaOperator Operand { get; set; }

		public override object Evaluate(CriteriaValueGetter getter)
		{
			object value = ReferenceEquals(Operand, null) ? null : Operand.Evaluate(getter);
			switch (OperatorType)
			{
				case UnaryOperatorType.IsNull: return IsNull(value);
				case UnaryOperatorType.Not: return IsNull(value) ? (object)null : !ToBool(value);
				case UnaryOperatorType.Minus: return IsNull(value) ? null : (object)(-Convert.ToDecimal(value));
				case UnaryOperatorType.BitwiseNot: return IsNull(value) ? null : (object)(~Convert.ToInt64(value));
				default: return value;
			}
		}

		internal override void CollectProperties(List<string> names)
		{
			if (!ReferenceEquals(Operand, null)) Operand.CollectProperties(names);
		}

		public override string ToString()
		{
			switch (OperatorType)
			{
				case UnaryOperatorType.IsNull: return Operand + " Is Null";
				case UnaryOperatorType.Not:
					var inner = Operand as UnaryOperator;
					if (inner != null && inner.OperatorType == UnaryOperatorType.IsNull) return inner.Operand + " Is Not Null";
					return "Not " + Wrap(Operand);
				case UnaryOperatorType.Minus: return "-" + Wrap(Operand);
				case UnaryOperatorType.BitwiseNot: return "~" + Wrap(Operand);
				default: return "+" + Wrap(Operand);
			}
		}

		internal static string Wrap(CriteriaOperator operand)
		{
			return operand is GroupOperator || operand is BinaryOperator ? "(" + operand + ")" : Convert.ToString(operand);
		}
	}

	public partial class GroupOperator : CriteriaOperator
	{
		private readonly List<CriteriaOperator> FOperands = new List<CriteriaOperator>();

		public GroupOperator() { }

		public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands)
		{
			OperatorType = type;
			if (operands != null) FOperands.AddRange(operands.Where(o => !ReferenceEquals(o, null)));
		}

		public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
			: this(type, operands == null ? null : operands.ToArray()) { }

		public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }

		public GroupOperatorType OperatorType { get; set; }
		public List<CriteriaOperator> Operands { get { return FOperands; } }

		public static CriteriaOperator Combine(GroupOperatorType type, params CriteriaOperator[] operands)
		{
			var list = operands == null ? new List<CriteriaOperator>() : operands.Where(o => !ReferenceEquals(o, null)).ToList();
			if (list.Count == 0) return null;
			if (list.Count == 1) return list[0];
			return new GroupOperator(type, list.ToArray());
		}

		public override object Evaluate(CriteriaValueGetter getter)
		{
			if (OperatorType == GroupOperatorType.And)
			{
				foreach (var o in FOperands) if (!o.Fit(getter)) return false;
				return true;
			}
			foreach (var o in FOperands) if (o.Fit(getter)) return true;
			return false;
		}

		internal override void CollectProperties(List<string> names)
		{
			foreach (var o in FOperands) o.CollectProperties(names);
		}

		public override string ToString()
		{
			string sep = OperatorType == GroupOperatorType.And ? " And " : " Or ";
			return string.Join(sep, FOperands.Select(o => o is GroupOperator ? "(" + o + ")" : o.ToString()));
		}
	}

	public partial class InOperator : CriteriaOperator
	{
		private readonly List<CriteriaOperator> FOperands = new List<CriteriaOperator>();

		public InOperator() { }

		public InOperator(CriteriaOperator leftOperand, IEnumerable<CriteriaOperator> operands)
		{
			LeftOperand = leftOperand;
			if (operands != null) FOperands.AddRange(operands);
		}

		public InOperator(string propertyName, System.Collections.IEnumerable values)
		{
			LeftOperand = new OperandProperty(propertyName);
			if (values != null) foreach (object v in values) FOperands.Add(new OperandValue(v));
		}

		public CriteriaOperator LeftOperand { get; set; }
		public List<CriteriaOperator> Operands { get { return FOperands; } }

		public override object Evaluate(CriteriaValueGetter getter)
		{
			object left = ReferenceEquals(LeftOperand, null) ? null : LeftOperand.Evaluate(getter);
			foreach (var o in FOperands)
			{
				object v = o.Evaluate(getter);
				if (IsNull(left) ? IsNull(v) : !IsNull(v) && CompareValues(left, v) == 0) return true;
			}
			return false;
		}

		internal override void CollectProperties(List<string> names)
		{
			if (!ReferenceEquals(LeftOperand, null)) LeftOperand.CollectProperties(names);
			foreach (var o in FOperands) o.CollectProperties(names);
		}

		public override string ToString()
		{
			return LeftOperand + " In (" + string.Join(", ", FOperands.Select(o => o.ToString())) + ")";
		}
	}

	public partial class BetweenOperator : CriteriaOperator
	{
		public BetweenOperator() { }

		public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression)
		{
			TestExpression = testExpression;
			BeginExpression = beginExpression;
			EndExpression = endExpression;
		}

		public BetweenOperator(string propertyName, object beginValue, object endValue)
			: this(new OperandProperty(propertyName), new OperandValue(beginValue), new OperandValue(endValue)) { }

		public CriteriaOperator TestExpression { get; set; }
		public CriteriaOperator BeginExpression { get; set; }
		public CriteriaOperator EndExpression { get; set; }

		public override object Evaluate(CriteriaValueGetter getter)
		{
			object v = TestExpression.Evaluate(getter);
			object b = BeginExpression.Evaluate(getter);
			object e = EndExpression.Evaluate(getter);
			if (IsNull(v) || IsNull(b) || IsNull(e)) return false;
			return CompareValues(v, b) >= 0 && CompareValues(v, e) <= 0;
		}

		internal override void CollectProperties(List<string> names)
		{
			TestExpression.CollectProperties(names);
			BeginExpression.CollectProperties(names);
			EndExpression.CollectProperties(names);
		}

		public override string ToString()
		{
			return TestExpression + " Between(" + BeginExpression + ", " + EndExpression + ")";
		}
	}

	public partial class FunctionOperator : CriteriaOperator
	{
		private readonly List<CriteriaOperator> FOperands = new List<CriteriaOperator>();

		public FunctionOperator() { }

		public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands)
		{
			OperatorType = type;
			if (operands != null) FOperands.AddRange(operands);
		}

		public FunctionOperatorType OperatorType { get; set; }
		public List<CriteriaOperator> Operands { get { return FOperands; } }

		public override object Evaluate(CriteriaValueGetter getter)
		{
			var values = FOperands.Select(o => o.Evaluate(getter)).ToArray();
			Func<int, string> text = i => i < values.Length && !IsNull(values[i]) ? Convert.ToString(values[i], CultureInfo.InvariantCulture) : null;
			switch (OperatorType)
			{
				case FunctionOperatorType.IsNullOrEmpty: return string.IsNullOrEmpty(text(0));
				case FunctionOperatorType.Contains: return text(0) != null && text(1) != null && text(0).IndexOf(text(1), StringComparison.CurrentCultureIgnoreCase) >= 0;
				case FunctionOperatorType.StartsWith: return text(0) != null && text(1) != null && text(0).StartsWith(text(1), StringComparison.CurrentCultureIgnoreCase);
				case FunctionOperatorType.EndsWith: return text(0) != null && text(1) != null && text(0).EndsWith(text(1), StringComparison.CurrentCultureIgnoreCase);
				case FunctionOperatorType.Upper: return text(0) == null ? null : text(0).ToUpper();
				case FunctionOperatorType.Lower: return text(0) == null ? null : text(0).ToLower();
				case FunctionOperatorType.Trim: return text(0) == null ? null : text(0).Trim();
				case FunctionOperatorType.Len: return text(0) == null ? null : (object)text(0).Length;
				case FunctionOperatorType.Concat: return string.Concat(values.Select(v => IsNull(v) ? string.Empty : Convert.ToString(v, CultureInfo.InvariantCulture)));
				default: return null;
			}
		}

		internal override void CollectProperties(List<string> names)
		{
			foreach (var o in FOperands) o.CollectProperties(names);
		}

		public override string ToString()
		{
			return OperatorType + "(" + string.Join(", ", FOperands.Select(o => o.ToString())) + ")";
		}
	}
}
