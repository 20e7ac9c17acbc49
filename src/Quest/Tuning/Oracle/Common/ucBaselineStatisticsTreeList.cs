/*
 * Shows one row of baseline data as label and value pairs, picking the StatisticsItems or
 * BaselineInfoItems table by BaselineStatType. Init builds the two columns and clears the list.
 * UpdateStatistics runs Init only while there are no columns, then adds a line for each table
 * entry whose column the row has with a non-null value, formatting it by type. ShownLines reads
 * the shown lines back as text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Lists, as name and value, what a baselined plan's row (of DBA_SQL_PLAN_BASELINES) says:
    /// its run statistics (BaselineStatType Statistics) or its baseline attributes (BaselineInfo).
    /// Values the row does not have are left out.
    /// </summary>
    public partial class ucBaselineStatisticsTreeList : XtraUserControl
    {
        /// <summary>
        /// Each pair is a column name of the row and the label shown for it; the array order is the
        /// display order.
        /// </summary>
        private static readonly KeyValuePair<string, string>[] StatisticsItems =
        {
            new KeyValuePair<string, string>("EXECUTIONS", "Executions"),
            new KeyValuePair<string, string>("ELAPSED_TIME", "Elapsed Time"),
            new KeyValuePair<string, string>("CPU_TIME", "CPU Time"),
            new KeyValuePair<string, string>("BUFFER_GETS", "Buffer Gets"),
            new KeyValuePair<string, string>("DISK_READS", "Disk Reads"),
            new KeyValuePair<string, string>("DIRECT_WRITES", "Direct Writes"),
            new KeyValuePair<string, string>("ROWS_PROCESSED", "Rows Processed"),
            new KeyValuePair<string, string>("FETCHES", "Fetches"),
            new KeyValuePair<string, string>("OPTIMIZER_COST", "Optimizer Cost"),
        };

        private static readonly KeyValuePair<string, string>[] BaselineInfoItems =
        {
            new KeyValuePair<string, string>("SQL_HANDLE", "SQL Handle"),
            new KeyValuePair<string, string>("PLAN_NAME", "Plan Name"),
            new KeyValuePair<string, string>("CREATOR", "Creator"),
            new KeyValuePair<string, string>("ORIGIN", "Origin"),
            new KeyValuePair<string, string>("PARSING_SCHEMA_NAME", "Parsing Schema"),
            new KeyValuePair<string, string>("ENABLED", "Enabled"),
            new KeyValuePair<string, string>("ACCEPTED", "Accepted"),
            new KeyValuePair<string, string>("FIXED", "Fixed"),
            new KeyValuePair<string, string>("REPRODUCED", "Reproduced"),
            new KeyValuePair<string, string>("AUTOPURGE", "Auto Purge"),
            new KeyValuePair<string, string>("CREATED", "Created"),
            new KeyValuePair<string, string>("LAST_MODIFIED", "Last Modified"),
            new KeyValuePair<string, string>("LAST_EXECUTED", "Last Executed"),
            new KeyValuePair<string, string>("LAST_VERIFIED", "Last Verified"),
            new KeyValuePair<string, string>("DESCRIPTION", "Description"),
        };

        private readonly ListView FList;

        public ucBaselineStatisticsTreeList()
        {
            FList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            Controls.Add(FList);
        }

        /// <summary>
        /// DefaultValue only guides the designer's serialization; it does not give the property its
        /// starting value.
        /// </summary>
        [DefaultValue(TBaselineStatType.Statistics)]
        public TBaselineStatType BaselineStatType { get; set; }

        /// <summary>Sets the list up (its columns) for the kind it shows, empty.</summary>
        public void Init()
        {
            FList.BeginUpdate();
            FList.Items.Clear();
            FList.Columns.Clear();
            // The first header follows the kind; after BaselineStatType changes it is renamed only
            // when Init runs again, since UpdateStatistics calls Init only on an empty column set.
            FList.Columns.Add(BaselineStatType == TBaselineStatType.Statistics ? "Statistic" : "Attribute", 160);
            FList.Columns.Add("Value", 220);
            FList.EndUpdate();
        }

        /// <summary>Shows what aRow says of the kind the list shows; null shows nothing.</summary>
        public void UpdateStatistics(DataRow aRow)
        {
            if (FList.Columns.Count == 0)
                Init();
            FList.BeginUpdate();
            FList.Items.Clear();
            if (aRow != null)
            {
                // The table is chosen on each update, so a changed BaselineStatType takes effect
                // on the lines even if the header was not rebuilt.
                KeyValuePair<string, string>[] items = BaselineStatType == TBaselineStatType.Statistics ? StatisticsItems : BaselineInfoItems;
                foreach (KeyValuePair<string, string> item in items)
                {
                    // A row without the column, or with DBNull in it, gives no line: for a row
                    // holding EXECUTIONS = 5 and a null CPU_TIME, only Executions is listed of
                    // those two.
                    if (!aRow.Table.Columns.Contains(item.Key) || aRow.IsNull(item.Key))
                        continue;
                    ListViewItem line = new ListViewItem(item.Value);
                    line.SubItems.Add(Format(aRow[item.Key]));
                    FList.Items.Add(line);
                }
            }
            FList.EndUpdate();
        }

        /// <summary>The lines shown, as "name: value".</summary>
        public List<string> ShownLines
        {
            get
            {
                List<string> lines = new List<string>();
                foreach (ListViewItem item in FList.Items)
                    lines.Add(item.Text + ": " + item.SubItems[1].Text);
                return lines;
            }
        }

        /// <summary>
        /// Dates use the culture's general format. Fractional numbers keep up to two decimals with
        /// group separators, so 1234.567 shows as 1,234.57 under an English culture. Whole numbers
        /// show grouped with no decimals, so 1234567 shows as 1,234,567. Anything else goes through
        /// Convert.ToString.
        /// </summary>
        private static string Format(object aValue)
        {
            if (aValue is DateTime)
                return ((DateTime)aValue).ToString("G", CultureInfo.CurrentCulture);
            if (aValue is decimal || aValue is double || aValue is float)
                return Convert.ToDecimal(aValue).ToString("#,0.##", CultureInfo.CurrentCulture);
            if (aValue is int || aValue is long || aValue is short)
                return Convert.ToInt64(aValue).ToString("N0", CultureInfo.CurrentCulture);
            return Convert.ToString(aValue, CultureInfo.CurrentCulture);
        }
    }
}
