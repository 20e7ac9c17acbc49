// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit: the settings of a picture editor (how
// the image is sized and placed, its context menu, how it is kept) and how it draws a value as an image.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemPictureEdit : RepositoryItem
	{
		private PictureSizeMode FSizeMode = PictureSizeMode.Clip;
		private ContentAlignment FPictureAlignment = ContentAlignment.MiddleCenter;
		private readonly Dictionary<byte[], Image> FDecoded = new Dictionary<byte[], Image>();

		public override string EditorTypeName { get { return "PictureEdit"; } }
		protected override Type EditorType { get { return typeof(PictureEdit); } }

		public PictureSizeMode SizeMode { get { return FSizeMode; } set { FSizeMode = value; OnPropertiesChanged(); } }
		public ContentAlignment PictureAlignment { get { return FPictureAlignment; } set { FPictureAlignment = value; OnPropertiesChanged(); } }
		public bool ShowMenu { get; set; } = true;
		public bool ShowZoomSubMenu { get; set; }
		public double ZoomAccelerationFactor { get; set; } = 1;
		public PictureStoreMode PictureStoreMode { get; set; } = PictureStoreMode.Default;
		public Image ErrorImage { get; set; }
		public Image InitialImage { get; set; }

		/// <summary>
		/// Only the size mode, alignment, ShowMenu and store mode are copied here, so
		/// ShowZoomSubMenu, ZoomAccelerationFactor, ErrorImage and InitialImage keep their own
		/// values; DevExpress's Assign copies all of an item's settings.
		/// </summary>
		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemPictureEdit source = item as RepositoryItemPictureEdit;
			if (source == null) return;
			FSizeMode = source.FSizeMode;
			FPictureAlignment = source.FPictureAlignment;
			ShowMenu = source.ShowMenu;
			PictureStoreMode = source.PictureStoreMode;
		}

		/// <summary>The image a value stands for (an image, or its bytes, decoded once).</summary>
		public Image GetImage(object value)
		{
			byte[] data = value as byte[];
			if (data == null) return value as Image;
			Image img;
			if (!FDecoded.TryGetValue(data, out img))
			{
				img = ByteImageConverter.ToImage(data);
				if (FDecoded.Count > 64) FDecoded.Clear();
				FDecoded[data] = img;
			}
			return img;
		}

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			return editValue is Image || editValue is byte[] ? string.Empty : base.ConvertToDisplayText(format, editValue);
		}

		/// <summary>Where an image of a size goes within a rectangle, after the size mode and alignment.</summary>
		public Rectangle CalcImageBounds(Size image, Rectangle bounds)
		{
			Size s = image;
			switch (FSizeMode)
			{
				case PictureSizeMode.Stretch: return bounds;
				case PictureSizeMode.StretchHorizontal: s = new Size(bounds.Width, image.Height); break;
				case PictureSizeMode.StretchVertical: s = new Size(image.Width, bounds.Height); break;
				case PictureSizeMode.Zoom:
				case PictureSizeMode.Squeeze:
					if (FSizeMode == PictureSizeMode.Squeeze && image.Width <= bounds.Width && image.Height <= bounds.Height) break;
					double k = Math.Min((double)bounds.Width / Math.Max(1, image.Width), (double)bounds.Height / Math.Max(1, image.Height));
					s = new Size((int)(image.Width * k), (int)(image.Height * k));
					break;
			}
			string a = FPictureAlignment.ToString();
			int x = a.EndsWith("Left") ? bounds.X : a.EndsWith("Right") ? bounds.Right - s.Width : bounds.X + (bounds.Width - s.Width) / 2;
			int y = a.StartsWith("Top") ? bounds.Y : a.StartsWith("Bottom") ? bounds.Bottom - s.Height : bounds.Y + (bounds.Height - s.Height) / 2;
			return new Rectangle(x, y, s.Width, s.Height);
		}

		public override void DrawEditValue(Graphics g, Rectangle bounds, object value, AppearanceObject appearance)
		{
			Image img = GetImage(value);
			if (img == null) { base.DrawEditValue(g, bounds, value, appearance); return; }
			Rectangle r = CalcImageBounds(img.Size, bounds);
			Region clip = g.Clip;
			g.SetClip(bounds, System.Drawing.Drawing2D.CombineMode.Intersect);
			g.DrawImage(img, r);
			g.Clip = clip;
		}
	}
}
