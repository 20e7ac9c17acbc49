// Stands in for DevExpress.XtraEditors.XtraUserControl: a UserControl with an appearance and a look-and-feel.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public partial class XtraUserControl : UserControl
	{
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private readonly UserLookAndFeel FLookAndFeel;
		private readonly ToolTipHost FTips;

		public XtraUserControl()
		{
			FLookAndFeel = new UserLookAndFeel(this);
			FTips = new ToolTipHost(this);
			FAppearance.Changed += (s, e) => AppearanceHelper.Apply(this, FAppearance, false);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get { return FAppearance; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		public SuperToolTip SuperTip { get { return FTips.SuperTip; } set { FTips.SuperTip = value; } }
		public string ToolTip { get { return FTips.ToolTip; } set { FTips.ToolTip = value; } }
		public ToolTipController ToolTipController { get { return FTips.Controller; } set { FTips.Controller = value; } }
	}
}
