// Stands in for DevExpress.XtraEditors.PictureEdit: shows an image (its edit value, an Image or its bytes); its menu
// copies, pastes, loads and clears the image.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class PictureEdit : BaseEdit, IPictureMenu
	{
		private ContextMenuStrip FMenu;

		public PictureEdit()
		{
			SetStyle(ControlStyles.Selectable, true);
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPictureEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

		/// <summary>The image shown.</summary>
		public Image Image
		{
			get { return Properties.GetImage(EditValue); }
			set
			{
				if (Properties.PictureStoreMode == PictureStoreMode.ByteArray)
					EditValue = ByteImageConverter.ToByteArray(value, System.Drawing.Imaging.ImageFormat.Png);
				else
					EditValue = value;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Right && Properties.ShowMenu) ShowMenu(e.Location);
		}

		private void ShowMenu(Point p)
		{
			if (FMenu == null)
			{
				// The captions here are fixed English text. DevExpress takes these menu captions
				// from its localizer, so they follow the interface language.
				FMenu = new ContextMenuStrip();
				FMenu.Items.Add("Cut", null, (s, e) => { CopyImage(); if (!Properties.ReadOnly) Image = null; });
				FMenu.Items.Add("Copy", null, (s, e) => CopyImage());
				FMenu.Items.Add("Paste", null, (s, e) => { if (!Properties.ReadOnly && Clipboard.ContainsImage()) SetImageByUser(Clipboard.GetImage()); });
				FMenu.Items.Add("Delete", null, (s, e) => { if (!Properties.ReadOnly) SetImageByUser(null); });
				FMenu.Items.Add(new ToolStripSeparator());
				FMenu.Items.Add("Load...", null, (s, e) => LoadImage());
				FMenu.Items.Add("Save...", null, (s, e) => SaveImage());
			}
			bool hasImage = Image != null, ro = Properties.ReadOnly;
			FMenu.Items[0].Enabled = hasImage && !ro;
			FMenu.Items[1].Enabled = hasImage;
			FMenu.Items[2].Enabled = !ro && Clipboard.ContainsImage();
			FMenu.Items[3].Enabled = hasImage && !ro;
			FMenu.Items[5].Enabled = !ro;
			FMenu.Items[6].Enabled = hasImage;
			FMenu.Show(this, p);
		}

		private void SetImageByUser(Image image)
		{
			object value = image;
			if (Properties.PictureStoreMode == PictureStoreMode.ByteArray) value = ByteImageConverter.ToByteArray(image, System.Drawing.Imaging.ImageFormat.Png);
			SetEditValue(value, true);
		}

		public void CopyImage() { if (Image != null) Clipboard.SetImage(Image); }

		public void LoadImage()
		{
			using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico|All files|*.*" })
			{
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				using (Image img = Image.FromFile(dlg.FileName)) SetImageByUser(new Bitmap(img));
			}
		}

		public void SaveImage()
		{
			Image img = Image;
			if (img == null) return;
			using (SaveFileDialog dlg = new SaveFileDialog { Filter = "PNG|*.png|Bitmap|*.bmp|JPEG|*.jpg" })
			{
				if (dlg.ShowDialog(this) != DialogResult.OK) return;
				System.Drawing.Imaging.ImageFormat f = dlg.FilterIndex == 2 ? System.Drawing.Imaging.ImageFormat.Bmp
					: dlg.FilterIndex == 3 ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png;
				img.Save(dlg.FileName, f);
			}
		}

		protected override Color DefaultBackColor_ { get { return Parent != null ? Parent.BackColor : SystemColors.Window; } }

		protected override void DrawContent(Graphics g, Rectangle bounds)
		{
			Image img = Image;
			if (img == null)
			{
				if (!string.IsNullOrEmpty(Properties.NullText))
					TextRenderer.DrawText(g, Properties.NullText, Font, bounds, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				return;
			}
			Rectangle r = Properties.CalcImageBounds(img.Size, bounds);
			if (Enabled) g.DrawImage(img, r);
			else ControlPaint.DrawImageDisabled(g, img, r.X, r.Y, BackColor);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && FMenu != null) FMenu.Dispose();
			base.Dispose(disposing);
		}
	}
}
