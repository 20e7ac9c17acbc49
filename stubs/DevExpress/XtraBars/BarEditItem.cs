// Stands in for DevExpress.XtraBars.BarEditItem and BarEditItemLink: an editor on a bar or in a menu, made from the
// item's repository item (Edit) and hosted in a ToolStripControlHost; its value is the item's EditValue.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public partial class BarEditItem : BarItem
	{
		private RepositoryItem FEdit;
		private object FEditValue;
		private bool FCanOpenEdit = true;
		private int FEditHeight = -1;
		private BarItemLinkAlignment FAlignment = BarItemLinkAlignment.Default;
		private bool FUpdating;

		public event EventHandler EditValueChanged;

		/// <summary>Raised when an editor of the item gets the focus (is shown for editing).</summary>
		public event ItemClickEventHandler ShownEditor;

		/// <summary>Raised when an editor of the item loses the focus.</summary>
		public event ItemClickEventHandler HiddenEditor;

		public BarEditItem() { }

		public BarEditItem(BarManager manager, RepositoryItem edit) : base(manager)
		{
			Edit = edit;
		}

		/// <summary>The repository item the item's editors are made from.</summary>
		public RepositoryItem Edit
		{
			get { return FEdit; }
			set
			{
				if (FEdit == value) return;
				FEdit = value;
				// the editors are made anew from the new repository item
				foreach (BarItemLink link in Links)
					if (link.Bar != null) link.Bar.OnLinksChanged();
			}
		}

		public object EditValue
		{
			get { return FEditValue; }
			set
			{
				if (Equals(FEditValue, value)) return;
				FEditValue = value;
				RefreshLinks();
				EventHandler handler = EditValueChanged;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}

		/// <summary>Whether the editor may be focused and edited (false: it only shows the value).</summary>
		public bool CanOpenEdit
		{
			get { return FCanOpenEdit; }
			set { FCanOpenEdit = value; RefreshLinks(); }
		}

		public int EditHeight
		{
			get { return FEditHeight; }
			set { FEditHeight = value; RefreshLinks(); }
		}

		public BarItemLinkAlignment Alignment
		{
			get { return FAlignment; }
			set { FAlignment = value; RefreshLinks(); }
		}

		internal override BarItemLink CreateLink()
		{
			return new BarEditItemLink(this);
		}

		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			Control editor = FEdit != null ? (Control)FEdit.CreateEditor() : new TextBox();
			ToolStripControlHost host = new ToolStripControlHost(editor);
			// A view no bar shows any more is let go, not finalized: Mono's host would dispose its
			// editor on the finalizer thread, after the editor's fonts are gone.
			GC.SuppressFinalize(host);
			BaseEdit edit = editor as BaseEdit;
			if (edit != null)
			{
				edit.EditValue = FEditValue;
				edit.EditValueChanged += delegate
				{
					if (FUpdating) return;
					FUpdating = true;
					try { EditValue = edit.EditValue; }
					finally { FUpdating = false; }
				};
			}
			editor.Enter += delegate
			{
				ItemClickEventHandler handler = ShownEditor;
				if (handler != null) handler(this, new ItemClickEventArgs(this, link));
				if (Manager != null) Manager.SetActiveEditor(editor);
			};
			editor.Leave += delegate
			{
				if (Manager != null && Manager.ActiveEditor == editor) Manager.SetActiveEditor(null);
				ItemClickEventHandler handler = HiddenEditor;
				if (handler != null) handler(this, new ItemClickEventArgs(this, link));
			};
			editor.Click += delegate { OnClick(link); };
			return host;
		}

		internal override void UpdateView(ToolStripItem view, BarItemLink link, bool inMenu)
		{
			Control owner = view.Owner;
			if (owner != null && owner.InvokeRequired && owner.IsHandleCreated)
			{
				owner.BeginInvoke(new MethodInvoker(delegate { UpdateView(view, link, inMenu); }));
				return;
			}
			ToolStripControlHost host = (ToolStripControlHost)view;
			view.ToolTipText = string.IsNullOrEmpty(Hint) ? link.Caption : Hint;
			view.Enabled = Enabled;
			view.Available = link.CanVisible;
			view.AutoSize = false;
			int width = link.Width > 0 ? link.Width : 100;
			int height = FEditHeight > 0 ? FEditHeight : host.Control.PreferredSize.Height;
			view.Size = new System.Drawing.Size(width, Math.Max(height, 16));
			if (FAlignment == BarItemLinkAlignment.Right) view.Alignment = ToolStripItemAlignment.Right;
			host.Control.TabStop = FCanOpenEdit;
			BaseEdit edit = host.Control as BaseEdit;
			if (edit != null && !FUpdating && !Equals(edit.EditValue, FEditValue))
			{
				FUpdating = true;
				try { edit.EditValue = FEditValue; }
				finally { FUpdating = false; }
			}
		}
	}

	public partial class BarEditItemLink : BarItemLink
	{
		public BarEditItemLink(BarEditItem item) : base(item) { }

		public new BarEditItem Item { get { return (BarEditItem)base.Item; } }

		/// <summary>The editor showing this link's item (null when the link is not shown).</summary>
		public BaseEdit ActiveEditor
		{
			get
			{
				foreach (KeyValuePair<ToolStripItem, bool> v in FViews)
				{
					ToolStripControlHost host = v.Key as ToolStripControlHost;
					if (host != null && !host.IsDisposed && host.Control is BaseEdit) return (BaseEdit)host.Control;
				}
				return null;
			}
		}

		public object EditValue
		{
			get { return Item.EditValue; }
			set { Item.EditValue = value; }
		}

		/// <summary>Focuses the link's editor.</summary>
		public void ShowEditor()
		{
			BaseEdit edit = ActiveEditor;
			if (edit != null) edit.Focus();
		}
	}
}
