using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// One head button of a ucPopupTreeEdit: a label (InnerLable) with the button's image and
    /// caption, followed by a "›" that leads on to the edit's link. It follows its button's changes
    /// and is clicked as a whole.
    /// </summary>
    public partial class HeadButtonInnerEditor : XtraUserControl
    {
        private readonly LabelControl FInnerLable = new LabelControl();
        private readonly LabelControl FSeparator = new LabelControl();
        private readonly EditorButton FButton;

        public HeadButtonInnerEditor(EditorButton aButton)
        {
            FButton = aButton;
            FInnerLable.ImageAlignToText = ImageAlignToText.LeftCenter;
            FInnerLable.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            FInnerLable.Dock = DockStyle.Left;
            FInnerLable.Padding = new Padding(2, 0, 2, 0);
            FInnerLable.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            FInnerLable.Cursor = Cursors.Hand;
            FSeparator.Text = "\u203A";
            FSeparator.Dock = DockStyle.Left;
            FSeparator.Padding = new Padding(2, 0, 2, 0);
            FSeparator.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            Controls.Add(FSeparator);
            Controls.Add(FInnerLable);
            Margin = Padding.Empty;
            FInnerLable.Click += (s, e) => OnClick(e);
            FSeparator.Click += (s, e) => OnClick(e);
            FButton.Changed += Button_Changed;
            UpdateFromButton();
        }

        /// <summary>The label that shows the button's caption and image.</summary>
        public LabelControl InnerLable { get { return FInnerLable; } }

        /// <summary>The head button this editor shows.</summary>
        public EditorButton Button { get { return FButton; } }

        private void Button_Changed(object sender, EventArgs e)
        {
            UpdateFromButton();
        }

        /// <summary>Takes the button's caption, image, tool tip and visibility, and fits the width to them.</summary>
        internal void UpdateFromButton()
        {
            FInnerLable.Text = FButton.Caption;
            FInnerLable.Image = FButton.Image;
            FInnerLable.ToolTip = FButton.ToolTip;
            Visible = FButton.Visible;
            Width = FInnerLable.GetPreferredSize(Size.Empty).Width + FSeparator.GetPreferredSize(Size.Empty).Width;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateFromButton();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) FButton.Changed -= Button_Changed;
            base.Dispose(disposing);
        }
    }
}
