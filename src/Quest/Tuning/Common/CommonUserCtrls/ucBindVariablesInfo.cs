using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Common.CommonUserCtrls
{
    /// <summary>
    /// Shows the bind variables of an SQL statement (name, data type, value, or NULL) in a list; with
    /// none, a message saying so (or a warning the screen gives). A line under the list tells about
    /// the cursor the values were captured from (CursorText), unless the screen turns it off.
    /// </summary>
    public partial class ucBindVariablesInfo : XtraUserControl
    {
        private readonly ListView FList;
        private readonly Label FMessage;
        private readonly Label FCursor;
        private List<TBindVar> FBindVars;
        private string FNoBindVarMessage = "The SQL has no bind variables.";
        private bool FCursorDisabled;

        public ucBindVariablesInfo()
        {
            FList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable, HideSelection = false };
            FList.Columns.Add("Name", 120);
            FList.Columns.Add("Data Type", 100);
            FList.Columns.Add("Value", 220);
            FMessage = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, AutoSize = false, Visible = false };
            FCursor = new Label { Dock = DockStyle.Bottom, Height = 18, AutoSize = false, Visible = false };
            Controls.Add(FList);
            Controls.Add(FMessage);
            Controls.Add(FCursor);
            FMessage.Text = FNoBindVarMessage;
            ShowList();
        }

        /// <summary>The bind variables shown; null (or none) shows the no-bind-variable message.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TBindVar> BindVars
        {
            get { return FBindVars; }
            set { Display(value, null, null); }
        }

        /// <summary>What the line under the list says about the cursor the values come from; empty hides it.</summary>
        [DefaultValue("")]
        public string CursorText
        {
            get { return FCursor.Text; }
            set
            {
                FCursor.Text = value ?? string.Empty;
                UpdateCursorLine();
            }
        }

        /// <summary>With true the cursor line is never shown.</summary>
        public void DisablCursor(bool aDisable)
        {
            FCursorDisabled = aDisable;
            UpdateCursorLine();
        }

        private void UpdateCursorLine()
        {
            FCursor.Visible = !FCursorDisabled && FCursor.Text.Trim().Length > 0;
        }

        /// <summary>
        /// Shows aBindVars; with none, aWarningMessage when given, else aNoBindVarMessage when given,
        /// else the message given last.
        /// </summary>
        public void Display(List<TBindVar> aBindVars, string aWarningMessage, string aNoBindVarMessage)
        {
            if (!string.IsNullOrEmpty(aNoBindVarMessage))
                FNoBindVarMessage = aNoBindVarMessage;
            FBindVars = aBindVars;
            FList.BeginUpdate();
            FList.Items.Clear();
            if (aBindVars != null)
            {
                foreach (TBindVar bindVar in aBindVars)
                {
                    ListViewItem item = new ListViewItem(bindVar.Name ?? string.Empty);
                    item.SubItems.Add(bindVar.DataType ?? string.Empty);
                    item.SubItems.Add(bindVar.IsNull ? "NULL" : (bindVar.Value ?? string.Empty));
                    item.Tag = bindVar;
                    FList.Items.Add(item);
                }
            }
            FList.EndUpdate();
            FMessage.Text = !string.IsNullOrEmpty(aWarningMessage) ? aWarningMessage : FNoBindVarMessage;
            ShowList();
        }

        /// <summary>Shows no bind variables.</summary>
        public void Clear()
        {
            Display(null, null, null);
        }

        private void ShowList()
        {
            bool any = FList.Items.Count > 0;
            FList.Visible = any;
            FMessage.Visible = !any;
        }
    }
}
