// Stands in for DevExpress.XtraEditors.Controls.PictureStoreMode and PictureSizeMode: how a picture editor keeps and
// sizes its image.
namespace DevExpress.XtraEditors.Controls
{
	public enum PictureStoreMode { Default, Image, ByteArray, Object }

	public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
}
