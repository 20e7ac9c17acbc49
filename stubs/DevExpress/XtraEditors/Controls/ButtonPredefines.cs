// Stands in for DevExpress.XtraEditors.Controls.ButtonPredefines: the glyph an editor button shows.
namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph = 0, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown, Search, Clear, Separator }
}
