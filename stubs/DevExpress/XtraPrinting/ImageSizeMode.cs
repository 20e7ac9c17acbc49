// Stands in for DevExpress.XtraPrinting.ImageSizeMode: how a report picture box fits its image.
namespace DevExpress.XtraPrinting
{
	public enum ImageSizeMode
	{
		Normal = 0,
		StretchImage = 1,
		AutoSize = 2,
		CenterImage = 3,
		ZoomImage = 4,
		Squeeze = 5,
		Cover = 6
	}
}
