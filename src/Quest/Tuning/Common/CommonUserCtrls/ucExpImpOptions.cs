/*
 * A user control that gathers export and import options: an encoding, a quoting style and a
 * delimiter character, with the delimiter shown both as a combo box entry and as a numeric code in
 * a spin editor. On load it fills the delimiter and quoting lists and picks their defaults.
 * Editing either delimiter editor rewrites the other, and two flags stop that rewrite from echoing
 * back. The OK and Cancel buttons are exposed as properties for the hosting form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Quest.Tuning.Common.CommonUserCtrls
{
    public partial class ucExpImpOptions : UserControl
    {
        public ucExpImpOptions()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Gives callers the OK button, which the designer sets to return DialogResult.OK.
        /// </summary>
        public DevExpressCtrls.DevExpressSimpleButton OKButton
        {
            get
            {
                return btnOk;
            }
        }
        /// <summary>
        /// Gives callers the Cancel button, which the designer sets to return DialogResult.Cancel.
        /// </summary>
        public DevExpressCtrls.DevExpressSimpleButton CancelButton
        {
            get
            {
                return btnCancel;
            }
        }
        #region ControlEvent
        /// <summary>
        /// Re-entry guards: each handler clears the other handler's flag while it writes to the
        /// other editor, so one user edit causes one update and not a loop.
        /// </summary>
        private bool bolCanChangeChar = true;
        private bool bolCanChangeSpin = true;
        /// <summary>
        /// cmbEditCharacter_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbEditCharacter_TextChanged(object sender, EventArgs e)
        {

            if (!bolCanChangeChar)
            {
                return;
            }
            // Setting spnASCII.Value raises its EditValueChanged, so the spin handler is blocked
            // until the value is written.
            bolCanChangeSpin = false;

            // Each of the four named entries maps to a fixed code; any other text falls through to
            // its first character.
            if (cmbEditCharacter.Text == Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrComma)
            {
                spnASCII.Value = 44;
            }
            else if (cmbEditCharacter.Text == Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrPipe)
            {
                spnASCII.Value = 124;
            }
            else if (cmbEditCharacter.Text == Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrSemicolon)
            {
                spnASCII.Value = 59;
            }
            else if (cmbEditCharacter.Text == Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrTab)
            {
                spnASCII.Value = 9;
            }
            else if (cmbEditCharacter.Text == "")
            {
                spnASCII.Value = 0;
            }
            else
            {
                // Takes the first byte of the ASCII encoding, so "A" gives 65; characters outside
                // ASCII encode as '?'.
                spnASCII.Value = System.Text.Encoding.ASCII.GetBytes(cmbEditCharacter.Text)[0];
            }
            bolCanChangeSpin = true;
        }

        /// <summary>
        /// cmbEditCharacter_EditValueChanging
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbEditCharacter_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Rejects any new value longer than one character unless it is one of the four named
            // entries, so typed text stays a single character.
            if (e.NewValue.ToString().Length > 1 && e.NewValue.ToString() != Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrComma
                & e.NewValue.ToString() != Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrPipe
                & e.NewValue.ToString() != Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrSemicolon
                & e.NewValue.ToString() != Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrTab
                )
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// spnASCII_EditValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spnASCII_EditValueChanged(object sender, EventArgs e)
        {
            // Skips updates made by the text-changed handler itself.
            if (!bolCanChangeSpin)
            {
                return;
            }
            bolCanChangeChar = false;

            // The spin editor holds whole numbers from 0 to 255; the four known codes map back to
            // their named entries.
            if (spnASCII.Value == 44)
            {
                cmbEditCharacter.Text = Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrComma;
            }
            else if (spnASCII.Value == 124)
            {
                cmbEditCharacter.Text = Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrPipe;
            }
            else if (spnASCII.Value == 59)
            {
                cmbEditCharacter.Text = Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrSemicolon;
            }
            else if (spnASCII.Value == 9)
            {
                cmbEditCharacter.Text = Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrTab;
            }
            else
            {
                // Any other code becomes that single character, for example 65 gives "A".
                cmbEditCharacter.Text = ((Char)spnASCII.Value).ToString();
            }
            bolCanChangeChar = true;
        }
        #endregion

        #region InitEvent
        /// <summary>
        /// ucExpImpOptions_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucExpImpOptions_Load(object sender, EventArgs e)
        {

            // The lists are rebuilt on each load, so repeated loads do not add duplicate entries.
            cmbEditCharacter.Properties.Items.Clear();
            cmbEditCharacter.Properties.Items.Add(Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrComma);
            cmbEditCharacter.Properties.Items.Add(Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrPipe);
            cmbEditCharacter.Properties.Items.Add(Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrSemicolon);
            cmbEditCharacter.Properties.Items.Add(Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrTab);
            // Comma is the default delimiter, and the text-changed handler then sets the spin
            // editor to match.
            cmbEditCharacter.EditValue = Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ChrComma;
            cmbEditQuoting.Properties.Items.Clear();
            cmbEditQuoting.Properties.Items.Add(Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ImpOptions_DoubleQuote);
            cmbEditQuoting.Properties.Items.Add(Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ImpOptions_SingleQuote);
            cmbEditQuoting.Properties.Items.Add(Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ImpOptions_NoneQuote);
            // Double quote is the default quoting choice.
            cmbEditQuoting.EditValue = Oracle.Queue.TuningLab.CustomTestRun.rcCTR.ImpOptions_DoubleQuote;
        }

        #endregion
    }
}
