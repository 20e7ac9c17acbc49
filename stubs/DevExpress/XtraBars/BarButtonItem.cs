// Stands in for DevExpress.XtraBars.BarButtonItem: a button on a bar or in a menu that raises ItemClick; with
// ButtonStyle DropDown it has a drop-down part that shows the links of its DropDownControl (a PopupMenu).
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public partial class BarButtonItem : BarItem
	{
		private BarButtonStyle FButtonStyle = BarButtonStyle.Default;
		private PopupMenu FDropDownControl;
		private bool FActAsDropDown;
		private bool FDown;
		private bool FAllowAllUp;
		private int FGroupIndex;

		/// <summary>Raised when Down changes (a check-style button).</summary>
		public event ItemClickEventHandler DownChanged;

		public BarButtonItem() { }

		public BarButtonItem(BarManager manager, string caption) : base(manager)
		{
			Caption = caption;
		}

		public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption)
		{
			ImageIndex = imageIndex;
		}

		public BarButtonStyle ButtonStyle
		{
			get { return FButtonStyle; }
			set { FButtonStyle = value; RefreshLinks(); }
		}

		/// <summary>The popup menu the drop-down part of the button shows.</summary>
		public PopupMenu DropDownControl
		{
			get { return FDropDownControl; }
			set { FDropDownControl = value; RefreshLinks(); }
		}

		/// <summary>Whether a click on any part of the button opens the drop-down instead of raising ItemClick.</summary>
		public bool ActAsDropDown
		{
			get { return FActAsDropDown; }
			set { FActAsDropDown = value; }
		}

		/// <summary>Whether a check-style button is pressed.</summary>
		public bool Down
		{
			get { return FDown; }
			set
			{
				if (FDown == value) return;
				FDown = value;
				RefreshLinks();
				ItemClickEventHandler handler = DownChanged;
				if (handler != null) handler(this, new ItemClickEventArgs(this, null));
			}
		}

		public bool AllowAllUp { get { return FAllowAllUp; } set { FAllowAllUp = value; } }

		public int GroupIndex { get { return FGroupIndex; } set { FGroupIndex = value; } }

		private bool IsDropDown
		{
			get
			{
				return (FButtonStyle == BarButtonStyle.DropDown || FButtonStyle == BarButtonStyle.CheckDropDown)
					&& FDropDownControl != null;
			}
		}

		private bool IsCheck
		{
			get { return FButtonStyle == BarButtonStyle.Check || FButtonStyle == BarButtonStyle.CheckDropDown; }
		}

		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			if (!IsDropDown) return base.CreateView(link, inMenu);
			if (inMenu)
			{
				ToolStripMenuItem menuItem = new ToolStripMenuItem();
				menuItem.DropDownOpening += delegate { FillDropDown(menuItem); };
				menuItem.Click += delegate { if (!FActAsDropDown) OnClick(link); };
				FillDropDown(menuItem);
				return menuItem;
			}
			ToolStripSplitButton split = new ToolStripSplitButton();
			split.DropDownOpening += delegate { FillDropDown(split); };
			split.ButtonClick += delegate
			{
				if (FActAsDropDown) split.ShowDropDown();
				else OnClick(link);
			};
			FillDropDown(split);
			return split;
		}

		/// <summary>Shows the links of the drop-down popup menu in a drop-down of the tool strip item.</summary>
		private void FillDropDown(ToolStripDropDownItem view)
		{
			if (FDropDownControl == null) return;
			FDropDownControl.RaiseBeforePopup();
			BarViews.Fill(view.DropDownItems, FDropDownControl.ItemLinks, true);
		}

		internal override void UpdateView(ToolStripItem view, BarItemLink link, bool inMenu)
		{
			base.UpdateView(view, link, inMenu);
			if (!IsCheck) return;
			ToolStripButton button = view as ToolStripButton;
			if (button != null) button.Checked = FDown;
			ToolStripMenuItem menuItem = view as ToolStripMenuItem;
			if (menuItem != null) menuItem.Checked = FDown;
		}

		internal override void OnClick(BarItemLink link)
		{
			if (!Enabled) return;
			if (IsCheck)
			{
				// a pressed button of a group stays down unless the group may have none pressed
				bool keepDown = FDown && FGroupIndex != 0 && !FAllowAllUp;
				if (!keepDown) Down = !FDown;
				if (FDown && FGroupIndex != 0 && Manager != null)
				{
					// the other pressed buttons of the group come up
					foreach (BarItem item in Manager.Items)
					{
						BarButtonItem other = item as BarButtonItem;
						if (other != null && other != this && other.FGroupIndex == FGroupIndex) other.Down = false;
					}
				}
			}
			base.OnClick(link);
		}
	}
}
