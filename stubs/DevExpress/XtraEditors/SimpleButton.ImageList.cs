// Stands in for DevExpress.XtraEditors.SimpleButton's ImageList and ImageIndex: the button's image is
// the image at ImageIndex of its ImageList, which may be a DevExpress.Utils.ImageCollection or a
// System.Windows.Forms.ImageList; a collection filled later (a designer's EndInit) shows at once.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public partial class SimpleButton
	{
		private object FImageList;
		private int FImageIndex = -1;

		[DefaultValue(null)]
		public new object ImageList
		{
			get { return FImageList; }
			set
			{
				ImageCollection oldCol = FImageList as ImageCollection;
				if (oldCol != null) oldCol.Changed -= ImageCollection_Changed;
				FImageList = value;
				ImageCollection col = value as ImageCollection;
				if (col != null) col.Changed += ImageCollection_Changed;
				base.ImageList = value as System.Windows.Forms.ImageList;
				ApplyListImage();
			}
		}

		[DefaultValue(-1)]
		public new int ImageIndex
		{
			get { return FImageIndex; }
			set
			{
				FImageIndex = value;
				ApplyListImage();
			}
		}

		private void ImageCollection_Changed(object sender, EventArgs e)
		{
			ApplyListImage();
		}

		private void ApplyListImage()
		{
			if (FImageList is System.Windows.Forms.ImageList)
			{
				base.ImageIndex = FImageIndex;
				return;
			}
			if (FImageList is ImageCollection)
				Image = ImageCollection.GetImageListImage(FImageList, FImageIndex);
		}
	}
}
