// Part of the stand-in for DevExpress.XtraEditors (no DevExpress type of its own): the tool-tip settings
// (ToolTip, ToolTipTitle, SuperTip, ToolTipController) that every editor and control carries, handed to the controller.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	internal sealed class ToolTipHost
	{
		private readonly Control FControl;
		private ToolTipController FController;
		private string FToolTip = string.Empty;
		private string FTitle = string.Empty;
		private SuperToolTip FSuperTip;

		public ToolTipHost(Control control)
		{
			FControl = control;
		}

		public ToolTipController Controller
		{
			get { return FController; }
			set
			{
				if (FController == value) return;
				Active.RemoveClientControl(FControl);
				FController = value;
				Apply();
			}
		}

		public string ToolTip { get { return FToolTip; } set { FToolTip = value ?? string.Empty; Apply(); } }
		public string Title { get { return FTitle; } set { FTitle = value ?? string.Empty; Apply(); } }
		public SuperToolTip SuperTip { get { return FSuperTip; } set { FSuperTip = value; Apply(); } }
		public ToolTipIconType IconType { get; set; }

		private ToolTipController Active { get { return FController ?? ToolTipController.DefaultController; } }

		private void Apply()
		{
			ToolTipController c = Active;
			if (FToolTip.Length == 0 && FTitle.Length == 0 && (FSuperTip == null || FSuperTip.IsEmpty) && FController == null)
			{
				c.RemoveClientControl(FControl);
				return;
			}
			c.SetToolTip(FControl, FToolTip);
			c.SetTitle(FControl, FTitle);
			c.SetSuperTip(FControl, FSuperTip);
			c.AddClientControl(FControl);
		}
	}
}
