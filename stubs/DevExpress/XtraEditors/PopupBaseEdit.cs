// Stands in for DevExpress.XtraEditors.PopupBaseEdit: a button editor that opens a popup below itself (a
// ToolStripDropDown holding the content a derived editor makes) and takes a value from it when it closes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class PopupBaseEdit : ButtonEdit
	{
		private ToolStripDropDown FDropDown;
		private ToolStripControlHost FHost;
		private Control FContent;
		private bool FClosing;
		private PopupCloseMode FCloseMode = PopupCloseMode.Normal;
		private DateTime FClosedAt = DateTime.MinValue;
		private bool FClosedByAlt;

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

		public event CancelEventHandler QueryPopUp;
		public event CancelEventHandler QueryCloseUp;
		public event EventHandler Popup;
		public event CloseUpEventHandler CloseUp;
		public event ClosedEventHandler Closed;

		public bool IsPopupOpen { get { return FDropDown != null && FDropDown.Visible; } }

		/// <summary>The control shown in the popup, made when the popup first opens.</summary>
		protected Control PopupContent { get { return FContent; } }

		/// <summary>Makes the control the popup shows.</summary>
		protected virtual Control CreatePopupContent() { return null; }

		/// <summary>Sets the content up from the current value before it shows.</summary>
		protected virtual void OnBeforeShowPopup(Control content) { }

		/// <summary>The size of the popup.</summary>
		protected virtual Size CalcPopupSize(Control content)
		{
			Size s = Properties.PopupFormSize.IsEmpty ? new Size(Width, Math.Max(content.Height, 20)) : Properties.PopupFormSize;
			Size min = Properties.PopupFormMinSize;
			return new Size(Math.Max(s.Width, min.Width), Math.Max(s.Height, min.Height));
		}

		/// <summary>The value the popup holds when it closes.</summary>
		protected virtual object GetPopupResultValue() { return EditValue; }

		/// <summary>True for an editor whose value changes while its popup is open (a memo): a close by a click outside or by Alt+Down saves it.</summary>
		protected virtual bool EditsWhileOpen { get { return false; } }

		/// <summary>Opens the popup (unless a QueryPopUp handler cancels it).</summary>
		public virtual void ShowPopup()
		{
			if (IsPopupOpen || !Enabled || Properties.ReadOnly) return;
			CancelEventArgs q = new CancelEventArgs();
			Properties.RaiseQueryPopUp(this, q);
			QueryPopUp?.Invoke(this, q);
			if (q.Cancel) return;
			if (FContent == null || FContent.IsDisposed)
			{
				FContent = CreatePopupContent();
				if (FContent == null) return;
			}
			EnsureDropDown();
			OnBeforeShowPopup(FContent);
			Size size = CalcPopupSize(FContent);
			FHost.Control.Size = size;
			FHost.Size = size;
			FCloseMode = PopupCloseMode.Normal;
			// placed from the parent: Mono keeps a zero-sized editor's window where it was, so its own screen point is stale
			FDropDown.Show(Parent != null ? Parent.PointToScreen(new Point(Left, Bottom)) : PointToScreen(new Point(0, Height)));
			if (FContent.CanFocus) FContent.Focus();
			Properties.RaisePopup(this, EventArgs.Empty);
			Popup?.Invoke(this, EventArgs.Empty);
		}

		private void EnsureDropDown()
		{
			if (FDropDown != null && FHost != null && FHost.Control == FContent) return;
			if (FDropDown != null) FDropDown.Dispose();
			// placed at the top left: a centred control is set off by half the size change on Mono
			FHost = new ToolStripControlHost(FContent) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, ControlAlign = ContentAlignment.TopLeft };
			FDropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true, DropShadowEnabled = Properties.ShowPopupShadow };
			FDropDown.Items.Add(FHost);
			FDropDown.Closing += DropDown_Closing;
			FDropDown.Closed += DropDown_Closed;
		}

		/// <summary>Changes the control the popup shows.</summary>
		protected void ReplacePopupContent(Control content)
		{
			FContent = content;
			if (FDropDown != null) { FDropDown.Dispose(); FDropDown = null; FHost = null; }
		}

		private void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			if (FClosing) return;
			if (e.CloseReason == ToolStripDropDownCloseReason.AppClicked && !Properties.CloseOnOuterMouseClick) { e.Cancel = true; return; }
			CancelEventArgs q = new CancelEventArgs();
			Properties.RaiseQueryCloseUp(this, q);
			QueryCloseUp?.Invoke(this, q);
			if (q.Cancel) { e.Cancel = true; return; }
			// Escape cancels; the Alt press of Alt+Down (it dismisses the drop-down) or a click elsewhere saves the value of an
			// editor that changes it while open, not a pick's
			FClosedByAlt = e.CloseReason == ToolStripDropDownCloseReason.Keyboard && (ModifierKeys & Keys.Alt) == Keys.Alt;
			FCloseMode = FClosedByAlt ? PopupCloseMode.CloseUpKey : e.CloseReason == ToolStripDropDownCloseReason.Keyboard ? PopupCloseMode.Cancel : PopupCloseMode.Normal;
			// Escape or a click elsewhere leaves the keys with the editor, as ClosePopup does (not with the hidden popup's content)
			if ((e.CloseReason == ToolStripDropDownCloseReason.Keyboard || e.CloseReason == ToolStripDropDownCloseReason.AppClicked) && CanFocus) Focus();
			FinishClose(EditsWhileOpen && (FClosedByAlt || e.CloseReason == ToolStripDropDownCloseReason.AppClicked));
		}

		private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			FClosedAt = DateTime.Now;
			LetKeyboardGo(sender, e);
		}

		// Mono's Close only hides a drop-down, which stays the keyboard's capture (keys go to it, a click reaches for it
		// even once disposed) until Escape or a click outside dismisses it: it lets the keyboard go as it closes
		internal static void LetKeyboardGo(object sender, ToolStripDropDownClosedEventArgs e)
		{
			typeof(ToolStrip).GetProperty("KeyboardActive", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sender, false);
		}

		private void FinishClose(bool accept)
		{
			CloseUpEventArgs args = new CloseUpEventArgs(GetPopupResultValue(), accept, FCloseMode);
			Properties.RaiseCloseUp(this, args);
			CloseUp?.Invoke(this, args);
			if (args.AcceptValue) SetEditValue(args.Value, true);
			ClosedEventArgs closed = new ClosedEventArgs(FCloseMode);
			Properties.RaiseClosed(this, closed);
			Closed?.Invoke(this, closed);
		}

		/// <summary>Closes the popup and takes its value.</summary>
		public virtual void ClosePopup()
		{
			ClosePopup(PopupCloseMode.Normal, true);
		}

		/// <summary>Closes the popup without taking its value.</summary>
		public virtual void CancelPopup()
		{
			ClosePopup(PopupCloseMode.Cancel, false);
		}

		protected void ClosePopup(PopupCloseMode mode, bool accept)
		{
			if (!IsPopupOpen) return;
			CancelEventArgs q = new CancelEventArgs();
			Properties.RaiseQueryCloseUp(this, q);
			QueryCloseUp?.Invoke(this, q);
			if (q.Cancel) return;
			FClosing = true;
			try
			{
				FCloseMode = mode;
				FDropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
			}
			finally { FClosing = false; }
			// the editor has the focus back before its value is taken, as the popup never took it from it
			if (CanFocus) Focus();
			FinishClose(accept);
		}

		protected override void PerformButtonPressed(EditorButton button)
		{
			base.PerformButtonPressed(button);
			if (IsDropDownButton(button)) TogglePopup();
		}

		/// <summary>True for the button that opens the popup.</summary>
		protected virtual bool IsDropDownButton(EditorButton button)
		{
			return button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown;
		}

		private void TogglePopup()
		{
			if (IsPopupOpen) { ClosePopup(); return; }
			// the click that closed the popup from outside must not reopen it at once
			if ((DateTime.Now - FClosedAt).TotalMilliseconds < 200) return;
			ShowPopup();
		}

		protected override void OnTextAreaClick()
		{
			if (Properties.ShowDropDown == ShowDropDown.SingleClick) TogglePopup();
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			if (Properties.ShowDropDown == ShowDropDown.DoubleClick) TogglePopup();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// the Down of the Alt+Down whose Alt press closed the popup does not open it again
			bool closedByAlt = FClosedByAlt;
			FClosedByAlt = false;
			if (!e.Handled && (e.KeyData == (Keys.Alt | Keys.Down) || (Properties.CloseUpKey != null && Properties.CloseUpKey.IsExist && e.KeyData == Properties.CloseUpKey.Key)))
			{
				if (IsPopupOpen) ClosePopup(); else if (!closedByAlt) ShowPopup();
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && FDropDown != null)
			{
				// a popup still open closes first (its value not taken), which lets the keyboard go
				FClosing = true;
				FDropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
				FDropDown.Items.Clear();
				FDropDown.Dispose();
				FDropDown = null;
			}
			base.Dispose(disposing);
		}
	}
}
