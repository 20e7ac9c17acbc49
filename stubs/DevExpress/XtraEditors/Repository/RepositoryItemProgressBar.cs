// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemProgressBar and RepositoryItemBaseProgressBar: the
// settings of a progress bar (range, step, colours, style, caption) and how it draws a value as a filled bar.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemBaseProgressBar : RepositoryItem
	{
		private ProgressViewStyle FProgressViewStyle = ProgressViewStyle.Solid;
		private Color FStartColor = Color.Empty;
		private Color FEndColor = Color.Empty;
		private bool FShowTitle;

		public ProgressViewStyle ProgressViewStyle { get { return FProgressViewStyle; } set { FProgressViewStyle = value; OnPropertiesChanged(); } }
		public Color StartColor { get { return FStartColor; } set { FStartColor = value; OnPropertiesChanged(); } }
		public Color EndColor { get { return FEndColor; } set { FEndColor = value; OnPropertiesChanged(); } }
		public bool ShowTitle { get { return FShowTitle; } set { FShowTitle = value; OnPropertiesChanged(); } }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemBaseProgressBar source = item as RepositoryItemBaseProgressBar;
			if (source == null) return;
			FProgressViewStyle = source.FProgressViewStyle;
			FStartColor = source.FStartColor;
			FEndColor = source.FEndColor;
			FShowTitle = source.FShowTitle;
		}

		/// <summary>Draws the filled part of a bar.</summary>
		protected void DrawBar(Graphics g, Rectangle bar)
		{
			if (bar.Width <= 0 || bar.Height <= 0) return;
			Color start = FStartColor != Color.Empty ? FStartColor : SystemColors.Highlight;
			Color end = FEndColor != Color.Empty ? FEndColor : start;
			using (Brush b = start == end ? (Brush)new SolidBrush(start) : new LinearGradientBrush(new Rectangle(bar.X, bar.Y, Math.Max(bar.Width, 1), bar.Height), start, end, LinearGradientMode.Vertical))
			{
				if (FProgressViewStyle == ProgressViewStyle.Broken)
				{
					int block = Math.Max(4, bar.Height * 2 / 3);
					for (int x = bar.X; x < bar.Right; x += block + 2)
						g.FillRectangle(b, new Rectangle(x, bar.Y, Math.Min(block, bar.Right - x), bar.Height));
				}
				else
					g.FillRectangle(b, bar);
			}
		}

		protected void DrawFrame(Graphics g, Rectangle bounds)
		{
			using (SolidBrush back = new SolidBrush(SystemColors.Window)) g.FillRectangle(back, bounds);
			g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
		}

		protected void DrawTitle(Graphics g, Rectangle bounds, string text, AppearanceObject appearance)
		{
			if (!FShowTitle || string.IsNullOrEmpty(text)) return;
			AppearanceObject app = appearance ?? Appearance;
			using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			using (SolidBrush b = new SolidBrush(app.GetForeColor()))
				g.DrawString(text, app.GetFont(), b, bounds, sf);
		}
	}

	public partial class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
	{
		private int FMinimum;
		private int FMaximum = 100;
		private int FStep = 10;
		private bool FPercentView = true;

		public override string EditorTypeName { get { return "ProgressBarControl"; } }
		protected override Type EditorType { get { return typeof(ProgressBarControl); } }

		public int Minimum { get { return FMinimum; } set { FMinimum = value; OnPropertiesChanged(); } }
		public int Maximum { get { return FMaximum; } set { FMaximum = value; OnPropertiesChanged(); } }
		public int Step { get { return FStep; } set { FStep = value; } }
		public bool PercentView { get { return FPercentView; } set { FPercentView = value; OnPropertiesChanged(); } }
		public bool FlowAnimationEnabled { get; set; }

		/// <summary>
		/// FlowAnimationEnabled is not copied here, unlike DevExpress, whose Assign copies every
		/// setting of the source item.
		/// </summary>
		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemProgressBar source = item as RepositoryItemProgressBar;
			if (source == null) return;
			FMinimum = source.FMinimum;
			FMaximum = source.FMaximum;
			FStep = source.FStep;
			FPercentView = source.FPercentView;
		}

		/// <summary>The position a value stands for, within Minimum..Maximum.</summary>
		public int GetPosition(object value)
		{
			if (value == null || value is DBNull) return FMinimum;
			double d;
			try { d = Convert.ToDouble(value); }
			catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException) { return FMinimum; }
			int p = (int)Math.Round(d);
			return Math.Max(FMinimum, Math.Min(FMaximum, p));
		}

		/// <summary>The share of the range a value fills, 0..1.</summary>
		public double GetPercent(object value)
		{
			int range = FMaximum - FMinimum;
			return range <= 0 ? 0 : (double)(GetPosition(value) - FMinimum) / range;
		}

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			if (FPercentView) return ((int)Math.Round(GetPercent(editValue) * 100)) + "%";
			return GetPosition(editValue).ToString();
		}

		public override bool IsNullValue(object editValue) { return false; }

		public override void DrawEditValue(Graphics g, Rectangle bounds, object value, AppearanceObject appearance)
		{
			Rectangle r = Rectangle.Inflate(bounds, -1, -1);
			if (r.Width <= 2 || r.Height <= 2) return;
			DrawFrame(g, r);
			Rectangle inner = Rectangle.Inflate(r, -1, -1);
			DrawBar(g, new Rectangle(inner.X, inner.Y, (int)(inner.Width * GetPercent(value)), inner.Height));
			DrawTitle(g, r, GetDisplayText(value), appearance);
		}
	}
}
