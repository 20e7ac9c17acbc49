// Part of the stand-in for DevExpress.XtraGrid.GridControl: its find panel (a search box above the main view, opened
// with Ctrl+F or ShowFindPanel) and the repository of editors its columns use; and which view lies at a point.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
	public partial class GridControl
	{
		private readonly RepositoryItemCollection FRepositoryItems = new RepositoryItemCollection();
		private Panel FFindPanel;
		private TextBox FFindBox;

		/// <summary>The editor settings the grid's columns use.</summary>
		public RepositoryItemCollection RepositoryItems { get { return FRepositoryItems; } }

		/// <summary>The view shown at a point of the grid's client area (a detail's view, else the main view).</summary>
		public BaseView GetViewAt(Point pt)
		{
			foreach (var pair in FPresenters)
			{
				var grid = pair.Value.Grid;
				if (!grid.Visible || grid.Parent == null) continue;
				var r = new Rectangle(ToControlPoint(grid, Point.Empty), grid.Size);
				if (r.Contains(pt)) return pair.Key;
			}
			return ClientRectangle.Contains(pt) ? FMainView : null;
		}

		internal bool IsFindPanelVisible { get { return FFindPanel != null && FFindPanel.Visible; } }

		internal void ShowFindPanel(ColumnView view)
		{
			if (FFindPanel == null)
			{
				FFindPanel = new Panel { Dock = DockStyle.Top, Height = 28, Padding = new Padding(4) };
				var label = new Label { Text = "Find", AutoSize = true, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft };
				var close = new Button { Text = "×", Dock = DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat };
				FFindBox = new TextBox { Dock = DockStyle.Fill };
				FFindBox.TextChanged += (s, e) => { var v = FMainView as ColumnView; if (v != null) v.FindFilterText = FFindBox.Text; };
				FFindBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) HideFindPanel(FMainView as ColumnView); };
				close.Click += (s, e) => HideFindPanel(FMainView as ColumnView);
				FFindPanel.Controls.Add(FFindBox);
				FFindPanel.Controls.Add(label);
				FFindPanel.Controls.Add(close);
				Controls.Add(FFindPanel);
			}
			FFindPanel.Visible = true;
			FFindPanel.SendToBack();
			FFindBox.Text = view == null ? string.Empty : view.FindFilterText;
			FFindBox.Focus();
		}

		internal void HideFindPanel(ColumnView view)
		{
			if (FFindPanel != null) FFindPanel.Visible = false;
			if (view != null) view.FindFilterText = string.Empty;
		}
	}
}
