// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit: the settings of an editor that
// shows a PopupContainerControl as its popup, and its QueryResultValue/QueryDisplayText events.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
	{
		private PopupContainerControl FPopupControl;

		public override string EditorTypeName { get { return "PopupContainerEdit"; } }
		protected override Type EditorType { get { return typeof(PopupContainerEdit); } }

		public event QueryResultValueEventHandler QueryResultValue;
		public event QueryDisplayTextEventHandler QueryDisplayText;

		public PopupContainerControl PopupControl
		{
			get { return FPopupControl; }
			set { FPopupControl = value; OnPropertiesChanged(); }
		}

		public bool UsePopupControlMinSize { get; set; }
		public bool ShowPopupCloseButton { get; set; } = true;

		/// <summary>
		/// The QueryResultValue and QueryDisplayText handlers are not copied here; DevExpress's
		/// Assign copies an item's event handlers along with its settings.
		/// </summary>
		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemPopupContainerEdit source = item as RepositoryItemPopupContainerEdit;
			if (source == null) return;
			FPopupControl = source.FPopupControl;
			UsePopupControlMinSize = source.UsePopupControlMinSize;
			ShowPopupCloseButton = source.ShowPopupCloseButton;
			CloseOnLostFocus = source.CloseOnLostFocus;
		}

		internal object RaiseQueryResultValue(object sender, object value)
		{
			if (QueryResultValue == null) return value;
			QueryResultValueEventArgs e = new QueryResultValueEventArgs(value);
			QueryResultValue(sender, e);
			return e.Value;
		}

		internal string RaiseQueryDisplayText(object sender, object editValue, string text)
		{
			if (QueryDisplayText == null) return text;
			QueryDisplayTextEventArgs e = new QueryDisplayTextEventArgs(editValue, text);
			QueryDisplayText(sender, e);
			return e.DisplayText;
		}

		public override string GetDisplayText(DevExpress.Utils.FormatInfo format, object editValue)
		{
			return RaiseQueryDisplayText(OwnerEdit ?? (object)this, editValue, base.GetDisplayText(format, editValue));
		}
	}
}
