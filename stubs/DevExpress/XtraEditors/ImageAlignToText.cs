// Stands in for DevExpress.XtraEditors.ImageAlignToText: where a label draws its image against its text.
namespace DevExpress.XtraEditors
{
	public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
}
