// Stands in for DevExpress.XtraReports.UI.XRControlCollection: the child controls of a report
// control; adding a control makes this collection's owner its parent.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraReports.UI
{
	public partial class XRControlCollection : CollectionBase
	{
		private readonly XRControl FOwner;

		public XRControlCollection(XRControl owner)
		{
			FOwner = owner;
		}

		public XRControl Owner { get { return FOwner; } }

		public XRControl this[int index] { get { return (XRControl)List[index]; } }

		public XRControl this[string name]
		{
			get
			{
				foreach (XRControl c in List)
					if (c.Name == name) return c;
				return null;
			}
		}

		public int Add(XRControl control)
		{
			return List.Add(control);
		}

		public void AddRange(XRControl[] controls)
		{
			foreach (XRControl c in controls) Add(c);
		}

		public void Remove(XRControl control)
		{
			if (List.Contains(control)) List.Remove(control);
		}

		public bool Contains(XRControl control)
		{
			return List.Contains(control);
		}

		public int IndexOf(XRControl control)
		{
			return List.IndexOf(control);
		}

		public void SetChildIndex(XRControl control, int index)
		{
			int i = InnerList.IndexOf(control);
			if (i < 0) return;
			InnerList.RemoveAt(i);
			if (index < 0) index = 0;
			if (index > InnerList.Count) index = InnerList.Count;
			InnerList.Insert(index, control);
		}

		public XRControl[] ToArray()
		{
			XRControl[] a = new XRControl[Count];
			InnerList.CopyTo(a);
			return a;
		}

		protected override void OnValidate(object value)
		{
			if (!(value is XRControl)) throw new System.ArgumentException("Only report controls can be added.", nameof(value));
		}

		protected override void OnInsertComplete(int index, object value)
		{
			XRControl c = (XRControl)value;
			if (c.Parent != null && c.Parent != FOwner) c.Parent.Controls.Remove(c);
			c.Parent = FOwner;
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			XRControl c = (XRControl)value;
			if (c.Parent == FOwner) c.Parent = null;
		}

		protected override void OnClear()
		{
			foreach (XRControl c in InnerList) if (c.Parent == FOwner) c.Parent = null;
		}
	}
}
