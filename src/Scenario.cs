/*
 * Holds one tuning-lab scenario: its ID, status, SQL texts, three plan variants with their
 * smart-scan and bloom-filter counts, plan costs, index and tablespace references, bind variables,
 * session parameters and a TExecSQLResults object with the execution figures. FillDatafromXML
 * builds a Scenario from a reply stream, and toXML writes back only the parts a given UI command
 * needs. Assign and AssignWithDetail merge a newly parsed instance into a long-lived one, copying
 * only fields the incoming instance has set. Many fields use -1, LabXML default dates and times,
 * or None enum members to mean "not set", and the metric getters return these values when no
 * results exist. Setters raise PropertyChanged so bound views redraw, and some also announce
 * derived properties.
 */
using System;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using System.Collections.Generic;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;
using System.Xml;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using Quest.Tuning.Common.Business;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Numerics;
using Quest.Tuning.Oracle.Lab;
using System.Drawing;
using System.Threading;
using Quest.Tuning.Common.Grid;
namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Equality is by ScenarioID (see Equals), so two instances with the same ID compare equal even
    /// when all their other data differs.
    /// </summary>
    [DebuggerDisplay("ID={ScenarioID}; Type={GeneratedType};")]
    public class Scenario : INotifyPropertyChanged
    {
        #region Variables
        /// <summary>
        /// Set from the termination_time attribute as a time of day. The parsed DateTime minus
        /// today's date gives the span. Assign copies it only when it differs from
        /// LabXML.DefaultTimeSpan, which is the "not set" value here.
        /// </summary>
        public TimeSpan TempTermTime;

        /// <summary>
        /// Names raised by the SmartScan and BloomFilter setters. Each setter raises its own name
        /// and the combined one, so a view bound to OffloadingOperationsandBloomFilters also
        /// refreshes when either count changes.
        /// </summary>
        public const String CONST_OFFLOADING_AND_BLOOMFILTER_COUNT = "OffloadingOperationsandBloomFilters";
        public const String CONST_SMART_SCANS = "SmartScan";
        public const String CONST_BLOOM_FILTERS = "BloomFilter";
        /// <summary>
        /// Cached effective counts chosen by the SmartScan and BloomFilter setters from the
        /// per-plan counts. Init does not touch them, so they keep the int default 0 until a
        /// per-plan count setter runs.
        /// </summary>
        public int FSmartScanCount;
        public int FBloomFilterCount;
        /// <summary>
        /// Names passed to NotifyPropertyChanged; each must match a public property name, because
        /// INotifyPropertyChanged listeners re-read the property with that name. Several of them
        /// name read-only pass-throughs to ExecSQLResults, such as IO or Buffer.
        /// </summary>
        public const String CONST_PORP_SCENARIO_ID = "ScenarioID";
        public const String CONST_PORP_SCENARIO_NAME = "ScenarioName";
        public const String CONST_PORP_USERCOMMENT = "UserComment";
        public const String CONST_PORP_DESCRIPTION = "DescriptionInHTML";
        public const String CONST_PORP_PLANCOST = "PlanCost";
        public const String CONST_PORP_SGAPLANCOST = "SGAPlanCost";
        public const String CONST_PORP_STATUS = "Status";
        public const String CONST_PORP_STATUS_REDRAW = "StatusRedraw";

        public const String CONST_PORP_TESTED = "Tested";
        public const String CONST_PORP_BUFFER = "Buffer";
        public const String CONST_PORP_CHAINEDGETS = "ChainedGets";
        public const String CONST_PORP_CURMISSES = "CurMisses";
        public const String CONST_PORP_FIRSTROWELAPSED = "FirstRowElapsed";
        public const String CONST_PORP_IO = "IO";
        public const String CONST_PORP_WaitsTotal = "WaitsTotal";
        public const String CONST_PORP_LOCK = "Lock";
        public const String CONST_PORP_LOGICALREAD = "LogicalRead";
        public const String CONST_PORP_NETWORK = "Network";
        public const String CONST_PORP_OPTIMIZER = "Optimizer";
        public const String CONST_PORP_PARSECPU = "ParseCPU";
        public const String CONST_PORP_PARSEELAP = "ParseElap";
        public const String CONST_PORP_PARSEEXEFETCHTOTAL = "ParseExeFetchTotal";
        public const String CONST_PORP_PHYSICALREAD = "PhysicalRead";
        public const String CONST_PORP_ROWIDGET = "RowidGet";
        public const String CONST_PORP_SCANGET = "ScanGet";
        public const String CONST_PORP_SCANLONG = "ScanLong";
        public const String CONST_PORP_SCANROW = "ScanRow";
        public const String CONST_PORP_SCANSHORT = "ScanShort";
        public const String CONST_PORP_SORTROW = "SortRow";
        public const String CONST_PORP_SORTSINMEM = "SortsInMem";
        public const String CONST_PORP_TEMPSEG = "TempSeg";
        public const String CONST_PORP_TOTALCPU = "TotalCPU";
        public const String CONST_PORP_TOTALELAPSEDTIME = "TotalElapsedTime";
        public const String CONST_PORP_TOTALROWPROCESSED = "TotalRowProcessed";
        public const String CONST_PORP_TRACECPU = "TraceCPU";
        public const String CONST_PORP_TRACELOGICALREAD = "TraceLogicalRead";
        public const String CONST_PORP_TRACEOTHER = "TraceOther";
        public const String CONST_PORP_TRACEPHYSICALREAD = "TracePhysicalRead";
        public const String CONST_PORP_WAITOTHER = "WaitOther";

        /// <summary>
        /// Keys for the execution timing and count columns. They match the StartExecution,
        /// EndExecution, RecordCount, ConsistentChanges and ConsistentGets property names, so
        /// GetValueByFieldName can read them by reflection.
        /// </summary>
        public const String CONST_EXE_START_TIME = "StartExecution";

        public const String CONST_EXE_END_TIME = "EndExecution";

        public const String CONST_EXE_RECORD_COUNT = "RecordCount";
        public const String CONST_EXE_CONSISTENTCHANGES = "ConsistentChanges";
        public const String CONST_EXE_CONSISTENTGETS = "ConsistentGets";
        public const String CONST_PORP_SCENARIO_CLASSIFICATION = "Classification";
        public const String CONST_PORP_NumberOfRun = "NumberOfRun";
        /// <summary>
        /// Raised when NumberOfRun, RunNumber or TestRunCriteriaXML changes, because
        /// TestRunSettingsDisplay.DisplayOneLine builds the one-line summary from this scenario.
        /// </summary>
        public const String CONST_PORP_TestRunSettingsDisplayOneLine = "TestRunSettingsDisplayOneLine";

        /// <summary>
        /// Init sets this to -1 to mean unassigned. Assign treats -1 in the incoming scenario as
        /// "keep the current ID".
        /// </summary>
        private int FScenarioID;
        private String FScenarioName;
        /// <summary>
        /// Cached navigator label for SQL and Compare modes. The ScenarioName setter resets it to
        /// null, so ScenarioNameForNavigator rebuilds it from the new name.
        /// </summary>
        private String FScenarioNameForNavigator;
        private TLabScenarioStatus FStatus;
        /// <summary>
        /// Display text for Status. The StartExecution and EndExecution setters also switch it
        /// between empty and a single space to force a change notification.
        /// </summary>
        private String FStatusRedraw;
        private string FUserComment;
        private string FDescriptionInHTML;
        /// <summary>
        /// Null until a RunTime element is parsed or Assign creates it. Every execution-metric
        /// getter checks it for null and falls back to -1, an empty string, a default span or
        /// TStatStatus.None.
        /// </summary>
        private TExecSQLResults FExecSQLResults;
        private TScenarioType FGeneratedType;
        private TScenarioSubType FGeneratedSubType;
        /// <summary>
        /// Costs are BigInteger and -1 means unknown. The PlanCost getter returns FSGAPlanCost in
        /// place of this one whenever FSGAPlanCost is not -1.
        /// </summary>
        private BigInteger FPlanCost;
        private BigInteger FSGAPlanCost;
        private bool FIsSQLModified;
        private TTablelistIndicator FTablelistIndicator;
        private bool FTested;

        /// <summary>
        /// Raw outer XML of the TestRunSettings element, kept as text and never parsed here.
        /// </summary>
        private String FTestRunCriteriaXML;

        private List<TBindVar> FTBindVars;

        /// <summary>
        /// Raw XML text of the DescDetail element, taken either verbatim from the reply text or
        /// re-serialised from the reader.
        /// </summary>
        private String FDescDetail;
        /// <summary>
        /// Three plan variants, each held as plan XML plus a separate DBMSX text. Clone and
        /// AssignWithDetail copy a variant's two strings together, and only when its plan XML is
        /// non-empty.
        /// </summary>
        private String FExplainPlan;
        private String FExplainDBMSXPlan;
        private String FSGAPlan;
        private String FSGADBMSXPlan;
        private String FVirtualPlan;
        private String FVirtualDBMSXPlan;
        /// <summary>
        /// -1 means the plan reported no count. The SmartScan and BloomFilter setters take the
        /// first value that is not -1, in the order SGA, Explain, Virtual.
        /// </summary>
        private int FExplainPlan_SmartScanCount;
        private int FSGAPlan_SmartScanCount;
        private int FVirtualPlan_SmartScanCount;
        private int FExplainPlan_BloomFilterCount;
        private int FSGAPlan_BloomFilterCount;
        private int FVirtualPlan_BloomFilterCount;
        /// <summary>
        /// TPlanFlag.None counts as unset when AssignWithDetail merges. Assign copies None as well
        /// when the incoming status is a final plan status.
        /// </summary>
        private TPlanFlag FExplainPlanFlag;
        private TPlanFlag FSGAPlanFlag;
        private TPlanFlag FVirtualPlanFlag;
        private String FSGAPlanBaselineInUse;

        /// <summary>
        /// Parsed from the UIaction attribute. When it is PlanTracePlan, the RunTime element is
        /// loaded with true as the second argument of TExecSQLResults.LoadFromXML.
        /// </summary>
        private TLabSessionAndScenarioUIAction FLabScenarioUIAction;
        private ClearData FClearData;

        private List<TSQLRelatedDBObject> FSQLRelatedDBObjs;

        private DateTime FStartExecution;
        private DateTime FEndExecution;
        /// <summary>
        /// Each message is either plain element text or a resource string filled with the alert's
        /// AltPara values, as built in FillDatafromXML.
        /// </summary>
        private List<String> FAlert;

        private List<TIndexReference> FIndexReferences;


        /// <summary>
        /// IDs of scenarios reported as sharing the same plan. It stays null until a
        /// SamePlanScenarios element is parsed. Clone and Assign pass the same list instance on,
        /// not a copy.
        /// </summary>
        private List<int> FSamePlanScenarios;
        private List<TSessionParameter> FSessionParameter;

        private String FErrorDetails;
        
        /// <summary>
        /// HasAbortTime needs both of these to differ from LabXML.DefaultDateTime.
        /// TotalTimeForCompare then uses AbortedAt minus StartedAt as the run time.
        /// </summary>
        private DateTime FAbortedAt;
        private DateTime FStartedAt;

        /// <summary>
        /// Read as a date-less time value. TotalTimeForCompare returns its Ticks when it is set.
        /// </summary>
        private DateTime FExceedTime;
        private TExceedTimeCriteria FExceedTimeCriteria;

        /// <summary>
        /// -1 means not supplied. Assign skips copying NumberOfRun, RunNumber and TotalToRun while
        /// the incoming value is -1.
        /// </summary>
        private int FNumberOfRun;
        private RuntimeMethod FRuntimeMethod;


        /// <summary>
        /// toXML sends these only for LabDeployOutline, and only when neither equals an empty
        /// string.
        /// </summary>
        private String FDeployOutlineCategory;
        private String FDeployOutlineName;

        private int FRunNumber;
        private int FTotalToRun;
        private TSQLStatementType FStatementType;

        /// <summary>
        /// Static cache shared by every Scenario, so each field name is looked up by reflection
        /// once. A name with no matching property is cached as null, and later lookups of it return
        /// null without reflecting again.
        /// </summary>
        public static Dictionary<string, PropertyInfo> FieldNameToPropertyInfo = new Dictionary<string, PropertyInfo>();

        private string FSGAText;

        /// <summary>
        /// The argument is written only for LabDeployBaseline or LabBaselineScript. Results arrive
        /// one per ConnProfile element and are found by profile name through
        /// GetDeployBaselineResult.
        /// </summary>
        private DeployBaselineArgument FDeployBaselineArgument;

        private List<DeployBaselineResult> FDeployBaselineResult;

        private string FSQLRunText;

        /// <summary>
        /// FormattedSQLText comes from SQL_Disp and UnformattedSQLText from NonFormatted_SQL_Disp.
        /// toXML sends the unformatted text back for modify and best-practice commands, writing an
        /// empty string when it is null.
        /// </summary>
        private string FFormattedSQLText;
        private string FUnformattedSQLText;
        private string FOriginalSQLText;

        private string FOutlineData_SQLText;
        /// <summary>
        /// Null until the first Advice element is parsed or FillBestPracticesFromXML runs.
        /// </summary>
        private List<TBestPractice> FBestPractices;

        /// <summary>
        /// When true, a LabLoadScenarioDetail request adds a LoadWithBaselineSQLText element with
        /// the value True.
        /// </summary>
        private bool FWithBaselineSQLText;
        /// <summary>
        /// Created lazily by the CTRSelected setter or the CTRStatus getter. While it is null,
        /// CTRSelected reads as false.
        /// </summary>
        private CTRScenarioData FCTRScenarioData;
        #endregion

        #region Constructor

        /// <summary>
        /// Puts every field into its "not set" state. IDs, counts, costs and run numbers get -1,
        /// dates and times get LabXML defaults, enums get None, NotAssigned or stUnknown, and
        /// strings and lists start empty. Assign, the Has* checks and the metric getters tell unset
        /// from set values by these exact values. Some assignments go through properties and so run
        /// the setter logic, but no PropertyChanged handler can be attached yet during
        /// construction.
        /// </summary>
        private void Init()
        {
            ScenarioID = -1;
            FScenarioName = String.Empty;
            FStatusRedraw = string.Empty;

            FGeneratedType = TScenarioType.NotAssigned;
            FGeneratedSubType = TScenarioSubType.NotAssigned;
            FPlanCost = -1;
            FSGAPlanCost = -1;
            FIsSQLModified = false;
            FTested = false;

            FTBindVars = new List<TBindVar>(0);

            FDescDetail = String.Empty;
            FDescriptionInHTML = String.Empty;
            UserComment = String.Empty;
            FExplainPlan = String.Empty;
            FExplainDBMSXPlan = String.Empty;
            FSGAPlan = String.Empty;
            FSGADBMSXPlan = String.Empty;
            FVirtualPlan = String.Empty;
            FVirtualDBMSXPlan = String.Empty;

            FLabScenarioUIAction = TLabSessionAndScenarioUIAction.None;
            FClearData = ClearData.None;
            
            // Going through the Status setter also computes StatusRedraw whenever FStatus actually
            // changes.
            Status = TLabScenarioStatus.None;

            FSQLRelatedDBObjs = new List<TSQLRelatedDBObject>(0);

            StartExecution = LabXML.DefaultDateTime;
            EndExecution = LabXML.DefaultDateTime;

            FAlert = new List<String>(0);

            IndexReferences = new List<TIndexReference>();
            
            FSessionParameter = new List<TSessionParameter>(0);

            ErrorDetails = String.Empty;
            
            AbortedAt = LabXML.DefaultDateTime;
            StartedAt = LabXML.DefaultDateTime;

            ExceedTime = LabXML.DefaultDateTime;
            ExceedTimeCriteria = TExceedTimeCriteria.None;

            // Once these start at -1, Assign's "-1 means keep the current value" checks work for a
            // freshly constructed target too.
            NumberOfRun = -1;
            FRunNumber = -1;
            FTotalToRun = -1;

            // The per-plan counts are written to fields here, so the SmartScan and BloomFilter
            // setters are not run and the effective counts stay at 0.
            FExplainPlan_SmartScanCount = -1;
            FExplainPlan_BloomFilterCount = -1;
            FSGAPlan_BloomFilterCount = -1;
            FSGAPlan_SmartScanCount = -1;
            FVirtualPlan_BloomFilterCount = -1;
            FVirtualPlan_SmartScanCount = -1;

            // Null rather than empty, so Assign replaces SamePlanScenarios only when the incoming
            // scenario actually parsed a list.
            FSamePlanScenarios = null;
            FStatementType = TSQLStatementType.stUnknown;
            TempTermTime = LabXML.DefaultTimeSpan;
        }

        /// <summary>
        /// Runs Init, so every instance starts with the same unset values.
        /// </summary>
        public Scenario()
        {
            Init();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Init runs before the ID is set.
        /// </summary>
        public Scenario(int aID)
            : this()
        {
            ScenarioID = aID;
        }

        /// <summary>
        /// Init runs first through this(). Setting Status through its property also fills
        /// StatusRedraw with the status label.
        /// </summary>
        public Scenario(int aID, TScenarioType aType, TScenarioSubType aSubType, TLabScenarioStatus aStatus)
            : this()
        {
            ScenarioID = aID;
            GeneratedType = aType;
            GeneratedSubType = aSubType;
            Status = aStatus;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// This and the getters below read straight from ExecSQLResults. Without results they
        /// return LabXML.DefaultTimeSpan, -1, an empty string or TStatStatus.None, so callers must
        /// read these as "no data", not as measurements.
        /// </summary>
        public TimeSpan TotalElapsedTime
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TotalElapsedTime;
                }
                else
                {
                    return LabXML.DefaultTimeSpan;
                }
            }
        }

        public TimeSpan FirstRowElapsed
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.FirstRowElapsed;
                }
                else
                {
                    return LabXML.DefaultTimeSpan;
                }
            }
        }

	    /// <summary>
	    /// Exposes ExecSQLResults.RowCount under the RecordCount name that CONST_EXE_RECORD_COUNT
	    /// uses.
	    /// </summary>
	    public long RecordCount
		{
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.RowCount;
                }
                else
                {
                    return -1;
                }
            }
		}

        public long PhysicalRead
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.PhysicalRead;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long LogicalRead
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.LogicalRead;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// The double-valued averages also fall back to -1, so a shown -1 means no results rather
        /// than a real average.
        /// </summary>
        public double AvgPhysicalRead
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.AvgPhysicalRead;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double AvgLogicalRead
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.AvgLogicalRead;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double TotalCPU
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TotalCPU;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double ParseCPU
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.ParseCPU;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double ParseElap
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.ParseElap;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long SortsInMem
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.SortsInMem;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long TempSeg
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TempSeg;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long SortRow
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.SortRow;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long RowidGet
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.RowidGet;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long ScanGet
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.ScanGet;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long ChainedGets
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.ChainedGets;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long ScanRow
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.ScanRow;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long ScanShort
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.ScanShort;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long ScanLong
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.ScanLong;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long ConsistentChanges
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.ConsistentChanges;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long ConsistentGets
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.ConsistentGets;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double ParseExeFetchTotal
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.ParseExeFetchTotal;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double TraceCPU
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TraceCPU;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double TraceOther
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TraceOther;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double Network
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.Network;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double IO
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.IO;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double Buffer
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.Buffer;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double Lock
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.Lock;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double WaitsTotal
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.WaitsTotal;
                }
                else
                {
                    return -1;
                }
            }
        }

        public double WaitOther
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.WaitOther;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long TotalRowProcessed
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TotalRowProcessed;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long TracePhysicalRead
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TracePhysicalRead;
                }
                else
                {
                    return -1;
                }
            }
        }

        public long TraceLogicalRead
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TraceLogicalRead;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Text metrics fall back to an empty string rather than -1.
        /// </summary>
        public String Optimizer
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.Optimizer;
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        public long CurMisses
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.CurMisses;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// The stat statuses fall back to TStatStatus.None when there are no results.
        /// </summary>
        public TStatStatus TraceStatStatus
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TraceStatStatus;
                }
                else
                {
                    return TStatStatus.None;
                }
            }
        }

        public TStatStatus SessionStatStatus
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.SessionStatStatus;
                }
                else
                {
                    return TStatStatus.None;
                }
            }
        }

        public String TraceStatErrorMessage
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TraceStatErrorMessage;
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        public String SessionStatErrorMessage
        {
            get
            {
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.SessionStatErrorMessage;
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Reading never creates the CTR data; a missing object reads as not selected.
        /// </summary>
        public bool CTRSelected
        {
            get
            {
                if (FCTRScenarioData == null)
                {
                    return false;
                }

                return FCTRScenarioData.Selected;
            }

            // Creates the CTR data on the first write, then notifies only on a real change.
            // Setting false on a fresh scenario therefore creates the object without raising an
            // event.
            set
            {
                FCTRScenarioData = FCTRScenarioData ?? new CTRScenarioData();
                if (FCTRScenarioData.Selected != value)
                {
                    FCTRScenarioData.Selected = value;
                    NotifyPropertyChanged("CTRSelected");
                }
            }
        }
        
        /// <summary>
        /// Unlike the CTRSelected getter, this getter creates the CTR data when it is missing, so
        /// reading the status allocates it. CTRScenarioData.GetStatus computes the status from this
        /// scenario.
        /// </summary>
        public CTRScenarioStatus CTRStatus
        {
            get
            {
                FCTRScenarioData = FCTRScenarioData ?? new CTRScenarioData();
                return FCTRScenarioData.GetStatus(this);
            }
        }

        /// <summary>
        /// The BindVars setter and Assign's bind-variable copy raise a change for this name so
        /// bound views re-read the text.
        /// </summary>
        public String DisplayedCTRStatus
        {
            get
            {
                return CTRString.DisplayTextFrom(CTRStatus);
            }
        }

        /// <summary>
        /// Notifies the TestRunSettingsDisplayOneLine name, not TestRunCriteriaXML, so only views
        /// bound to the one-line summary refresh.
        /// </summary>
        public String TestRunCriteriaXML
        {
            get { return FTestRunCriteriaXML; }
            set
            {
                if (FTestRunCriteriaXML == value)
                {
                    return;
                }
                FTestRunCriteriaXML = value;
                NotifyPropertyChanged(Scenario.CONST_PORP_TestRunSettingsDisplayOneLine);
            }
        }

        /// <summary>
        /// The deploy outline setters store the value without any change notification.
        /// </summary>
        public string DeployOutlineCategory
        {
            get { return FDeployOutlineCategory; }
            set
            {
                FDeployOutlineCategory = value;
            }
        }

        public string DeployOutlineName
        {
            get { return FDeployOutlineName; }
            set
            {
                FDeployOutlineName = value;
            }
        }

        /// <summary>
        /// The equality check keeps an unchanged value from raising a notification.
        /// </summary>
        public bool Tested
        {
            get
            {
                return FTested;
            }
            set
            {
                if (FTested == value)
                {
                    return;
                }
                FTested = value;
                NotifyPropertyChanged(CONST_PORP_TESTED);
            }
        }

        /// <summary>
        /// Needs both a results object and a FirstRowElapsed that differs from
        /// LabXML.DefaultTimeSpan. A results object whose first-row time was never filled does not
        /// count. CanResumeExecute and TotalTimeForCompare branch on this.
        /// </summary>
        public bool HasExeResult
        {
            get
            {
                return ExecSQLResults != null && ExecSQLResults.FirstRowElapsed != LabXML.DefaultTimeSpan;
            }
        }
        #endregion Properties

        /// <summary>
        /// FillDatafromXML writes FScenarioID directly, so parsing an ID goes around this setter
        /// and raises no notification.
        /// </summary>
        public int ScenarioID
        {
            get
            {
                return FScenarioID;
            }
            set
            {
                if (FScenarioID == value)
                {
                    return;
                }

                FScenarioID = value;

                NotifyPropertyChanged(CONST_PORP_SCENARIO_ID);
            }
        }

        /// <summary>
        /// Resetting FScenarioNameForNavigator to null forces ScenarioNameForNavigator to build the
        /// label again from the new name.
        /// </summary>
        public String ScenarioName
        {
            get
            {
                return FScenarioName;
            }
            set
            {
                if (FScenarioName != value)
                {
                    FScenarioName = value;
                    FScenarioNameForNavigator = null;
                    NotifyPropertyChanged(CONST_PORP_SCENARIO_NAME);
                }
            }
        }


        /// <summary>
        /// StatusRedraw is updated before Status is announced, so listeners reacting to Status
        /// already see the new display text.
        /// </summary>
        public TLabScenarioStatus Status
        {
            get
            {
                return FStatus;
            }
            set
            {
                if (FStatus != value)
                {
                    FStatus = value;
                    StatusRedraw = GetDisplayTextByScenarioStatus();
                    NotifyPropertyChanged(CONST_PORP_STATUS);
                }
            }
        }
        /// <summary>
        /// Notifies even when the value is unchanged. The StartExecution and EndExecution setters
        /// rely on changing it between empty and a space to force a redraw.
        /// </summary>
        public String StatusRedraw
        {
            get
            {
                return FStatusRedraw;
            }
            set
            {
                FStatusRedraw = value;
                NotifyPropertyChanged(CONST_PORP_STATUS_REDRAW);
            }
        }

        /// <summary>
        /// The setter raises nothing. FillDatafromXML, Assign and InitExecSQLResults raise
        /// "ExecSQLResults" themselves after replacing or refilling the results.
        /// </summary>
        public TExecSQLResults ExecSQLResults
        {
            get
            {
                return FExecSQLResults;
            }
            set
            {
                FExecSQLResults = value;
            }
        }

        /// <summary>
        /// GeneratedType and GeneratedSubType have plain setters. FillDatafromXML writes their
        /// fields from the type and subtype attributes.
        /// </summary>
        public TScenarioType GeneratedType
        {
            get
            {
                return FGeneratedType;
            }
            set
            {
                FGeneratedType = value;
            }
        }

        public TScenarioSubType GeneratedSubType
        {
            get
            {
                return FGeneratedSubType;
            }
            set
            {
                FGeneratedSubType = value;
            }
        }
        /// <summary>
        /// Combines both counts into one sortable number, with smart scans weighted by 100.
        /// SmartScan 2 and BloomFilter 5 give 2*100+5 = 205, so rows sort by smart scans first as
        /// long as the bloom-filter count stays under 100. Negative counts are left out, so with
        /// both counts at -1 the result is 0. The setter discards any value written to it.
        /// </summary>
        public int OffloadingOperationsandBloomFilters
        {
            get
            {
                int sum = 0;

                if (SmartScan >= 0)
                {
                    sum = sum + SmartScan * 100;
                }

                if (BloomFilter >= 0)
                {
                    sum = sum + BloomFilter;
                }

                return sum;
            }
            set
            { }
        }
        /// <summary>
        /// The assigned value is never stored. The setter derives FSmartScanCount from the per-plan
        /// counts: the SGA count if it is not -1, else the Explain count, else the Virtual count.
        /// When all three are -1, the cached value stays as it was. For example SGA -1, Explain 3
        /// and Virtual 7 give 3. The per-plan setters write SmartScan = -1 only to trigger this.
        /// </summary>
        public int SmartScan
        {
            get
            {
                return FSmartScanCount;
            }
            set
            {
                if (FSGAPlan_SmartScanCount != -1)
                {
                    FSmartScanCount = FSGAPlan_SmartScanCount;
                }
                else if (FExplainPlan_SmartScanCount != -1)
                {
                    FSmartScanCount = FExplainPlan_SmartScanCount;
                }
                else if (FVirtualPlan_SmartScanCount != -1)
                {
                    FSmartScanCount = FVirtualPlan_SmartScanCount;
                }

                NotifyPropertyChanged(Scenario.CONST_SMART_SCANS);
                NotifyPropertyChanged(Scenario.CONST_OFFLOADING_AND_BLOOMFILTER_COUNT);
            }
        }

        /// <summary>
        /// Uses the same SGA, Explain, Virtual priority as SmartScan. Only -1 counts as missing, so
        /// an SGA count of 0 wins over an Explain count of 4.
        /// </summary>
        public int BloomFilter
        {
            get
            {
                return FBloomFilterCount;
            }
            set
            {
                if (FSGAPlan_BloomFilterCount != -1)
                {
                    FBloomFilterCount = FSGAPlan_BloomFilterCount;
                }
                else if (FExplainPlan_BloomFilterCount != -1)
                {
                    FBloomFilterCount = FExplainPlan_BloomFilterCount;
                }
                else if (FVirtualPlan_BloomFilterCount != -1)
                {
                    FBloomFilterCount = FVirtualPlan_BloomFilterCount;
                }
                NotifyPropertyChanged(Scenario.CONST_BLOOM_FILTERS);
                NotifyPropertyChanged(Scenario.CONST_OFFLOADING_AND_BLOOMFILTER_COUNT);
            }
        }

        /// <summary>
        /// Returns the SGA cost whenever it is not -1, otherwise the stored plan cost. The setter
        /// compares against FPlanCost and writes only FPlanCost, so writing PlanCost does not
        /// change what this getter returns while an SGA cost exists.
        /// </summary>
        public BigInteger PlanCost
        {
            get
            {
                if (SGAPlanCost != -1)
                    return FSGAPlanCost;

                return FPlanCost;
            }
            set
            {
                if (FPlanCost == value)
                {
                    return;
                }
                FPlanCost = value;

                NotifyPropertyChanged(CONST_PORP_PLANCOST);
            }
        }

        /// <summary>
        /// Also raises PlanCost, because the PlanCost getter returns this value whenever it is not
        /// -1.
        /// </summary>
        public BigInteger SGAPlanCost
        {
            get
            {
                return FSGAPlanCost;
            }
            set
            {
                if (FSGAPlanCost == value)
                    return;

                FSGAPlanCost = value;

                NotifyPropertyChanged(CONST_PORP_SGAPLANCOST);
                NotifyPropertyChanged(CONST_PORP_PLANCOST);
            }
        }

        /// <summary>
        /// Filled from the modified attribute of SQL_Disp. AssignWithDetail copies it
        /// unconditionally.
        /// </summary>
        public bool IsSQLModified
        {
            get { return FIsSQLModified; }
            set { FIsSQLModified = value; }
        }

        public TTablelistIndicator TablelistIndicator
        {
            get { return FTablelistIndicator; }
            set { FTablelistIndicator = value; }
        }

        /// <summary>
        /// Rewrites the RTF to use the user's SQL-text font. Each "Tahoma" becomes the font name,
        /// and each \fs17 becomes \fs followed by twice the point size, because RTF font sizes are
        /// in half-points. A 10 pt font gives \fs20, and 9.5 pt gives 19 after the int cast. With
        /// no configured font, the RTF is returned unchanged.
        /// </summary>
        private string OverrideFont(string aRTF)
        {
            Font f = CustomFontUtil.GetFont(CustomFontUserType.SQLText);
            if (f != null)
            {
                return aRTF.Replace("Tahoma", f.Name).Replace(@"\fs17", @"\fs" + (int)(f.Size*2));
            }
            else
            {
                return aRTF;
            }
        }

        /// <summary>
        /// Notifies only on a real change. Assign copies the incoming comment only when it is
        /// non-empty, so a comment can't be cleared through Assign.
        /// </summary>
        public String UserComment
        {
            get
            {
                return FUserComment;
            }

            set
            {
                if (FUserComment == value)
                {
                    return;
                }

                FUserComment = value;
                
                NotifyPropertyChanged(CONST_PORP_USERCOMMENT);
            }
        }

        /// <summary>
        /// The getter ignores the stored value and rebuilds the text on every read. It fills the
        /// description RTF template with the subtype's display name and its RTF-escaped
        /// description, then applies OverrideFont. Values written through the setter, including
        /// those Clone and Assign copy in, are replaced at the next read.
        /// </summary>
        public String DescriptionInHTML
        {
            get
            {
                FDescriptionInHTML = OverrideFont(DevExpressRichTextEdit.RtfFormat(rcScenarioExplorer.Description_RTFTemplate, LabCommon.GetScenarioSubType_DisplayName(GeneratedSubType), RTF.RTFEscape(LabCommon.GetScenarioSubType_Description(GeneratedSubType))));

                return FDescriptionInHTML;
            }

            // Notifies only on a change, but the next get overwrites FDescriptionInHTML anyway.
            set
            {
                if (FDescriptionInHTML == value)
                {
                    return;
                }

                FDescriptionInHTML = value;

                NotifyPropertyChanged(CONST_PORP_DESCRIPTION);
            }
        }

        /// <summary>
        /// Assign and Clone add the same TSessionParameter objects to this list rather than copies
        /// of them.
        /// </summary>
        public List<TSessionParameter> SessionParameter
        {
            get
            {
                return FSessionParameter;
            }
            set
            {
                FSessionParameter = value;
            }
        }


        /// <summary>
        /// Replacing the whole list announces DisplayedCTRStatus. Changing the list in place, as
        /// DiscardBindVar does, raises nothing.
        /// </summary>
        public List<TBindVar> BindVars
        {
            get
            {
                return FTBindVars;
            }
            set
            {
                FTBindVars = value;
                NotifyPropertyChanged("DisplayedCTRStatus");
            }
        }

        public String DescDetail
        {
            get
            {
                return FDescDetail;
            }
            set
            {
                FDescDetail = value;
            }
        }

        /// <summary>
        /// The plan text and plan flag accessors are plain fields with no notification.
        /// FillDatafromXML writes their backing fields directly.
        /// </summary>
        public String ExplainPlan
        {
            get
            {
                return FExplainPlan;
            }
            set
            {
                FExplainPlan = value;
            }
        }

        public String ExplainDBMSXPlan
        {
            get
            {
                return FExplainDBMSXPlan;
            }
            set
            {
                FExplainDBMSXPlan = value;
            }
        }

        public String SGAPlan
        {
            get
            {
                return FSGAPlan;
            }
            set
            {
                FSGAPlan = value;
            }
        }

        public String SGADBMSXPlan
        {
            get
            {
                return FSGADBMSXPlan;
            }
            set
            {
                FSGADBMSXPlan = value;
            }
        }
        public String VirtualPlan
        {
            get
            {
                return FVirtualPlan;
            }
            set
            {
                FVirtualPlan = value;
            }

        }
        public String VirtualDBMSXPlan
        {
            get
            {
                return FVirtualDBMSXPlan;
            }
            set
            {
                FVirtualDBMSXPlan = value;
            }

        }

        public TPlanFlag ExplainPlanFlag
        {
            get
            {
                return FExplainPlanFlag;
            }
            set
            {
                FExplainPlanFlag = value;
            }
        }

        public TPlanFlag SGAPlanFlag
        {
            get
            {
                return FSGAPlanFlag;
            }
            set
            {
                FSGAPlanFlag = value;
            }
        }

        public TPlanFlag VirtualPlanFlag
        {
            get
            {
                return FVirtualPlanFlag;
            }
            set
            {
                FVirtualPlanFlag = value;
            }
        }

        /// <summary>
        /// Filled from the SGAPlanBaselineInUse element. Assign and AssignWithDetail copy it only
        /// when it is non-empty.
        /// </summary>
        public String SGAPlanBaselineInUse
        {
            get { return FSGAPlanBaselineInUse; }
            set { FSGAPlanBaselineInUse = value; }
        }


        /// <summary>
        /// Writing any per-plan count calls the SmartScan setter with a dummy -1. That refreshes
        /// the effective count and both derived columns in one step.
        /// </summary>
        public int ExplainPlan_SmartScanCount
        {
            get
            {
                return FExplainPlan_SmartScanCount;
            }
            set
            {
                FExplainPlan_SmartScanCount = value;
                SmartScan = -1;
            }
        }

        public int SGAPlan_SmartScanCount
        {
            get
            {
                return FSGAPlan_SmartScanCount;
            }
            set
            {
                FSGAPlan_SmartScanCount = value;
                SmartScan = -1;
            }
        }

        public int VirtualPlan_SmartScanCount
        {
            get
            {
                return FVirtualPlan_SmartScanCount;
            }
            set
            {
                FVirtualPlan_SmartScanCount = value;
                SmartScan = -1;
            }
        }

        /// <summary>
        /// Same pattern as the smart-scan counts: the dummy BloomFilter = -1 re-derives
        /// FBloomFilterCount and raises its notifications.
        /// </summary>
        public int ExplainPlan_BloomFilterCount
        {
            get
            {
                return FExplainPlan_BloomFilterCount;
            }
            set
            {
                FExplainPlan_BloomFilterCount = value;
                BloomFilter = -1;
            }
        }

        public int SGAPlan_BloomFilterCount
        {
            get
            {
                return FSGAPlan_BloomFilterCount;
            }
            set
            {
                FSGAPlan_BloomFilterCount = value;
                BloomFilter = -1;
            }
        }

        public int VirtualPlan_BloomFilterCount
        {
            get
            {
                return FVirtualPlan_BloomFilterCount;
            }
            set
            {
                FVirtualPlan_BloomFilterCount = value;
                BloomFilter = -1;
            }
        }

        public TLabSessionAndScenarioUIAction LabScenarioUIAction
        {
            get
            {
                return FLabScenarioUIAction;
            }
            set
            {
                FLabScenarioUIAction = value;
            }
        }

        /// <summary>
        /// Parsed from the ClearData attribute. Assign ignores an incoming ClearData.None.
        /// </summary>
        public ClearData ClearData
        {
            get
            {
                return FClearData;
            }
            set
            {
                FClearData = value;
            }
        }

        public List<TSQLRelatedDBObject> SQLRelatedDBObjs
        {
            get { return FSQLRelatedDBObjs; }
            set { FSQLRelatedDBObjs = value; }
        }

        /// <summary>
        /// On a change, switches StatusRedraw between an empty string and a single space, so its
        /// setter notifies and the status column redraws with the new time. Any non-empty status
        /// text, not only a space, becomes an empty string.
        /// </summary>
        public DateTime StartExecution
        {
            get { return FStartExecution; }
            set 
            {
                if (FStartExecution != value)
                {
                    FStartExecution = value;
                    StatusRedraw = StatusRedraw == string.Empty ? " " : string.Empty;
                } 
            }
        }

        /// <summary>
        /// Uses the same StatusRedraw switch as StartExecution to force a redraw when the end time
        /// changes.
        /// </summary>
        public DateTime EndExecution
        {
            get { return FEndExecution; }
            set 
            {
                if (FEndExecution != value)
                {
                    FEndExecution = value;
                    StatusRedraw = StatusRedraw == string.Empty ? " " : string.Empty;
                } 
            }
        }

        public List<String> Alert
        {
            get
            {
                return FAlert;
            }
            set
            {
                FAlert = value;
            }
        }

        public List<TIndexReference> IndexReferences
        {
            get
            {
                return FIndexReferences;
            }
            set
            {
                FIndexReferences = value;
            }
        }

        /// <summary>
        /// The list may be null; readers must check before enumerating it.
        /// </summary>
        public List<int> SamePlanScenarios
        {
            get { return FSamePlanScenarios; }
            set { FSamePlanScenarios = value; }
        }

        public String ErrorDetails
        {
            get
            {
                return FErrorDetails;
            }
            set
            {
                FErrorDetails = value;
            }
        }


        public DateTime AbortedAt
        {
            get
            {
                return FAbortedAt;
            }
            set
            {
                FAbortedAt = value;
            }
        }

        public DateTime StartedAt
        {
            get
            {
                return FStartedAt;
            }
            set
            {
                FStartedAt = value;
            }
        }

        /// <summary>
        /// Both times must be set; an abort time without a start time does not count.
        /// </summary>
        public bool HasAbortTime
        {
            get
            {
                return FAbortedAt != LabXML.DefaultDateTime && FStartedAt != LabXML.DefaultDateTime;
            }
        }

        public DateTime ExceedTime
        {
            get
            {
                return FExceedTime;
            }
            set
            {
                FExceedTime = value;
            }
        }

        public bool HasExceedTime
        {
            get
            {
                return FExceedTime != LabXML.DefaultDateTime;
            }
        }

        public TExceedTimeCriteria ExceedTimeCriteria
        {
            get
            {
                return FExceedTimeCriteria;
            }
            set
            {
                FExceedTimeCriteria = value;
            }
        }

        /// <summary>
        /// Raises NumberOfRun and the one-line summary name, because the summary is built from this
        /// scenario.
        /// </summary>
        public int NumberOfRun
        {
            get { return FNumberOfRun; }
            set
            {
                if (FNumberOfRun == value)
                {
                    return;
                }
                FNumberOfRun = value;
                NotifyPropertyChanged(CONST_PORP_NumberOfRun);
                NotifyPropertyChanged(CONST_PORP_TestRunSettingsDisplayOneLine);
            }
        }

        /// <summary>
        /// Computed on every read; nothing is cached here.
        /// </summary>
        public String TestRunSettingsDisplayOneLine
        {
            get { return TestRunSettingsDisplay.DisplayOneLine(this); }
        }

        /// <summary>
        /// Skips unchanged values but raises no notification.
        /// </summary>
        public RuntimeMethod RuntimeMethod
        {
            get { return FRuntimeMethod; }
            set
            {
                if (FRuntimeMethod == value)
                {
                    return;
                }
                FRuntimeMethod = value;
            }
        }

        //get either PE or Offline Tuning

        public long TotalTimeForCompare
        {
            // Picks one duration in ticks for comparing scenarios, in priority order. First a real
            // execution time, then a set exceed time, then AbortedAt minus StartedAt, then any
            // elapsed time the results hold, else the ticks of the default span. For example,
            // StartedAt 10:00:00 and AbortedAt 10:00:05 give 5 s, which is 50,000,000 ticks.
            get
            {
                //Having PE(only execution test)
                if (HasExeResult)
                {
                    return ExecSQLResults.TotalElapsedTime.Ticks;
                }
                //Execution terminated after a maximum-permitted time is set
                if (HasExceedTime)
                {
                    return ExceedTime.Ticks;
                }
                if (HasAbortTime)
                {
                    return AbortedAt.Ticks - StartedAt.Ticks;
                }
                if (ExecSQLResults != null)
                {
                    return ExecSQLResults.TotalElapsedTime.Ticks;
                }
                
                return LabXML.DefaultTimeSpan.Ticks;
            }
        }

        /// <summary>
        /// Announces the CONST_PORP_NumberOfRun name, that is "NumberOfRun", plus the summary name;
        /// no "RunNumber" name is raised.
        /// </summary>
        public int RunNumber
        {
            get { return FRunNumber; }
            set
            {
                if (FRunNumber == value)
                {
                    return;
                }
                FRunNumber = value;
                NotifyPropertyChanged(CONST_PORP_NumberOfRun);
                NotifyPropertyChanged(CONST_PORP_TestRunSettingsDisplayOneLine);
            }
        }

        /// <summary>
        /// Plain value with no notification; -1 means unset, and Assign keeps the current value for
        /// an incoming -1.
        /// </summary>
        public int TotalToRun
        {
            get { return FTotalToRun; }
            set { FTotalToRun = value; }
        }

        public TSQLStatementType StatementType
        {
            get
            {
                return FStatementType;
            }
            set
            {
                FStatementType = value;
            }
        }

        public String SGAText
        {
            get { return FSGAText; }
            set { FSGAText = value; }
        }

        public DeployBaselineArgument DeployBaselineArgument
        {
            get { return FDeployBaselineArgument; }
            set { FDeployBaselineArgument = value; }
        }

        public List<DeployBaselineResult> DeployBaselineResult
        {
            get { return FDeployBaselineResult; }
            set { FDeployBaselineResult = value; }
        }

        public String SQLRunText
        {
            get { return FSQLRunText; }
            set { FSQLRunText = value; }
        }

        public String FormattedSQLText
        {
            get
            {
                return FFormattedSQLText;
            }
            set
            {
                FFormattedSQLText = value;
            }
        }

        public String UnformattedSQLText
        {
            get
            {
                return FUnformattedSQLText;
            }
            set
            {
                FUnformattedSQLText = value;
            }
        }


        /// <summary>
        /// Only use this for testrun
        /// </summary>
        public String OriginalSQLText
        {
            get
            {
                return FOriginalSQLText;
            }
            set
            {
                FOriginalSQLText = value;
            }
        }
        
        /// <summary>
        /// Only use this for testrun
        /// </summary>
        public String OutlineData_SQLText
        {
            get
            {
                return FOutlineData_SQLText;
            }
            set
            {
                FOutlineData_SQLText = value;
            }
        }

        public List<TBestPractice> BestPractices
        {
            get
            {
                return FBestPractices;
            }
            set
            {
                FBestPractices = value;
            }
        }

        /// <summary>
        /// Not copied by Clone or Assign, so it must be set on the instance that is written out.
        /// </summary>
        public bool LoadWithBaselineSQLText
        {
            get { return FWithBaselineSQLText; }
            set { FWithBaselineSQLText = value; }
        }
    #region private functions

        /// <summary>
        /// Maps Status to display text. None and the completed pre/post-processing sub-steps
        /// (FlushBufferDone, CheckStatDone, GetStatDone, in both the Exec and AutoOptExec forms)
        /// map to an empty string. Every other status uses LabCommon.TLabStatusToString.
        /// </summary>
        String GetDisplayTextByScenarioStatus()
        {
            String strReturn = String.Empty;

            switch (Status)
            {
                case TLabScenarioStatus.None:
                case TLabScenarioStatus.ExecPreProcess_FlushBufferDone:
                case TLabScenarioStatus.ExecPreProcess_CheckStatDone:
                case TLabScenarioStatus.ExecPostProcess_GetStatDone:
                case TLabScenarioStatus.AutoOptExecPreProcess_FlushBufferDone:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStatDone:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStatDone:
                    strReturn = String.Empty;
                    break;
                default:
                    strReturn = LabCommon.TLabStatusToString(Status);
                    break;
            }

            return strReturn;
        }

        #region XML Functions

        /// <summary>
        /// Writes one Scenario element whose content depends on aCommand. The id attribute is
        /// written through WriteAttributeStringIfExist. The rest is only what that command needs:
        /// the name for renames, the unformatted SQL for modify and best-practice commands, and
        /// bind variables, index references, tablespace groups, session parameters or deploy
        /// settings. Any other command gets an element holding only the id. The caller owns the
        /// writer and any enclosing elements.
        /// </summary>
        public void toXML(XmlWriter _Writer, TLabUIActions aCommand)
        {
            _Writer.WriteStartElement("Scenario");

            LabXML.WriteAttributeStringIfExist(_Writer, "id", FScenarioID);

            if (aCommand == TLabUIActions.LabChangeScenarioStatus)
            {
                // A None status is written as a single space rather than its enum text.
                _Writer.WriteAttributeString("status", Status == TLabScenarioStatus.None ? " " : LabXML.ToStringConversion(Status));
            }

            //Only require for "Rename" the ScenarioName
            if (aCommand == TLabUIActions.LabRenameScenario)
            {
                LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "Name", ScenarioName);
            }

            //Only require for "Modify" the SQL Text
            if (aCommand == TLabUIActions.LabModifyScenario || aCommand == TLabUIActions.LabGenerateBestPractices || aCommand == TLabUIActions.LabSaveBestPracticesSQLText || aCommand == TLabUIActions.LabGetExplanPlanFromTxt)
            {
                // A null unformatted text is written as an empty string, so the element is always
                // present for these commands.
                LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "NonFormatted_SQL_Disp", UnformattedSQLText == null ? "" : UnformattedSQLText);
            }

            //UIaction 
            if (aCommand == TLabUIActions.LabModifyScenarioComment)
            {
                LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(_Writer, "UserComments", UserComment);
            }

            if (aCommand == TLabUIActions.LabModifyBindVarList)
            {
                TBindVar.WriteBindsNode(_Writer, FTBindVars, TBindVar.XMLStyle.LabManager);
            }

            if (aCommand == TLabUIActions.LabAddIndex || aCommand == TLabUIActions.LabDeleteIndex || aCommand == TLabUIActions.LabUnlinkIndex)
            {
                // Idx_Disp is written only when there is at least one reference; an empty list
                // writes nothing for these commands.
                if (IndexReferences.Count > 0)
                {
                    _Writer.WriteStartElement("Idx_Disp");
                    foreach (TIndexReference ir in IndexReferences)
                    {
                        ir.ToXML(_Writer);
                    }
                    _Writer.WriteEndElement();
                }
            }

            if (aCommand == TLabUIActions.LabModifyTablespace || aCommand == TLabUIActions.LabGetScenarioPlan)
            {
                // Groups references by tablespace name. Each Tablespace element then holds its
                // indexes followed by the tablespace name, the layout ParseEachTablespaceForIndex
                // reads back. Indexes 1 and 3 in TS_A and 2 in TS_B give two Tablespace elements:
                // [1, 3, TS_A] and [2, TS_B]. A null Tablespace would make the dictionary throw
                // ArgumentNullException.
                if (IndexReferences.Count > 0)
                {
                    _Writer.WriteStartElement("TableSpaceForIdx");
                    Dictionary<String, List<TIndexReference>> TablespacesGroup = new Dictionary<String, List<TIndexReference>>(0);
                    foreach (TIndexReference ir in IndexReferences)
                    {
                        if (TablespacesGroup.ContainsKey(ir.Tablespace))
                        {
                            TablespacesGroup[ir.Tablespace].Add(ir);
                        }
                        else
                        {
                            List<TIndexReference> iflist = new List<TIndexReference>(0);
                            iflist.Add(ir);
                            TablespacesGroup.Add(ir.Tablespace, iflist);
                        }
                    }

                    foreach (KeyValuePair<String, List<TIndexReference>> kvp in TablespacesGroup)
                    {
                        _Writer.WriteStartElement("Tablespace");
                        foreach(TIndexReference item in kvp.Value)
                        {
                            item.ToXML(_Writer);
                        }
                        LabXML.WriteAsCDataWithHTMLEncodeIfExist(_Writer, kvp.Key);
                        _Writer.WriteEndElement();
                    }
                    _Writer.WriteEndElement();
                }
            }

            if (aCommand == TLabUIActions.LabSetSessionParameter)
            {
                // Each parameter becomes a Parameter element with Name and Value. ToString is
                // called on both, so a null Name or Value throws NullReferenceException.
                if (FSessionParameter.Count > 0)
                {
                    _Writer.WriteStartElement("SessionParameters");
                    for (int i = 0; i <= FSessionParameter.Count - 1; i++)
                    {
                        _Writer.WriteStartElement("Parameter");
                        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(_Writer, "Name", FSessionParameter[i].Name.ToString());
                        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(_Writer, "Value", FSessionParameter[i].Value.ToString());
                        _Writer.WriteEndElement();
                    }
                    _Writer.WriteEndElement();
                }
            }

            if (aCommand == TLabUIActions.LabDeployOutline)
            {
                // The check compares with "" only, so null values are not excluded by it.
                if (DeployOutlineCategory != "" && DeployOutlineName != "")
                {
                    LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "DeployOutlineCategory", DeployOutlineCategory);
                    LabXML.WriteAsCDataWithHTMLEncodeInElement(_Writer, "DeployOutlineName", DeployOutlineName);
                }
            }

            // The argument is written only when present and only for the two baseline commands.
            if (DeployBaselineArgument != null)
            {
                if (aCommand == TLabUIActions.LabDeployBaseline || aCommand == TLabUIActions.LabBaselineScript)
                {
                    DeployBaselineArgument.ToXML(_Writer);
                }
            }
            
            if (aCommand == TLabUIActions.LabLoadScenarioDetail && LoadWithBaselineSQLText)
            {
                _Writer.WriteElementString("LoadWithBaselineSQLText", true.ToString());
            }
            //End child Scenario
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Finds the first Scenario element and then walks every node until the reader ends,
        /// branching on the element name. It writes mostly into backing fields, so few change
        /// events fire during parsing. rawXML is the same reply as text. For DescDetail,
        /// SQLClassification and the plan elements, the method tries to take the element's exact
        /// text from it and then drains the reader's subtree to move past the node. If no Scenario
        /// element is found, both outputs stay null.
        /// </summary>
        public static void FillDatafromXML(XmlReader _Reader, String rawXML, out Scenario outScenario, out TClassification outClassification)
        {
            outScenario = null;
            outClassification = null;

            if (TXMLOperator.gotoNode(_Reader, "Scenario"))
            {
                outScenario = new Scenario();
                do
                {
                    _Reader.MoveToContent();

                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        string val;
                        if (_Reader.Name.Equals("Scenario"))
                        {
                            // Both attributes are remembered, so that after all attributes are
                            // read a pre/post-process sub-step can replace the plain status.
                            string status = null;
                            string process = null;
                            while (_Reader.MoveToNextAttribute())
                            {
                                if (_Reader.Name == "status")
                                {
                                    status = _Reader.Value;
                                }

                                if (_Reader.Name == "Process")
                                {
                                    process = _Reader.Value;
                                }

                                if (_Reader.Name == "id")
                                {
                                    val = _Reader.Value;
                                    if (!string.IsNullOrEmpty(val))
                                    {
                                        // TryParse writes straight into the field. A non-numeric
                                        // id sets it to 0, replacing Init's -1, and raises no
                                        // notification.
                                        Int32.TryParse(val, out outScenario.FScenarioID);
                                    }
                                }
                                else if (_Reader.Name == "status")
                                {
                                    val = _Reader.Value;
                                    outScenario.Status = LabXML.ToTLabScenarioStatus(val);
                                }
                                else if (_Reader.Name == Scenario.CONST_PORP_TESTED)
                                {
                                    val = _Reader.Value;
                                    Boolean tested;
                                    // Any text that VagueParseBool can't read falls back to false.
                                    TOracleCommon.VagueParseBool(val, out tested, false);
                                    outScenario.Tested = tested;
                                }
                                else if (_Reader.Name == "type")
                                {
                                    outScenario.FGeneratedType = LabXML.ToTScenarioType(_Reader.Value);
                                }
                                else if (_Reader.Name == "subtype")
                                {
                                    outScenario.FGeneratedSubType = LabXML.ToTScenarioSubType(_Reader.Value);
                                }

                                else if (_Reader.Name == "UIaction")
                                {
                                    outScenario.FLabScenarioUIAction = LabXML.ToTLabSessionAndScenarioUIAction(_Reader.Value);
                                }
                                else if (_Reader.Name == "ClearData")
                                {
                                    outScenario.FClearData = LabXML.ParseClearData(_Reader.Value);
                                }

                                else if (_Reader.Name.Equals("RunNumber"))
                                {
                                    val = _Reader.Value;
                                    if (!string.IsNullOrEmpty(val))
                                    {
                                        // As with the id, a non-numeric RunNumber or TotalToRun
                                        // replaces the -1 with 0.
                                        Int32.TryParse(val, out outScenario.FRunNumber);
                                    }
                                }
                                else if (_Reader.Name.Equals("TotalToRun"))
                                {
                                    val = _Reader.Value;
                                    if (!string.IsNullOrEmpty(val))
                                    {
                                        Int32.TryParse(val, out outScenario.FTotalToRun);
                                    }
                                }
                                else if (_Reader.Name.Equals("termination_time"))
                                {
                                    // Keeps only the time of day as a span. Parsing "14:30" gives
                                    // today at 14:30, and subtracting today's date leaves
                                    // 14:30:00. A value carrying another date gives a span of
                                    // whole days plus the time, which can be negative. Unparseable
                                    // text resets the span to the default.
                                    DateTime t;
                                    if (DateTime.TryParse(_Reader.Value, out t))
                                    {
                                        outScenario.TempTermTime = t - DateTime.Today.Date;
                                    }
                                    else
                                    {
                                        outScenario.TempTermTime = LabXML.DefaultTimeSpan;
                                    }
                                }
                            }
                            
                            // Runs only when both attributes exist. MapExecuteSubStatus returns
                            // None for pairs it does not know, and then the status from the status
                            // attribute stays.
                            if(status != null && process != null)
                            {

                                TLabScenarioStatus mappedStatus = MapExecuteSubStatus(status, process);
                                if (mappedStatus != TLabScenarioStatus.None)
                                {
                                    outScenario.Status = mappedStatus;
                                }
                            }
                        }
                        else if (_Reader.Name.Equals("Name"))
                        {
                            // Goes through the property, so the navigator label cache is reset and
                            // a notification fires.
                            outScenario.ScenarioName = TXMLOperator.readNodeValue(_Reader);
                        }
                        else if (_Reader.Name.Equals(Scenario.CONST_PORP_PLANCOST))
                        {
                            // Empty text keeps -1. Otherwise
                            // TCommon.TryParseBigIntegerWithConversion decides the value, and it
                            // is written to the field without notification.
                            string strPlanCost = TXMLOperator.readNodeValue(_Reader);
                            if (!string.IsNullOrEmpty(strPlanCost))
                            {
                                outScenario.FPlanCost = TCommon.TryParseBigIntegerWithConversion(strPlanCost);
                            }
                        }
                        else if (_Reader.Name.Equals(Scenario.CONST_PORP_SGAPLANCOST))
                        {
                            string strPlanCost = TXMLOperator.readNodeValue(_Reader);
                            if (!string.IsNullOrEmpty(strPlanCost))
                            {
                                outScenario.FSGAPlanCost = TCommon.TryParseBigIntegerWithConversion(strPlanCost);
                            }
                        }

                        else if (_Reader.Name.Equals("SGAExpPlanBloomFilter"))
                        {
                            // Int32.Parse throws FormatException or OverflowException for
                            // non-numeric or out-of-range text, and the exception leaves this
                            // method. The property setter recomputes the effective bloom-filter
                            // count.
                            val = TXMLOperator.readNodeValue(_Reader);
                            if (!string.IsNullOrEmpty(val))
                            {
                                outScenario.SGAPlan_BloomFilterCount = Int32.Parse(val);
                            }
                        }
                        else if (_Reader.Name.Equals("SGAExpPlanSmartScan"))
                        {
                            val = TXMLOperator.readNodeValue(_Reader);
                            if (!string.IsNullOrEmpty(val))
                            {
                                outScenario.SGAPlan_SmartScanCount = Int32.Parse(val);
                            }
                        }
                        else if (_Reader.Name.Equals("ActExpPlanBloomFilter"))
                        {
                            val = TXMLOperator.readNodeValue(_Reader);
                            if (!string.IsNullOrEmpty(val))
                            {
                                outScenario.ExplainPlan_BloomFilterCount = Int32.Parse(val);
                            }
                        }
                        else if (_Reader.Name.Equals("ActExpPlanSmartScan"))
                        {
                            val = TXMLOperator.readNodeValue(_Reader);
                            if (!string.IsNullOrEmpty(val))
                            {
                                outScenario.ExplainPlan_SmartScanCount = Int32.Parse(val);
                            }
                        }
                        else if (_Reader.Name.Equals("VirExpPlanBloomFilter"))
                        {
                            val = TXMLOperator.readNodeValue(_Reader);
                            if (!string.IsNullOrEmpty(val))
                            {
                                outScenario.VirtualPlan_BloomFilterCount = Int32.Parse(val);
                            }
                        }
                        else if (_Reader.Name.Equals("VirExpPlanSmartScan"))
                        {
                            val = TXMLOperator.readNodeValue(_Reader);
                            if (!string.IsNullOrEmpty(val))
                            {
                                outScenario.VirtualPlan_SmartScanCount = Int32.Parse(val);
                            }
                        }
                        else if (_Reader.Name.Equals("RunTime"))
                        {
                            // Replaces any earlier results with a fresh object. The PlanTracePlan
                            // check works because UIaction is an attribute of the Scenario
                            // element, so it has already been read before this child element.
                            outScenario.ExecSQLResults = new TExecSQLResults();

                            XmlReader useReader = _Reader.ReadSubtree();

                            outScenario.ExecSQLResults.LoadFromXML(useReader,(outScenario.LabScenarioUIAction== TLabSessionAndScenarioUIAction.PlanTracePlan));
                            outScenario.NotifyPropertyChanged("ExecSQLResults");
                        }
                        else if (_Reader.Name.Equals("SQL_Disp"))
                        {
                            // Attributes are consumed first, then the element's value becomes
                            // FormattedSQLText.
                            while (_Reader.MoveToNextAttribute())
                            {
                                if (_Reader.Name == "modified")
                                {
                                    Boolean isModifed;
                                    TOracleCommon.VagueParseBool(_Reader.Value, out isModifed, false);
                                    outScenario.IsSQLModified = isModifed;
                                }

                                if (_Reader.Name == "tablelist_indicator")
                                {
                                    outScenario.TablelistIndicator = LabXML.ParseTablelistIndicator(_Reader.Value);
                                }
                            }
                            outScenario.FormattedSQLText = TXMLOperator.readNodeValue(_Reader);
                        }
                        else if (_Reader.Name.Equals("NonFormatted_SQL_Disp"))
                        {
                            outScenario.UnformattedSQLText = TXMLOperator.readNodeValue(_Reader);
                        }
                        else if (_Reader.Name.Equals("OutlineData_SQL_Disp"))
                        {
                            outScenario.OutlineData_SQLText = TXMLOperator.readNodeValue(_Reader);
                        }
                        else if (_Reader.Name.Equals("Original_SQL_Disp"))
                        {
                            outScenario.OriginalSQLText = TXMLOperator.readNodeValue(_Reader);
                        }
                        else if (_Reader.Name.Equals("SQL_Run"))
                        {
                            // The StatementType attribute is read before the element value, while
                            // the reader still sits on the SQL_Run element.
                            outScenario.FStatementType = TOracleCommonString.StringToSQLStatementType(_Reader.GetAttribute("StatementType"));
                            outScenario.SQLRunText = TXMLOperator.readNodeValue(_Reader);
                        }
                        else if (_Reader.Name.Equals("SGAText"))
                        {
                            outScenario.SGAText = TXMLOperator.readNodeValue(_Reader);
                        }
                        else if (_Reader.Name.Equals("IndexObj"))
                        {
                            // AssignIndex updates the tablespace of a reference with the same ID
                            // instead of adding a duplicate.
                            outScenario.AssignIndex(new TIndexReference(_Reader));
                        }
                        else if (_Reader.Name.Equals("UserComments"))
                        {
                            outScenario.UserComment = TXMLOperator.readNodeValue(_Reader);
                        }
                        else if (_Reader.Name.Equals("DescDetail"))
                        {
                            // When TryExtractIfOnlyOne returns text from rawXML, that exact text
                            // is stored and the empty do/while drains the subtree, so the outer
                            // reader moves past DescDetail. When it returns null, the node is
                            // re-serialised from the reader by ReadOuterNodeAsXML.
                            String useXML = LabXML.TryExtractIfOnlyOne(rawXML, "DescDetail");
                            if(useXML != null)
                            {
                                outScenario.FDescDetail = useXML;
                                XmlReader useReader = _Reader.ReadSubtree();
                                do
                                {
                                } while (useReader.Read());
                            }
                            else
                            {
                                outScenario.FDescDetail = LabXML.ReadOuterNodeAsXML(_Reader);
                            }
                            
                        }
                        else if (_Reader.Name.Equals("Alert"))
                        {
                            // An Alert without altcode is stored as its text. With altcode, the
                            // AltPara children are collected in order and passed as {0}, {1}, ...
                            // to the resource string named by the code; two AltPara values "A" and
                            // "7" fill {0} and {1}. A code with no resource gives string.Format a
                            // null format, which throws ArgumentNullException.
                            String alertCode = _Reader.GetAttribute("altcode");
                            if (String.IsNullOrEmpty(alertCode))
                            {
                                outScenario.FAlert.Add(TXMLOperator.readNodeValue(_Reader));
                            }
                            else
                            {
                                // The alert is a message from fairy - need to translate the embedded alert message

                                List<string> paras = new List<string>(0);

                                // read sub nodes to get the scenario id and opperators
                                XmlReader useReader = _Reader.ReadSubtree();

                                useReader.MoveToContent();

                                do
                                {
                                    if (useReader.Name.Equals("AltPara"))
                                    {
                                        paras.Add(TXMLOperator.readNodeValue(useReader));
                                    }
                                } while (useReader.Read());

                                string Resource = rcOptAltMsg.ResourceManager.GetString(alertCode);

                                string content = string.Format(Resource, paras.ToArray());

                                outScenario.FAlert.Add(content);
                            }
                        }
                        else if (_Reader.Name.Equals("SQLClassification"))
                        {
                            // A classification is built only for the scenario whose ID is 0. This
                            // relies on the id attribute of the Scenario element having been
                            // parsed earlier. For any other ID, the subtree is drained and
                            // ignored.
                            if (outScenario.ScenarioID == 0)
                            {
                                TClassificationType clfType = TClassification.ToClassificationType(_Reader.GetAttribute(C_Classification.type));
                                outClassification = new TClassification();
                                outClassification.ClassificationType = clfType;
                                String useXML = LabXML.TryExtractIfOnlyOne(rawXML, "SQLClassification");
                                if (useXML != null)
                                {
                                    outClassification.FillDataFromXML(useXML);
                                    XmlReader useReader = _Reader.ReadSubtree();
                                    do
                                    {
                                    } while (useReader.Read());
                                }
                                else
                                {
                                    outClassification.FillDataFromXML(LabXML.ReadOuterNodeAsXML(_Reader));
                                }
                            }
                            else
                            {
                                XmlReader useReader = _Reader.ReadSubtree();
                                do
                                {
                                }
                                while (useReader.Read());
                            }
                        }
                        else if (_Reader.Name.Equals("ActualPlan"))
                        {
                            // ParsePlanXML writes the result straight into the backing field
                            // through ref, so the plan setter is not used.
                            ParsePlanXML(_Reader, rawXML, "ActualPlan", ref outScenario.FExplainPlan);
                        }
                        else if (_Reader.Name.Equals("ActualDBMSXPlan"))
                        {
                            // Moves to the Plan child and stores its whole node tree as text.
                            TXMLOperator.gotoNode(_Reader, "Plan");
                            outScenario.FExplainDBMSXPlan = TXMLOperator.readNodeTreeString(_Reader);
                        }
                        else if (_Reader.Name.Equals("SGAPlan"))
                        {
                            ParsePlanXML(_Reader, rawXML, "SGAPlan", ref outScenario.FSGAPlan);
                        }
                        else if (_Reader.Name.Equals("SGADBMSXPlan"))
                        {
                            TXMLOperator.gotoNode(_Reader, "Plan");
                            outScenario.FSGADBMSXPlan = TXMLOperator.readNodeTreeString(_Reader);
                        }
                        else if (_Reader.Name.Equals("VirtualPlan"))
                        {
                            ParsePlanXML(_Reader, rawXML, "VirtualPlan", ref outScenario.FVirtualPlan);
                        }
                        else if (_Reader.Name.Equals("VirtualDBMSXPlan"))
                        {
                            TXMLOperator.gotoNode(_Reader, "Plan");
                            outScenario.FVirtualDBMSXPlan = TXMLOperator.readNodeTreeString(_Reader);
                        }
                        else if (_Reader.Name.Equals("ActualPlanFlag"))
                        {
                            // The same parser turns each of the three flag elements into a
                            // TPlanFlag.
                            outScenario.FExplainPlanFlag = LabXML.ParsePlanOutdateIndicator(TXMLOperator.readNodeValue(_Reader));
                        }
                        else if (_Reader.Name.Equals("SGAPlanFlag"))
                        {
                            outScenario.FSGAPlanFlag = LabXML.ParsePlanOutdateIndicator(TXMLOperator.readNodeValue(_Reader));
                        }
                        else if (_Reader.Name.Equals("VirtualPlanFlag"))
                        {
                            outScenario.FVirtualPlanFlag = LabXML.ParsePlanOutdateIndicator(TXMLOperator.readNodeValue(_Reader));
                        }
                        else if (_Reader.Name.Equals("SGAPlanBaselineInUse"))
                        {
                            outScenario.FSGAPlanBaselineInUse = TXMLOperator.readNodeValue(_Reader);
                        }
                        else if (_Reader.Name.Equals("TableSpaceForIdx"))
                        {
                            // The subtree reader limits the tablespace parse to this element.
                            outScenario.ParseWholeTablespacesForIndex(_Reader.ReadSubtree());
                        }
                        else if (_Reader.Name.Equals("Advice"))
                        {
                            // Creates the list on the first Advice and appends one entry per
                            // element. ReadOuterXml also moves the reader past the element.
                            outScenario.BestPractices = outScenario.BestPractices == null ? new List<TBestPractice>() : outScenario.BestPractices;
                            TBestPractice tmpBestPractice = new TBestPractice(_Reader.ReadOuterXml());
                            outScenario.BestPractices.Add(tmpBestPractice);
                        }
                        else if (_Reader.Name.Equals("ErrorDetails"))
                        {
                            outScenario.ErrorDetails = LabXML.ReadErrorDetails(_Reader);
                        }
                        else if (_Reader.Name.Equals("AbortedAt"))
                        {
                            outScenario.AbortedAt = LabXML.readNodeValueToDateTime(_Reader);
                        }
                        else if (_Reader.Name.Equals("StartedAt"))
                        {
                            outScenario.StartedAt = LabXML.readNodeValueToDateTime(_Reader);
                        }
                        else if (_Reader.Name.Equals("ExceedTime"))
                        {
                            // The criteria attribute is read before the value, while the reader is
                            // still on the element.
                            outScenario.ExceedTimeCriteria = LabXML.ParseTExceedTimeCriteria(_Reader.GetAttribute("criteria"));
                            outScenario.ExceedTime = LabXML.readDateLessNodeValueToDateTime(_Reader);
                        }
                        else if (_Reader.Name.Equals(CONST_PORP_NumberOfRun))
                        {
                            val = TXMLOperator.readNodeValue(_Reader);
                            if (!string.IsNullOrEmpty(val))
                            {
                                // A non-numeric value sets NumberOfRun to 0 through TryParse,
                                // writing the field without notification.
                                Int32.TryParse(val, out outScenario.FNumberOfRun);
                            }
                        }
                        else if (_Reader.Name.Equals("RuntimeMethod"))
                        {
                            // Enum.Parse is case-sensitive, and numeric text parses even when it
                            // names no defined member. An unknown name throws ArgumentException,
                            // which maps to RuntimeMethod.None.
                            val = TXMLOperator.readNodeValue(_Reader);
                            if (!string.IsNullOrEmpty(val))
                            {
                                try
                                {
                                    outScenario.RuntimeMethod = (RuntimeMethod)Enum.Parse(typeof(RuntimeMethod), val);
                                }
                                catch (ArgumentException)
                                {
                                    outScenario.RuntimeMethod = RuntimeMethod.None;
                                }
                            }
                        }
                        else if (_Reader.Name.Equals("SessionParameters"))
                        {
                            // The element's value is parsed again as its own XML fragment. Each
                            // Value pairs with the most recent Name before it, and a Value with no
                            // earlier Name gets an empty name. Parameters are appended, so a
                            // second SessionParameters element adds to the list.
                            val = string.Empty;
                            string name = string.Empty;
                            val = TXMLOperator.readNodeValue(_Reader);
                            if (val != string.Empty)
                            {
                                using (StringReader strReader = new StringReader(val))
                                using (XmlReader reader = XmlReader.Create(strReader))
                                {
                                    do
                                    {
                                        reader.MoveToContent();
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            if (reader.Name.Equals("Name"))
                                            {
                                                name = TXMLOperator.readNodeValue(reader);
                                            }
                                            else if (reader.Name.Equals("Value"))
                                            {
                                                string value = TXMLOperator.readNodeValue(reader);
                                                outScenario.FSessionParameter.Add(new TSessionParameter(name, value, false));
                                            }
                                        }
                                    } while (reader.Read());
                                }
                            }
                        }
                        else if (_Reader.Name.Equals("Binds"))
                        {
                            outScenario.FTBindVars = TBindVar.ReadBindsNode(_Reader, TBindVar.XMLStyle.LabManager);
                        }
                        else if (_Reader.Name.Equals("ConnProfile"))
                        {
                            // One result per ConnProfile element, appended in document order.
                            outScenario.DeployBaselineResult = outScenario.DeployBaselineResult ?? new List<DeployBaselineResult>();
                            outScenario.DeployBaselineResult.Add(new DeployBaselineResult(_Reader.ReadSubtree()));
                        }
                        else if (_Reader.Name.Equals("SamePlanScenarios"))
                        {
                            // Parses a comma-separated list and skips empty entries and
                            // non-integers, so "4,,x,9" adds 4 and 9. Repeated elements append to
                            // the same list.
                            outScenario.SamePlanScenarios = outScenario.SamePlanScenarios == null
                            ? new List<int>()
                            : outScenario.SamePlanScenarios;
                            String[] arrScenarios = TXMLOperator.readNodeValue(_Reader).Split(new String[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (String scenario in arrScenarios)
                            {
                                int result;
                                if (int.TryParse(scenario, out result))
                                {
                                    outScenario.SamePlanScenarios.Add(result);
                                }
                            }
                        }
                        else if (_Reader.Name.Equals("TestRunSettings"))
                        {
                            outScenario.TestRunCriteriaXML = LabXML.ReadOuterNodeAsXML(_Reader);
                        }
                        // Runs for every element, whatever its name, so related database objects
                        // are collected wherever they appear in the stream.
                        LabXML.ParseTSQLRelatedDBObjsIfExist(_Reader, outScenario.FSQLRelatedDBObjs);
                    }
                } while (_Reader.Read());

            }
        }

        /// <summary>
        /// Turns a status/process attribute pair into one sub-step status. The MultiBindSet forms
        /// map to the same Exec sub-steps as plain execution. Any other pair gives None, including
        /// a known status with an unknown process. ("ExecPreProcess", "FlushBuffer") gives
        /// ExecPreProcess_FlushBuffer, while ("ExecPreProcess", "Sleep") gives None. Comparisons
        /// are exact and case-sensitive.
        /// </summary>
        public static TLabScenarioStatus MapExecuteSubStatus(string status, string process)
        {
            TLabScenarioStatus outStatus = TLabScenarioStatus.None;
            if (status == "AutoOptExecPostProcess" && process == "GetStat")
            {
                outStatus = TLabScenarioStatus.AutoOptExecPostProcess_GetStat;
            }
            else if (status == "AutoOptExecPostProcess" && process == "Rollback")
            {
                outStatus = TLabScenarioStatus.AutoOptExecPostProcess_Rollback;
            }
            else if (status == "AutoOptExecPreProcess" && process == "CheckStat")
            {
                outStatus = TLabScenarioStatus.AutoOptExecPreProcess_CheckStat;
            }
            else if (status == "AutoOptExecPreProcess" && process == "FlushBuffer")
            {
                outStatus = TLabScenarioStatus.AutoOptExecPreProcess_FlushBuffer;
            }
            else if (status == "ExecPostProcess" && process == "GetStat")
            {
                outStatus = TLabScenarioStatus.ExecPostProcess_GetStat;
            }
            else if (status == "ExecPostProcess" && process == "Rollback")
            {
                outStatus = TLabScenarioStatus.ExecPostProcess_Rollback;
            }
            else if (status == "ExecPreProcess" && process == "CheckStat")
            {
                outStatus = TLabScenarioStatus.ExecPreProcess_CheckStat;
            }
            else if (status == "ExecPreProcess" && process == "FlushBuffer")
            {
                outStatus = TLabScenarioStatus.ExecPreProcess_FlushBuffer;
            }
            //'MultiBindSetExecPostProcess'
            else if (status == ConstLabCommon.MultiBindSetExecPostProcess && process == "GetStat")
            {
                outStatus = TLabScenarioStatus.ExecPostProcess_GetStat;
            }
            else if (status == ConstLabCommon.MultiBindSetExecPostProcess && process == "Rollback")
            {
                outStatus = TLabScenarioStatus.ExecPostProcess_Rollback;
            }
            else if (status == ConstLabCommon.MultiBindSetExecPreProcess && process == "CheckStat")
            {
                outStatus = TLabScenarioStatus.ExecPreProcess_CheckStat;
            }
            else if (status == ConstLabCommon.MultiBindSetExecPreProcess && process == "FlushBuffer")
            {
                outStatus = TLabScenarioStatus.ExecPreProcess_FlushBuffer;
            }
            return outStatus;
        }

        /// <summary>
        /// Stores the plan XML in refPlanXML by one of three routes. If rawXML yields the outer
        /// element text and that text contains an ExplainPlan element, the raw text is kept and the
        /// subtree is drained. If the text exists without ExplainPlan, the node is re-read as outer
        /// XML. If rawXML yields nothing, only the inner XML is stored, so that result lacks the
        /// outer tag.
        /// </summary>
        public static void ParsePlanXML(XmlReader aReader, string aRawXML, string outerTag, ref string refPlanXML)
        {
            string useXML = LabXML.TryExtractIfOnlyOne(aRawXML, outerTag);
            if(useXML != null)
            {
                if(LabXML.TryExtractIfOnlyOne(useXML, "ExplainPlan") != null)
                {
                    refPlanXML = useXML;
                    var useReader = aReader.ReadSubtree();
                    do
                    {
                    } while (useReader.Read());
                }
                else
                {
                    refPlanXML = LabXML.ReadOuterNodeAsXML(aReader);
                }
            }
            else
            {
                refPlanXML = LabXML.ReadInnerNodeAsXML(aReader);
            }
        }
        /// <summary>
        /// Walks the TableSpaceForIdx subtree and passes each Tablespace element's own subtree to
        /// ParseEachTablespaceForIndex.
        /// </summary>
        private void ParseWholeTablespacesForIndex(XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, "TableSpaceForIdx"))
            {
                do
                {
                    _Reader.MoveToContent();
                    
                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals("Tablespace"))
                        {
                            XmlReader useReader = _Reader.ReadSubtree();
                            useReader.MoveToContent();
                            ParseEachTablespaceForIndex(useReader);
                        }
                    }
                } while (_Reader.Read());
            }

        }

        /// <summary>
        /// Linear search by ID that returns the first match or null.
        /// </summary>
        public TIndexReference FindIndex(int i)
        {
            foreach(TIndexReference ir in IndexReferences)
            {
                if (ir.ID == i)
                {
                    return ir;
                }
            }
            return null;
        }

        /// <summary>
        /// An existing reference with the same ID only takes the new tablespace. A new ID is added
        /// as the given object, not as a clone.
        /// </summary>
        public void AssignIndex(TIndexReference aIR)
        {
            TIndexReference find = FindIndex(aIR.ID);

            if (find != null)
            {
                find.Tablespace = aIR.Tablespace;
            }
            else
            {
                IndexReferences.Add(aIR);
            }
        }

        /// <summary>
        /// Removes by ID rather than by reference, so callers can pass copies. IDs not present are
        /// ignored.
        /// </summary>
        public void RemoveIndex(IEnumerable<TIndexReference> aIRs)
        {
            foreach(TIndexReference ir in aIRs)
            {
                TIndexReference find = FindIndex(ir.ID);
                if (find != null)
                {
                    IndexReferences.Remove(find);
                }
            }
        }

        /// <summary>
        /// Collects the IndexObj entries and the CDATA tablespace name of one Tablespace element.
        /// The name can follow the indexes, as toXML writes it, so it is applied only after the
        /// whole element is read. Only references already in IndexReferences with the same ID get
        /// the name. Parsed entries with new IDs are not added.
        /// </summary>
        private void ParseEachTablespaceForIndex(XmlReader _Reader)
        {
            List<TIndexReference> TemporaryStorage = new List<TIndexReference>(0);

            string curTablespaceVal = string.Empty;
            if (TXMLOperator.gotoNode(_Reader, "Tablespace"))
            {
                do
                {
                    _Reader.MoveToContent();

                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals("IndexObj"))
                        {
                            TemporaryStorage.Add(new TIndexReference(_Reader));
                        }
                    }
                    else if (_Reader.NodeType == XmlNodeType.CDATA)
                    {
                        curTablespaceVal = _Reader.Value;
                    }

                } while (_Reader.Read());
            }

            foreach (TIndexReference item in TemporaryStorage)
            {
                item.Tablespace = curTablespaceVal;

                TIndexReference find = FindIndex(item.ID);
                if (find != null) { find.Tablespace = curTablespaceVal; };
            }
        }


        #endregion XML Functions

        #endregion private functions

        /// <summary>
        /// Looks up a public property of Scenario by exact, case-sensitive name and returns its
        /// boxed value; unknown names return null. The getter runs normally, so "DescriptionInHTML"
        /// rebuilds its text and "CTRStatus" creates the CTR data.
        /// </summary>
        public object GetValueByFieldName(string aFieldName)
        {
            PropertyInfo tmpPinfo;
            if (!FieldNameToPropertyInfo.TryGetValue(aFieldName, out tmpPinfo))
            {
                tmpPinfo = typeof(Scenario).GetProperty(aFieldName);
                FieldNameToPropertyInfo[aFieldName] = tmpPinfo;
            }
            object value = null;
            if (tmpPinfo != null)
            {
                value = tmpPinfo.GetValue(this, null);
            }
            return value;
        }

        //Overridden because InListUnique.Contains() calls Equals for the same scenario id
        public override bool Equals(object obj)
        {
            // Two scenarios are equal when their ScenarioIDs match. Null and non-Scenario objects
            // are never equal.
            var ret = false;
            if (obj is Scenario)
            {
                var sc = obj as Scenario;
                if (sc != null && sc.ScenarioID == ScenarioID)
                {
                    ret = true;
                }
            }
            return ret;

        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #region Deep/Shallow Copy/ Assign

        /// <summary>
        /// Builds a new scenario field by field. Index references, bind variables, related objects
        /// and deploy results are cloned item by item, and results are copied with ShallowCopy.
        /// Best practices and session parameters go into new lists holding the same items, and
        /// SamePlanScenarios is shared. CTR data, deploy outline fields, TempTermTime, plan costs
        /// and LoadWithBaselineSQLText are not copied.
        /// </summary>
        public Scenario Clone()
        {
            Scenario outScenario = new Scenario();

            outScenario.ScenarioID = ScenarioID;
            outScenario.ScenarioName = ScenarioName;
            outScenario.GeneratedType = GeneratedType;
            outScenario.GeneratedSubType = GeneratedSubType;
            outScenario.FLabScenarioUIAction = FLabScenarioUIAction;
            outScenario.FClearData = FClearData;
            // Setting Status through the property also recomputes the clone's StatusRedraw.
            outScenario.Status = Status;

            outScenario.StartExecution = StartExecution;
            outScenario.EndExecution = EndExecution;
            outScenario.IsSQLModified = IsSQLModified;
            outScenario.TablelistIndicator = TablelistIndicator;

            // The per-plan counts go through properties, so the clone's SmartScan and BloomFilter
            // are re-derived from them.
            outScenario.SGAPlan_BloomFilterCount = SGAPlan_BloomFilterCount;
            outScenario.SGAPlan_SmartScanCount = SGAPlan_SmartScanCount;
            outScenario.VirtualPlan_BloomFilterCount = VirtualPlan_BloomFilterCount;
            outScenario.VirtualPlan_SmartScanCount = VirtualPlan_SmartScanCount;
            outScenario.ExplainPlan_BloomFilterCount = ExplainPlan_BloomFilterCount;
            outScenario.ExplainPlan_SmartScanCount = ExplainPlan_SmartScanCount;

            foreach (TSQLRelatedDBObject tsr in FSQLRelatedDBObjs)
            {
                outScenario.FSQLRelatedDBObjs.Add(tsr.Clone());
            }

            // A plan's DBMSX text is copied only together with a non-empty plan XML.
            if (!String.IsNullOrEmpty(FExplainPlan))
            {
                outScenario.FExplainPlan = FExplainPlan;
                outScenario.FExplainDBMSXPlan = FExplainDBMSXPlan;
            }
            if (!String.IsNullOrEmpty(FSGAPlan))
            {
                outScenario.FSGAPlan = FSGAPlan;
                outScenario.FSGADBMSXPlan = FSGADBMSXPlan;
            }
            if (!String.IsNullOrEmpty(FVirtualPlan))
            {
                outScenario.FVirtualPlan = FVirtualPlan;
                outScenario.FVirtualDBMSXPlan = FVirtualDBMSXPlan;
            }

            if (BestPractices != null && BestPractices.Count>0)
            {
                outScenario.BestPractices = new List<TBestPractice>(BestPractices);
            }

            foreach (String s in FAlert)
            {
                outScenario.FAlert.Add(s);
            }

            if (ExecSQLResults != null)
            {
                outScenario.ExecSQLResults = ExecSQLResults.ShallowCopy();
            }

            foreach (TIndexReference item in IndexReferences)
            {
                outScenario.IndexReferences.Add(item.Clone());
            }


            foreach (TBindVar tmp in FTBindVars)
            {
                outScenario.FTBindVars.Add(tmp.Clone());
            }

            outScenario.FDescDetail = FDescDetail;
            outScenario.ErrorDetails = ErrorDetails;

            outScenario.AbortedAt = AbortedAt;
            outScenario.StartedAt = StartedAt;

            outScenario.ExceedTime = ExceedTime;
            outScenario.ExceedTimeCriteria = ExceedTimeCriteria;

            outScenario.NumberOfRun = NumberOfRun;
            outScenario.RuntimeMethod = this.RuntimeMethod;

            foreach (TSessionParameter tmp in SessionParameter)
            {
                outScenario.SessionParameter.Add(tmp);
            }

            outScenario.RunNumber = RunNumber;
            outScenario.TotalToRun = TotalToRun;
            outScenario.Tested = Tested;
            outScenario.UserComment = UserComment;
            // DescriptionInHTML is rebuilt on every read, so this copy does not fix the clone's
            // value.
            outScenario.DescriptionInHTML = DescriptionInHTML;
            outScenario.StatementType = StatementType;
            outScenario.FExplainPlanFlag = FExplainPlanFlag;
            outScenario.FSGAPlanFlag = FSGAPlanFlag;
            outScenario.FVirtualPlanFlag = FVirtualPlanFlag;
            outScenario.FSGAPlanBaselineInUse = FSGAPlanBaselineInUse;
            outScenario.SGAText = SGAText;
            outScenario.SQLRunText = SQLRunText;
            outScenario.OutlineData_SQLText = OutlineData_SQLText;
            outScenario.FormattedSQLText = FormattedSQLText;
            outScenario.UnformattedSQLText = UnformattedSQLText;
            outScenario.OriginalSQLText = OriginalSQLText;

            if (this.DeployBaselineArgument != null)
            {
                outScenario.DeployBaselineArgument = this.DeployBaselineArgument.Clone();
            }

            if (this.DeployBaselineResult != null)
            {
                outScenario.DeployBaselineResult = new List<DeployBaselineResult>();
                foreach (DeployBaselineResult item in this.DeployBaselineResult)
                {
                    outScenario.DeployBaselineResult.Add(item.Clone());
                }
            }

            outScenario.SamePlanScenarios = SamePlanScenarios;

            outScenario.TestRunCriteriaXML = TestRunCriteriaXML;

            return outScenario;
        }

        /// <summary>
        /// Runs Assign first, then also copies the plan XML and DBMSX texts and all six per-plan
        /// counts. The counts are copied even when -1 and are written to fields, so the effective
        /// counts are not re-derived. IsSQLModified is copied unconditionally, along with any
        /// non-empty SQL texts. Returns at once when passed itself.
        /// </summary>
        public void AssignWithDetail(Scenario aScenario)
        {
            if (this == aScenario)
                return;
            //Assign basic stuff first.
            Assign(aScenario);

            if (!String.IsNullOrEmpty(aScenario.FExplainPlan))
            {
                this.FExplainPlan = aScenario.FExplainPlan;
                this.FExplainDBMSXPlan = aScenario.FExplainDBMSXPlan;
            }
            if (!String.IsNullOrEmpty(aScenario.FSGAPlan))
            {
                this.FSGAPlan = aScenario.FSGAPlan;
                this.FSGADBMSXPlan = aScenario.FSGADBMSXPlan;
            }
            if (!String.IsNullOrEmpty(aScenario.FVirtualPlan))
            {
                this.FVirtualPlan = aScenario.FVirtualPlan;
                this.FVirtualDBMSXPlan = aScenario.FVirtualDBMSXPlan;
            }

            this.FVirtualPlan_BloomFilterCount = aScenario.VirtualPlan_BloomFilterCount;
            this.FVirtualPlan_SmartScanCount = aScenario.VirtualPlan_SmartScanCount;
            this.FSGAPlan_BloomFilterCount = aScenario.SGAPlan_BloomFilterCount;
            this.FSGAPlan_SmartScanCount = aScenario.SGAPlan_SmartScanCount;
            this.FExplainPlan_BloomFilterCount = aScenario.ExplainPlan_BloomFilterCount;
            this.FExplainPlan_SmartScanCount = aScenario.ExplainPlan_SmartScanCount;
            this.IsSQLModified = aScenario.IsSQLModified;
            // ti_Unknown in the incoming scenario leaves the current indicator in place.
            if (aScenario.TablelistIndicator != TTablelistIndicator.ti_Unknown)
                this.TablelistIndicator = aScenario.TablelistIndicator;

            if (aScenario.FExplainPlanFlag != TPlanFlag.None)
            {
                this.FExplainPlanFlag = aScenario.FExplainPlanFlag;
            }
            if (aScenario.FSGAPlanFlag != TPlanFlag.None)
            {
                this.FSGAPlanFlag = aScenario.FSGAPlanFlag;
            }
            if (aScenario.FVirtualPlanFlag != TPlanFlag.None)
            {
                this.FVirtualPlanFlag = aScenario.FVirtualPlanFlag;
            }
            if (!String.IsNullOrEmpty(aScenario.FSGAPlanBaselineInUse))
            {
                this.FSGAPlanBaselineInUse = aScenario.FSGAPlanBaselineInUse;
            }

            if (!String.IsNullOrEmpty(aScenario.SGAText))
            {
                this.SGAText = aScenario.SGAText;
            }
            if (!String.IsNullOrEmpty(aScenario.SQLRunText))
            {
                this.SQLRunText = aScenario.SQLRunText;
            }

            if (!String.IsNullOrEmpty(aScenario.FormattedSQLText))
            {
                this.FormattedSQLText = aScenario.FormattedSQLText;
            }
            if (!String.IsNullOrEmpty(aScenario.UnformattedSQLText))
            {
                this.UnformattedSQLText = aScenario.UnformattedSQLText;
            }
            if (!String.IsNullOrEmpty(aScenario.OriginalSQLText))
            {
                this.OriginalSQLText = aScenario.OriginalSQLText;
            }
            if (!String.IsNullOrEmpty(aScenario.OutlineData_SQLText))
            {
                this.OutlineData_SQLText = aScenario.OutlineData_SQLText;
            }
        }


        /// <summary>
        /// True for the pre/post-processing sub-steps still in progress (GetStat, Sleep, Rollback,
        /// FlushBuffer, CheckStat, SetPreventChgPlan) in both the Exec and AutoOptExec families.
        /// The Done sub-steps are excluded.
        /// </summary>
        private Boolean ExecutingProcess(TLabScenarioStatus aStatus)
        {
            if ((
                aStatus == TLabScenarioStatus.AutoOptExecPostProcess_GetStat ||
                aStatus == TLabScenarioStatus.AutoOptExecPostProcess_Sleep ||
                aStatus == TLabScenarioStatus.AutoOptExecPostProcess_Rollback ||
                aStatus == TLabScenarioStatus.AutoOptExecPreProcess_FlushBuffer ||
                aStatus == TLabScenarioStatus.AutoOptExecPreProcess_CheckStat ||
                aStatus == TLabScenarioStatus.AutoOptExecPreProcess_SetPreventChgPlan ||
                aStatus == TLabScenarioStatus.AutoOptExecPreProcess_Sleep) ||
                (
                aStatus == TLabScenarioStatus.ExecPostProcess_GetStat ||
                aStatus == TLabScenarioStatus.ExecPostProcess_Sleep ||
                aStatus == TLabScenarioStatus.ExecPostProcess_Rollback ||
                aStatus == TLabScenarioStatus.ExecPreProcess_FlushBuffer ||
                aStatus == TLabScenarioStatus.ExecPreProcess_CheckStat ||
                aStatus == TLabScenarioStatus.ExecPreProcess_SetPreventChgPlan ||
                aStatus == TLabScenarioStatus.ExecPreProcess_Sleep)
                )
                return true;
            return false;
        }

        /// <summary>
        /// Merges the incoming scenario into this one, copying a field only when the incoming value
        /// is set. Set means not -1, not a LabXML default, not None, NotAssigned, ti_Unknown or
        /// stUnknown, and not null or empty. Lists are replaced only when the incoming list has
        /// items. Most fields go through properties, so change notifications fire. Returns at once
        /// when passed itself.
        /// </summary>
        public void Assign(Scenario aScenario)
        {

            if (this == aScenario)
                return;

            // An incoming -1 never overwrites the ID.
            if (aScenario.ScenarioID != ScenarioID && aScenario.ScenarioID != -1)
                ScenarioID = aScenario.ScenarioID;

            if (aScenario.GeneratedType != TScenarioType.NotAssigned)
                GeneratedType = aScenario.GeneratedType;

            if (aScenario.GeneratedSubType != TScenarioSubType.NotAssigned)
                GeneratedSubType = aScenario.GeneratedSubType;

            if (!String.IsNullOrEmpty(aScenario.ScenarioName))
            {
                ScenarioName = aScenario.ScenarioName;
            }

            if (aScenario.ExecSQLResults != null)
            {
                if (ExecSQLResults == null)
                {
                    ExecSQLResults = new TExecSQLResults();
                }
                // Results are merged into the existing object, so other holders of it see the new
                // values. TExecSQLResults.Assign's return value decides whether the change is
                // announced.
                if (ExecSQLResults.Assign(aScenario.ExecSQLResults))
                {
                    NotifyPropertyChanged("ExecSQLResults");
                }
            }
            

            if (aScenario.BestPractices != null && aScenario.BestPractices.Count > 0)
            {
                BestPractices = new List<TBestPractice>(aScenario.BestPractices);
            }

            bool isFinalStatus;
            // Status is first set to None and then set again, so the setter sees a change and
            // notifies even when the final value equals the old one. The old status is kept only
            // if the incoming status is an in-progress pre/post-processing step and either the old
            // status was AutoOptExecEnd or the elapsed time's text differs from the fixed string
            // compared here. In every other case the incoming status wins.
            if (aScenario.Status != TLabScenarioStatus.None)
            {
                //DO A BIT HAX BECAUSE NOTIFY CHANGED WILL BE SENT FROM USER NAVIGATOR
                TLabScenarioStatus tmpStatus = Status;
                Status = TLabScenarioStatus.None;

                if (tmpStatus == TLabScenarioStatus.AutoOptExecEnd || !TotalElapsedTime.ToString().Equals("-00:00:00.0010000"))
                {
                    if (ExecutingProcess(aScenario.Status))
                    {
                        //while PPS is pre/post processing, the Status is a "Finished" Status, but the status not synced in LabMgr
                        //client will send an update request which causing PPS sets Status to "Clean" and keeping both Process(Work Queue) and PPS going
                        Status = tmpStatus;
                    }
                    else
                    {
                        Status = aScenario.Status;
                    }
                }
                else
                {
                    Status = aScenario.Status;
                }
            }


            // Counts go through properties, so each copy re-derives the effective smart-scan or
            // bloom-filter count.
            if (aScenario.ExplainPlan_BloomFilterCount != -1)
            {
                this.ExplainPlan_BloomFilterCount = aScenario.ExplainPlan_BloomFilterCount;
            }
            if (aScenario.SGAPlan_BloomFilterCount != -1)
            {
                this.SGAPlan_BloomFilterCount = aScenario.SGAPlan_BloomFilterCount;
            }
            if (aScenario.VirtualPlan_BloomFilterCount != -1)
            {
                this.VirtualPlan_BloomFilterCount = aScenario.VirtualPlan_BloomFilterCount;
            }
            if (aScenario.ExplainPlan_SmartScanCount != -1)
            {
                this.ExplainPlan_SmartScanCount = aScenario.ExplainPlan_SmartScanCount;
            }
            if (aScenario.VirtualPlan_SmartScanCount != -1)
            {
                this.VirtualPlan_SmartScanCount = aScenario.VirtualPlan_SmartScanCount;
            }
            if (aScenario.SGAPlan_SmartScanCount != -1)
            {
                this.SGAPlan_SmartScanCount = aScenario.SGAPlan_SmartScanCount;
            }

            // aScenario.PlanCost is the effective cost. When the incoming scenario has an SGA
            // cost, that value is therefore also written into this scenario's FPlanCost.
            if (aScenario.PlanCost != -1)
            {
                this.PlanCost = aScenario.PlanCost;
            }

            if (aScenario.SGAPlanCost != -1)
            {
                this.SGAPlanCost = aScenario.SGAPlanCost;
            }

            if (!String.IsNullOrEmpty(aScenario.UserComment))
            {
                this.UserComment = aScenario.UserComment;
            }

            if (!String.IsNullOrEmpty(aScenario.DescriptionInHTML))
            {
                this.DescriptionInHTML = aScenario.DescriptionInHTML;
            }

            // Bind variables are replaced by clones only when the incoming list has entries; an
            // empty incoming list keeps the current ones.
            if (aScenario.FTBindVars != null && aScenario.FTBindVars.Count > 0)
            {
                FTBindVars.Clear();
                foreach (TBindVar tmp in aScenario.FTBindVars)
                {
                    FTBindVars.Add(tmp.Clone());
                }
                NotifyPropertyChanged("DisplayedCTRStatus");
            }

            if (aScenario.FAlert != null && aScenario.FAlert.Count > 0)
            {
                FAlert.Clear();
                foreach (string tmp in aScenario.FAlert)
                {
                    FAlert.Add(tmp);
                }
            }

            if (aScenario.FLabScenarioUIAction != TLabSessionAndScenarioUIAction.None)
            {
                FLabScenarioUIAction = aScenario.FLabScenarioUIAction;
            }
            if (aScenario.FClearData != ClearData.None)
            {
                FClearData = aScenario.FClearData;
            }
            // The incoming list is read without a null check, so a scenario whose list property
            // was set to null throws here.
            if (aScenario.FSQLRelatedDBObjs.Count > 0)
            {
                FSQLRelatedDBObjs.Clear();
                foreach (TSQLRelatedDBObject sql in aScenario.FSQLRelatedDBObjs)
                {
                    FSQLRelatedDBObjs.Add(sql.Clone());
                }
            }



            if (aScenario.StartExecution != LabXML.DefaultDateTime)
            {
                StartExecution = aScenario.StartExecution;
            }
            if (aScenario.EndExecution != LabXML.DefaultDateTime)
            {
                EndExecution = aScenario.EndExecution;
            }

            if (aScenario.IndexReferences.Count > 0)
            {
                IndexReferences.Clear();
                foreach (TIndexReference ir in aScenario.IndexReferences)
                {
                    IndexReferences.Add(ir.Clone());
                }
            }

            if (!String.IsNullOrEmpty(aScenario.ErrorDetails))
            {
                ErrorDetails = aScenario.ErrorDetails;
            }

            // An incoming abort time brings StartedAt with it, even a default one. The next check
            // copies StartedAt alone whenever it is set.
            if (aScenario.AbortedAt != LabXML.DefaultDateTime)
            {
                AbortedAt = aScenario.AbortedAt;
                StartedAt = aScenario.StartedAt;
            }

            if (aScenario.StartedAt != LabXML.DefaultDateTime)
            {
                StartedAt = aScenario.StartedAt;
            }

            if (aScenario.ExceedTime != LabXML.DefaultDateTime)
            {
                ExceedTime = aScenario.ExceedTime;
            }

            if (aScenario.ExceedTimeCriteria != TExceedTimeCriteria.None)
            {
                ExceedTimeCriteria = aScenario.ExceedTimeCriteria;
            }

            if (aScenario.NumberOfRun != -1)
            {
                NumberOfRun = aScenario.NumberOfRun;
            }

            if (aScenario.RuntimeMethod != RuntimeMethod.None)
            {
                this.RuntimeMethod = aScenario.RuntimeMethod;
            }

            if (aScenario.SessionParameter != null && aScenario.SessionParameter.Count > 0)
            {
                FSessionParameter.Clear();
                foreach (TSessionParameter session in aScenario.SessionParameter)
                {
                    FSessionParameter.Add(session);
                }
            }
            // Only null is skipped, so an empty outline name or category does overwrite the
            // current one.
            if (aScenario.DeployOutlineName != null)
            {
                this.DeployOutlineName = aScenario.DeployOutlineName;
            }
            if (aScenario.DeployOutlineCategory != null)
            {
                this.DeployOutlineCategory = aScenario.DeployOutlineCategory;
            }
            if (aScenario.RunNumber != -1)
            {
                this.RunNumber = aScenario.RunNumber;
            }
            if (aScenario.TotalToRun != -1)
            {
                this.TotalToRun = aScenario.TotalToRun;
            }
            // Assign can only turn Tested from false to true; an incoming false never clears it.
            if (aScenario.Tested)
            {
                this.Tested = aScenario.Tested;
            }

            if (aScenario.StatementType != TSQLStatementType.stUnknown)
            {
                this.StatementType = aScenario.StatementType;
            }
            if (aScenario.TablelistIndicator != TTablelistIndicator.ti_Unknown)
            {
                TablelistIndicator = aScenario.TablelistIndicator;
            }
            // True when the incoming status is GetPlanDone, GetPlanError or GetPlanStopped. Each
            // plan flag below is then copied even when it is None, so a finished plan request
            // resets flags. Without a final status, a flag is copied only when it is set or its
            // plan text is non-empty.
            isFinalStatus = StatusUtil.In(aScenario.Status, TLabScenarioStatus.GetPlanDone,TLabScenarioStatus.GetPlanError ,TLabScenarioStatus.GetPlanStopped);

            //if may have plan by Execute Status
            if (
                (aScenario.FExplainPlanFlag != TPlanFlag.None || !String.IsNullOrEmpty(aScenario.ExplainPlan)) || isFinalStatus
               )
            {
                this.FExplainPlanFlag = aScenario.FExplainPlanFlag;
            }
            if (
                (aScenario.FSGAPlanFlag != TPlanFlag.None || !String.IsNullOrEmpty(aScenario.SGAPlan)) || isFinalStatus
               )
            {
                this.FSGAPlanFlag = aScenario.FSGAPlanFlag;
            }
            if (
                (aScenario.FVirtualPlanFlag != TPlanFlag.None || !String.IsNullOrEmpty(aScenario.VirtualPlan)) || isFinalStatus
               )
            {
                this.FVirtualPlanFlag = aScenario.FVirtualPlanFlag;
            }
            if (!String.IsNullOrEmpty(aScenario.FSGAPlanBaselineInUse))
            {
                this.FSGAPlanBaselineInUse = aScenario.FSGAPlanBaselineInUse;
            }

            // The argument is taken by reference, while Clone copies it with
            // DeployBaselineArgument.Clone.
            if (aScenario.DeployBaselineArgument != null)
            {
                this.DeployBaselineArgument = aScenario.DeployBaselineArgument;
            }

            if (aScenario.DeployBaselineResult != null)
            {
                this.DeployBaselineResult = new List<DeployBaselineResult>();
                foreach (DeployBaselineResult item in aScenario.DeployBaselineResult)
                {
                    this.DeployBaselineResult.Add(item.Clone());
                }
            }

            if (!String.IsNullOrEmpty(aScenario.SQLRunText))
            {
                this.SQLRunText = aScenario.SQLRunText;
            }

            if (aScenario.TempTermTime != LabXML.DefaultTimeSpan)
            {
                this.TempTermTime = aScenario.TempTermTime;
            }

            if (!String.IsNullOrEmpty(aScenario.FDescDetail))
            {
                FDescDetail = aScenario.FDescDetail;
            }

            // The list instance is shared with the incoming scenario, not copied.
            if (aScenario.SamePlanScenarios != null)
            {
                SamePlanScenarios = aScenario.SamePlanScenarios;
            }

            // Going through the property announces the one-line summary when the XML changes.
            if (aScenario.TestRunCriteriaXML != null)
            {
                TestRunCriteriaXML = aScenario.TestRunCriteriaXML;
            }
        }
    #endregion Deep/Shallow Copy/ Assign

        /// <summary>
        /// Returns the raw name; the navigator labels come from ScenarioNameForNavigator.
        /// </summary>
        public override string ToString()
        {
            return ScenarioName;
        }

        /// <summary>
        /// Clears the list in place and raises no notification. Lists that Clone already produced
        /// are separate objects and keep their items.
        /// </summary>
        internal void DiscardBindVar()
        {
            this.BindVars.Clear();
        }
    
        #region public function

        #region Notify Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Catches any exception thrown by a handler and logs it under LogCategory.LabError, so a
        /// failing listener does not abort the setter or the parser that raised the event. Handlers
        /// after the failing one in the invocation list do not run for that event.
        /// </summary>
        private void NotifyPropertyChanged(String aName)
        {
            try
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(aName));
            }
            catch (Exception ex)
            {

                TLogMessage.SendLog(LogCategory.LabError, String.Format("LabCommon.cs - NotifyPropertyChanged Exception: {0}.", ex.ToString()));
            }
        }

        #endregion Notify Property Changed

        #region public functions

        /// <summary>
        /// FormattedUnformattedSQLUtil.EitherSQLText picks the text; an empty result counts as no
        /// SQL.
        /// </summary>
        internal Boolean HasSQLText()
        {
            return !String.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(this));
        }

        internal Boolean HasSQLRunText()
        {
            return !String.IsNullOrEmpty(SQLRunText);
        }

        internal Boolean HasSGAText()
        {
            return !String.IsNullOrEmpty(SGAText);
        }

        /// <summary>
        /// The Has* checks test only for null or empty strings, not whether the content is valid.
        /// </summary>
        internal Boolean HasExplainPlan()
        {
            return !String.IsNullOrEmpty(FExplainPlan);
        }

        internal Boolean HasSGAPlan()
        {
            return !String.IsNullOrEmpty(FSGAPlan);
        }

        internal Boolean HasVirtualPlan()
        {
            return !String.IsNullOrEmpty(VirtualPlan);
        }

        internal Boolean HasDescDetail()
        {
            return !String.IsNullOrEmpty(DescDetail);
        }
        /// <summary>
        /// Starts a new best-practice list, so earlier advice is discarded rather than appended to
        /// as FillDatafromXML does. BestPracticesSQL replaces UnformattedSQLText. Each Advice
        /// element becomes a TBestPractice built from its outer XML.
        /// </summary>
        internal void FillBestPracticesFromXML(String aXMLreturn)
        {
            BestPractices = new List<TBestPractice>();

            using (StringReader strReader = new StringReader(aXMLreturn))
            using (XmlReader reader = XmlReader.Create(strReader))
            {
                do
                {
                    reader.MoveToContent();
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name.Equals("BestPracticesSQL"))
                        {
                            UnformattedSQLText = TXMLOperator.readNodeValue(reader);
                        }

                        if (reader.Name.Equals("Advice"))
                        {
                            // The subtree reader is positioned on the Advice element before its
                            // outer XML is taken.
                            XmlReader advice = reader.ReadSubtree();
                            advice.MoveToContent();
                            TBestPractice tmpBestPractice = new TBestPractice(advice.ReadOuterXml());

                            BestPractices.Add(tmpBestPractice);
                        }
                    }
                } while (reader.Read());
            }
        }
    
    #endregion XML Functions

        #region Diagnosis Functions

        /// <summary>
        /// Should be called when a re-run going to begin 
        /// </summary>
        internal void InitExecSQLResults()
        {
            // Resets the existing results in place and announces the change. When there are no
            // results, nothing is created.
            if (FExecSQLResults != null)
            {
                ExecSQLResults.InitData();
                NotifyPropertyChanged("ExecSQLResults");
            }
        }

        #endregion Diagnosis Functions

        /// <summary>
        /// Plan mode shows the raw name. SQL and Compare modes build a label once and cache it
        /// until ScenarioName changes. SQL mode covers Original and Baseline scenarios; Compare
        /// mode covers Original and PlanExplorerPlan. For other types the cache stays null, so null
        /// is returned and the switch runs again on every call. SQL and Compare share one cache, so
        /// a label built in one mode is returned in the other until the name changes.
        /// </summary>
        public String ScenarioNameForNavigator(LabMode mode)
        {
            switch (mode)
            {
                case LabMode.Plan:
                    return FScenarioName;
                case LabMode.SQL:
                    if (FScenarioNameForNavigator == null)
                    {
                        switch (GeneratedType)
                        {
                            case TScenarioType.Original:
                                FScenarioNameForNavigator = rcTuningLab.OriginalSQL;
                                break;
                            case TScenarioType.Baseline:
                                FScenarioNameForNavigator = String.Format(rcTuningLab.OriginalSQLUsing, FScenarioName);
                                break;
                        }
                    }
                    return FScenarioNameForNavigator;

                case LabMode.Compare:
                    if (FScenarioNameForNavigator == null)
                    {
                        switch (GeneratedType)
                        {
                            case TScenarioType.Original:
                                FScenarioNameForNavigator = String.Format(rcTuningLab.SQLTextFor_SameAsOriginalSQL, FScenarioName, rcTuningLab.OriginalSQL);
                                break;
                            case TScenarioType.PlanExplorerPlan:
                                FScenarioNameForNavigator = String.Format(rcTuningLab.SQLTextFor, FScenarioName);
                                break;
                        }
                    }

                    return FScenarioNameForNavigator;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the first result whose Profile equals aProfile by exact string comparison.
        /// Returns null when none matches or the list is null.
        /// </summary>
        public DeployBaselineResult GetDeployBaselineResult(string aProfile)
        {
            if (this.DeployBaselineResult != null)
            {
                foreach (DeployBaselineResult item in this.DeployBaselineResult)
                {
                    if (item.Profile == aProfile)
                    {
                        return item;
                    }
                }
            }
            return null;
        }



        /// <summary>
        /// Returns a value for the goal and sets raw to its unconverted form. PlanCost returns the
        /// boxed BigInteger. ExecutionStartTime returns milliseconds since LabXML.DefaultDateTime,
        /// with the TimeSpan as raw. Other goals are delegated to ExecSQLResults, and without
        /// results the method returns -1.0 with raw null. Callers must therefore handle a boxed
        /// BigInteger or double.
        /// </summary>
        internal object GetValueByGoal(TOptimizationGoal aGoal, out object raw)
        {
            double lRet = -1;
            raw = null;
            switch (aGoal)
            {
                case TOptimizationGoal.PlanCost:
                    var ret = PlanCost;
                    raw = PlanCost;
                    return ret;
                case TOptimizationGoal.ExecutionStartTime:
                    lRet = (StartExecution - LabXML.DefaultDateTime).TotalMilliseconds;
                    raw = (StartExecution - LabXML.DefaultDateTime);
                    return lRet;
                default:
                    if (ExecSQLResults != null)
                        return ExecSQLResults.GetValueByGoal(aGoal, out raw);
                    else
                        return lRet;
            }
        }

        /// <summary>
        /// A stopped scenario can always resume. After any test (Tested, an error or abort status,
        /// or an execution result), a bind-variable status allows resuming only without an
        /// execution result. Any other status then allows it only for GetPlanDone with no execution
        /// result. Untested scenarios can always resume. Tested with GetPlanDone and no result
        /// gives true; the same scenario with a result gives false.
        /// </summary>
        public Boolean CanResumeExecute()
        {
            if (StatusUtil.IsStop(Status))
            {
                return true;
            }
            //if test happened
            if (Tested || StatusUtil.IsError(Status) || StatusUtil.IsAbort(Status) || HasExeResult)
            {
                if (StatusUtil.IsBindVar(Status))
                {
                    if (HasExeResult)
                    {
                        return false;
                    }
                    return true;
                }
                return Status == TLabScenarioStatus.GetPlanDone && !HasExeResult;
            }
            return true;
        }
    #endregion public function
    }
}
