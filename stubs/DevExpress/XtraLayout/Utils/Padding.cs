// Stands in for DevExpress.XtraLayout.Utils.Padding: the space kept round a layout item's content, given as
// (left, right, top, bottom).
using System;

namespace DevExpress.XtraLayout.Utils
{
	[Serializable]
	public partial struct Padding : IEquatable<Padding>
	{
		private int FLeft, FRight, FTop, FBottom;

		public static readonly Padding Empty = new Padding(0);

		public Padding(int all)
		{
			FLeft = FRight = FTop = FBottom = all;
		}

		public Padding(int left, int right, int top, int bottom)
		{
			FLeft = left;
			FRight = right;
			FTop = top;
			FBottom = bottom;
		}

		public int Left { get { return FLeft; } set { FLeft = value; } }
		public int Right { get { return FRight; } set { FRight = value; } }
		public int Top { get { return FTop; } set { FTop = value; } }
		public int Bottom { get { return FBottom; } set { FBottom = value; } }

		/// <summary>The padding on every side when all sides are the same, else -1.</summary>
		public int All
		{
			get { return FLeft == FRight && FLeft == FTop && FLeft == FBottom ? FLeft : -1; }
			set { FLeft = FRight = FTop = FBottom = value; }
		}

		/// <summary>Left plus right.</summary>
		public int Width { get { return FLeft + FRight; } }

		/// <summary>Top plus bottom.</summary>
		public int Height { get { return FTop + FBottom; } }

		public bool Equals(Padding other)
		{
			return FLeft == other.FLeft && FRight == other.FRight && FTop == other.FTop && FBottom == other.FBottom;
		}

		public override bool Equals(object obj) { return obj is Padding && Equals((Padding)obj); }

		public override int GetHashCode() { return FLeft ^ (FRight << 8) ^ (FTop << 16) ^ (FBottom << 24); }

		public static bool operator ==(Padding a, Padding b) { return a.Equals(b); }
		public static bool operator !=(Padding a, Padding b) { return !a.Equals(b); }

		/// <summary>The same padding as a System.Windows.Forms.Padding.</summary>
		public System.Windows.Forms.Padding ToWinPadding()
		{
			return new System.Windows.Forms.Padding(FLeft, FTop, FRight, FBottom);
		}

		public override string ToString()
		{
			return "{Left=" + FLeft + ",Right=" + FRight + ",Top=" + FTop + ",Bottom=" + FBottom + "}";
		}
	}
}
