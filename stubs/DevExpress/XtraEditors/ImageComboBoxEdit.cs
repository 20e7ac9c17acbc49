// Stands in for DevExpress.XtraEditors.ImageComboBoxEdit: a combo box whose items carry a value and an image; the
// edit value is the picked item's value and the editor shows its image and text.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class ImageComboBoxEdit : ComboBoxEdit
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemImageComboBox(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

		public new ImageComboBoxItem SelectedItem
		{
			get { return (ImageComboBoxItem)base.SelectedItem; }
			set { base.SelectedItem = value; }
		}

		protected override object ItemToValue(object item)
		{
			ImageComboBoxItem i = item as ImageComboBoxItem;
			return i != null ? i.Value : item;
		}

		protected override int IndexOfValue(object value)
		{
			return Properties.Items.IndexOfValue(value);
		}

		protected override string ItemText(object item) { return item == null ? string.Empty : ((ImageComboBoxItem)item).Description; }

		protected override int ItemImageIndex(object item) { return item == null ? -1 : ((ImageComboBoxItem)item).ImageIndex; }

		protected override object ListImages { get { return Properties.SmallImages; } }

		private int ImageWidth
		{
			get
			{
				if (Properties.SmallImages == null) return 0;
				Image img = Properties.GetImage(EditValue);
				return (img != null ? img.Width : 16) + 4;
			}
		}

		protected override Rectangle ContentBounds
		{
			get
			{
				Rectangle r = base.ContentBounds;
				int w = ImageWidth;
				return w == 0 ? r : new Rectangle(r.X + w, r.Y, System.Math.Max(0, r.Width - w), r.Height);
			}
		}

		protected override void UpdateDisplay()
		{
			base.UpdateDisplay();
			LayoutInner();
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Image img = Properties.GetImage(EditValue);
			if (img == null) return;
			Rectangle r = ContentBounds;
			e.Graphics.DrawImage(img, r.X - img.Width - 2, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
		}
	}
}
