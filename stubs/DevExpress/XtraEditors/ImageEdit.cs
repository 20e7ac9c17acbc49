// Stands in for DevExpress.XtraEditors.ImageEdit: shows a small image and opens it full size in a popup.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class ImageEdit : PopupBaseEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemImageEdit Properties { get { return (RepositoryItemImageEdit)base.Properties; } }

		public Image Image { get { return Properties.GetImage(EditValue); } set { EditValue = value; } }

		protected override Control CreatePopupContent()
		{
			PictureEdit picture = new PictureEdit();
			picture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			picture.Properties.ReadOnly = true;
			return picture;
		}

		protected override void OnBeforeShowPopup(Control content)
		{
			((PictureEdit)content).EditValue = EditValue;
		}

		protected override Size CalcPopupSize(Control content)
		{
			Image img = Image;
			Size s = img == null ? new Size(200, 150) : new Size(img.Width + 6, img.Height + 6);
			Size min = Properties.PopupFormMinSize;
			return new Size(System.Math.Max(System.Math.Max(s.Width, Width), min.Width), System.Math.Max(s.Height, min.Height));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Image img = Image;
			if (img == null) return;
			Rectangle r = ContentBounds;
			Properties.DrawEditValue(e.Graphics, r, EditValue, null);
		}
	}
}
