using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Common
{
    /// <summary>The select-all header check box for a column whose rows can be partly ticked.</summary>
    public partial class DevExpressGridControl
    {
        /// <summary>
        /// As the two-state version, with <paramref name="aChecked"/> null (some rows ticked, some
        /// not) drawn as the mixed check box.
        /// </summary>
        public static void DrawGridColumnHeaderCheckBox(bool aIsCheckColumn, Graphics g, RepositoryItemCheckEdit aEdit, ColumnHeaderCustomDrawEventArgs e, bool? aChecked)
        {
            if (aChecked.HasValue)
            {
                DrawGridColumnHeaderCheckBox(aIsCheckColumn, g, aEdit, e, aChecked.Value);
                return;
            }
            if (!aIsCheckColumn || g == null || e == null) return;
            Rectangle r = e.Bounds;
            Color back = e.Appearance != null && e.Appearance.Options.UseBackColor ? e.Appearance.BackColor : SystemColors.Control;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, r);
            ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            bool enabled = aEdit == null || !aEdit.ReadOnly;
            CheckBoxState state = enabled ? CheckBoxState.MixedNormal : CheckBoxState.MixedDisabled;
            Size glyph = CheckBoxRenderer.GetGlyphSize(g, state);
            CheckBoxRenderer.DrawCheckBox(g, new Point(r.X + 4, r.Y + (r.Height - glyph.Height) / 2), state);
            e.Handled = true;
        }
    }
}
