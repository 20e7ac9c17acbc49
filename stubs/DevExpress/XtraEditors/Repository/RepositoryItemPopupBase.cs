// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemPopupBase: the settings and events of an editor that
// opens a popup (when it opens, its size, the key that closes it; QueryPopUp, Popup, QueryCloseUp, CloseUp, Closed).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		private readonly AppearanceObject FAppearanceDropDown = new AppearanceObject();

		protected override void AddDefaultButtons()
		{
			Buttons.Add(new EditorButton(ButtonPredefines.Combo));
		}

		public override string EditorTypeName { get { return "PopupBaseEdit"; } }

		public event CancelEventHandler QueryPopUp;
		public event CancelEventHandler QueryCloseUp;
		public event EventHandler Popup;
		public event CloseUpEventHandler CloseUp;
		public event ClosedEventHandler Closed;

		public AppearanceObject AppearanceDropDown { get { return FAppearanceDropDown; } }
		public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
		public bool PopupSizeable { get; set; } = true;
		public bool CloseOnOuterMouseClick { get; set; } = true;
		public bool CloseOnLostFocus { get; set; } = true;
		public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(Keys.F4);
		public Size PopupFormMinSize { get; set; } = Size.Empty;
		public Size PopupFormSize { get; set; } = Size.Empty;
		public bool ImmediatePopup { get; set; }
		public bool ShowPopupShadow { get; set; } = true;

		/// <summary>
		/// CloseOnLostFocus, ShowPopupShadow and the handlers of QueryPopUp, Popup, QueryCloseUp,
		/// CloseUp and Closed are not copied here; DevExpress's Assign copies all of an item's
		/// settings and its event handlers.
		/// </summary>
		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemPopupBase source = item as RepositoryItemPopupBase;
			if (source == null) return;
			FAppearanceDropDown.Assign(source.FAppearanceDropDown);
			ShowDropDown = source.ShowDropDown;
			PopupSizeable = source.PopupSizeable;
			CloseOnOuterMouseClick = source.CloseOnOuterMouseClick;
			CloseUpKey = source.CloseUpKey;
			PopupFormMinSize = source.PopupFormMinSize;
			PopupFormSize = source.PopupFormSize;
			ImmediatePopup = source.ImmediatePopup;
		}

		protected internal virtual void RaiseQueryPopUp(object sender, CancelEventArgs e) { QueryPopUp?.Invoke(sender, e); }
		protected internal virtual void RaiseQueryCloseUp(object sender, CancelEventArgs e) { QueryCloseUp?.Invoke(sender, e); }
		protected internal virtual void RaisePopup(object sender, EventArgs e) { Popup?.Invoke(sender, e); }
		protected internal virtual void RaiseCloseUp(object sender, CloseUpEventArgs e) { CloseUp?.Invoke(sender, e); }
		protected internal virtual void RaiseClosed(object sender, ClosedEventArgs e) { Closed?.Invoke(sender, e); }
	}
}
