// Stands in for DevExpress.XtraEditors.Mask.MaskType and MaskProperties' AutoComplete type: the kind of input
// mask a text editor applies.
namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }

	public enum AutoCompleteType { Default, None, Strong, Optimistic }
}
