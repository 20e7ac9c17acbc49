using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A number shown as a link inside a sentence: a click opens a spin editor in its place
    /// (EditorShown), Enter, Escape or leaving it closes the editor again (EditorHide), keeping
    /// the value within MinValue and MaxValue.
    /// </summary>
    [DefaultEvent("EditorHide")]
    public partial class HyperLinkSpinEdit : PanelControl
    {
        private readonly DevExpressHyperLinkEdit FLink = new DevExpressHyperLinkEdit();
        private readonly SpinEdit FEditor = new SpinEdit();
        private decimal FValue;
        private int FEditorWidth = 60;

        public HyperLinkSpinEdit()
        {
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            FLink.Dock = DockStyle.Fill;
            FLink.BackColor = Color.Transparent;
            FLink.UseParentColorIfTransparent = true;
            FLink.OpenLink += (s, e) => { e.Handled = true; ShowEditor(); };
            FEditor.Visible = false;
            FEditor.Properties.MinValue = 0m;
            FEditor.Properties.MaxValue = 100m;
            FEditor.KeyDown += Editor_KeyDown;
            FEditor.Leave += (s, e) => HideEditor(true);
            Controls.Add(FEditor);
            Controls.Add(FLink);
            ShowValue();
        }

        /// <summary>Raised when the spin editor opens.</summary>
        public event EventHandler EditorShown;

        /// <summary>Raised when the spin editor closes.</summary>
        public event EventHandler EditorHide;

        /// <summary>The width of the spin editor while it is open.</summary>
        [DefaultValue(60)]
        public int EditorWidth
        {
            get { return FEditorWidth; }
            set { FEditorWidth = Math.Max(20, value); }
        }

        public decimal MinValue
        {
            get { return FEditor.Properties.MinValue; }
            set { FEditor.Properties.MinValue = value; Value = FValue; }
        }

        public decimal MaxValue
        {
            get { return FEditor.Properties.MaxValue; }
            set { FEditor.Properties.MaxValue = value; Value = FValue; }
        }

        public decimal Increment
        {
            get { return FEditor.Properties.Increment; }
            set { FEditor.Properties.Increment = value; }
        }

        /// <summary>The number; kept within MinValue and MaxValue once both are set.</summary>
        public decimal Value
        {
            get { return FValue; }
            set
            {
                decimal v = value;
                if (MaxValue >= MinValue) v = Math.Min(MaxValue, Math.Max(MinValue, v));
                if (v == FValue && FLink.Text == Display(v)) return;
                FValue = v;
                ShowValue();
            }
        }

        /// <summary>True while the spin editor is open.</summary>
        [Browsable(false)]
        public bool IsEditorShown { get { return FEditor.Visible; } }

        private static string Display(decimal aValue)
        {
            return aValue.ToString("0.##", CultureInfo.CurrentCulture);
        }

        private void ShowValue()
        {
            FLink.Text = Display(FValue);
            FLink.EditValue = FLink.Text;
        }

        /// <summary>Opens the spin editor in the link's place.</summary>
        public void ShowEditor()
        {
            if (!Enabled || FEditor.Visible) return;
            FEditor.Value = FValue;
            FEditor.Bounds = new Rectangle(0, Math.Max(0, (Height - FEditor.Height) / 2), FEditorWidth, FEditor.Height);
            if (Width < FEditorWidth) Width = FEditorWidth;
            FLink.Visible = false;
            FEditor.Visible = true;
            FEditor.Focus();
            EditorShown?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Closes the spin editor; with <paramref name="aKeep"/> its number becomes the value.</summary>
        public void HideEditor(bool aKeep)
        {
            if (!FEditor.Visible) return;
            if (aKeep) Value = FEditor.Value;
            FEditor.Visible = false;
            FLink.Visible = true;
            EditorHide?.Invoke(this, EventArgs.Empty);
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            // the owner's key handlers see the keys typed in the editor
            OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Enter) { HideEditor(true); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { HideEditor(false); e.Handled = true; }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled) HideEditor(true);
            FLink.Enabled = Enabled;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FLink.Font = Font;
            FEditor.Font = Font;
        }
    }
}
