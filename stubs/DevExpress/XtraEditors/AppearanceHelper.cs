// Part of the stand-in for DevExpress.XtraEditors (no DevExpress type of its own): applies an AppearanceObject to a
// plain WinForms control (colours and font), for the controls that derive from one.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	internal static class AppearanceHelper
	{
		/// <summary>Sets the control's colours and font from the appearance; what the appearance does not use is reset.</summary>
		public static void Apply(Control control, AppearanceObject app, bool resetUnused)
		{
			if (app.Options.UseBackColor && app.BackColor != Color.Empty)
			{
				Color back = app.BackColor;
				// a control that cannot be see-through (a form) keeps its own colour for a transparent one
				if (back.A < 255 && !SupportsTransparency(control)) back = back == Color.Transparent ? control.Parent == null ? SystemColors.Control : control.Parent.BackColor : Color.FromArgb(255, back);
				control.BackColor = back;
			}
			else if (resetUnused) control.ResetBackColor();
			if (app.Options.UseForeColor && app.ForeColor != Color.Empty) control.ForeColor = app.ForeColor;
			else if (resetUnused) control.ResetForeColor();
			if (app.Options.UseFont) control.Font = app.GetFont();
			else if (resetUnused) control.ResetFont();
		}

		private static bool SupportsTransparency(Control control)
		{
			return control is Label || control is Panel || control is ButtonBase || control is UserControl;
		}
	}
}
