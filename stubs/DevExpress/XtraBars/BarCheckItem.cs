// Stands in for DevExpress.XtraBars.BarCheckItem: a bar or menu item that is checked or not; a click turns it over
// and raises CheckedChanged and ItemClick.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public partial class BarCheckItem : BarItem
	{
		private bool FChecked;
		private int FGroupIndex;

		public event ItemClickEventHandler CheckedChanged;

		public BarCheckItem() { }

		public BarCheckItem(BarManager manager) : base(manager) { }

		public BarCheckItem(BarManager manager, bool isChecked) : base(manager)
		{
			FChecked = isChecked;
		}

		public bool Checked
		{
			get { return FChecked; }
			set
			{
				if (FChecked == value) return;
				FChecked = value;
				RefreshLinks();
				OnCheckedChanged(null);
			}
		}

		/// <summary>Check items sharing a group index other than 0 are checked one at a time.</summary>
		public int GroupIndex
		{
			get { return FGroupIndex; }
			set { FGroupIndex = value; }
		}

		private void OnCheckedChanged(BarItemLink link)
		{
			if (FChecked && FGroupIndex != 0 && Manager != null)
			{
				foreach (BarItem item in Manager.Items)
				{
					BarCheckItem other = item as BarCheckItem;
					if (other != null && other != this && other.FGroupIndex == FGroupIndex) other.Checked = false;
				}
			}
			ItemClickEventHandler handler = CheckedChanged;
			if (handler != null) handler(this, new ItemClickEventArgs(this, link));
		}

		internal override void UpdateView(ToolStripItem view, BarItemLink link, bool inMenu)
		{
			base.UpdateView(view, link, inMenu);
			ToolStripButton button = view as ToolStripButton;
			if (button != null) button.Checked = FChecked;
			ToolStripMenuItem menuItem = view as ToolStripMenuItem;
			if (menuItem != null) menuItem.Checked = FChecked;
		}

		internal override void OnClick(BarItemLink link)
		{
			if (!Enabled) return;
			if (!(FChecked && FGroupIndex != 0))
			{
				FChecked = !FChecked;
				RefreshLinks();
				OnCheckedChanged(link);
			}
			base.OnClick(link);
		}
	}
}
