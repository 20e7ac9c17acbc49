// Stands in for DevExpress.XtraEditors.ProgressBarBaseControl: the base of the progress bars (no focus, no border,
// the parent's background).
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public abstract partial class ProgressBarBaseControl : BaseEdit
	{
		protected ProgressBarBaseControl()
		{
			TabStop = false;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemBaseProgressBar Properties { get { return (RepositoryItemBaseProgressBar)base.Properties; } }

		protected override Size DefaultEditSize { get { return new Size(100, 18); } }
		protected override bool PaintFocusRect { get { return false; } }
		protected override bool HasBorder { get { return false; } }
		protected override Color DefaultBackColor_ { get { return Parent != null ? Parent.BackColor : SystemColors.Control; } }
	}
}
