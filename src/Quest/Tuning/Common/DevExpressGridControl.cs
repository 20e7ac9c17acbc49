using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The grid control of the program. It can mark the rows frozen at the top of its view
    /// (FixedRowCount) with a separator line drawn under the row DrawTargetRowHandle (a visible
    /// index), and has the header check box helpers of the select-all columns.
    /// </summary>
    public partial class DevExpressGridControl : GridControl
    {
        private bool FEnableDrawLine;
        private int FFixedRowCount;
        private Control FHookedPresenter;

        public DevExpressGridControl()
        {
            DrawLineBrushes = Brushes.Red;
            DrawLineWidth = 1;
            DrawTargetRowHandle = 0;
        }

        /// <summary>How many rows at the top of the view are frozen (the compared scenarios); 0: none.</summary>
        [DefaultValue(0)]
        public int FixedRowCount
        {
            get { return FFixedRowCount; }
            set { FFixedRowCount = Math.Max(0, value); InvalidatePresenter(); }
        }

        /// <summary>True: the separator line under the frozen rows is drawn after each paint.</summary>
        [DefaultValue(false)]
        public bool EnalbeDrawLine
        {
            get { return FEnableDrawLine; }
            set { FEnableDrawLine = value; HookPresenter(); InvalidatePresenter(); }
        }

        /// <summary>The brush of the separator line.</summary>
        [Browsable(false)]
        public Brush DrawLineBrushes { get; set; }

        /// <summary>The thickness of the separator line.</summary>
        [DefaultValue(1)]
        public int DrawLineWidth { get; set; }

        /// <summary>The visible index of the row the separator line goes under.</summary>
        [DefaultValue(0)]
        public int DrawTargetRowHandle { get; set; }

        /// <summary>The width of the row indicator; the separator line starts right of it.</summary>
        public int IndicatorWidth { get; set; }

        /// <summary>Draws the separator line under the row DrawTargetRowHandle of the grid's main view.</summary>
        public void DrawRowLineSeparator(DevExpressGridControl aGrid, PaintEventArgs e)
        {
            if (aGrid == null || e == null) return;
            aGrid.DrawSeparator(e.Graphics, Point.Empty);
        }

        private void DrawSeparator(Graphics g, Point aOrigin)
        {
            GridView view = MainView as GridView;
            if (view == null || FFixedRowCount <= 0 || DrawLineBrushes == null) return;
            int handle = view.GetVisibleRowHandle(DrawTargetRowHandle);
            GridViewInfo info = view.GetViewInfo() as GridViewInfo;
            GridRowInfo row = info == null ? null : info.GetGridRowInfo(handle);
            if (row == null) return;
            int width = Math.Max(1, DrawLineWidth);
            int left = Math.Max(row.Bounds.Left, IndicatorWidth) - aOrigin.X;
            int y = row.Bounds.Bottom - (width + 1) / 2 - aOrigin.Y;
            g.FillRectangle(DrawLineBrushes, left, y, Math.Max(0, row.Bounds.Right - aOrigin.X - left), width);
        }

        /// <summary>True when the view's columns are wider than the room it has, so a horizontal scroll bar shows.</summary>
        public bool HorzScrollVisible(GridView aView)
        {
            if (aView == null || aView.GridControl == null) return false;
            GridViewInfo info = aView.GetViewInfo() as GridViewInfo;
            int room = info == null ? aView.GridControl.ClientSize.Width : info.ViewRects.Rows.Width;
            if (info != null && room <= 0) room = info.ViewRects.Client.Width;
            int total = 0;
            foreach (GridColumn c in aView.VisibleColumns) total += c.Width;
            if (info != null) total += info.ViewRects.IndicatorBounds.Width;
            return total > room;
        }

        /// <summary>
        /// Paints the header of the select-all column: its background and a check box at its left
        /// showing <paramref name="aChecked"/>; the caller draws the caption right of it. Other
        /// headers (<paramref name="aIsCheckColumn"/> false) are left to the grid.
        /// </summary>
        public static void DrawGridColumnHeaderCheckBox(bool aIsCheckColumn, Graphics g, RepositoryItemCheckEdit aEdit, ColumnHeaderCustomDrawEventArgs e, bool aChecked)
        {
            if (!aIsCheckColumn || g == null || e == null) return;
            Rectangle r = e.Bounds;
            Color back = e.Appearance != null && e.Appearance.Options.UseBackColor ? e.Appearance.BackColor : SystemColors.Control;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, r);
            ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            bool enabled = aEdit == null || !aEdit.ReadOnly;
            System.Windows.Forms.VisualStyles.CheckBoxState state = aChecked
                ? (enabled ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled)
                : (enabled ? System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
            Size glyph = CheckBoxRenderer.GetGlyphSize(g, state);
            CheckBoxRenderer.DrawCheckBox(g, new Point(r.X + 4, r.Y + (r.Height - glyph.Height) / 2), state);
            e.Handled = true;
        }

        /// <summary>True when the mouse event happened on the header of <paramref name="aColumn"/>.</summary>
        public static bool IsHitColumnHeader(GridColumn aColumn, MouseEventArgs e)
        {
            GridView view = aColumn == null ? null : aColumn.View as GridView;
            if (view == null || e == null) return false;
            GridHitInfo hit = view.CalcHitInfo(e.Location);
            return hit != null && hit.InColumn && hit.Column == aColumn;
        }

        private void InvalidatePresenter()
        {
            if (FHookedPresenter != null) FHookedPresenter.Invalidate();
            Invalidate(true);
        }

        /// <summary>The grid draws its rows in a child control: the line is drawn after that control paints.</summary>
        private void HookPresenter()
        {
            if (FHookedPresenter != null) return;
            foreach (Control c in Controls)
            {
                if (c is DataGridView)
                {
                    FHookedPresenter = c;
                    c.Paint += Presenter_Paint;
                    return;
                }
            }
        }

        private void Presenter_Paint(object sender, PaintEventArgs e)
        {
            if (FEnableDrawLine) DrawSeparator(e.Graphics, FHookedPresenter.Location);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (FEnableDrawLine) HookPresenter();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == FHookedPresenter)
            {
                FHookedPresenter.Paint -= Presenter_Paint;
                FHookedPresenter = null;
            }
        }
    }
}
