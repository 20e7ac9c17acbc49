/*
 * Declares an enum of the places whose font can be set on their own. Only General has an explicit
 * value, and each later member is one more than the member before it.
 */
namespace Quest.Tuning.Common.Business
{
    /// <summary>The places of the program whose font the user may set (see CustomFontUtil).</summary>
    public enum CustomFontUserType
    {
        /// <summary>
        /// General is 0, GeneralCtrl 1, Ctrl 2 and so on, so inserting or reordering members
        /// changes the number of every member after that point.
        /// </summary>
        General = 0,
        GeneralCtrl,
        Ctrl,
        Content,
        Plain,
        TEXTBOX,
        HTML,
        Grid,
        DropDownGrid,
        PPView,
        SQL,
        SQLText,
        SchemaInfo,
        ChartPopupNote,
        Queue,
        QueueTuning,
        QueueOptimizedSQL,
        QueueSummaryReport,
        OptQ,
        OptimizeSQL,
        Query_Tuning,
        QuestLab,
        TuningLab,
        TuningLabDetail,
        LabWindow,
        Lab_SQLLibrary,
        Tun_OptimizationSession,
        ScenarioMonitorStatistics,
        ProductGenericFont_NotInUseUntilPRC20120518,
    }
}
