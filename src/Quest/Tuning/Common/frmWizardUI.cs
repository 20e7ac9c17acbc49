using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A wizard: a list of steps on the left (one link per WizardMenuItem), the step's caption and
    /// description at the top, the step's page in the middle and Back / Next / Finish / Cancel below.
    /// A derived wizard fills the steps in CreateWizardMenuItem (AddWizardMenuItem), may refuse to
    /// leave a step (BeforeClickMenuItem) or to finish (BeforeClickFinish). Finish closes the wizard
    /// with OK when BeforeClickFinish agrees.
    /// </summary>
    public partial class frmWizardUI : XtraForm
    {
        /// <summary>One step of the wizard: its link text, its header caption and description, and its page.</summary>
        public partial class WizardMenuItem
        {
            public string ItemName { get; set; }
            public string HeaderCaption { get; set; }
            public string HeaderDesc { get; set; }
            public Control UserControl { get; set; }
        }

        private readonly List<WizardMenuItem> FMenuItems = new List<WizardMenuItem>();
        private readonly FlowLayoutPanel FMenu;
        private readonly Panel FHeader;
        private readonly Label FHeaderCaption;
        private readonly Label FHeaderDesc;
        private readonly Panel FContent;
        private int FCurrentIndex = -1;

        public ucWizardCommonBtnControl ucWizardCommonBtnControl1;

        public frmWizardUI()
        {
            FMenu = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 170, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(8), BackColor = SystemColors.ControlLight };
            FHeaderCaption = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(Font, FontStyle.Bold) };
            FHeaderDesc = new Label { Dock = DockStyle.Fill };
            FHeader = new Panel { Dock = DockStyle.Top, Height = 56, Padding = new Padding(8), BackColor = SystemColors.Window };
            FHeader.Controls.Add(FHeaderDesc);
            FHeader.Controls.Add(FHeaderCaption);
            FContent = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            ucWizardCommonBtnControl1 = new ucWizardCommonBtnControl { Name = "ucWizardCommonBtnControl1", Dock = DockStyle.Bottom };
            ucWizardCommonBtnControl1.btnBack.Click += (s, e) => OnClickMenuItem(FCurrentIndex - 1, false);
            ucWizardCommonBtnControl1.btnNext.Click += (s, e) => OnClickMenuItem(FCurrentIndex + 1, false);
            ucWizardCommonBtnControl1.btnFinish.Click += btnFinish_Click;
            ucWizardCommonBtnControl1.btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.Add(FContent);
            Controls.Add(FHeader);
            Controls.Add(FMenu);
            Controls.Add(ucWizardCommonBtnControl1);
            IsShowFirstPage = true;

            BeforeInitializeComponent();
            InitializeComponent();
            CreateWizardMenuItem();
            BuildWizardMenuLink();
            InitializeHeaderContent();
        }

        #region For the derived wizard
        /// <summary>Runs first in the constructor, before InitializeComponent: the wizard scales with its font.</summary>
        protected virtual void BeforeInitializeComponent()
        {
            AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>Lays the derived wizard's own controls out.</summary>
        protected virtual void InitializeComponent()
        {
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        /// <summary>Adds the steps (AddWizardMenuItem).</summary>
        protected virtual void CreateWizardMenuItem()
        {
            FMenuItems.Clear();
        }

        /// <summary>May the wizard finish? False keeps it open.</summary>
        public virtual bool BeforeClickFinish()
        {
            return ValidateChildren();
        }

        /// <summary>May the wizard show step aItemNumber? False stays on the current step.</summary>
        public virtual bool BeforeClickMenuItem(int aItemNumber)
        {
            return aItemNumber >= 0 && aItemNumber < FMenuItems.Count;
        }

        /// <summary>Whether the first step (the description page) is shown when the wizard opens; without it the wizard opens on the second step.</summary>
        public bool IsShowFirstPage { get; set; }
        #endregion

        #region Steps
        public int WizardMenuItemCount
        {
            get { return FMenuItems.Count; }
        }

        public int CurrentItemIndex
        {
            get { return FCurrentIndex; }
        }

        /// <summary>Adds a step (a copy of aItem, so one item object may be filled and added again).</summary>
        public void AddWizardMenuItem(WizardMenuItem aItem)
        {
            if (aItem == null)
                return;
            FMenuItems.Add(new WizardMenuItem { ItemName = aItem.ItemName, HeaderCaption = aItem.HeaderCaption, HeaderDesc = aItem.HeaderDesc, UserControl = aItem.UserControl });
        }

        public void DeleteAllWizardMenuItem()
        {
            FMenuItems.Clear();
            FCurrentIndex = -1;
            FContent.Controls.Clear();
        }

        /// <summary>Makes the links of the steps on the left and puts every step's page (hidden but the current one) in the wizard.</summary>
        public void BuildWizardMenuLink()
        {
            foreach (WizardMenuItem item in FMenuItems)
            {
                if (item.UserControl != null && item.UserControl.Parent != FContent)
                {
                    item.UserControl.Visible = FCurrentIndex >= 0 && FMenuItems[FCurrentIndex] == item;
                    item.UserControl.Dock = DockStyle.Fill;
                    FContent.Controls.Add(item.UserControl);
                }
            }
            FMenu.SuspendLayout();
            foreach (Control c in FMenu.Controls)
                c.Dispose();
            FMenu.Controls.Clear();
            for (int i = 0; i < FMenuItems.Count; i++)
            {
                int index = i;
                LinkLabel link = new LinkLabel { Text = FMenuItems[i].ItemName ?? string.Empty, AutoSize = true, Margin = new Padding(0, 4, 0, 4), Tag = index };
                link.LinkClicked += (s, e) => OnClickMenuItem(index, false);
                FMenu.Controls.Add(link);
            }
            FMenu.ResumeLayout(true);
        }

        /// <summary>Shows the step the wizard opens on: the first, or the second when IsShowFirstPage is off.</summary>
        public void InitializeHeaderContent()
        {
            if (FMenuItems.Count == 0)
                return;
            int first = !IsShowFirstPage && FMenuItems.Count > 1 ? 1 : 0;
            ShowItem(first);
        }

        /// <summary>
        /// Shows step aItemNumber when BeforeClickMenuItem agrees, or at once with aForce (the wizard
        /// sending the user to a step that needs attention). False when the step was not shown.
        /// </summary>
        public bool OnClickMenuItem(int aItemNumber, bool aForce)
        {
            if (aItemNumber < 0 || aItemNumber >= FMenuItems.Count)
                return false;
            if (!BeforeClickMenuItem(aItemNumber) && !aForce)
                return false;
            ShowItem(aItemNumber);
            return true;
        }

        private void ShowItem(int aIndex)
        {
            WizardMenuItem item = FMenuItems[aIndex];
            FCurrentIndex = aIndex;
            FHeaderCaption.Text = item.HeaderCaption ?? string.Empty;
            FHeaderDesc.Text = item.HeaderDesc ?? string.Empty;
            FContent.SuspendLayout();
            foreach (Control c in FContent.Controls)
                c.Visible = c == item.UserControl;
            if (item.UserControl != null)
            {
                if (item.UserControl.Parent != FContent)
                {
                    item.UserControl.Dock = DockStyle.Fill;
                    FContent.Controls.Add(item.UserControl);
                }
                item.UserControl.Visible = true;
                item.UserControl.BringToFront();
            }
            FContent.ResumeLayout(true);
            foreach (Control c in FMenu.Controls)
            {
                LinkLabel link = c as LinkLabel;
                if (link != null)
                    link.Font = new Font(Font, (int)link.Tag == aIndex ? FontStyle.Bold : FontStyle.Regular);
            }
            ucWizardCommonBtnControl1.btnBack.Enabled = aIndex > 0;
            ucWizardCommonBtnControl1.btnNext.Enabled = aIndex < FMenuItems.Count - 1;
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (!BeforeClickFinish())
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
