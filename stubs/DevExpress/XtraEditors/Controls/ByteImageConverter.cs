// Stands in for DevExpress.XtraEditors.Controls.ByteImageConverter: turns images into bytes and back.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DevExpress.XtraEditors.Controls
{
	public static class ByteImageConverter
	{
		public static byte[] ToByteArray(Image image, ImageFormat format)
		{
			if (image == null) return null;
			using (MemoryStream ms = new MemoryStream())
			{
				image.Save(ms, format ?? ImageFormat.Png);
				return ms.ToArray();
			}
		}

		public static Image FromByteArray(byte[] data)
		{
			if (data == null || data.Length == 0) return null;
			using (MemoryStream ms = new MemoryStream(data))
			using (Image image = Image.FromStream(ms))
				return new Bitmap(image);
		}

		/// <summary>The image a value stands for: an image, its bytes, or null.</summary>
		public static Image ToImage(object value)
		{
			Image image = value as Image;
			if (image != null) return image;
			byte[] data = value as byte[];
			if (data == null) return null;
			try { return FromByteArray(data); }
			catch (ArgumentException) { return null; }
		}
	}
}
