using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Preferences
{
    /// <summary>
    /// A page of the preferences: it loads the stored settings into its editors (LoadSetting),
    /// checks the user's input (ValidateInput) and stores it (SaveSetting). The page's editors go
    /// in grpContent; pnlSpace keeps a margin above it.
    /// </summary>
    public abstract partial class ucPrefBase : XtraUserControl
    {
        protected GroupControl grpContent;
        protected PanelControl pnlSpace;

        protected ucPrefBase()
        {
            grpContent = new GroupControl();
            grpContent.Name = "grpContent";
            grpContent.Dock = DockStyle.Fill;
            pnlSpace = new PanelControl();
            pnlSpace.Name = "pnlSpace";
            pnlSpace.Dock = DockStyle.Top;
            pnlSpace.Height = 8;
            Controls.Add(grpContent);
            Controls.Add(pnlSpace);
        }

        /// <summary>Shows the stored settings; false (with the reason in aErrMsg) when they could not be read.</summary>
        public abstract bool LoadSetting(out string aErrMsg);

        /// <summary>Checks the input before it is saved.</summary>
        public abstract ValidateResult ValidateInput(out string aErrMsg);

        /// <summary>Stores the input; false (with the reason in aErrMsg) when it could not be stored.</summary>
        public abstract bool SaveSetting(out string aErrMsg);

        /// <summary>Checks the input and, when it may be used, stores it; false with the reason otherwise.</summary>
        public bool ValidateAndSave(out string aErrMsg)
        {
            if (ValidateInput(out aErrMsg) == ValidateResult.Failed)
                return false;
            return SaveSetting(out aErrMsg);
        }

        /// <summary>Selects the choice whose value (or, failing that, text) is the setting's value.</summary>
        protected static void SetRadioGroup(RadioGroup aRadioGroup, TParaBase.RadProp aProperty)
        {
            if (aRadioGroup == null || aProperty == null)
                return;
            for (int i = 0; i < aRadioGroup.Properties.Items.Count; i++)
            {
                object value = aRadioGroup.Properties.Items[i].Value;
                if (value != null && string.Equals(value.ToString(), aProperty.Value, StringComparison.OrdinalIgnoreCase))
                {
                    aRadioGroup.SelectedIndex = i;
                    return;
                }
            }
            for (int i = 0; i < aRadioGroup.Properties.Items.Count; i++)
            {
                if (string.Equals(aRadioGroup.Properties.Items[i].Description, aProperty.Value, StringComparison.OrdinalIgnoreCase))
                {
                    aRadioGroup.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>Sets the spin edit's range, step and value from the setting.</summary>
        protected static void SetSpinEdit(SpinEdit aSpinEdit, TParaBase.SpeProp aProperty)
        {
            if (aSpinEdit == null || aProperty == null)
                return;
            aSpinEdit.Properties.MinValue = aProperty.Min;
            aSpinEdit.Properties.MaxValue = aProperty.Max;
            aSpinEdit.Properties.Increment = aProperty.Inc;
            aSpinEdit.Value = aProperty.Value;
        }

        /// <summary>Checks the check edit as the setting says.</summary>
        protected static void SetCheckEdit(CheckEdit aCheckEdit, TParaBase.ChkProp aProperty)
        {
            if (aCheckEdit != null && aProperty != null)
                aCheckEdit.Checked = aProperty.Value;
        }
    }
}
