/*
 * Names the XML layout files for a scenario comparison view, with left and right plan panes, each
 * in a plain and an _SGA form, two grid layouts, a tree, a dock and bars.
 */
namespace Quest.Tuning.Oracle.Queue
{
	/// <summary>
	///	 ConstLabCompareScenario
	/// </summary>
	public static class ConstLabCompareScenario
	{
		public const string QueueTuningCompareViewStyleBarXml = @"QueueTuningCompareViewStyleBar.xml";
		public const string QueueTuningComparePlanRight_SGAXml = @"QueueTuningComparePlanRight_SGA.xml";
		public const string QueueTuningComparePlanLeft_SGAXml = @"QueueTuningComparePlanLeft_SGA.xml";
		public const string QueueTuningComparePlanRightXml = @"QueueTuningComparePlanRight.xml";
		public const string QueueTuningComparePlanLeftXml = @"QueueTuningComparePlanLeft.xml";
		public const string QueueTuningCompareTreeXml = @"QueueTuningCompareTree.xml";
		public const string QueueTuningCompareDockXml = @"QueueTuningCompareDock.xml";
		public const string QueueTuningCompareGridExaDataXml = @"QueueTuningCompareGridExaData.xml";
		public const string QueueTuningCompareGridXml = @"QueueTuningCompareGrid.xml";
		public const string QueueTuningCompareSubBarXml = @"QueueTuningCompareSubBar.xml";
		public const string QueueTuningCompareMainBarXml = @"QueueTuningCompareMainBar.xml";
		/// <summary>
		/// An empty self-closing ExplainPlan element: a complete XML document with a root and no
		/// content.
		/// </summary>
		public const string ExplainPlan = @"<ExplainPlan />";
	}
}
