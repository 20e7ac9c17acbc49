// Stands in for DevExpress.Utils.ImageCollection and ImageCollectionStreamer: a list of images that controls
// take by index.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace DevExpress.Utils
{
	public partial class ImageCollection : Component, ISupportInitialize
	{
		private readonly Images FImages;
		private Size FImageSize = new Size(16, 16);
		private Color FTransparentColor = Color.Empty;

		public event EventHandler Changed;

		public ImageCollection()
		{
			FImages = new Images(this);
		}

		public ImageCollection(IContainer container) : this()
		{
			container?.Add(this);
		}

		public Images Images { get { return FImages; } }

		public Size ImageSize { get { return FImageSize; } set { FImageSize = value; OnChanged(); } }

		public Color TransparentColor { get { return FTransparentColor; } set { FTransparentColor = value; OnChanged(); } }

		/// <summary>Loads the images a designer stored.</summary>
		public ImageCollectionStreamer ImageStream
		{
			get { return new ImageCollectionStreamer(this); }
			set
			{
				FImages.Clear();
				if (value == null) return;
				foreach (Image image in value.Images) FImages.Add(image);
			}
		}

		public int Count { get { return FImages.Count; } }

		private int FInitCount;

		/// <summary>Holds back Changed while a designer fills the collection.</summary>
		public void BeginInit() { FInitCount++; }

		public void EndInit()
		{
			if (FInitCount > 0 && --FInitCount == 0) OnChanged();
		}

		public void AddImage(Image image) { FImages.Add(image); }

		public void AddImage(Image image, string name) { FImages.Add(image, name); }

		internal void OnChanged()
		{
			if (FInitCount > 0) return;
			Changed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The image at an index, or null outside the list (callers pass -1 for none).</summary>
		public static Image GetImageListImage(object images, int index)
		{
			if (index < 0) return null;
			ImageCollection col = images as ImageCollection;
			if (col != null) return index < col.Images.Count ? col.Images[index] : null;
			System.Windows.Forms.ImageList list = images as System.Windows.Forms.ImageList;
			if (list != null) return index < list.Images.Count ? list.Images[index] : null;
			return null;
		}
	}

	/// <summary>The images of an ImageCollection, with their names.</summary>
	public partial class Images : IEnumerable<Image>
	{
		private readonly ImageCollection FOwner;
		private readonly List<Image> FList = new List<Image>();
		private readonly List<string> FKeys = new List<string>();

		internal Images(ImageCollection owner) { FOwner = owner; }

		public int Count { get { return FList.Count; } }

		public Image this[int index] { get { return FList[index]; } set { FList[index] = value; FOwner?.OnChanged(); } }

		public Image this[string name]
		{
			get
			{
				int i = FKeys.IndexOf(name);
				return i < 0 ? null : FList[i];
			}
		}

		public List<string> Keys { get { return FKeys; } }

		public int Add(Image image) { return Add(image, string.Empty); }

		public int Add(Image image, string name)
		{
			FList.Add(image);
			FKeys.Add(name ?? string.Empty);
			FOwner?.OnChanged();
			return FList.Count - 1;
		}

		/// <summary>Names the image at an index.</summary>
		public void SetKeyName(int index, string name)
		{
			FKeys[index] = name ?? string.Empty;
		}

		public void AddRange(Image[] images) { foreach (Image i in images) Add(i); }

		public int IndexOf(Image image) { return FList.IndexOf(image); }

		public void RemoveAt(int index)
		{
			FList.RemoveAt(index);
			FKeys.RemoveAt(index);
			FOwner?.OnChanged();
		}

		public void Clear()
		{
			FList.Clear();
			FKeys.Clear();
			FOwner?.OnChanged();
		}

		public IEnumerator<Image> GetEnumerator() { return FList.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return FList.GetEnumerator(); }
	}

	/// <summary>The stored form of an ImageCollection's images (each as a PNG).</summary>
	[Serializable]
	public partial class ImageCollectionStreamer : ISerializable
	{
		private readonly List<Image> FImages = new List<Image>();

		public ImageCollectionStreamer() { }

		public ImageCollectionStreamer(ImageCollection collection)
		{
			if (collection != null) FImages.AddRange(collection.Images);
		}

		protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
		{
			int count = 0;
			foreach (SerializationEntry entry in info)
				if (entry.Name == "Count") count = Convert.ToInt32(entry.Value);
			for (int i = 0; i < count; i++)
			{
				byte[] data = (byte[])info.GetValue("Image" + i, typeof(byte[]));
				using (System.IO.MemoryStream ms = new System.IO.MemoryStream(data))
					FImages.Add(new Bitmap(Image.FromStream(ms)));
			}
		}

		public List<Image> Images { get { return FImages; } }

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Count", FImages.Count);
			for (int i = 0; i < FImages.Count; i++)
			{
				using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
				{
					FImages[i].Save(ms, System.Drawing.Imaging.ImageFormat.Png);
					info.AddValue("Image" + i, ms.ToArray());
				}
			}
		}
	}
}
