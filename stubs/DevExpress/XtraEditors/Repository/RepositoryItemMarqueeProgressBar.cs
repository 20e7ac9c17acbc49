// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar: the settings of a progress bar
// that shows work going on without a measure (a block moving to and fro).
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
	{
		private bool FStopped;
		private int FMarqueeAnimationSpeed = 100;
		private int FMarqueeWidth = 50;

		public override string EditorTypeName { get { return "MarqueeProgressBarControl"; } }
		protected override Type EditorType { get { return typeof(MarqueeProgressBarControl); } }

		public bool Stopped { get { return FStopped; } set { FStopped = value; OnPropertiesChanged(); } }
		public int MarqueeAnimationSpeed { get { return FMarqueeAnimationSpeed; } set { FMarqueeAnimationSpeed = Math.Max(1, value); OnPropertiesChanged(); } }
		public int MarqueeWidth { get { return FMarqueeWidth; } set { FMarqueeWidth = Math.Max(1, value); OnPropertiesChanged(); } }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemMarqueeProgressBar source = item as RepositoryItemMarqueeProgressBar;
			if (source == null) return;
			FStopped = source.FStopped;
			FMarqueeAnimationSpeed = source.FMarqueeAnimationSpeed;
			FMarqueeWidth = source.FMarqueeWidth;
		}

		public override bool IsNullValue(object editValue) { return false; }

		/// <summary>Draws the bar with the moving block at a phase (0..1 of its way across and back).</summary>
		public void DrawMarquee(Graphics g, Rectangle bounds, double phase, string title, AppearanceObject appearance)
		{
			Rectangle r = Rectangle.Inflate(bounds, -1, -1);
			if (r.Width <= 2 || r.Height <= 2) return;
			DrawFrame(g, r);
			Rectangle inner = Rectangle.Inflate(r, -1, -1);
			if (!FStopped)
			{
				int w = Math.Min(FMarqueeWidth, inner.Width);
				double t = phase < 0.5 ? phase * 2 : (1 - phase) * 2;
				int x = inner.X + (int)((inner.Width - w) * t);
				DrawBar(g, new Rectangle(x, inner.Y, w, inner.Height));
			}
			DrawTitle(g, r, title, appearance);
		}

		public override void DrawEditValue(Graphics g, Rectangle bounds, object value, AppearanceObject appearance)
		{
			DrawMarquee(g, bounds, 0, GetDisplayText(value), appearance);
		}
	}
}
