// Stands in for DevExpress.XtraEditors.CheckedListBoxControl: a list box whose items carry a check box; a click on
// the box (or on the item, with CheckOnClick) changes it and raises ItemChecking and ItemCheck.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public partial class CheckedListBoxControl : BaseListBoxControl
	{
		private readonly CheckedListBoxItemCollection FItems = new CheckedListBoxItemCollection();
		private const int GlyphWidth = 18;

		public CheckedListBoxControl()
		{
			FItems.CollectionChanged += (s, e) => SyncItems();
			FItems.ItemChanged += (s, e) => Invalidate();
		}

		public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
		public event ItemCheckingEventHandler ItemChecking;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new CheckedListBoxItemCollection Items { get { return FItems; } }

		public bool CheckOnClick { get; set; }

		private void SyncItems()
		{
			int selected = SelectedIndex;
			BeginUpdate();
			try
			{
				base.Items.Clear();
				foreach (CheckedListBoxItem item in FItems) base.Items.Add(item);
			}
			finally { EndUpdate(); }
			if (selected >= 0 && selected < base.Items.Count) SelectedIndex = selected;
		}

		public CheckState GetItemCheckState(int index) { return FItems[index].CheckState; }
		public bool GetItemChecked(int index) { return FItems[index].CheckState == CheckState.Checked; }
		public object GetItemValue(int index) { return FItems[index].Value; }

		public void SetItemChecked(int index, bool value) { SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked); }

		/// <summary>Changes an item's check state, raising ItemChecking (which may cancel) and ItemCheck.</summary>
		public void SetItemCheckState(int index, CheckState state)
		{
			CheckedListBoxItem item = FItems[index];
			if (item.CheckState == state) return;
			ItemCheckingEventArgs checking = new ItemCheckingEventArgs(index, state, item.CheckState);
			ItemChecking?.Invoke(this, checking);
			if (checking.Cancel) return;
			item.CheckState = checking.NewValue;
			ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, item.CheckState));
		}

		public void CheckAll() { for (int i = 0; i < FItems.Count; i++) SetItemChecked(i, true); }
		public void UnCheckAll() { for (int i = 0; i < FItems.Count; i++) SetItemChecked(i, false); }

		public List<CheckedListBoxItem> CheckedItems
		{
			get
			{
				List<CheckedListBoxItem> list = new List<CheckedListBoxItem>();
				foreach (CheckedListBoxItem item in FItems) if (item.CheckState == CheckState.Checked) list.Add(item);
				return list;
			}
		}

		public List<int> CheckedIndices
		{
			get
			{
				List<int> list = new List<int>();
				for (int i = 0; i < FItems.Count; i++) if (FItems[i].CheckState == CheckState.Checked) list.Add(i);
				return list;
			}
		}

		private void Toggle(int index)
		{
			if (index < 0 || index >= FItems.Count || !FItems[index].Enabled) return;
			SetItemChecked(index, FItems[index].CheckState != CheckState.Checked);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button != MouseButtons.Left) return;
			int index = IndexFromPoint(e.Location);
			if (index < 0) return;
			Rectangle r = GetItemRectangle(index);
			if (CheckOnClick || e.X < r.X + GlyphWidth) Toggle(index);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!e.Handled && e.KeyCode == Keys.Space && SelectedIndex >= 0)
			{
				Toggle(SelectedIndex);
				e.Handled = true;
			}
		}

		protected override string GetItemTextAt(int index) { return FItems[index].ToString(); }

		protected override void DrawItemContent(GraphicsCache cache, ListBoxDrawItemEventArgs e)
		{
			cache.FillRectangle(e.Appearance.BackColor, e.Bounds);
			CheckedListBoxItem item = FItems[e.Index];
			bool enabled = Enabled && item.Enabled;
			CheckBoxState cs = item.CheckState == CheckState.Checked ? (enabled ? CheckBoxState.CheckedNormal : CheckBoxState.CheckedDisabled)
				: item.CheckState == CheckState.Indeterminate ? (enabled ? CheckBoxState.MixedNormal : CheckBoxState.MixedDisabled)
				: (enabled ? CheckBoxState.UncheckedNormal : CheckBoxState.UncheckedDisabled);
			// The check box comes from the system CheckBoxRenderer whatever look-and-feel is set,
			// unlike DevExpress, which paints the item check with the current skin.
			Size gs = CheckBoxRenderer.GetGlyphSize(cache.Graphics, cs);
			CheckBoxRenderer.DrawCheckBox(cache.Graphics, new Point(e.Bounds.X + 2, e.Bounds.Y + (e.Bounds.Height - gs.Height) / 2), cs);
			Rectangle r = new Rectangle(e.Bounds.X + GlyphWidth + 2, e.Bounds.Y, e.Bounds.Width - GlyphWidth - 4, e.Bounds.Height);
			TextRenderer.DrawText(cache.Graphics, item.ToString(), e.Appearance.Font, r, enabled ? e.Appearance.ForeColor : SystemColors.GrayText,
				TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
			if ((e.State & DrawItemState.Focus) == DrawItemState.Focus) ControlPaint.DrawFocusRectangle(cache.Graphics, e.Bounds);
		}
	}
}
