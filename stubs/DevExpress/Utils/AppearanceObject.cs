// Stands in for DevExpress.Utils.AppearanceObject, AppearanceOptions and SerializableAppearanceObject:
// the colours, font, image and text layout a control or grid element is painted with, and what of it is in use.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
	public partial class AppearanceOptions
	{
		private bool FUseBackColor, FUseForeColor, FUseFont, FUseTextOptions, FUseImage, FUseBorderColor;

		public event EventHandler Changed;

		public bool UseBackColor { get { return FUseBackColor; } set { FUseBackColor = value; OnChanged(); } }
		public bool UseForeColor { get { return FUseForeColor; } set { FUseForeColor = value; OnChanged(); } }
		public bool UseFont { get { return FUseFont; } set { FUseFont = value; OnChanged(); } }
		public bool UseTextOptions { get { return FUseTextOptions; } set { FUseTextOptions = value; OnChanged(); } }
		public bool UseImage { get { return FUseImage; } set { FUseImage = value; OnChanged(); } }
		public bool UseBorderColor { get { return FUseBorderColor; } set { FUseBorderColor = value; OnChanged(); } }

		protected void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public void Assign(AppearanceOptions source)
		{
			if (source == null) return;
			FUseBackColor = source.FUseBackColor;
			FUseForeColor = source.FUseForeColor;
			FUseFont = source.FUseFont;
			FUseTextOptions = source.FUseTextOptions;
			FUseImage = source.FUseImage;
			FUseBorderColor = source.FUseBorderColor;
			OnChanged();
		}

		public void Reset()
		{
			FUseBackColor = FUseForeColor = FUseFont = FUseTextOptions = FUseImage = FUseBorderColor = false;
			OnChanged();
		}
	}

	public partial class AppearanceObject : ICloneable
	{
		private Color FBackColor = Color.Empty;
		private Color FBackColor2 = Color.Empty;
		private Color FForeColor = Color.Empty;
		private Color FBorderColor = Color.Empty;
		private Font FFont;
		private Image FImage;
		private LinearGradientMode FGradientMode = LinearGradientMode.Horizontal;
		private FontStyle FFontStyleDelta = FontStyle.Regular;
		private int FFontSizeDelta;
		private readonly TextOptions FTextOptions = new TextOptions();
		private readonly AppearanceOptions FOptions = new AppearanceOptions();
		private int FLockCount;

		/// <summary>Raised when any value of the appearance changes; owners repaint on it.</summary>
		public event EventHandler Changed;

		public AppearanceObject()
		{
			FTextOptions.Changed += (s, e) => OnChanged();
			FOptions.Changed += (s, e) => OnChanged();
		}

		public AppearanceObject(AppearanceObject source) : this()
		{
			Assign(source);
		}

		/// <summary>
		/// In this stub DefaultFont can only be read, and it always returns the Windows Forms
		/// default control font. In DevExpress, AppearanceObject.DefaultFont can also be set, which
		/// changes the default font for all appearances that have no font of their own. Code that
		/// assigns it will therefore not compile against this stub.
		/// </summary>
		public static Font DefaultFont { get { return Control_DefaultFont(); } }

		private static Font Control_DefaultFont()
		{
			return System.Windows.Forms.Control.DefaultFont;
		}

		public Color BackColor
		{
			get { return FBackColor; }
			set
			{
				// The same colour again is no change: a row-style handler sets it on every paint.
				if (value == FBackColor && FOptions.UseBackColor == (value != Color.Empty)) return;
				FBackColor = value; FOptions.UseBackColor = value != Color.Empty; OnChanged();
			}
		}

		public Color BackColor2 { get { return FBackColor2; } set { FBackColor2 = value; OnChanged(); } }

		public Color ForeColor
		{
			get { return FForeColor; }
			set { FForeColor = value; FOptions.UseForeColor = value != Color.Empty; OnChanged(); }
		}

		public Color BorderColor
		{
			get { return FBorderColor; }
			set { FBorderColor = value; FOptions.UseBorderColor = value != Color.Empty; OnChanged(); }
		}

		public Font Font
		{
			get { return FFont ?? DefaultFont; }
			set { FFont = value; FOptions.UseFont = value != null; OnChanged(); }
		}

		public Image Image
		{
			get { return FImage; }
			set { FImage = value; FOptions.UseImage = value != null; OnChanged(); }
		}

		public LinearGradientMode GradientMode { get { return FGradientMode; } set { FGradientMode = value; OnChanged(); } }
		public FontStyle FontStyleDelta { get { return FFontStyleDelta; } set { FFontStyleDelta = value; OnChanged(); } }
		public int FontSizeDelta { get { return FFontSizeDelta; } set { FFontSizeDelta = value; OnChanged(); } }

		public TextOptions TextOptions { get { return FTextOptions; } }
		public AppearanceOptions Options { get { return FOptions; } }

		public bool IsEmpty
		{
			get
			{
				return FBackColor == Color.Empty && FForeColor == Color.Empty && FBorderColor == Color.Empty
					&& FFont == null && FImage == null;
			}
		}

		protected void OnChanged()
		{
			if (FLockCount == 0) Changed?.Invoke(this, EventArgs.Empty);
		}

		public void BeginUpdate() { FLockCount++; }

		public void EndUpdate()
		{
			if (FLockCount > 0 && --FLockCount == 0) OnChanged();
		}

		public virtual void Assign(AppearanceObject source)
		{
			if (source == null) return;
			BeginUpdate();
			try
			{
				FBackColor = source.FBackColor;
				FBackColor2 = source.FBackColor2;
				FForeColor = source.FForeColor;
				FBorderColor = source.FBorderColor;
				FFont = source.FFont;
				FImage = source.FImage;
				FGradientMode = source.FGradientMode;
				FFontStyleDelta = source.FFontStyleDelta;
				FFontSizeDelta = source.FFontSizeDelta;
				FTextOptions.Assign(source.FTextOptions);
				FOptions.Assign(source.FOptions);
			}
			finally { EndUpdate(); }
		}

		public virtual void Reset()
		{
			BeginUpdate();
			try
			{
				FBackColor = FBackColor2 = FForeColor = FBorderColor = Color.Empty;
				FFont = null;
				FImage = null;
				FGradientMode = LinearGradientMode.Horizontal;
				FFontStyleDelta = FontStyle.Regular;
				FFontSizeDelta = 0;
				FTextOptions.Reset();
				FOptions.Reset();
			}
			finally { EndUpdate(); }
		}

		public virtual object Clone()
		{
			AppearanceObject copy = (AppearanceObject)Activator.CreateInstance(GetType());
			copy.Assign(this);
			return copy;
		}

		/// <summary>The options for text; the caller may change them to lay the text out differently.</summary>
		public TextOptions GetTextOptions() { return FTextOptions; }

		public StringFormat GetStringFormat() { return FTextOptions.GetStringFormat(); }

		public StringFormat GetStringFormat(TextOptions defaultOptions)
		{
			return (FOptions.UseTextOptions || defaultOptions == null ? FTextOptions : defaultOptions).GetStringFormat();
		}

		/// <summary>The font with FontStyleDelta and FontSizeDelta applied.</summary>
		public Font GetFont()
		{
			Font f = Font;
			if (FFontStyleDelta == FontStyle.Regular && FFontSizeDelta == 0) return f;
			return new Font(f.FontFamily, Math.Max(1f, f.Size + FFontSizeDelta), f.Style | FFontStyleDelta, f.Unit);
		}

		public Color GetForeColor() { return FForeColor == Color.Empty ? SystemColors.ControlText : FForeColor; }
		public Color GetBackColor() { return FBackColor == Color.Empty ? SystemColors.Window : FBackColor; }
		public Color GetBorderColor() { return FBorderColor == Color.Empty ? SystemColors.ControlDark : FBorderColor; }

		public Brush GetForeBrush(GraphicsCache cache) { return cache.GetSolidBrush(GetForeColor()); }
		public Brush GetBackBrush(GraphicsCache cache) { return cache.GetSolidBrush(GetBackColor()); }

		public void FillRectangle(GraphicsCache cache, Rectangle bounds)
		{
			if (FBackColor2 != Color.Empty && bounds.Width > 0 && bounds.Height > 0)
			{
				using (LinearGradientBrush b = new LinearGradientBrush(bounds, GetBackColor(), FBackColor2, FGradientMode))
					cache.Graphics.FillRectangle(b, bounds);
			}
			else
				cache.FillRectangle(GetBackBrush(cache), bounds);
		}

		public void DrawBackground(GraphicsCache cache, Rectangle bounds) { FillRectangle(cache, bounds); }

		public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
		{
			using (StringFormat sf = GetStringFormat())
				DrawString(cache, text, bounds, GetFont(), GetForeBrush(cache), sf);
		}

		public void DrawString(GraphicsCache cache, string text, Rectangle bounds, StringFormat format)
		{
			DrawString(cache, text, bounds, GetFont(), GetForeBrush(cache), format);
		}

		public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Brush foreBrush)
		{
			using (StringFormat sf = GetStringFormat())
				DrawString(cache, text, bounds, GetFont(), foreBrush, sf);
		}

		public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Font font, StringFormat format)
		{
			DrawString(cache, text, bounds, font, GetForeBrush(cache), format);
		}

		public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Font font, Brush foreBrush, StringFormat format)
		{
			if (string.IsNullOrEmpty(text)) return;
			// A cell one line high shows a text of several lines by its first line, as a one-line text shows.
			int lineEnd = text.IndexOfAny(new[] { '\r', '\n' });
			if (lineEnd >= 0 && bounds.Height < 2 * font.Height) text = text.Substring(0, lineEnd);
			cache.DrawString(text, font, foreBrush, bounds, format);
		}

		public SizeF CalcTextSize(GraphicsCache cache, string text, int width)
		{
			using (StringFormat sf = GetStringFormat())
				return cache.Graphics.MeasureString(text ?? string.Empty, GetFont(), width <= 0 ? int.MaxValue : width, sf);
		}

		public SizeF CalcTextSize(Graphics g, string text, int width)
		{
			using (StringFormat sf = GetStringFormat())
				return g.MeasureString(text ?? string.Empty, GetFont(), width <= 0 ? int.MaxValue : width, sf);
		}
	}

	/// <summary>An appearance that the designer writes out; the same as AppearanceObject.</summary>
	public partial class SerializableAppearanceObject : AppearanceObject
	{
		public SerializableAppearanceObject() { }
		public SerializableAppearanceObject(AppearanceObject source) : base(source) { }
	}
}
