/*
 * Gathers the string names used by a resolution report into one static class: chart and subreport
 * controls, per-pane label and value series, per-metric series pairs, and legend entries. Each
 * value is a literal string except the last field, which is built at run time.
 */
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public static class ConstResolutionreport
    {
        /// <summary>
        /// These name the four charts and the scenario-plan subreport. Each string matches its
        /// identifier except that it starts with a lowercase letter.
        /// </summary>
        public const string ChtTableFetchByRowidAndFirstRowTime = "chtTableFetchByRowidAndFirstRowTime";
        public const string ChtSortsRowsAndTableScanRowsGotten = "chtSortsRowsAndTableScanRowsGotten";
        public const string ChtLogicalReadAndPhyicalRead = "chtLogicalReadAndPhyicalRead";
        public const string ChtResolutionSummary = "chtResolutionSummary";
        public const string SubreportScenarioPlan = "subreportScenarioPlan";
        public const string XrPageInfo1 = "xrPageInfo1";
        public const string XrPictureBox2 = "xrPictureBox2";
        public const string XrPictureBox1 = "xrPictureBox1";
        public const string PicSQLOptimizer = "picSQLOptimizer";
        public const string LblForOracle = "lblForOracle";
        public const string LblSQLOptimizer = "lblSQLOptimizer";
        public const string LblQuest = "lblQuest";
        /// <summary>
        /// Panes one to four each get a label series and a value series.
        /// </summary>
        public const string Pane4LabelSeries = "pane4LabelSeries";
        public const string Pane4ValueSeries = "pane4ValueSeries";
        public const string Pane3LabelSeries = "pane3LabelSeries";
        public const string Pane3ValueSeries = "pane3ValueSeries";
        public const string Pane2LabelSeries = "pane2LabelSeries";
        public const string Pane2ValueSeries = "pane2ValueSeries";
        public const string Pane1LabelSeries = "pane1LabelSeries";
        public const string Pane1ValueSeries = "pane1ValueSeries";

        /// <summary>
        /// Metric series come in value and label pairs, one pair for each measured statistic.
        /// </summary>
        public const string FirstRowTimeValueSeries = "FirstRowTimeValueSeries";
        public const string FirstRowTimeLabelSeries = "FirstRowTimeLabelSeries";

        public const string TableFetchByRowidValueSeries = "TableFetchByRowidValueSeries";
        public const string TableFetchByRowidLabelSeries = "TableFetchByRowidLabelSeries";

        public const string TableScanRowsGottenValueSeries = "TableScanRowsGottenValueSeries";
        public const string TableScanRowsGottenLabelSeries = "TableScanRowsGottenLabelSeries";

        public const string SortRowsValueSeries = "SortRowsValueSeries";
        public const string SortsRowsLabelSeries = "SortsRowsLabelSeries";

        public const string PhysicalReadValueSeries = "PhysicalReadValueSeries";
        public const string PhysicalReadLabelSeries = "PhysicalReadLabelSeries";

        public const string LogicalReadValueSeries = "LogicalReadValueSeries";
        public const string LogicalReadLabelSeries = "LogicalReadLabelSeries";

        /// <summary>
        /// Legend entry names are in PascalCase, like the metric series, and not in camelCase like
        /// the control names above.
        /// </summary>
        public const string NoDataLegend = "NoDataLegend";
        public const string NoImprovementLegend = "NoImprovementLegend";
        public const string ImprovedLegend = "ImprovedLegend";
        public const string BestValueLegend = "BestValueLegend";
        public const string WorstValueLegend = "WorstValueLegend";
        public const string OriginalScenLegend = "OriginalScenLegend";
        /// <summary>
        /// This is static rather than const because it calls DisplayFormat.ToDisplay, which runs
        /// when the type is initialized and cannot be a compile-time constant. The text is "&gt; "
        /// followed by whatever that method returns for 99999999.
        /// </summary>
        public static string C_NoImprovement = "> " + DisplayFormat.ToDisplay(99999999);
    }
}
