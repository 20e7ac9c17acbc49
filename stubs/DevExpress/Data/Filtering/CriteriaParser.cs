// Part of the stand-in for DevExpress.Data.Filtering.CriteriaOperator.Parse: reads the text form of a filter
// ("[A] = 'x' And ([B] > 5 Or Not [C] Is Null)", Like, In (...), Between(a, b), Contains([A], 'x'), ? parameters).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Data.Filtering
{
	/// <summary>The error CriteriaOperator.Parse raises for text it cannot read.</summary>
	public partial class CriteriaParserException : Exception
	{
		public CriteriaParserException(string message) : base(message) { }
	}

	internal sealed class CriteriaParser
	{
		private readonly string FText;
		private readonly object[] FParameters;
		private int FPos;
		private int FNextParameter;

		public CriteriaParser(string text, object[] parameters)
		{
			FText = text;
			FParameters = parameters ?? new object[0];
		}

		public CriteriaOperator ParseAll()
		{
			var result = ParseOr();
			SkipSpaces();
			if (FPos < FText.Length) throw Error("unexpected text");
			return result;
		}

		private CriteriaParserException Error(string what)
		{
			return new CriteriaParserException("Filter '" + FText + "' at " + FPos + ": " + what);
		}

		private void SkipSpaces()
		{
			while (FPos < FText.Length && char.IsWhiteSpace(FText[FPos])) FPos++;
		}

		private bool TryKeyword(string word)
		{
			SkipSpaces();
			if (string.Compare(FText, FPos, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) != 0) return false;
			int end = FPos + word.Length;
			if (end < FText.Length && (char.IsLetterOrDigit(FText[end]) || FText[end] == '_')) return false;
			FPos = end;
			return true;
		}

		private bool TrySymbol(string symbol)
		{
			SkipSpaces();
			if (string.Compare(FText, FPos, symbol, 0, symbol.Length, StringComparison.Ordinal) != 0) return false;
			FPos += symbol.Length;
			return true;
		}

		private void Expect(string symbol)
		{
			if (!TrySymbol(symbol)) throw Error("'" + symbol + "' expected");
		}

		private CriteriaOperator ParseOr()
		{
			var left = ParseAnd();
			var items = new List<CriteriaOperator> { left };
			while (TryKeyword("Or") || TrySymbol("||")) items.Add(ParseAnd());
			return items.Count == 1 ? left : new GroupOperator(GroupOperatorType.Or, items);
		}

		private CriteriaOperator ParseAnd()
		{
			var left = ParseNot();
			var items = new List<CriteriaOperator> { left };
			while (TryKeyword("And") || TrySymbol("&&")) items.Add(ParseNot());
			return items.Count == 1 ? left : new GroupOperator(GroupOperatorType.And, items);
		}

		private CriteriaOperator ParseNot()
		{
			if (TryKeyword("Not") || TrySymbol("!")) return new UnaryOperator(UnaryOperatorType.Not, ParseNot());
			return ParseComparison();
		}

		private CriteriaOperator ParseComparison()
		{
			var left = ParseAdditive();
			SkipSpaces();
			if (TryKeyword("Is"))
			{
				bool not = TryKeyword("Not");
				if (!TryKeyword("Null")) throw Error("Null expected");
				var isNull = new UnaryOperator(UnaryOperatorType.IsNull, left);
				return not ? (CriteriaOperator)new UnaryOperator(UnaryOperatorType.Not, isNull) : isNull;
			}
			int save = FPos;
			bool negate = TryKeyword("Not");
			if (TryKeyword("Like"))
			{
				var like = new BinaryOperator(left, ParseAdditive(), BinaryOperatorType.Like);
				return negate ? (CriteriaOperator)new UnaryOperator(UnaryOperatorType.Not, like) : like;
			}
			if (TryKeyword("In"))
			{
				Expect("(");
				var items = new List<CriteriaOperator>();
				if (!TrySymbol(")"))
				{
					do { items.Add(ParseAdditive()); } while (TrySymbol(","));
					Expect(")");
				}
				var inOp = new InOperator(left, items);
				return negate ? (CriteriaOperator)new UnaryOperator(UnaryOperatorType.Not, inOp) : inOp;
			}
			if (TryKeyword("Between"))
			{
				Expect("(");
				var begin = ParseAdditive();
				Expect(",");
				var end = ParseAdditive();
				Expect(")");
				var between = new BetweenOperator(left, begin, end);
				return negate ? (CriteriaOperator)new UnaryOperator(UnaryOperatorType.Not, between) : between;
			}
			if (negate) FPos = save;
			BinaryOperatorType type;
			if (TrySymbol("<>") || TrySymbol("!=")) type = BinaryOperatorType.NotEqual;
			else if (TrySymbol(">=")) type = BinaryOperatorType.GreaterOrEqual;
			else if (TrySymbol("<=")) type = BinaryOperatorType.LessOrEqual;
			else if (TrySymbol("==") || TrySymbol("=")) type = BinaryOperatorType.Equal;
			else if (TrySymbol(">")) type = BinaryOperatorType.Greater;
			else if (TrySymbol("<")) type = BinaryOperatorType.Less;
			else return left;
			return new BinaryOperator(left, ParseAdditive(), type);
		}

		private CriteriaOperator ParseAdditive()
		{
			var left = ParseMultiplicative();
			while (true)
			{
				if (TrySymbol("+")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Plus);
				else if (TrySymbol("-")) left = new BinaryOperator(left, ParseMultiplicative(), BinaryOperatorType.Minus);
				else return left;
			}
		}

		private CriteriaOperator ParseMultiplicative()
		{
			var left = ParseUnary();
			while (true)
			{
				if (TrySymbol("*")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Multiply);
				else if (TrySymbol("/")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Divide);
				else if (TrySymbol("%")) left = new BinaryOperator(left, ParseUnary(), BinaryOperatorType.Modulo);
				else return left;
			}
		}

		private CriteriaOperator ParseUnary()
		{
			if (TrySymbol("-"))
			{
				var operand = ParseUnary();
				var value = operand as OperandValue;
				if (value != null && CriteriaOperator.IsNumber(value.Value)) return new OperandValue(-Convert.ToDecimal(value.Value, CultureInfo.InvariantCulture));
				return new UnaryOperator(UnaryOperatorType.Minus, operand);
			}
			if (TrySymbol("~")) return new UnaryOperator(UnaryOperatorType.BitwiseNot, ParseUnary());
			return ParsePrimary();
		}

		private CriteriaOperator ParsePrimary()
		{
			SkipSpaces();
			if (FPos >= FText.Length) throw Error("operand expected");
			char c = FText[FPos];
			if (c == '(')
			{
				FPos++;
				var inner = ParseOr();
				Expect(")");
				return inner;
			}
			if (c == '[')
			{
				int end = FText.IndexOf(']', FPos + 1);
				if (end < 0) throw Error("']' expected");
				string name = FText.Substring(FPos + 1, end - FPos - 1);
				FPos = end + 1;
				return new OperandProperty(name);
			}
			if (c == '\'') return new OperandValue(ReadQuoted());
			if (c == '#')
			{
				int end = FText.IndexOf('#', FPos + 1);
				if (end < 0) throw Error("'#' expected");
				string date = FText.Substring(FPos + 1, end - FPos - 1);
				FPos = end + 1;
				return new OperandValue(DateTime.Parse(date, CultureInfo.InvariantCulture));
			}
			if (c == '?')
			{
				FPos++;
				if (FNextParameter >= FParameters.Length) throw Error("too few parameters");
				return new OperandValue(FParameters[FNextParameter++]);
			}
			if (char.IsDigit(c) || c == '.') return new OperandValue(ReadNumber());
			if (char.IsLetter(c) || c == '_')
			{
				int start = FPos;
				while (FPos < FText.Length && (char.IsLetterOrDigit(FText[FPos]) || FText[FPos] == '_' || FText[FPos] == '.')) FPos++;
				string word = FText.Substring(start, FPos - start);
				if (word.Equals("True", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
				if (word.Equals("False", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
				if (word.Equals("Null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
				SkipSpaces();
				if (FPos < FText.Length && FText[FPos] == '(')
				{
					FunctionOperatorType function;
					if (!Enum.TryParse(word, true, out function)) throw Error("unknown function " + word);
					FPos++;
					var args = new List<CriteriaOperator>();
					if (!TrySymbol(")"))
					{
						do { args.Add(ParseOr()); } while (TrySymbol(","));
						Expect(")");
					}
					return new FunctionOperator(function, args.ToArray());
				}
				return new OperandProperty(word);
			}
			throw Error("unexpected '" + c + "'");
		}

		private string ReadQuoted()
		{
			var sb = new StringBuilder();
			FPos++;
			while (FPos < FText.Length)
			{
				char c = FText[FPos++];
				if (c == '\'')
				{
					if (FPos < FText.Length && FText[FPos] == '\'') { sb.Append('\''); FPos++; continue; }
					return sb.ToString();
				}
				sb.Append(c);
			}
			throw Error("unterminated string");
		}

		private object ReadNumber()
		{
			int start = FPos;
			while (FPos < FText.Length && (char.IsDigit(FText[FPos]) || FText[FPos] == '.')) FPos++;
			string number = FText.Substring(start, FPos - start);
			// type suffixes: m decimal, f float, l long
			if (FPos < FText.Length && "mMfFlL".IndexOf(FText[FPos]) >= 0) FPos++;
			// A number with a point becomes a decimal in this stub, while DevExpress reads an
			// unsuffixed 1.5 as a double.
			if (number.IndexOf('.') >= 0) return decimal.Parse(number, CultureInfo.InvariantCulture);
			long value = long.Parse(number, CultureInfo.InvariantCulture);
			if (value >= int.MinValue && value <= int.MaxValue) return (int)value;
			return value;
		}
	}
}
