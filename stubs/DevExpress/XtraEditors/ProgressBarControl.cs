// Stands in for DevExpress.XtraEditors.ProgressBarControl: a progress bar whose edit value is its position.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class ProgressBarControl : ProgressBarBaseControl
	{
		public ProgressBarControl()
		{
			base.EditValue = 0;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)((BaseEdit)this).Properties; } }

		/// <summary>The position, within Minimum..Maximum.</summary>
		public int Position
		{
			get { return Properties.GetPosition(EditValue); }
			set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
		}

		public void Increment(int value) { Position = Position + value; }

		public void PerformStep() { Position = Position + Properties.Step; }

		public void Decrement(int value) { Position = Position - value; }

		protected override void DrawContent(Graphics g, Rectangle bounds)
		{
			Properties.DrawEditValue(g, ClientRectangle, EditValue, ActiveAppearance);
		}
	}
}
