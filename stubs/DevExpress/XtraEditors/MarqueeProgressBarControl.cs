// Stands in for DevExpress.XtraEditors.MarqueeProgressBarControl: a progress bar with a block moving to and fro while
// it is visible and not stopped; its Text is the title it may show.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class MarqueeProgressBarControl : ProgressBarBaseControl
	{
		private readonly Timer FTimer = new Timer();
		private double FPhase;
		private const int Frames = 60;

		public MarqueeProgressBarControl()
		{
			FTimer.Tick += (s, e) => { FPhase = (FPhase + 1.0 / Frames) % 1.0; Invalidate(); };
			UpdateTimer();
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMarqueeProgressBar(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)((BaseEdit)this).Properties; } }


		public override string DisplayText { get { return EditValue == null ? string.Empty : Convert.ToString(EditValue); } }

		private void UpdateTimer()
		{
			if (FTimer == null) return;
			FTimer.Interval = Math.Max(10, Properties.MarqueeAnimationSpeed / 4);
			FTimer.Enabled = Visible && !Properties.Stopped && !IsDisposed;
		}

		protected override void OnPropertiesChanged()
		{
			UpdateTimer();
			base.OnPropertiesChanged();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			UpdateTimer();
		}

		protected override void DrawContent(Graphics g, Rectangle bounds)
		{
			Properties.DrawMarquee(g, ClientRectangle, FPhase, DisplayText, ActiveAppearance);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) FTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
