// Stands in for DevExpress.XtraEditors.XtraForm: a Form with an appearance and a look-and-feel.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public partial class XtraForm : Form
	{
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private readonly UserLookAndFeel FLookAndFeel;

		public XtraForm()
		{
			FLookAndFeel = new UserLookAndFeel(this);
			FAppearance.Changed += (s, e) => AppearanceHelper.Apply(this, FAppearance, false);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get { return FAppearance; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		public bool AllowFormSkin { get; set; } = true;
		public bool AllowMdiBar { get; set; }
	}
}
