using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// A job page of the add-job wizard (frmAddCommonScanJobWizard): the page's own editors in
    /// pnlContent, below them the schema the jobs are parsed (scanned) with and the schema they are
    /// executed with, picked from the schemas of the wizard's scan and execute connections, and above
    /// them a note that asks for a connection first. The column widths of the page's list
    /// (LayoutList) are kept per module (CurrentModule) and page; ResetDefaultLayout forgets them.
    /// </summary>
    public partial class ucAddJobWizardCtrlBase : BaseXtraUserControl
    {
        protected readonly LabelControl lblSelectSchema;
        protected readonly Panel pnlContent;
        private readonly TableLayoutPanel tblParsingUser;
        protected readonly ComboBox lkpParsingUser;
        protected readonly ComboBox lkpParsingUserEXE;
        private readonly LabelControl lblScanUsingParsingUser;
        private readonly LabelControl lblSchemaEXE;
        private string FSchemaProfile;
        private string FSchemaProfileEXE;
        private bool FLayoutLoaded;

        public ucAddJobWizardCtrlBase()
        {
            lblSelectSchema = new LabelControl { Name = "lblSelectSchema", Dock = DockStyle.Top, AutoSize = false, Height = 22, ForeColor = Color.Firebrick, Visible = false, Text = "Select a database connection on the Connection page first." };
            pnlContent = new Panel { Name = "pnlContent", Dock = DockStyle.Fill };
            lblScanUsingParsingUser = new LabelControl { Name = "lblScanUsingParsingUser", Text = "Scan using parsing schema:", AutoSize = true, Anchor = AnchorStyles.Left };
            lblSchemaEXE = new LabelControl { Name = "lblSchemaEXE", Text = "Execute using schema:", AutoSize = true, Anchor = AnchorStyles.Left };
            lkpParsingUser = new ComboBox { Name = "lkpParsingUser", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown };
            lkpParsingUserEXE = new ComboBox { Name = "lkpParsingUserEXE", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown };
            tblParsingUser = new TableLayoutPanel { Name = "tblParsingUser", Dock = DockStyle.Bottom, ColumnCount = 2, RowCount = 2, Height = 60, Padding = new Padding(0, 4, 0, 0) };
            tblParsingUser.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tblParsingUser.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblParsingUser.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblParsingUser.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tblParsingUser.Controls.Add(lblScanUsingParsingUser, 0, 0);
            tblParsingUser.Controls.Add(lkpParsingUser, 1, 0);
            tblParsingUser.Controls.Add(lblSchemaEXE, 0, 1);
            tblParsingUser.Controls.Add(lkpParsingUserEXE, 1, 1);
            Controls.Add(pnlContent);
            Controls.Add(tblParsingUser);
            Controls.Add(lblSelectSchema);
        }

        /// <summary>The module the page keeps its layout under.</summary>
        public TOracleCommon.Layouts CurrentModule { get; set; }

        /// <summary>The wizard the page is shown in; null while it is not in one.</summary>
        protected frmAddCommonScanJobWizard Wizard
        {
            get { return FindForm() as frmAddCommonScanJobWizard; }
        }

        /// <summary>Whether the parsing-schema pickers are shown (a page that takes its schemas from its jobs hides them).</summary>
        protected bool ShowParsingUser
        {
            get { return tblParsingUser.Visible; }
            set { tblParsingUser.Visible = value; }
        }

        #region Enabling
        /// <summary>Enables the page's editors and its scan schema (false while no scan connection is chosen).</summary>
        public virtual void EnableUserControl(bool aEnable)
        {
            pnlContent.Enabled = aEnable;
            lkpParsingUser.Enabled = aEnable;
        }

        /// <summary>Enables the execute schema (false while no execute connection is chosen).</summary>
        public virtual void EnableUserControlExe(bool aEnable)
        {
            lkpParsingUserEXE.Enabled = aEnable;
        }

        /// <summary>Shows or hides the note that asks for a connection first.</summary>
        public void IsLblSelectSchemaVisible(bool aVisible)
        {
            lblSelectSchema.Visible = aVisible;
        }
        #endregion

        #region Schemas
        /// <summary>The schema the page's jobs are parsed with: the one picked, else the scan connection's current schema.</summary>
        public string ParsingUser
        {
            get
            {
                string schema = lkpParsingUser.Text.Trim();
                if (schema.Length == 0 && Wizard != null)
                    schema = Wizard.GetAddJobCommonCurrentSchema();
                return schema ?? string.Empty;
            }
        }

        /// <summary>The schema the page's jobs are executed with: the one picked, else the execute connection's current schema.</summary>
        public string ParsingUserEXE
        {
            get
            {
                string schema = lkpParsingUserEXE.Text.Trim();
                if (schema.Length == 0 && Wizard != null)
                    schema = Wizard.GetAddJobCommonCurrentSchemaEXE();
                return schema ?? string.Empty;
            }
        }

        public void SetParsingUser(string aSchema)
        {
            lkpParsingUser.Text = aSchema ?? string.Empty;
        }

        public void SetParsingUserExe(string aSchema)
        {
            lkpParsingUserEXE.Text = aSchema ?? string.Empty;
        }

        /// <summary>Fills the schema pickers from the wizard's connections when these changed since the last fill.</summary>
        protected void RefreshSchemaLists()
        {
            frmAddCommonScanJobWizard wizard = Wizard;
            if (wizard == null)
                return;
            string profile = wizard.GetAddJobConnectionProfile();
            if (!string.Equals(profile, FSchemaProfile, StringComparison.Ordinal))
            {
                FSchemaProfile = profile;
                FillSchemas(lkpParsingUser, wizard.GetSchemaList(false));
            }
            string profileEXE = wizard.GetAddJobConnectionProfileEXE();
            if (!string.Equals(profileEXE, FSchemaProfileEXE, StringComparison.Ordinal))
            {
                FSchemaProfileEXE = profileEXE;
                FillSchemas(lkpParsingUserEXE, wizard.GetSchemaList(true));
            }
        }

        /// <summary>Puts the schema names of aSchemas (column "ParsingUser") in a picker, keeping what it shows.</summary>
        protected static void FillSchemas(ComboBox aPicker, DataTable aSchemas)
        {
            string text = aPicker.Text;
            aPicker.BeginUpdate();
            aPicker.Items.Clear();
            if (aSchemas != null)
                foreach (DataRow row in aSchemas.Rows)
                    aPicker.Items.Add(Convert.ToString(row[0]));
            aPicker.EndUpdate();
            aPicker.Text = text;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && Wizard != null)
                RefreshSchemaLists();
        }
        #endregion

        #region Layout
        /// <summary>The list whose column widths the page keeps; null for none.</summary>
        protected ListView LayoutList { get; set; }

        private static string LayoutFileName(TOracleCommon.Layouts aModule, string aPageName)
        {
            return aModule + "_" + aPageName + ".layout";
        }

        /// <summary>Forgets the column widths a page kept under a module; true when none are left.</summary>
        protected static bool DeleteLayout(TOracleCommon.Layouts aModule, string aPageName)
        {
            return SaveLoadLayout.DeleteLayout(LayoutFileName(aModule, aPageName));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (FLayoutLoaded || LayoutList == null)
                return;
            FLayoutLoaded = true;
            string file = SaveLoadLayout.GetLayoutFilePath(LayoutFileName(CurrentModule, Name));
            try
            {
                if (!File.Exists(file))
                    return;
                string[] widths = File.ReadAllText(file).Split(',');
                for (int i = 0; i < widths.Length && i < LayoutList.Columns.Count; i++)
                {
                    int width;
                    if (int.TryParse(widths[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out width) && width > 0)
                        LayoutList.Columns[i].Width = width;
                }
            }
            catch (IOException)
            {
                // An unreadable layout leaves the default widths.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (FLayoutLoaded && LayoutList != null && !RecreatingHandle)
            {
                List<string> widths = new List<string>();
                foreach (ColumnHeader column in LayoutList.Columns)
                    widths.Add(column.Width.ToString(CultureInfo.InvariantCulture));
                string file = SaveLoadLayout.GetLayoutFilePath(LayoutFileName(CurrentModule, Name));
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllText(file, string.Join(",", widths));
                }
                catch (IOException)
                {
                    // The layout is not kept when its folder cannot be written.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            base.OnHandleDestroyed(e);
        }
        #endregion
    }
}
