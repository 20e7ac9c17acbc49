/*
 * A Tuning Lab page that shows one SQL statement in an editor above a grid of best-practice
 * findings for it, and drives generating, fetching and saving those findings through a host page.
 * User actions (the Best Practices button, editor validation, session loads) go through
 * Action_OnGrid, which checks the concurrency tracker via FConcurrentManipulation and then hands a
 * cloned session to the host through FExecuteInUIToUserControl. The host answers through the
 * internal Return_* callbacks in a wait, update, complete sequence: generation ends by requesting
 * a fetch, and a fetch ends by binding rows into tblBestPractices. UpdateActions reruns after
 * these steps to set the progress bar, editor read-only state and button enablement from the
 * current session's concurrent state.
 */
using ActiproSoftware.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Foundation.Resources;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using ActiproSoftware.SyntaxEditor;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.SQLWorkload.Formatters;
using Quest.Tuning.Common.Foundation.Extensions;

namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    public partial class ucSQLabBestPractices : BaseXtraUserControl
    {
        /// <summary>
        /// Requests Action_OnGrid can carry out; GetKeysToCheck and IsActionAllowed treat
        /// GetBestPractices and GenerateBestPractices as session-wide and every other action as
        /// per-scenario.
        /// </summary>
        private enum TAction
        {
            NotAssign,
            GetBestPractices,
            GenerateBestPractices,            
            AbortRequest,
            SaveBestPracticesSQLText
        }
        private enum TActionScope
        {
            Highlighted,
            All,
            Selected,
            UnSelected
        }
        private enum UIMember
        {
            SQLText,
            Modified
        }
        /// <summary>
        /// Session whose SQL and findings are shown. Incoming callbacks are compared to its
        /// SessionID, ForceLoadSession replaces it, and the GenerateBestPractices path can also
        /// replace it through the ref connection call.
        /// </summary>
        private TuningSession FCurrentSession;
        /// <summary>
        /// Host page used for the connection check, status text, progress bar flag and the
        /// concurrency summary read by UpdateActions.
        /// </summary>
        private ucSQLLabMainMidUI FSQLLabMainMidUIRef;
        /// <summary>
        /// Show-caption menu item created in the Load handler and later passed to the toolbar
        /// caption refresh in LoadLayout.
        /// </summary>
        private BarButtonItem btnShowCaptionMain;
        public delegate void delegate_GeneralProcWithPara(bool IsWorking);

        /// <summary>
        /// Raised by UpdateActions with the host's progress bar visibility; when nothing is
        /// subscribed, the concurrency wait check and the progress bar update are skipped as well.
        /// </summary>
        [field: NonSerialized]
        public event delegate_GeneralProcWithPara OnProgressBar;

        /// <summary>
        /// Sends commands to the host page. Action_OnGrid and IsShown invoke it without a null
        /// check, so it has to be subscribed before any action runs, and for IsShown the handler
        /// has to return a bool.
        /// </summary>
        [field: NonSerialized]
        public event TGeneralProcInUI FExecuteInUIToUserControl;

        [field: NonSerialized]
        public event TGeneralProcInUI FGeneralProcInUI;

        /// <summary>
        /// Concurrency tracker passed to every LabCommon.Concurrent call here, used to check, query
        /// and clean work recorded per session key.
        /// </summary>
        [field: NonSerialized]
        public event TConcurrentManipulation FConcurrentManipulation;

        public ucSQLLabMainMidUI SQLLabMainMidUIRef
        {
            get { return FSQLLabMainMidUIRef; }
            set { FSQLLabMainMidUIRef = value; }
        }

        public TuningSession CurrentSession
        {
            get { return FCurrentSession; }
            set { FCurrentSession = value; }
        }

        /// <summary>
        /// Passes straight through to the editor. UpdateActions recomputes sqlEditor.ReadOnly
        /// whenever it runs for the current session, so a value set here lasts only until the next
        /// refresh; the Load handler reads it once when attaching the editor popup.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Set Editor Document ReadOnly")]
        [System.ComponentModel.DefaultValue(false)]
        public bool EditorReadOnly
        {
            get { return sqlEditor.ReadOnly; }
            set { sqlEditor.ReadOnly = value; }
        }

        /// <summary>
        /// RTF help descriptions built once per control instance from localized resources;
        /// GetHelpDesc picks one by best-practice ID. Each call passes a title and one or more
        /// paragraphs, and an empty trailing string still adds an empty paragraph.
        /// </summary>
        private string Same_Tablespace_for_Index = CombineRTFDesc(rcLabBestPractices.IndexSTablespaceSameAsTableSTablespace,
                                  rcLabBestPractices.WhenTheIndexResidesInTheSameTablespaceWithTableItIncreasesTheContentionOfReadingUpdatingDataPagesAndIndexPagesFromTheSameTablespaceConsiderMovingTheIndexToAnotherTablespaceWhichIsOnASeparateDiskDrive,
                                  "");
        private string Cartesian_Join = CombineRTFDesc(rcLabBestPractices.CartesianJoinFound, rcLabBestPractices.ThereAreCartesianProductsInTheJoinPleaseCheckWhetherItIsMissingTheJoinConditionOrYouCanRewriteTheSQLToGenerateAlternativeExecutionPlan, "");
        private string Table_Chained_Record = CombineRTFDesc(rcLabBestPractices.ChainedRecordFoundOnTable,
                                         rcLabBestPractices.AChainedRecordIsOneThatHasDataStoredInMoreThanOneBlockThisMayMeanThatThePCTFREEIsSetTooSmallOrItMayBeCausedByUpdatedRecordsThatWereOriginallyEnteredWithNULLFieldsAndValuesForTheFieldsHaveBeenEnteredWhichExpandedTheSizeOfTheRecordConsiderRebuildingTheTableAndOptionallyIncreasingTheSizeThePCTFREE, rcLabBestPractices.ExportTheTableIncreaseThePCTFREEForTheTableAndThenImportTheTableOrIncreaseThePCTFREEAndUseSpaceManagerWithLiveReorgToRebuildTheTableOnline);
        private string Function_Based_Index = CombineRTFDesc(rcLabBestPractices.ConsiderFunctionBasedIndex,
                                             rcLabBestPractices.ThePerformanceOfThisSQLStatementMayBeImprovedByTheCreationOfAFunctionBasedIndex,
                                     rcLabBestPractices.ToCreateAFunctionBasedIndexYouMustHaveTheFollowingParameterSetOnTheDatabase,
                                     rcLabBestPractices.QUERY_REWRITE_INTEGRITYSetToTRUSTED,
                                     rcLabBestPractices.QUERY_REWRITE_ENABLEDSetToTRUE,
                                     rcLabBestPractices.COMPATIBLESetTo81000OrAGreaterValue,
             rcLabBestPractices.ToCreateAFunctionBasedIndexInYourOwnSchemaYouMustHaveTheQUERYREWRITESystemPrivilegeIfYouWantToCreateTheIndexInAnotherSchemaOrOnAnotherSchemaSTablesYouMustHaveTheCREATEANYINDEXAndGLOBALQUERYREWRITEPrivileges,
                                     rcLabBestPractices.ToUseAFunctionBasedIndexTheTableMustBeAnalyzedAfterTheIndexIsCreatedAlsoTheQueryMustNotNeedAnyNULLValuesFromTheIndexedExpressionSinceNULLValuesAreNotStoredInIndexes);
        private string Consider_Partitioning = CombineRTFDesc(rcLabBestPractices.ConsiderPartitioningTheTable,
                                             rcLabBestPractices.ConsiderPartitioningTheTableTablesLargerThan2GBShouldBeConsideredForPartitioningAlsoConsiderPartitioningTablesContainingHistoricalDataInWhichNewDataIsOnlyAddedIntoTheNewestPartitionATypicalExampleIsAHistoricalTableWhereOnlyTheCurrentMonthSDataIsUpdatableAndTheOther11MonthsAreReadOnly, rcLabBestPractices.ForDatabaseEnvironmentsWhereParallelDMLAndPartitionWiseJoinsAreImportantYouShouldConsiderHashPartitioning);
        private string Skewed_Partitioning = CombineRTFDesc(rcLabBestPractices.DetectedSkewedPartitioning,
                                             rcLabBestPractices.TheTableHasSkewedPartitioningInGeneralWhenATableIsPartitionedItShouldBePartitionedIntoApproximatelyEqualSizeChunksConsiderRearrangingThePartitionRangeToBalanceTheSizeOfEachPartitionOrUseHashPartitioningInstead);
        private string Small_Table_With_Full_Scan = CombineRTFDesc(rcLabBestPractices.FullTableScanOnSmallTable,
                                             rcLabBestPractices.TheTableIsSmallAndTheSQLStatementDoesAFullTableScanOperationOnItIfTheTableIsFrequentlyAccessByOtherSQLStatementsConsiderKeepingTheTableInTheBufferByAddingTheCACHEHintToTheSQLStatementOrAlterTheTableSStorageClauseWithTheCACHEOption);
        private string Full_Table_Scan_Threshold = CombineRTFDesc(rcLabBestPractices.FullTableScan,
                                             rcLabBestPractices.FullTableScansCanCauseSignificantPerformanceProblemsConsiderOptimizingThisSQLStatementByRewritingItOrCreatingANewIndex);
        private string Hard_Coded_Literals = CombineRTFDesc(rcLabBestPractices.HardCodedLiteralFound,
                                             rcLabBestPractices.ThisSQLStatementUsesAHardCodedLiteral,
                                     rcLabBestPractices.IfThisVariableIsChangedEachTimeTheSQLStatementIsExecutedAndItHasShortRunTimeYouMayHaveBetterPerformanceByUsingABindVariableTheReasonForThisIsThatWhenTheSQLStatementWithABoundVariableIsParsedAndSavedInTheSGATheNextTimeTheSQLStatementWithTheBoundVariableIsExecutedTheParsedSQLAndExecutionPlanAreRetrievedFromTheSGAOtherwiseTheSQLStatementMayNeedToBeParsedAndGenerateTheExecutionPlanBeforeItCanBeExecutedEachTimeADifferentVariableIsUsed,
                                             rcLabBestPractices.ForOracle8iAndLaterYouCanAlsoConsiderUsingCURSORSHARINGToBindTheVariableBeforeParsing,
                                     rcLabBestPractices.OnTheOtherHandForASQLStatementWithALongRunTimeWhereTheSQLStatementSExecutionTimeIsRelativeLongerThanTheSQLParsingTimeAHardCodedLiteralMayHelpTheOracleOptimizerToGenerateABetterExecutionPlan);
        private string Index_No_Statistics = CombineRTFDesc(rcLabBestPractices.IndexHasNoStatistics,
                                             rcLabBestPractices.IfYouAreUsingOracle10gOrCBOConsiderAnalyzingTheIndexButKeepInMindThatTheNewStatisticsMayAffectThePerformanceOfOtherSQLStatementWhichAccessTheSameIndexAndTheResultMayHaveAPositiveOrNegativeOnThePerformanceOfTheDatabaseOverallUseTheAnalyzeImpactBeforeUpdatingTheIndexStatisticsToSaveTheCurrentExecutionPlanAndThenUseItAgainAfterTheStatisticsAreUpdatedToSeePerformanceDifferencesBetweenTheBeforeAndAfterExecutionPlans);
        private string Table_Yes_Index_No_Statistics = CombineRTFDesc(rcLabBestPractices.TableHasStatisticsWhileIndexHasNone,
                                             rcLabBestPractices.IfYouAreUsingOracle10gOrCBOConsiderAnalyzingTheTableButKeepInMindThatTheNewStatisticsMayAffectThePerformanceOfOtherSQLStatementWhichAccessTheSameTableAndTheResultMayHaveAPositiveOrNegativeOnThePerformanceOfTheDatabaseOverallUseTheAnalyzeImpactBeforeUpdatingTheIndexStatisticsToSaveTheCurrentExecutionPlanAndThenUseItAgainAfterTheStatisticsAreUpdatedToSeePerformanceDifferencesBetweenTheBeforeAndAfterExecutionPlans);
        private string Table_No_Index_Yes_Statistics = CombineRTFDesc(rcLabBestPractices.IndexHasStatisticsWhileTableHasNone,
                                             rcLabBestPractices.IfYouAreUsingOracle10gOrCBOConsiderAnalyzingTheTableButKeepInMindThatTheNewStatisticsMayAffectThePerformanceOfOtherSQLStatementWhichAccessTheSameTableAndTheResultMayHaveAPositiveOrNegativeOnThePerformanceOfTheDatabaseOverallUseTheAnalyzeImpactBeforeUpdatingTheIndexStatisticsToSaveTheCurrentExecutionPlanAndThenUseItAgainAfterTheStatisticsAreUpdatedToSeePerformanceDifferencesBetweenTheBeforeAndAfterExecutionPlans);
        private string Index_Page_Fragmentation = CombineRTFDesc(rcLabBestPractices.IndexPagesAreFragmented,
                                             rcLabBestPractices.TheIndexHasALargeNumberOfExtentsExcessivelyFragmentedOfIndexesCanAdverselyAffectPerformanceInGeneralIfAnIndexHasMoreThan10ExtentsItShouldBeRebuiltToFitIntoOneExtent,
                                             rcLabBestPractices.UsuallyTheALTERINDEXREBUILDStatementIsFasterThanDroppingAndReCreatingAnIndexBecauseThisStatementUsesTheFastFullScanFeatureToRebuildTheIndexItReadsAllTheIndexBlocksUsingMultiblockIOAndThenDiscardsTheBranchBlocksAFurtherAdvantageOfThisApproachIsThatTheOldIndexIsStillAvailableForQueriesWhileTheRebuildIsInProcess);
        /// <summary>
        /// Title and body are the same resource string here, so the heading text repeats as the
        /// paragraph.
        /// </summary>
        private string Index_Statistics_Locked = CombineRTFDesc(rcLabBestPractices.IndexStatisticsAreLocked,
                                             rcLabBestPractices.IndexStatisticsAreLocked);
        private string LikeXX_found = CombineRTFDesc(rcLabBestPractices.LIKEXXFound,
                                             rcLabBestPractices.TheSQLStatementContainsTheLIKEXXSyntaxWhichMeansThatNoIndexCanBeUsedToRetrieveTheDataConsiderRewritingThisSyntaxIfUsingTheIndexWillBoostThePerformanceOfTheSQLStatement);
        private string Low_Selectivity_Index = CombineRTFDesc(rcLabBestPractices.LowSelectivityIndexWarning,
                                             rcLabBestPractices.TheSelectivityOfThisIndexIsTooLowConsiderNotUsingThisIndexYouCanDisableTheIndexByAddingTheNO_INDEXHintToTheSQLStatementButKeepInMindThatTheNewHintMayAffectThePerformanceOfTheSQLStatementSinceTheAccessPathMayBeChangedAndTheResultMayHaveAPositiveOrNegativeImpact);
        private string No_Data = CombineRTFDesc(rcLabBestPractices.NoDataInTable,
                                             rcLabBestPractices.BenchmarkTestingASQLStatementWithoutDataInTheTableWillNotProduceValidResultsBeforeOptimizingTheSQLStatementEnterDataInTheTable);
        private string No_Primary_Key = CombineRTFDesc(rcLabBestPractices.NoPrimaryOrUniqueKey,
                                             rcLabBestPractices.ConsiderCreatingAPrimaryOrUniqueKeyOnTheTable);
        private string NotIn_to_NotExist = CombineRTFDesc(rcLabBestPractices.NOTINToNOTEXISTTransformation,
                                             rcLabBestPractices.ThisSQLStatementIsUsingNOTINIfTheSubqueryWillNeverReturnNULLValuesYouCanRewriteSQLStatementToReplaceTheNOTINSyntaxWithTheNOTEXISTToBoostPerformance);
        private string Redundant_Index_Found = CombineRTFDesc(rcLabBestPractices.RedundantIndexFound,
                                             rcLabBestPractices.ThisIndexIsASubsetOfAnotherIndexConsiderDroppingThisIndexButKeepInMindThatTheDroppingOfThisRedundantIndexMayAffectThePerformanceOfOtherSQLStatementsWhichAccessTheSameIndexAndTheResultMayHaveAPositiveOrNegativeOnThePerformanceOfTheDatabaseOverallUseTheAnalyzeImpactModuleToAnalyzeTheImpactOfDroppingIndexes);
        private string Stale_Statistics = CombineRTFDesc(rcLabBestPractices.StaleStatistics,
                                             rcLabBestPractices.TheStatisticsOnTheTableAreStaleMoreThan10OfTheDataHasBeenUpdatedSinceStatisticsWereLastUpdatedConsiderUpdatedTheStatisticsOnThisTableAndTheIndexesOnTheTableUseTheAnalyzeImpactBeforeUpdatingTheIndexStatisticsToSaveTheCurrentExecutionPlanAndThenUseItAgainAfterTheStatisticsAreUpdatedToSeePerformanceDifferencesBetweenTheBeforeAndAfterExecutionPlans);
        private string Table_No_Statistics = CombineRTFDesc(rcLabBestPractices.TableHasNoStatistics,
                                             rcLabBestPractices.IfYouAreUsingOracle10gOrCBOConsiderAnalyzingTheTableButKeepInMindThatTheNewStatisticsMayAffectThePerformanceOfOtherSQLStatementWhichAccessTheSameTableAndTheResultMayHaveAPositiveOrNegativeOnThePerformanceOfTheDatabaseOverallUseTheAnalyzeImpactBeforeUpdatingTheIndexStatisticsToSaveTheCurrentExecutionPlanAndThenUseItAgainAfterTheStatisticsAreUpdatedToSeePerformanceDifferencesBetweenTheBeforeAndAfterExecutionPlans);
        private string Table_Order_for_Nested_Loop = CombineRTFDesc(rcLabBestPractices.TableOrderForNestedLoop,
                                             rcLabBestPractices.NormallyRetrievingTheDataFromTheSmallTableShouldPrecedeRetrievingTheDataFromTheLargeTableForOptimalPerformanceThisSQLStatementIsRetrievingTheDataFromTheLargerTableFirstUnlessThisArrangementCanSignificantReduceTheNumberOfInterimRecordsGeneratedForTheLaterJoinOperationsYouShouldConsiderOptimizingThisSQLStatementToGenerateAlternativesWithABetterExecutionPlan);
        private string Table_Page_Fragmentation = CombineRTFDesc(rcLabBestPractices.TablePagesAreFragmented,
                                             rcLabBestPractices.TheTableHasALargeNumberOfExtentsExcessivelyFragmentedOfTablesCanAdverselyAffectPerformanceInGeneralIfATableHasMoreThan10ExtentsItShouldBeRebuiltToFitIntoOneExtentExportTheTableRedefineTheTableSInitialSizeAndThenImportTheTableOrUseSpaceManagerWithLiveReorgToRebuildTheTableOnline);
        private string Table_Statistics_Locked = CombineRTFDesc(rcLabBestPractices.TableStatisticsLocked,
                                             rcLabBestPractices.IfYouAreUsingOracle10gOrCBOConsiderUnlockingTheStatisticsAndAnalyzingTheTableButKeepInMindThatTheNewStatisticsMayAffectThePerformanceOfOtherSQLStatementWhichAccessTheSameTableAndTheResultMayHaveAPositiveOrNegativeOnThePerformanceOfTheDatabaseOverallUseTheAnalyzeImpactBeforeUpdatingTheIndexStatisticsToSaveTheCurrentExecutionPlanAndThenUseItAgainAfterTheStatisticsAreUpdatedToSeePerformanceDifferencesBetweenTheBeforeAndAfterExecutionPlans);
        private string To_Function_Found = CombineRTFDesc(rcLabBestPractices.TOFunctionFound,
                                             rcLabBestPractices.TheTO_NUMBERTO_CHAROrTO_DATEFunctionIsBeingUsedOnAColumnThisMeansThatForEachRecordReturnedFromTheQueryTheFunctionHasToBeCalculatedAgainReviewTheSQLStatementToSeeIfYouCanRewriteItInThisMannerToSaveIteratedFunctionCallChangeTO_NUMBERColumn_name16ToColumn_nameTO_CHAR16,
             rcLabBestPractices.NoteThisTransformationOnlyWorksWhenYouUseEqualItMayNotWorkForNotEqual);
        private string Unbalance_Index_Tree = CombineRTFDesc(rcLabBestPractices.UnbalancedIndexFound,
             rcLabBestPractices.ThePercentageOfDeletedRowsToTotalNumberOfRowsInTheIndexIsGettingTooLargeYouShouldConsiderRebuildingOrReCreatingItNormallyRebuildingTheIndexUsingALTERINDEXREBUILDIsFasterThanDroppingAnIndexAndReCreatingItAgainBecauseALTERINDEXREBUILDUsesTheFastFullScanFeatureToRebuildTheIndexAnotherAdvantageOfThisStatementIsThatTheOldIndexIsStillAvailableForQueriesWhileTheRebuildIsInProcess);
        private string Union_to_Union_All = CombineRTFDesc(rcLabBestPractices.UNIONToUNIONALLTransformation,
             rcLabBestPractices.AUNIONALLIsFasterThanAUNIONBecauseUNIONNeedsExtraOperationsToSortAndGroupThoseRecordsReturnedFromTwoSQLToEliminateDuplicatedRecordsIfYourSQLIsNotRelyingOnUNIONToEliminateDuplicatedRecordsYouCanChangeItToUNIONALLToBoostPerformance);
        private string Use_Standard_Null_Format = CombineRTFDesc(rcLabBestPractices.UseStandardNULLFormat,
            rcLabBestPractices.ThisSQLStatementIsUsingANonStandardFormatForNULLConsiderChangingNULLToISNOTNULLAndChangingNULLToISNULLThisMakesTheSQLStatementEasierToReadItAlsoEnablesItToBeTransportedToOtherDatabasePlatforms);
        private string Virtual_Index_Found = CombineRTFDesc(rcLabBestPractices.VirtualIndexFound,
                                             rcLabBestPractices.ThisIndexIsAVirtualIndexYouShouldConsiderDroppingItThisIndexWasCreatedUsingNosegmentKeywordAndIsASimulatedIndex);

        /// <summary>
        /// Editor edits are routed to UpdateActions so the Best Practices button follows whether
        /// there is any SQL. The font subscription is paired with the Unsubscribe call in Dispose,
        /// and the shared grid popup actions are attached to popHelpOnBestPrac before its items are
        /// searched below.
        /// </summary>
        public ucSQLabBestPractices()
        {
            InitializeComponent();

            sqlEditor.DocumentTextChanged += sqlEditor_DocumentTextChanged;

            CustomFontUtil.Subscribe(CustomFontUserType.LabWindow, this);

            TCommonPopupActions.GridView.AttachMenu(barMainTools, popHelpOnBestPrac, grdViewBestPractice);

            // Hides the XML entry inside the Save As submenu of the shared popup; each loop stops
            // at its first match, and nothing changes if either item name is absent.
            foreach (BarItemLink l in popHelpOnBestPrac.ItemLinks)
            {
                if (l.Item.Name == "bsiSaveAs")
                {
                    foreach (BarItemLink l0 in (l.Item as BarSubItem).ItemLinks)
                    {
                        if (l0.Item.Name == "biXml")
                        {
                            l0.Item.Visibility = BarItemVisibility.Never;   //不Show XML Menu
                            break;
                        }
                    }
                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the font subscription made in the constructor before the components are
            // disposed.
            CustomFontUtil.Unsubscribe(this);

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on every document edit, so clearing the editor to empty SQL disables the Best
        /// Practices button at once.
        /// </summary>
        void sqlEditor_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
        {
            UpdateActions(FCurrentSession);
        }

        /// <summary>
        /// Builds an RTF block with a bold coloured heading for the title and one paragraph per
        /// argument. Each argument goes through the full-width punctuation break helper into a
        /// single builder and is ended with \par, so ("T", "a", "b") gives the body a\par b\par,
        /// which with the title fills the escaped {0} and {1} slots of the template. Static because
        /// the description fields call it from their initializers.
        /// </summary>
        private static String CombineRTFDesc(String title, params String[] arguments)
        {
            var descSB = new StringBuilder();
            foreach (var desc in arguments)
            {
                TCommon.InsertBreakOpportunityAfterFullWidthPunctuation(descSB, desc);
                descSB.Append(@"\par ");
            }

            return DevExpressRichTextEdit.RtfFormat(
                @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fswiss\fprq2\fcharset0 Tahoma;}{\f1\fswiss\fcharset0 Tahoma;}}{\colortbl ;\red0\green51\blue153;}{\stylesheet{ Normal;}{\s1 heading 1;}}\viewkind4\uc1\pard\s1\sb100\sa100\cf1\b\f0\fs20\{0\}\cf0\b0  \par\pard\li120\sb120\sa120\{1\} \f1\par}",
                title,
                descSB);
        }

        /// <summary>
        /// Runs one TAction for the current session: gathers keys, checks them against the
        /// concurrency tracker, drops conflicting keys, then sends the matching command with a
        /// session copy to the host. A null session makes it a no-op, and it refreshes
        /// UpdateActions on every exit after the session check.
        /// </summary>
        private Object Action_OnGrid(TAction aAction, TActionScope aScope)
        {
            if (FCurrentSession == null)
                return null;

            // Commands are built on this copy; each branch clears its ScenarioList before filling
            // it, so FCurrentSession's own list is not what the host receives.
            TuningSession lTunLabASession = FCurrentSession.CloneWithoutScenario();

            Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(LogCategory.FunctionModule, string.Format("Action_OnGrid: Action({0}), Scope({1})", aAction.ToString(), aScope.ToString()));

            object KeySignature = null;
            ConcurrentSearchingRtn lAllowed = ConcurrentSearchingRtn.NotAssigned;
            List<TConcurrentSearchingObj> lSearchingObjList = new List<TConcurrentSearchingObj>();

            //Step1確認目前Grid上有可Action執行的Object
            List<List<String>> lKeys = GetKeysToCheck(aAction, aScope);
            if (aAction == TAction.GetBestPractices || aAction == TAction.GenerateBestPractices || aAction == TAction.SaveBestPracticesSQLText)
                lAllowed = IsActionAllowed(aAction, lKeys, out lSearchingObjList);
            else
                lAllowed = IsActionAllowed(aAction, lKeys, out lSearchingObjList);

            // NotAllowed means the tracker refused these keys; IsActionAllowed has already warned
            // the user, so the control only refreshes and stops. HasException removes just the
            // keys whose search object reported an exception and lets the rest continue.
            switch (lAllowed)    //Step2.確認是否有Conflict
            {
                case ConcurrentSearchingRtn.NotAllowed:       //無法執行Request,直接離開。                    
                    UpdateActions(FCurrentSession);   //Recover Action                                      
                    return null;
                case ConcurrentSearchingRtn.HasException:       //代表原先的Action Fail掉, Check剩餘的是否可以進行                      
                    foreach (TConcurrentSearchingObj lTConSearObj in lSearchingObjList)
                    {
                        if (lTConSearObj.HitConcurrentRuleRtn != ConcurrentSearchingRtn.Exception)
                            continue;
                        var lJobKey = lTConSearObj.ConcurrentObj.Keys;
                        lKeys.Remove(lJobKey);
                    }
                    break;
                default:                            //無Conflicit                    
                    break;
            }

            // Reached when every key was removed or none existed, for example a save on a session
            // with an empty ScenarioList: GetKeysToCheck returns no keys, IsActionAllowed reports
            // HasException, nothing is removed and the count stays zero.
            if (lKeys.Count <= 0)    //無KEY可以執行
            {
                UpdateActions(FCurrentSession);   //Recover Action                      
                return null;
            }

            switch (aAction)
            {
                // A fetch sends no scenarios; the host fills the returned session, which
                // Return_GetBestPracticesUpdate reads from ScenarioList[0].
                case TAction.GetBestPractices:
                    lTunLabASession.ScenarioList.Clear();

                    FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_GetBestPractices, TQueueUserControl.ucTuneMainMidUI), lTunLabASession);
                    break;
                case TAction.GenerateBestPractices:
                    // May replace FCurrentSession through the ref parameter, so the copy is
                    // updated from it before use. Without a connection the GenerateBestPractices
                    // concurrency entry for these keys is cleaned and the request is dropped.
                    bool lConnected = FSQLLabMainMidUIRef.GetLabConnectionAndSchema(ref FCurrentSession, true);

                    lTunLabASession.UpdateTunSession(FCurrentSession);

                    if (lConnected == false)
                    {
                        lAllowed = LabCommon.Concurrent(FConcurrentManipulation, lKeys, TLabProcessing.GenerateBestPractices, null, ConcurrentAction.Clean);
                        UpdateActions(FCurrentSession);
                        return null;
                    }

                    lTunLabASession.ScenarioList.Clear();
                    
                    // Sends a clone of the original scenario carrying the editor's unformatted SQL
                    // in place of its own text.
                    Scenario lScenario = FCurrentSession.OriginalScenario.Clone();

                    lScenario.UnformattedSQLText = FormattedUnformattedSQLUtil.GetUnformattedSQL(sqlEditor);

                    lTunLabASession.ScenarioList.Add(lScenario);

                    FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_GenerateBestPractices, TQueueUserControl.ucTuneMainMidUI), lTunLabASession);
                    break;

                case TAction.SaveBestPracticesSQLText:
                    lTunLabASession.ScenarioList.Clear();

                    // Same scenario construction as generation but without the connection check,
                    // so saving SQL text does not need a live lab connection.
                    lScenario = FCurrentSession.OriginalScenario.Clone();

                    lScenario.UnformattedSQLText = FormattedUnformattedSQLUtil.GetUnformattedSQL(sqlEditor);

                    lTunLabASession.ScenarioList.Add(lScenario);

                    FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_SaveBestPracticesSQLText, TQueueUserControl.ucTuneMainMidUI), lTunLabASession);
                    break;
            }
            
            // Refreshes button, editor and progress state once the command has been handed to the
            // host.
            UpdateActions(FCurrentSession);
            return KeySignature;
        }

        /// <summary>
        /// Maps a best-practice ID to its RTF help text. 600 and 601 share an escaped general text,
        /// 4012 and 4021 share the index-without-statistics text, and any unlisted ID returns null,
        /// which BestPracticeBindData treats as no description.
        /// </summary>
        private String GetHelpDesc(int HelpID)
        {
            string Desc = null;
            switch (HelpID)
            {
                case 600:
                case 601:
                    Desc = RTF.RTFEscape(OracleCommonRTF.Using_Best_Practices);
                    break;
                case 1001:
                    Desc = Table_Page_Fragmentation;
                    break;
                case 1002:
                    Desc = Table_Chained_Record;
                    break;
                case 1003:
                    Desc = Consider_Partitioning;
                    break;
                case 1004:
                    Desc = Skewed_Partitioning;
                    break;
                case 1005:
                    Desc = No_Data;
                    break;
                case 2001:
                    Desc = Redundant_Index_Found;
                    break;
                case 2002:
                    Desc = Unbalance_Index_Tree;
                    break;
                case 2003:
                    Desc = Index_Page_Fragmentation;
                    break;
                case 2004:
                    Desc = Same_Tablespace_for_Index;
                    break;
                case 2005:
                    Desc = No_Primary_Key;
                    break;
                case 2006:
                    Desc = Virtual_Index_Found;
                    break;
                case 3001:
                    Desc = Small_Table_With_Full_Scan;
                    break;
                case 3002:
                    Desc = Cartesian_Join;
                    break;
                case 3003:
                    Desc = Full_Table_Scan_Threshold;
                    break;
                case 3004:
                    Desc = Table_Order_for_Nested_Loop;
                    break;
                case 4003:
                    Desc = Low_Selectivity_Index;
                    break;
                case 4004:
                    Desc = Stale_Statistics;
                    break;
                case 4011:
                    Desc = Table_No_Statistics;
                    break;
                case 4012:
                    Desc = Index_No_Statistics;
                    break;
                case 4013:
                    Desc = Table_Yes_Index_No_Statistics;
                    break;
                case 4014:
                    Desc = Table_No_Index_Yes_Statistics;
                    break;
                case 4015:
                    Desc = Table_Statistics_Locked;
                    break;
                case 4021:
                    Desc = Index_No_Statistics;
                    break;
                case 4022:
                    Desc = Index_Statistics_Locked;
                    break;
                case 5001:
                    Desc = Union_to_Union_All;
                    break;
                case 5002:
                    Desc = Function_Based_Index;
                    break;
                case 5003:
                    Desc = NotIn_to_NotExist;
                    break;
                case 5004:
                    Desc = LikeXX_found;
                    break;
                case 5005:
                    Desc = Hard_Coded_Literals;
                    break;
                case 5006:
                    Desc = To_Function_Found;
                    break;
                case 5007:
                    Desc = Use_Standard_Null_Format;
                    break;
            }

            return Desc;
        }

        private void IntialDataInBestPractice()
        {
            grdBestPractice.DataSource = null;
            tblBestPractices.Rows.Clear();
        }

        /// <summary>
        /// BestPractice table的欄位要與Constants.cs的TBestPractice Class一致
        /// </summary>
        private void BestPracticeBindData(List<TBestPractice> aBestPractice)
        {
            // Appends one row per finding to tblBestPractices and rebinds the grid. Existing rows
            // are kept, so callers clear first (the WaitToUpdate callbacks, and ForceLoadSession
            // through Clear). The data source is set only after all rows exist, and row auto
            // height is switched on so multi-paragraph RTF descriptions get their full height.
            String lHelpXml = String.Empty;

            foreach (TBestPractice lBestPractice in aBestPractice)
            {
                StringBuilder lBPExeScript = new StringBuilder();
                DataRow lRow = tblBestPractices.NewRow();

                lRow[colBPID] = lBestPractice.ID;
                // Every row gets the same open-script link text; the draw handler blanks it for
                // rows whose script is empty.
                lRow[colBPhplScript] = rcTuningLab.OPNE_SCRIPT;

                // The header-wrapped title is kept unchanged in colBPTitleBackup because
                // OverrideFont replaces font text in place; a later font change could not find the
                // original name in an already rewritten title, so UseCustomFont always starts from
                // this copy.
                var lTitle = RTF.WrapInHeader(lBestPractice.Title);
                lRow[colBPTitle] = OverrideFont(lTitle);
                lRow[colBPTitleBackup] = lTitle;

                // This display text feeds the grid's single group column, which the designer sorts
                // descending.
                lRow[colBPSubType] = lBestPractice.TranslateToType_DisplayText(lBestPractice.Type);

                // Null or empty help text leaves colBPDesc as DBNull, so that cell shows nothing.
                lHelpXml = GetHelpDesc(lBestPractice.ID);
                if ((lHelpXml != String.Empty) && (lHelpXml != null))
                {
                    String lDesc = lHelpXml;
                    lRow[colBPDesc] = lDesc;
                }

                // Script lines are joined with newlines and the comment appended last, so Executes
                // {"A","B"} with comment "C" gives A, B and C on three lines; with no lines and an
                // empty comment the script is empty and the draw handler hides its link.
                if (lBestPractice.ExecuteScripts.Executes != null)
                {
                    foreach (String lExecute in lBestPractice.ExecuteScripts.Executes)
                    {
                        lBPExeScript.AppendLine(lExecute);
                    }
                }

                lBPExeScript.Append(lBestPractice.ExecuteScripts.Comment);

                lRow[colBPExecuteScript] = lBPExeScript.ToString();
                                
                tblBestPractices.Rows.Add(lRow);
            }

            grdBestPractice.DataSource = tblBestPractices;
            grdViewBestPractice.OptionsView.RowAutoHeight = true;
        }

        /// <summary>
        /// RTF font sizes are in half points, so a 9pt custom font turns \fs17 into \fs18 and a
        /// 10.5pt one into \fs21, with the cast dropping any fraction. Only the literal Tahoma and
        /// \fs17 are changed, and without a custom font the text is returned unchanged.
        /// </summary>
        private static string OverrideFont(string aRTF)
        {
            var font = CustomFontUtil.GetFont(CustomFontUserType.LabWindow);
            if (font != null)
            {
                return aRTF.Replace(@"Tahoma", font.Name)
                    .Replace(@"\fs17", @"\fs" + (int)(font.Size * 2));
            }
            else
                return aRTF;
        }

        #region Direct Event

        private void repositoryItemHyperLinkEdit_SCRP_Click(object sender, EventArgs e)
        {
            ClickOpenScript();
        }

        /// <summary>
        /// Opens the focused row's script in a modal viewer that uses the session's database
        /// helper. Adding an empty string turns a DBNull cell into an empty string rather than
        /// passing DBNull on.
        /// </summary>
        private void ClickOpenScript()
        {
            using (var form = new frmScriptViewer(grdViewBestPractice.GetDataRow(grdViewBestPractice.FocusedRowHandle)[colBPExecuteScript] + "", FCurrentSession.DBAccessHelper)) form.ShowDialog(this);
        }

        /// <summary>
        /// Opens help from the provider's namespace at the best-practice topic ID; initHelp sets
        /// that namespace during Load.
        /// </summary>
        private void btnHelpOnBP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            String lHelpNameSpace = hlpSQLDetail.HelpNamespace;
            Help.ShowHelp(grdBestPractice, lHelpNameSpace, HelpNavigator.TopicId, THelpFile.GetHelpId(HelpTopics.SQLabBestPractice));
        }

        /// <summary>
        /// Starts generation for the current session; results reach the grid only after
        /// Return_GenerateBestPracticesCompleteUpdate issues the follow-up fetch.
        /// </summary>
        private void btnBestPractice_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.GenerateBestPractices, TActionScope.Highlighted);
        }

        /// <summary>
        /// Right-click on the grid shows the shared popup at the current mouse position.
        /// </summary>
        private void grdViewBestPractice_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            popHelpOnBestPrac.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// Rows with an empty script get blank link text and switch the script column to
        /// non-editable, which keeps the link from being activated; any other drawn row switches
        /// editing back on.
        /// </summary>
        private void grdViewBestPractice_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == grdColScript)   
            {
                DataRow lBPRow = grdViewBestPractice.GetDataRow(e.RowHandle);
                if (lBPRow != null && String.IsNullOrEmpty(lBPRow[colBPExecuteScript] + ""))
                {
                    e.DisplayText = "";
                    e.Column.OptionsColumn.AllowEdit = false;
                }
                else
                    e.Column.OptionsColumn.AllowEdit = true;
            }
        }
        #endregion

        /// <summary>
        /// Asks the host whether this best-practice page is the one currently showing; the host's
        /// return value is cast straight to bool.
        /// </summary>
        private bool IsShown()
        {
            return (bool)FExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_IsBPPageShown, TQueueUserControl.ucTuneMainMidUI), null);
        }
        #region  public method

        /// <summary>
        /// Only a modified editor leads to a commit and a SaveBestPracticesSQLText request.
        /// Return_GetBestPracticesCompleteUpdate also calls this directly with null arguments,
        /// which the handler never reads.
        /// </summary>
        private void sqlEditor_Validated(object sender, EventArgs e)
        {
            if (FormattedUnformattedSQLUtil.IsModified(sqlEditor))
            {
                FormattedUnformattedSQLUtil.Commit(sqlEditor);

                Action_OnGrid(TAction.SaveBestPracticesSQLText, TActionScope.Highlighted);
            }
        }

        /// <summary>
        /// Recomputes the progress bar, editor read-only state and Best Practices button for the
        /// current session only; a null session or one with another SessionID leaves everything as
        /// it is. The button starts enabled, is disabled when the editor holds no SQL, and is
        /// disabled with the editor locked while the concurrency summary for this session's key
        /// lists a GenerateBestPractices job.
        /// </summary>
        private void UpdateActions(TuningSession aTuningSession)
        {          
            if (aTuningSession != null)     //Tuning Lab
            {
                if (aTuningSession.SessionID == FCurrentSession.SessionID)
                {
                    if (OnProgressBar != null)
                    {
                        List<TConcurrentSearchingObj> lSearchingObjList = new List<TConcurrentSearchingObj>();
                        // The progress bar is shown while the IsWaiting check for CheckProgressBar
                        // on this session's key returns NotAllowed.
                        var concurrentResult = LabCommon.Concurrent(FConcurrentManipulation, LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckProgressBar, null, ConcurrentAction.IsWaiting);
                        FSQLLabMainMidUIRef.ProgressBarVisible = (concurrentResult == ConcurrentSearchingRtn.NotAllowed);  //page的progressbar
                        OnProgressBar(FSQLLabMainMidUIRef.ProgressBarVisible);
                    }

                    sqlEditor.ReadOnly = FormattedUnformattedSQLUtil.IsReadOnly(sqlEditor);
                    btnBestPractice.Enabled = true;
                    
                    // With empty SQL the method returns before reading the concurrency summary, so
                    // the read-only value from the formatting helper stands.
                    if (String.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(sqlEditor)))
                    {
                        btnBestPractice.Enabled = false;
                        return;
                    }

                    // Counts all recorded processes whose key equals this session's key; only a
                    // GenerateBestPractices command among them locks the editor and button.
                    ConcurrentSummary summary = FSQLLabMainMidUIRef.BaseUserControlObj.ConcurrentCountingAllProcesses(new List<TConcurrentObj> { new TConcurrentObj(LabCommon.ToKey(FCurrentSession), null, null) }, TKeyMatchStyle.All, TObjectMatchStyle.Equal);

                    if (summary.ActionCount.Count > 0)
                    {
                        foreach (ConcurrentSummary.OneActionCount lActionCount in summary.ActionCount.Values)
                        {
                            if (lActionCount.Command.Value is TLabProcessing && (TLabProcessing)lActionCount.Command.Value == TLabProcessing.GenerateBestPractices)
                            {
                                sqlEditor.ReadOnly = true;
                                btnBestPractice.Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads both SQL texts from a returned scenario into the editor and binds its findings
        /// when present. Any exception here, including one from an argument that is not a Scenario,
        /// is shown as an error box instead of propagating to the host.
        /// </summary>
        private void Return_BestPractice(Object aSQL)
        {
            Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(LogCategory.FunctionModule, "Do Return_GetBestPracticeUpdated");
            Scenario lScenario = aSQL as Scenario;
            try
            {
                FormattedUnformattedSQLUtil.AssignBothSQLText(sqlEditor, lScenario);

                if (lScenario.BestPractices != null)
                    BestPracticeBindData(lScenario.BestPractices);
            }
            catch (Exception e1)
            {
                ShowMessage.Error(e1.Message, MessageBoxButtons.OK);
            }
        }

        #region ReturnDelegate
        /// <summary>
        /// First host callback of a fetch: clears the grid rows when the session is the current
        /// one, then refreshes state. Callbacks for another session only refresh, and UpdateActions
        /// ignores those.
        /// </summary>
        internal void Return_GetBestPracticesWaitToUpdate(TuningSession aTunLab) //Use.
        {
            if (aTunLab == null)
                return;

            if (aTunLab != null && aTunLab.SessionID == FCurrentSession.SessionID)
                tblBestPractices.Rows.Clear();

            UpdateActions(aTunLab);
        }

        /// <summary>
        /// Binds the first scenario of the returned session; the fetch was sent with an empty
        /// ScenarioList, so this scenario comes from the host.
        /// </summary>
        internal void Return_GetBestPracticesUpdate(TuningSession aTunSession) //Use.
        {
            if (aTunSession != null && aTunSession.SessionID == FCurrentSession.SessionID)
            {
                Scenario lScenario = aTunSession.ScenarioList[0];

                Return_BestPractice(lScenario);
            }
        }

        /// <summary>
        /// Last fetch callback. The GetBestPractices concurrency entry is cleaned before the
        /// refresh so UpdateActions no longer counts the job. On a first visit, with an unmodified,
        /// empty editor and no rows returned, the original scenario's SQL is loaded and the
        /// validation handler is run so a modified editor saves it.
        /// </summary>
        internal void Return_GetBestPracticesCompleteUpdate(TuningSession aTunSession) //Use.
        {
            //Step2. Clear All Info.
            LabCommon.Concurrent(FConcurrentManipulation, LabCommon.ToKey(aTunSession), TLabProcessing.GetBestPractices, null, ConcurrentAction.Clean);
            
            if ((!sqlEditor.Modified) && (tblBestPractices.Rows.Count <= 0) && (FCurrentSession.OriginalScenario != null) && string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(sqlEditor)))    //第一次進來
            {
                FormattedUnformattedSQLUtil.AssignBothSQLText(sqlEditor, FCurrentSession.OriginalScenario);   //可能剛從Tree上帶下來或是從開始時的window帶過來                
                sqlEditor_Validated(null, null);    //無任何Valid Key Word時可自動執行Action
            }            
            UpdateActions(aTunSession);         
        }

        /// <summary>
        /// First generation callback; clears rows for the current session exactly like the fetch
        /// version.
        /// </summary>
        internal void Return_GenerateBestPracticesWaitToUpdate(TuningSession aTunLab)
        {
            if (aTunLab == null)
                return;

            if (aTunLab != null && aTunLab.SessionID == FCurrentSession.SessionID)
                tblBestPractices.Rows.Clear();

            UpdateActions(aTunLab);
        }

        /// <summary>
        /// Progress callback during generation: shows the session's message as this page's status
        /// text for that session key.
        /// </summary>
        internal void Return_GenerateBestPracticesUpdate(Object aTunSession)
        {
            TuningSession lTunLab = aTunSession as TuningSession;
            if (lTunLab != null && lTunLab.SessionID == FCurrentSession.SessionID)
            {
                FSQLLabMainMidUIRef.SetStatusText(this, LabCommon.ToKey(lTunLab), lTunLab.Message);
            }
        }

        /// <summary>
        /// Last generation callback: removes the GenerateBestPractices entry and the status text,
        /// refreshes so the button and editor unlock, then requests a fetch, which is how generated
        /// findings reach the grid.
        /// </summary>
        internal void Return_GenerateBestPracticesCompleteUpdate(TuningSession aTunSession)
        {
            //Step2. Clear All Info.
            LabCommon.Concurrent(FConcurrentManipulation, LabCommon.ToKey(aTunSession), TLabProcessing.GenerateBestPractices, null, ConcurrentAction.Clean);

            FSQLLabMainMidUIRef.SetStatusText(this, LabCommon.ToKey(aTunSession), string.Empty); 
            UpdateActions(aTunSession);   //BP的Action
            Action_OnGrid(TAction.GetBestPractices, TActionScope.Highlighted);
        }
        #endregion
        #endregion

        #region private method
        /// <summary>
        /// Builds concurrency keys. GetBestPractices and GenerateBestPractices use a single key of
        /// [SessionID]; other actions use one [SessionID, ScenarioID] key per scenario, so a
        /// session with scenarios 1 and 2 gives two keys and one with no scenarios gives an empty
        /// list.
        /// </summary>
        private List<List<string>> GetKeysToCheck(TAction aAction, Object aSession)
        {
            List<string> lKey = new List<string>();
            List<List<string>> lKeys = new List<List<string>>();

            if (aAction == TAction.GetBestPractices || aAction == TAction.GenerateBestPractices)
            {
                lKey = new List<string>();
                lKey.Add(FCurrentSession.SessionID.ToString());
                lKeys.Add(lKey);
            }
            else
            {
                foreach (Scenario lScenario in FCurrentSession.ScenarioList)
                {
                    lKey = new List<string>();
                    lKey.Add(FCurrentSession.SessionID.ToString());
                    lKey.Add(lScenario.ScenarioID.ToString());
                    lKeys.Add(lKey);
                }
            }
            return lKeys;
        }

        /// <summary>
        /// Returns HasException at once for an empty key list. Only GetBestPractices and
        /// GenerateBestPractices are checked against the tracker; other actions stay NotAssigned,
        /// which Action_OnGrid treats as no conflict. NotAllowed always warns the user, while
        /// HasException warns only for actions other than those two.
        /// </summary>
        private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<String>> Keys, out List<TConcurrentSearchingObj> aSearchingObjList)
        {
            List<String> DoActionKey = new List<String>();
            aSearchingObjList = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn lAllowed = ConcurrentSearchingRtn.NotAssigned;

            if (Keys.Count <= 0)    //Select的Object無任何SubItem可進行該Action
            {
                lAllowed = ConcurrentSearchingRtn.HasException;
                return lAllowed;
            }

            switch (aActionWantToPerform)
            {
                case TAction.GetBestPractices:
                    lAllowed = LabCommon.Concurrent(FConcurrentManipulation, Keys, TLabProcessing.GetBestPractices, null, ConcurrentAction.IsAllowed, ref aSearchingObjList);
                    break;
                case TAction.GenerateBestPractices:
                    lAllowed = LabCommon.Concurrent(FConcurrentManipulation, Keys, TLabProcessing.GenerateBestPractices, null, ConcurrentAction.IsAllowed, ref aSearchingObjList);
                    break;
            }

            if (lAllowed == ConcurrentSearchingRtn.NotAllowed)
            {
                Quest.Tuning.MessageBox.ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
            }

            if (lAllowed == ConcurrentSearchingRtn.HasException && aActionWantToPerform != TAction.GetBestPractices && aActionWantToPerform != TAction.GenerateBestPractices)
            {
                Quest.Tuning.MessageBox.ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
            }

            return lAllowed;
        }

        #endregion
        
        #region ucBestPracticeEvent

        /// <summary>
        /// Rebuilds every title from its unmodified backup and refreshes the grid; OverrideFont
        /// looks the font up from CustomFontUtil for each row.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            foreach (DataRow lRow in tblBestPractices.Rows)
            {               
                lRow[colBPTitle] = OverrideFont((string) lRow[colBPTitleBackup]);
            }

            grdBestPractice.RefreshDataSource();
        }

        /// <summary>
        /// Points the help provider at the Oracle help file and links F1 on the grid and the editor
        /// to the best-practice topic.
        /// </summary>
        public void initHelp()
        {
            hlpSQLDetail.HelpNamespace = TOracleCommon.GetOracleHelpFile();

            THelpFile.AssignHelpTopic(hlpSQLDetail, grdBestPractice, HelpTopics.SQLabBestPractice);
            THelpFile.AssignHelpTopic(hlpSQLDetail, sqlEditor, HelpTopics.SQLabBestPractice);
        }

        /// <summary>
        /// Copies the formatted and unformatted SQL from another copy of the same session into the
        /// current original scenario, but only while this page is shown and the new copy has an
        /// original scenario; it then refetches findings unless the session is in repository tuning
        /// mode.
        /// </summary>
        public void UpdateSQLText(TuningSession aNewSession)
        {
            if ((FCurrentSession != null) && (aNewSession != null) && (aNewSession.SessionID == FCurrentSession.SessionID) && aNewSession.OriginalScenario != null && IsShown())
            {
                FCurrentSession.OriginalScenario.FormattedSQLText = aNewSession.OriginalScenario.FormattedSQLText;
                FCurrentSession.OriginalScenario.UnformattedSQLText = aNewSession.OriginalScenario.UnformattedSQLText;

                if (FCurrentSession.Mode != LabMode.ByRepositoryTuning)
                {
                    Action_OnGrid(TAction.GetBestPractices, TActionScope.Highlighted);
                }
            }
        }

        /// <summary>
        /// Empties the editor and the findings table; the grid keeps its data source.
        /// </summary>
        public void Clear()
        {            
            FormattedUnformattedSQLUtil.Clear(sqlEditor);
            tblBestPractices.Clear();
        }

        /// <summary>
        /// Switches to another session object; passing the current instance or null does nothing.
        /// Cached findings on the new original scenario are shown at once, and if the page is shown
        /// UpdateSQLText runs with the same session, so its ID check passes and a fresh fetch is
        /// requested unless in repository mode.
        /// </summary>
        internal void ForceLoadSession(TuningSession aNewSession)
        {
            if (FCurrentSession == aNewSession)
                return;

            if (aNewSession != null)
            {
                Clear();
                FCurrentSession = aNewSession;

                if (aNewSession.OriginalScenario != null &&
                    aNewSession.OriginalScenario.BestPractices != null &&
                    aNewSession.OriginalScenario.BestPractices.Count > 0)
                {
                    BestPracticeBindData(aNewSession.OriginalScenario.BestPractices);
                }

                if (IsShown())  //是否為ActiveMDI
                {
                    UpdateSQLText(aNewSession);
                }

            }
        }

        internal void CleanUpBeforeModuleClose()
        {

        }
        /// <summary>
        /// Applies stored dock, toolbar and grid layouts only for queue-tuning sessions; the three
        /// resource names must match those in SaveLayout and ResetDefaultLayout. Layout is
        /// suspended around the loads so the control lays out once afterwards.
        /// </summary>
        internal void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            SuspendLayout();

            if ((FCurrentSession != null) && (FCurrentSession.Mode == LabMode.ByQueueTuning)) {
                var manager = TOracleCommon.rsLayoutsRM;

                SaveLoadLayout.LoadDockManager(manager, dockManager1, @"QueueTuningBestPracticeDock.xml");
                SaveLoadLayout.LoadBarManager(manager, barMainTools, @"QueueTuningBestPracticeMainBar.xml");
                SaveLoadLayout.LoadGridView(manager, grdViewBestPractice, @"QueueTuningBestPracticeGrid.xml");

                // Uses the show-caption item created in the Load handler to match the first Best
                // Practices button link's caption state.
                TCommonPopupActions.ToolBar.RefreshShowCaptionState(btnShowCaptionMain, btnBestPractice.Links[0]);
            }

            ResumeLayout();
        }

        /// <summary>
        /// Saves all three layouts whatever the session mode, under the same names LoadLayout
        /// reads.
        /// </summary>
        internal void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            SaveLoadLayout.SaveDockManager(dockManager1, @"QueueTuningBestPracticeDock.xml");
            SaveLoadLayout.SaveBarManager(barMainTools, @"QueueTuningBestPracticeMainBar.xml");
            SaveLoadLayout.SaveGridView(grdViewBestPractice, @"QueueTuningBestPracticeGrid.xml");
        }

        /// <summary>
        /// Deletes the saved layouts stored under the same three names.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            SaveLoadLayout.DeleteLayout(@"QueueTuningBestPracticeDock.xml");
            SaveLoadLayout.DeleteLayout(@"QueueTuningBestPracticeMainBar.xml");
            SaveLoadLayout.DeleteLayout(@"QueueTuningBestPracticeGrid.xml");
        }
        #endregion

        /// <summary>
        /// Runtime-only setup, skipped in the designer: adds the show-caption menu item LoadLayout
        /// relies on, sets up help, attaches the editor's common popup with the current read-only
        /// flag, and places the Best Practices button inside a submenu added to the top of the
        /// editor's right-click menu.
        /// </summary>
        private void ucSQLabBestPractices_Load(object sender, EventArgs e)
        {
            if (!DesignMode && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                btnShowCaptionMain = TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(barMainTools);

                initHelp();
                sqlEditor.AttachCommonPopup(EditorReadOnly);
                sqlEditor.AddRightClickMenuItemOnTop(barSubItemOther, true, 4);
                barSubItemOther.AddItem(btnBestPractice);
            }
        }

        /// <summary>
        /// Shows the shared grid popup at the mouse position.
        /// </summary>
        private void grdViewBestPractice_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popHelpOnBestPrac, Control.MousePosition, false, false);
        }

        /// <summary>
        /// Space opens the script just like a click, matching the StartKey set on the link editor.
        /// </summary>
        private void repositoryItemHyperLinkEdit_SCRP_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyData == Keys.Space)
            {
                ClickOpenScript();
            }
        }
    }
}
