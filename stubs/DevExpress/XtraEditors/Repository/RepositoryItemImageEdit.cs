// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemImageEdit: the settings of an editor that shows an
// image in a popup; in a cell it draws the image.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemImageEdit : RepositoryItemPopupBase
	{
		public RepositoryItemImageEdit()
		{
			TextEditStyle = TextEditStyles.HideTextEditor;
		}

		public override string EditorTypeName { get { return "ImageEdit"; } }
		protected override Type EditorType { get { return typeof(ImageEdit); } }

		/// <summary>
		/// Assign is not overridden here, so SizeMode, PictureStoreMode and ShowMenu are not copied
		/// by Assign in this stub, unlike DevExpress, whose Assign copies an item's settings.
		/// </summary>
		public PictureSizeMode SizeMode { get; set; } = PictureSizeMode.Zoom;
		public PictureStoreMode PictureStoreMode { get; set; } = PictureStoreMode.Default;
		public bool ShowMenu { get; set; } = true;

		public Image GetImage(object value) { return ByteImageConverter.ToImage(value); }

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			return editValue is Image || editValue is byte[] ? string.Empty : base.ConvertToDisplayText(format, editValue);
		}

		public override void DrawEditValue(Graphics g, Rectangle bounds, object value, AppearanceObject appearance)
		{
			Image img = GetImage(value);
			if (img == null) { base.DrawEditValue(g, bounds, value, appearance); return; }
			int w = img.Width, h = img.Height;
			if (w > bounds.Width || h > bounds.Height)
			{
				double k = Math.Min((double)bounds.Width / w, (double)bounds.Height / h);
				w = (int)(w * k); h = (int)(h * k);
			}
			g.DrawImage(img, bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h);
		}
	}
}
