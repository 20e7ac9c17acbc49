// Stands in for DevExpress.XtraLayout.LayoutControlGroup and LayoutGroupItemCollection: a group of layout items.
// It lays its items out by their designed places: the rows and columns their edges make stretch with the group,
// in proportion, but rows and columns an item fixes (MinSize = MaxSize) keep their size and none gets smaller than
// its items' MinSize.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
	public partial class LayoutControlGroup : BaseLayoutItem
	{
		private readonly LayoutGroupItemCollection FItems;
		private bool FGroupBordersVisible = true;
		private LayoutControl FOwnerControl;
		private bool FExpanded = true;

		public LayoutControlGroup()
		{
			FItems = new LayoutGroupItemCollection(this);
		}

		public LayoutGroupItemCollection Items { get { return FItems; } }

		/// <summary>Whether the group shows a frame with its caption (else its items stand in it plainly).</summary>
		public bool GroupBordersVisible { get { return FGroupBordersVisible; } set { FGroupBordersVisible = value; OnChanged(); } }

		public bool Expanded { get { return FExpanded; } set { FExpanded = value; OnChanged(); } }

		/// <summary>The layout control whose Root this group is.</summary>
		internal LayoutControl OwnerControl { get { return FOwnerControl; } }

		internal void SetOwnerControl(LayoutControl owner) { FOwnerControl = owner; }

		internal void ItemsChanged()
		{
			LayoutControl owner = Owner;
			foreach (BaseLayoutItem item in FItems)
			{
				LayoutControlItem ci = item as LayoutControlItem;
				if (owner != null && ci != null && ci.Control != null && ci.Control.Parent != owner) owner.Controls.Add(ci.Control);
			}
			OnChanged();
		}

		/// <summary>The room the frame takes round the items (caption on top).</summary>
		internal System.Windows.Forms.Padding GetFrame(Font font)
		{
			int l = Padding.Left, r = Padding.Right, t = Padding.Top, b = Padding.Bottom;
			if (FGroupBordersVisible)
			{
				int caption = TextVisible ? font.Height + 4 : 2;
				l += 2; r += 2; t += caption; b += 2;
			}
			else if (FOwnerControl != null)
			{
				// the root without borders keeps no padding of its own
				l = r = t = b = 0;
			}
			return new System.Windows.Forms.Padding(l, t, r, b);
		}

		private List<BaseLayoutItem> VisibleItems
		{
			get { return FItems.FindAll(i => i.Visible); }
		}

		internal override Size GetMinSize(Font font)
		{
			Size own = base.GetMinSize(font);
			System.Windows.Forms.Padding frame = GetFrame(font);
			List<BaseLayoutItem> items = VisibleItems;
			int w = SumMins(items, font, true) + frame.Horizontal;
			int h = SumMins(items, font, false) + frame.Vertical;
			return new Size(Math.Max(own.Width, items.Count > 0 ? w : 0), Math.Max(own.Height, items.Count > 0 ? h : 0));
		}

		private static int SumMins(List<BaseLayoutItem> items, Font font, bool horizontal)
		{
			List<Band> bands = MakeBands(items, font, horizontal);
			int sum = 0;
			foreach (Band b in bands) sum += b.Fixed ? b.FixedLength : b.Min;
			return sum;
		}

		/// <summary>Places the group and lays its items out inside it.</summary>
		internal override void SetBounds(Rectangle bounds)
		{
			base.SetBounds(bounds);
			LayoutControl owner = Owner;
			Font font = owner != null ? owner.Font : Control.DefaultFont;
			System.Windows.Forms.Padding frame = GetFrame(font);
			Rectangle inner = new Rectangle(bounds.X + frame.Left, bounds.Y + frame.Top,
				Math.Max(0, bounds.Width - frame.Horizontal), Math.Max(0, bounds.Height - frame.Vertical));
			List<BaseLayoutItem> items = VisibleItems;
			foreach (BaseLayoutItem hidden in FItems)
				if (!hidden.Visible) HideItem(hidden);
			if (items.Count == 0) return;
			List<Band> cols = MakeBands(items, font, true);
			List<Band> rows = MakeBands(items, font, false);
			Fit(cols, inner.Width);
			Fit(rows, inner.Height);
			foreach (BaseLayoutItem item in items)
			{
				int x = Start(cols, item.Location.X), x2 = Start(cols, item.Location.X + item.Size.Width);
				int y = Start(rows, item.Location.Y), y2 = Start(rows, item.Location.Y + item.Size.Height);
				item.SetBounds(new Rectangle(inner.X + x, inner.Y + y, x2 - x, y2 - y));
			}
		}

		private static void HideItem(BaseLayoutItem item)
		{
			LayoutControlItem ci = item as LayoutControlItem;
			if (ci != null && ci.Control != null) ci.Control.Visible = false;
			LayoutControlGroup g = item as LayoutControlGroup;
			if (g != null) foreach (BaseLayoutItem child in g.Items) HideItem(child);
		}

		/// <summary>A stretch between two neighbouring item edges along one axis.</summary>
		private sealed class Band
		{
			public int From, To;         // designed edges
			public int Min;              // least length
			public bool Fixed;           // an item lying in this band alone fixes its length
			public int FixedLength;
			public int Length;           // length given
			public int Start;            // place given
			public int Design { get { return To - From; } }
		}

		private static List<Band> MakeBands(List<BaseLayoutItem> items, Font font, bool horizontal)
		{
			SortedSet<int> edges = new SortedSet<int>();
			foreach (BaseLayoutItem item in items)
			{
				int a = horizontal ? item.Location.X : item.Location.Y;
				int len = horizontal ? item.Size.Width : item.Size.Height;
				edges.Add(a);
				edges.Add(a + Math.Max(0, len));
			}
			List<int> e = new List<int>(edges);
			List<Band> bands = new List<Band>();
			for (int i = 0; i + 1 < e.Count; i++) bands.Add(new Band { From = e[i], To = e[i + 1] });
			foreach (BaseLayoutItem item in items)
			{
				int a = horizontal ? item.Location.X : item.Location.Y;
				int b = a + (horizontal ? item.Size.Width : item.Size.Height);
				List<Band> spanned = bands.FindAll(x => x.From >= a && x.To <= b);
				if (spanned.Count == 0) continue;
				Size min = item.GetMinSize(font), max = item.GetMaxSize(font);
				int itemMin = horizontal ? min.Width : min.Height;
				int itemMax = horizontal ? max.Width : max.Height;
				if (spanned.Count == 1)
				{
					Band only = spanned[0];
					only.Min = Math.Max(only.Min, itemMin);
					if (itemMax > 0 && itemMax <= itemMin)
					{
						// MinSize = MaxSize: the item fixes the band
						only.Fixed = true;
						only.FixedLength = Math.Max(only.FixedLength, itemMin);
					}
				}
				else
				{
					// an item over several bands needs its least length from them together; the last band takes the rest
					int have = 0;
					foreach (Band s in spanned) have += s.Min;
					if (have < itemMin) spanned[spanned.Count - 1].Min += itemMin - have;
				}
			}
			foreach (Band band in bands)
				if (band.Fixed) band.FixedLength = Math.Max(band.FixedLength, band.Min);
			return bands;
		}

		/// <summary>Gives the bands their lengths for the room there is: fixed ones keep theirs, the others share the
		/// rest in proportion to their designed lengths, but none below its least length.</summary>
		private static void Fit(List<Band> bands, int room)
		{
			List<Band> flex = new List<Band>();
			int rest = room;
			foreach (Band b in bands)
			{
				if (b.Fixed) { b.Length = b.FixedLength; rest -= b.Length; }
				else flex.Add(b);
			}
			bool changed = true;
			while (changed && flex.Count > 0)
			{
				changed = false;
				int design = 0;
				foreach (Band b in flex) design += Math.Max(1, b.Design);
				foreach (Band b in flex.ToArray())
				{
					int share = (int)Math.Round((double)Math.Max(0, rest) * Math.Max(1, b.Design) / design);
					if (share < b.Min)
					{
						b.Length = b.Min;
						rest -= b.Min;
						flex.Remove(b);
						changed = true;
						break;
					}
				}
			}
			if (flex.Count > 0)
			{
				int design = 0;
				foreach (Band b in flex) design += Math.Max(1, b.Design);
				int given = 0;
				for (int i = 0; i < flex.Count; i++)
				{
					Band b = flex[i];
					b.Length = i == flex.Count - 1
						? Math.Max(b.Min, Math.Max(0, rest) - given)
						: Math.Max(b.Min, (int)Math.Round((double)Math.Max(0, rest) * Math.Max(1, b.Design) / design));
					given += b.Length;
				}
			}
			int pos = 0;
			foreach (Band b in bands)
			{
				b.Start = pos;
				pos += b.Length;
			}
		}

		/// <summary>The place given to a designed edge.</summary>
		private static int Start(List<Band> bands, int edge)
		{
			foreach (Band b in bands)
				if (b.From == edge) return b.Start;
			Band last = bands[bands.Count - 1];
			return last.Start + last.Length;
		}
	}

	/// <summary>The items of a layout group.</summary>
	public partial class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
	{
		private readonly LayoutControlGroup FOwner;
		private readonly List<BaseLayoutItem> FList = new List<BaseLayoutItem>();

		internal LayoutGroupItemCollection(LayoutControlGroup owner) { FOwner = owner; }

		public int Count { get { return FList.Count; } }

		public BaseLayoutItem this[int index] { get { return FList[index]; } }

		/// <summary>The item with this name, or null.</summary>
		public BaseLayoutItem this[string name] { get { return FList.Find(i => i.Name == name); } }

		public int IndexOf(BaseLayoutItem item) { return FList.IndexOf(item); }

		public bool Contains(BaseLayoutItem item) { return FList.Contains(item); }

		internal List<BaseLayoutItem> FindAll(Predicate<BaseLayoutItem> match) { return FList.FindAll(match); }

		public void Add(BaseLayoutItem item)
		{
			if (item == null || FList.Contains(item)) return;
			if (item.Parent != null) item.Parent.Items.Remove(item);
			FList.Add(item);
			item.SetParent(FOwner);
			FOwner.ItemsChanged();
		}

		public void AddRange(BaseLayoutItem[] items)
		{
			foreach (BaseLayoutItem item in items) Add(item);
		}

		public void Remove(BaseLayoutItem item)
		{
			if (!FList.Remove(item)) return;
			item.SetParent(null);
			FOwner.ItemsChanged();
		}

		public void Clear()
		{
			foreach (BaseLayoutItem item in FList.ToArray()) Remove(item);
		}

		public IEnumerator<BaseLayoutItem> GetEnumerator() { return FList.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return FList.GetEnumerator(); }
	}
}
