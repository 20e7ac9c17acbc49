// Stands in for DevExpress.Utils.TextOptions and the enums it uses (HorzAlignment, VertAlignment, WordWrap,
// Trimming, HKeyPrefix): how an appearance lays text out; turned into a System.Drawing.StringFormat.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, NoWrap, Wrap }
	public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum HKeyPrefix { Default, None, Show, Hide }

	public partial class TextOptions
	{
		private HorzAlignment FHAlignment = HorzAlignment.Default;
		private VertAlignment FVAlignment = VertAlignment.Default;
		private WordWrap FWordWrap = WordWrap.Default;
		private Trimming FTrimming = Trimming.Default;
		private HKeyPrefix FHotkeyPrefix = HKeyPrefix.Default;

		public event EventHandler Changed;

		public HorzAlignment HAlignment { get { return FHAlignment; } set { FHAlignment = value; OnChanged(); } }
		public VertAlignment VAlignment { get { return FVAlignment; } set { FVAlignment = value; OnChanged(); } }
		public WordWrap WordWrap { get { return FWordWrap; } set { FWordWrap = value; OnChanged(); } }
		public Trimming Trimming { get { return FTrimming; } set { FTrimming = value; OnChanged(); } }
		public HKeyPrefix HotkeyPrefix { get { return FHotkeyPrefix; } set { FHotkeyPrefix = value; OnChanged(); } }

		protected void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public void Assign(TextOptions source)
		{
			if (source == null) return;
			FHAlignment = source.FHAlignment;
			FVAlignment = source.FVAlignment;
			FWordWrap = source.FWordWrap;
			FTrimming = source.FTrimming;
			FHotkeyPrefix = source.FHotkeyPrefix;
			OnChanged();
		}

		public void Reset()
		{
			FHAlignment = HorzAlignment.Default;
			FVAlignment = VertAlignment.Default;
			FWordWrap = WordWrap.Default;
			FTrimming = Trimming.Default;
			FHotkeyPrefix = HKeyPrefix.Default;
			OnChanged();
		}

		public static StringAlignment ToStringAlignment(HorzAlignment align)
		{
			switch (align)
			{
				case HorzAlignment.Center: return StringAlignment.Center;
				case HorzAlignment.Far: return StringAlignment.Far;
				default: return StringAlignment.Near;
			}
		}

		public static StringAlignment ToStringAlignment(VertAlignment align)
		{
			switch (align)
			{
				case VertAlignment.Top: return StringAlignment.Near;
				case VertAlignment.Bottom: return StringAlignment.Far;
				default: return StringAlignment.Center;
			}
		}

		public static ContentAlignment ToContentAlignment(HorzAlignment h, VertAlignment v)
		{
			int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
			int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
			return (ContentAlignment)(1 << (row * 4 + col));
		}

		/// <summary>The StringFormat that draws text with these options.</summary>
		public StringFormat GetStringFormat()
		{
			StringFormat sf = new StringFormat();
			sf.Alignment = ToStringAlignment(FHAlignment);
			sf.LineAlignment = ToStringAlignment(FVAlignment);
			if (FWordWrap != WordWrap.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
			switch (FTrimming)
			{
				case Trimming.None: sf.Trimming = StringTrimming.None; break;
				case Trimming.Character: sf.Trimming = StringTrimming.Character; break;
				case Trimming.Word: sf.Trimming = StringTrimming.Word; break;
				case Trimming.EllipsisWord: sf.Trimming = StringTrimming.EllipsisWord; break;
				case Trimming.EllipsisPath: sf.Trimming = StringTrimming.EllipsisPath; break;
				default: sf.Trimming = StringTrimming.EllipsisCharacter; break;
			}
			switch (FHotkeyPrefix)
			{
				case HKeyPrefix.Show: sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show; break;
				case HKeyPrefix.Hide: sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide; break;
				default: sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None; break;
			}
			return sf;
		}
	}
}
