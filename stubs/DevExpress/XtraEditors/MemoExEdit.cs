// Stands in for DevExpress.XtraEditors.MemoExEdit: shows the first line of a text and opens the whole text for
// editing in a popup memo with OK and Cancel buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class MemoExEdit : PopupBaseEdit
	{
		public MemoExEdit()
		{
			Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoExEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMemoExEdit Properties { get { return (RepositoryItemMemoExEdit)base.Properties; } }

		private sealed class MemoPopup : Panel
		{
			public readonly TextBox Memo = new TextBox();
			public MemoPopup(MemoExEdit owner)
			{
				Size = new Size(Math.Max(owner.Width, 250), 150);
				Memo.Multiline = true;
				Memo.AcceptsReturn = true;
				Memo.Dock = DockStyle.Fill;
				FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 30 };
				Button cancel = new Button { Text = "Cancel" };
				Button ok = new Button { Text = "OK" };
				cancel.Click += (s, e) => owner.CancelPopup();
				ok.Click += (s, e) => owner.ClosePopup();
				buttons.Controls.Add(cancel);
				buttons.Controls.Add(ok);
				Controls.Add(Memo);
				Controls.Add(buttons);
				ok.Enabled = !owner.Properties.ReadOnly;
			}
			// the popup opens with its memo taking the keys
			protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Memo.Focus(); }
		}

		protected override Control CreatePopupContent() { return new MemoPopup(this); }

		protected override void OnBeforeShowPopup(Control content)
		{
			MemoPopup p = (MemoPopup)content;
			p.Memo.ScrollBars = Properties.ScrollBars;
			p.Memo.WordWrap = Properties.WordWrap;
			p.Memo.AcceptsTab = Properties.AcceptsTab;
			p.Memo.ReadOnly = Properties.ReadOnly;
			p.Memo.Text = EditValue == null ? string.Empty : Convert.ToString(EditValue);
		}

		protected override Size CalcPopupSize(Control content)
		{
			Size s = base.CalcPopupSize(content);
			return new Size(Math.Max(s.Width, 250), Math.Max(s.Height, 150));
		}

		protected override object GetPopupResultValue()
		{
			MemoPopup p = PopupContent as MemoPopup;
			return p == null ? EditValue : p.Memo.Text;
		}

		protected override bool EditsWhileOpen { get { return true; } }

		/// <summary>The whole text: the edit value, never the shortened first line.</summary>
		public override string Text
		{
			get { return EditValue == null ? string.Empty : Convert.ToString(EditValue); }
			set { EditValue = value; }
		}

		public override void ShowPopup()
		{
			// a read-only memo may still be opened to read the text
			if (!Properties.ReadOnly) { base.ShowPopup(); return; }
			Properties.ReadOnly = false;
			try { base.ShowPopup(); }
			finally { Properties.ReadOnly = true; }
			MemoPopup p = PopupContent as MemoPopup;
			if (p != null) p.Memo.ReadOnly = true;
		}
	}
}
