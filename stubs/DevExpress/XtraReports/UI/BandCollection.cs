// Stands in for DevExpress.XtraReports.UI.BandCollection: the bands of a report (the same items
// as the report's Controls).
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraReports.UI
{
	public partial class BandCollection : IEnumerable
	{
		private readonly XtraReportBase FOwner;

		internal BandCollection(XtraReportBase owner)
		{
			FOwner = owner;
		}

		public int Count { get { return FOwner.Controls.Count; } }

		public Band this[int index] { get { return (Band)FOwner.Controls[index]; } }

		public Band this[string name] { get { return FOwner.Controls[name] as Band; } }

		public void Add(Band band)
		{
			FOwner.Controls.Add(band);
		}

		public void AddRange(Band[] bands)
		{
			foreach (Band b in bands) Add(b);
		}

		public void Remove(Band band)
		{
			FOwner.Controls.Remove(band);
		}

		public bool Contains(Band band)
		{
			return FOwner.Controls.Contains(band);
		}

		/// <summary>The bands of type <typeparamref name="T"/>, in collection order.</summary>
		internal List<T> OfType<T>() where T : Band
		{
			List<T> l = new List<T>();
			foreach (XRControl c in FOwner.Controls)
				if (c is T t) l.Add(t);
			return l;
		}

		public IEnumerator GetEnumerator()
		{
			return FOwner.Controls.GetEnumerator();
		}
	}
}
