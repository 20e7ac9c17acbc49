// Stands in for DevExpress.XtraReports.UI.XRPictureBox: a report picture; with Sizing AutoSize it
// takes the size of its image, otherwise it fits the image to its bounds.
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	public partial class XRPictureBox : XRControl
	{
		private Image FImage;
		private ImageSizeMode FSizing;

		public Image Image
		{
			get { return FImage; }
			set { FImage = value; FitToImage(); }
		}

		public ImageSizeMode Sizing
		{
			get { return FSizing; }
			set { FSizing = value; FitToImage(); }
		}

		/// <summary>The image's size in report units (hundredths of an inch).</summary>
		internal SizeF ImageSizeInUnits
		{
			get
			{
				return FImage == null ? SizeF.Empty : SizeInUnits(FImage);
			}
		}

		private void FitToImage()
		{
			if (FImage != null && FSizing == ImageSizeMode.AutoSize) SizeF = ImageSizeInUnits;
		}

		internal override string GetPrintText()
		{
			return string.Empty;
		}

		internal protected override float MeasureContentHeight(Graphics g, float width)
		{
			return FImage == null ? 0F : (FSizing == ImageSizeMode.AutoSize ? ImageSizeInUnits.Height : HeightF);
		}

		internal protected override void DrawContent(Graphics g, RectangleF rect)
		{
			if (FImage != null) DrawImage(g, FImage, FSizing, rect);
		}

		internal static SizeF SizeInUnits(Image image)
		{
			float hr = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96F;
			float vr = image.VerticalResolution > 0 ? image.VerticalResolution : 96F;
			return new SizeF(image.Width * 100F / hr, image.Height * 100F / vr);
		}

		/// <summary>Draws <paramref name="image"/> into <paramref name="rect"/> as <paramref name="sizing"/> says.</summary>
		internal static void DrawImage(Graphics g, Image image, ImageSizeMode sizing, RectangleF rect)
		{
			SizeF img = SizeInUnits(image);
			Image FImage = image;
			ImageSizeMode FSizing = sizing;
			RectangleF dest;
			switch (FSizing)
			{
				case ImageSizeMode.StretchImage:
					dest = rect;
					break;
				case ImageSizeMode.ZoomImage:
				case ImageSizeMode.Squeeze:
					{
						float k = System.Math.Min(rect.Width / img.Width, rect.Height / img.Height);
						if (FSizing == ImageSizeMode.Squeeze && k > 1F) k = 1F;
						SizeF s = new SizeF(img.Width * k, img.Height * k);
						dest = new RectangleF(rect.X + (rect.Width - s.Width) / 2, rect.Y + (rect.Height - s.Height) / 2, s.Width, s.Height);
					}
					break;
				case ImageSizeMode.CenterImage:
					dest = new RectangleF(rect.X + (rect.Width - img.Width) / 2, rect.Y + (rect.Height - img.Height) / 2, img.Width, img.Height);
					break;
				// Any mode without a case of its own draws one copy of the image at its own size
				// from the top-left corner; DevExpress's Tile mode repeats the image across the
				// control, which this stub does not do.
				default:
					dest = new RectangleF(rect.Location, img);
					break;
			}
			System.Drawing.Drawing2D.GraphicsState st = g.Save();
			g.IntersectClip(rect);
			g.DrawImage(FImage, dest);
			g.Restore(st);
		}
	}
}
