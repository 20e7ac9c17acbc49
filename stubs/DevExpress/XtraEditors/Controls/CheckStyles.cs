// Stands in for DevExpress.XtraEditors.Controls.CheckStyles and CheckBoxStyle: how a check editor draws its box.
namespace DevExpress.XtraEditors.Controls
{
	public enum CheckStyles { Standard, Radio, UserDefined, Style1, Style2, Style3, Style4, Default }

	public enum CheckBoxStyle { Default, CheckBox, Custom, SvgCheckBox1, SvgToggle1, SvgStar1, SvgFlag1, SvgHeart1, SvgThumb1, SvgLock1, SvgRadio1, SvgRadio2, SvgCheckBox2 }
}
