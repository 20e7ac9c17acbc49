// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox: the settings of an image combo box
// (items with a text, a value and an image; the image lists) and how it shows a value as the item's image and text.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		public RepositoryItemImageComboBox()
		{
			TextEditStyle = TextEditStyles.DisableTextEditor;
		}

		protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxItemCollection(); }

		public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
		protected override Type EditorType { get { return typeof(ImageComboBoxEdit); } }

		public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }

		public object SmallImages { get; set; }
		public object LargeImages { get; set; }
		public HorzAlignment GlyphAlignment { get; set; } = HorzAlignment.Default;

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemImageComboBox source = item as RepositoryItemImageComboBox;
			if (source == null) return;
			SmallImages = source.SmallImages;
			LargeImages = source.LargeImages;
			GlyphAlignment = source.GlyphAlignment;
		}

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			ImageComboBoxItem item = Items.GetItem(editValue);
			return item != null ? item.Description : base.ConvertToDisplayText(format, editValue);
		}

		/// <summary>The image of the item whose value is given, or null.</summary>
		public Image GetImage(object editValue)
		{
			ImageComboBoxItem item = Items.GetItem(editValue);
			return item == null ? null : ImageCollection.GetImageListImage(SmallImages, item.ImageIndex);
		}

		public override void DrawEditValue(Graphics g, Rectangle bounds, object value, AppearanceObject appearance)
		{
			Image img = GetImage(value);
			if (img != null)
			{
				bool far = GlyphAlignment == HorzAlignment.Far;
				bool center = GlyphAlignment == HorzAlignment.Center;
				int x = center ? bounds.X + (bounds.Width - img.Width) / 2 : far ? bounds.Right - img.Width - 2 : bounds.X + 2;
				g.DrawImage(img, x, bounds.Y + (bounds.Height - img.Height) / 2, img.Width, img.Height);
				if (center) return;
				bounds = far ? new Rectangle(bounds.X, bounds.Y, bounds.Width - img.Width - 4, bounds.Height)
					: new Rectangle(bounds.X + img.Width + 4, bounds.Y, bounds.Width - img.Width - 4, bounds.Height);
			}
			base.DrawEditValue(g, bounds, value, appearance);
		}
	}
}
