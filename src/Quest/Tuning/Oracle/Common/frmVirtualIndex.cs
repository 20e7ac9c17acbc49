using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Before indexes are generated, tells the user about the virtual indexes (indexes without a
    /// segment, made for what-if analysis) already in the schema, which the database may take
    /// into the plans it explains: they are listed with the module's warning, and the user goes on
    /// (OK) or stops (Cancel).
    /// </summary>
    public partial class frmVirtualIndex : Form
    {
        private readonly string FConnectionProfile;
        private readonly ListView FList;

        public frmVirtualIndex(TBaseCommon.ProductModule aModule, string aConnectionProfile, string aWarning)
        {
            Module = aModule;
            FConnectionProfile = aConnectionProfile;
            Text = "Virtual Indexes";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(520, 360);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            Label warning = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 48, Padding = new Padding(8), Text = aWarning ?? string.Empty };
            FList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            FList.Columns.Add("Owner", 150);
            FList.Columns.Add("Index", 300);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, AutoSize = true };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(4) };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(FList);
            Controls.Add(warning);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The module that asks.</summary>
        public TBaseCommon.ProductModule Module { get; private set; }

        /// <summary>
        /// Lists the virtual indexes of aSchema (the connecting user's when empty); true when there
        /// are any, so the form is worth showing. A database that cannot be reached or read has
        /// none to show.
        /// </summary>
        public bool FillIndexInfo(string aSchema)
        {
            FList.Items.Clear();
            try
            {
                using (TDBAccessHelper helper = new TDBAccessHelper(FConnectionProfile))
                {
                    List<TBindVar> binds = new List<TBindVar>();
                    string sql = "SELECT o.OWNER, o.OBJECT_NAME FROM ALL_OBJECTS o WHERE o.OBJECT_TYPE = 'INDEX'"
                        + " AND NOT EXISTS (SELECT 1 FROM ALL_INDEXES i WHERE i.OWNER = o.OWNER AND i.INDEX_NAME = o.OBJECT_NAME)";
                    if (!string.IsNullOrWhiteSpace(aSchema))
                    {
                        sql += " AND o.OWNER = :SCHEMANAME";
                        binds.Add(new TBindVar { Name = "SCHEMANAME", DataType = "VARCHAR2", Value = TDBAccessHelper.DBObjConvert(aSchema) });
                    }
                    else
                    {
                        sql += " AND o.OWNER = USER";
                    }
                    int rows;
                    DataTable table = helper.ExecuteStatement(sql + " ORDER BY 1, 2", binds, out rows);
                    if (table != null)
                    {
                        foreach (DataRow r in table.Rows)
                            FList.Items.Add(new ListViewItem(new[] { Convert.ToString(r[0]), Convert.ToString(r[1]) }));
                    }
                }
            }
            catch (Exception ex) when (ex is System.Data.Common.DbException || ex is InvalidOperationException)
            {
                FList.Items.Clear();
            }
            return FList.Items.Count > 0;
        }
    }
}
