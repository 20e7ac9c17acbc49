/*
 * Resizes the radio group to fit its items when AutoSizeMode is neither None nor Default. Vertical
 * changes only the height; any other such mode changes both width and height. FitToItems runs
 * again when the mode, the spacing, the properties or the font change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The radio group of the program: with an AutoSizeMode it sizes itself to its items, each
    /// row (and column) taking its text plus Spacing.
    /// </summary>
    public partial class DevExpressRadioGroup : RadioGroup
    {
        private LabelAutoSizeMode FAutoSizeMode = LabelAutoSizeMode.None;
        private Point FSpacing = new Point(0, 0);
        private bool FSizing;

        [DefaultValue(LabelAutoSizeMode.None)]
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return FAutoSizeMode; }
            set { FAutoSizeMode = value; FitToItems(); }
        }

        /// <summary>The room between items: X between columns, Y between rows.</summary>
        public Point Spacing
        {
            get { return FSpacing; }
            set { FSpacing = value; FitToItems(); }
        }

        private void FitToItems()
        {
            // FSizing keeps this method from re-entering while it sets Width and Height itself.
            if (FSizing || FAutoSizeMode == LabelAutoSizeMode.None || FAutoSizeMode == LabelAutoSizeMode.Default) return;
            int count = Properties.Items.Count;
            if (count == 0) return;
            // Zero or fewer columns put all items in one row. For example, 5 items in 2 columns
            // give rows = (5 + 1) / 2 = 3.
            int columns = Properties.Columns <= 0 ? count : Math.Min(Properties.Columns, count);
            int rows = (count + columns - 1) / columns;
            Size glyph = new Size(13, 13);
            // Every cell takes the widest and tallest description, starting from the font's
            // height.
            int textW = 0, textH = Font.Height;
            for (int i = 0; i < count; i++)
            {
                Size s = TextRenderer.MeasureText(Properties.Items[i].Description ?? string.Empty, Font);
                textW = Math.Max(textW, s.Width);
                textH = Math.Max(textH, s.Height);
            }
            // The border is what the control adds around its content; it is added back onto the
            // new size.
            int border = Width - ContentBounds.Width;
            int borderH = Height - ContentBounds.Height;
            FSizing = true;
            try
            {
                if (FAutoSizeMode == LabelAutoSizeMode.Vertical)
                    Height = rows * (Math.Max(textH, glyph.Height) + FSpacing.Y) + borderH;
                else
                {
                    // Each column takes 2 + 13 glyph + 3 + text width + Spacing.X. For example,
                    // two columns of 60-pixel text with X of 4 take 2 * 82 = 164, plus the border.
                    Width = columns * (2 + glyph.Width + 3 + textW + FSpacing.X) + border;
                    // Each row takes the taller of the text and the glyph, plus Spacing.Y. For
                    // example, 3 rows of 15 with Y of 2 take 51, plus the border.
                    Height = rows * (Math.Max(textH, glyph.Height) + FSpacing.Y) + borderH;
                }
            }
            finally { FSizing = false; }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            FitToItems();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitToItems();
        }
    }
}
