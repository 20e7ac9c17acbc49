// Stands in for DevExpress.XtraEditors.XtraScrollableControl: a container that scrolls its content.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public partial class XtraScrollableControl : ScrollableControl, ISupportInitialize
	{
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private readonly UserLookAndFeel FLookAndFeel;

		public XtraScrollableControl()
		{
			FLookAndFeel = new UserLookAndFeel(this);
			AutoScroll = true;
			FAppearance.Changed += (s, e) => AppearanceHelper.Apply(this, FAppearance, false);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get { return FAppearance; } }

		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		public void BeginInit() { SuspendLayout(); }
		public void EndInit() { ResumeLayout(true); }
	}
}
