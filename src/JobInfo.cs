/*
 * Holds one queued tuning task and converts it to and from the XML used in messages. FillfromXML
 * walks an XmlReader over the document and sets fields by element name, handing ScanSQL elements
 * to loadScanedSQL. That method keeps scanned SQL records in a dictionary keyed by SQLID and
 * merges repeated records, and their OptSQL children, through MergeOptSQLToScannedSQL. toXML
 * writes the populated fields back under a Task root. Numeric and time fields start at -1 as an
 * unset marker that readers must test for. The class also holds command tag strings, and helpers
 * that stamp a status or criterion on every scanned record or copy the job into key-only or
 * per-SQL jobs.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    ///  Tuning Project class to queue a SQLXpert/Xplan task
    /// </summary>
    public class JobInfo
    {
        // OptQWF Task RPC define Start
        // OptQWF tags defined 
        public const String C_OptQCheckScannedSQLExist= "CheckScannedSQLExist";
        /// <summary>
        /// Each constant is a command tag, and the tag is the string value, not the constant's
        /// name. Several differ from their names: C_OptQModifyScannedSQL holds ModifyScanDesc,
        /// C_OptQIsNoRunTimeInfo holds IsTestRunDone and C_OptQLoadResumeInfo holds GetResumeInfo,
        /// so search by value when tracing a tag.
        /// </summary>
        public const String C_OptQCheckOptSQLExist = "CheckOptSQLExist";

        public const String C_OptQCreateTask = "CreateTask";
        public const String C_OptQModifyTask = "ModifyTask";
        public const String C_OptQDeleteTask = "DeleteTask";
        public const String C_OptQDeleteAllTask = "DeleteAllTask";
        public const String C_OptQGetTasks = "GetTasks";
        public const String C_OptQGetBufferText = "OptQGetBufferText";
        public const String C_OptQGetSQLList = "GetSQLList";
        public const String C_OptQGetScanSQL = "GetScanSQL";
        public const String C_OptQEditBufferScan = "EditBufferScan";  
        public const String C_OptQOptimizeSQL = "OptimizeSQL";
        public const String C_OptQExecuteSQL = "ExecuteSQL";
        public const String C_OptQExecuteSQLFromOpt = "ExecuteSQLFromOpt";
        public const String C_OptQGetBestOptimizationSQL = "GetBestOptimizationSQL";
        public const String C_OptQSetUDBestOptSQL = "SetUDBestOptSQL";
        public const String C_OptQSetBestOptSQL = "SetBestOptSQL";
        public const String C_OptQChangeBestOptSQL = "ChangeBestOptSQL";
        public const String C_OptQGetBindVars = "GetBindVars";
        public const String C_OptQUpdateBindVars = "UpdateBindVars";
        /// <summary>
        /// The names of this constant and the next read Updata, while their values read
        /// UpdateBindVarsExe and UpdateBindVarsPreExe; the value is what travels as the tag.
        /// </summary>
        public const String C_OptQUpdataBindVarsExe = "UpdateBindVarsExe";
        public const String C_OptQUpdataBindVarsPreExe = "UpdateBindVarsPreExe";
        public const String C_OptQModifyScannedSQL = "ModifyScanDesc";
        public const String C_OptQReturnScriptRequest = "ReturnScriptRequest";
        public const String C_OptQScanSQL_Refresh = "RefreshSQLList";
        public const String C_OptQTaskUpdateStatus = "SetTaskStatus";
        public const String C_OptQScanSQLUpdateStatus = "SetScanStatus";
        public const String C_OptQOptimizeFromScanCompleted = "OptimizeFromScan";
        public const String C_OptQUpdateSQLLevelSchema = "OptQUpdateSQLLevelSchema";
        public const String C_OptQSendToGI = "OptQWFSendToGI";
        public const String C_OptQScanningResume = "ScanningResume";
        public const String C_OptQOptimizeResume = "OptimizeResume";
        public const String C_OptQExecuteResume = "ExecuteResume";
        public const String C_OptQScanToOptResume = "ScanToOptResume";
        public const String C_OptQOptToExecResume = "OptToExecResume";
        public const String C_OptQLoadResumeInfo = "GetResumeInfo";
        public const String C_OptQIsPauseAlready = "IsPauseAlready";
        public const String C_OptQGenerateQueueJobReport= "GenerateQueueJobReport";
        public const String C_OptQGenerateQueueSummaryReport= "GenerateQueueSummaryReport";
        public const String C_OptQUpdatePreConfirmFlag = "OptQUpdatePreConfirmFlag";
        public const String C_OptQIsNoRunTimeInfo = "IsTestRunDone";
        public const String C_OptDoSendReturnScript = "DoSendReturnScript";
        public const String C_OptQRequestBMFVersion = "RequestBMFVersion"; // ++ ITPUB/ BMF request ++
        public const String C_OptQSendJobToBMF = "SendJobToBMF";
        public const String C_OptQGetAllPausedConnection = "GetAllPausedConnection";

        //for section support
        public const String C_OptQGetSections= "GetSections";
        /// <summary>
        /// Section tags; C_OptQAddNewSection carries CreateSection, not a value matching its name.
        /// </summary>
        public const String C_OptQGetSectionDetail= "GetSectionDetail";
        public const String C_OptQAddNewSection= "CreateSection";
        public const String C_OptQDeleteSection= "DeleteSection";
        public const String C_OptQModifySection= "ModifySection";



        public const String C_OptQGetTasksHeader = "GetTasksHeader";

        /// <summary>
        /// Tags for the Tune operations, kept apart from the OptQ task tags above.
        /// </summary>
        public const String C_TuneGetScenarioList = "TuneGetScenarioList";
        public const String C_TuneAutotune = "TuneAutotune";
        public const String C_TuneExecuteSQL = "TuneExecuteSQL";

        public const String C_TuneGetBestPractices = "GetBestPractice";
        public const String C_TuneGenerateBestPractices = "TuneBestPractice";

        //For capture bind vars
        public const String C_CaptureBindVars = "CaptureBindVars";

        // OptQWF Task RPC define End

        //Job Info data members
        private String FJobID;
        private String FJobName;
        /// <summary>
        /// -1 cast to ProductModule is the unset value and may match no named member. toXML still
        /// writes it, as the text -1 under RequestBy.
        /// </summary>
        private TBaseCommon.ProductModule FSubmittedBy = (TBaseCommon.ProductModule)((int)(-1));
        /// <summary>
        /// While this stays Default, toXML leaves out the TaskStatus element. A ScanStatus element
        /// whose Type is Preparing SQL also sets it.
        /// </summary>
        private TOptQStatus FStatus = TOptQStatus.Default;     //Create/Scanning/Ignored/Setup/Task/
                                                                        //Optimized/OptTesting/OptTested/
                                                                        //Executing/Executed/Completed
        private TUserAction FUserAction = TUserAction.Default;
        private TUserActionHint FActionComment = TUserActionHint.Default;
        /// <summary>
        /// Stays null until a NextAction element is read, so callers of NextActionList must handle
        /// null.
        /// </summary>
        private List<TNextUserAction> FNextActionList = null;
        /// <summary>
        /// -1 marks no improvement figure. FillfromXML also stores -1 when the TotalImprovment
        /// element is present but empty.
        /// </summary>
        private float FTotalImprovment = -1;
        private String FSourceLocation;
        private String FConnectionProfile;
        private String FOptConnectionProfile;
        private String FExeConnectionProfile;
        private String FConnectionProfileForPA;
        private String FParsingSchema;
        private String FDefaultOptParsingSchema;
        private String FDefaultExeParsingSchema;
        private String FOracleHome;
        private String FPassword;
        private String FScanBuffer;
        private String FUserComment;
        private DateTime FLastModifiedDate;
        /// <summary>
        /// -1 until a ScanStatus element carries a Percent attribute.
        /// </summary>
        private int FProgress = -1;             //show on status bar
        private int FSize = -1;
        /// <summary>
        /// Each SQL group counter stays -1 until the matching XML element is parsed through
        /// TCommon.TryParseIntWithConversion.
        /// </summary>
        private int FProblematicSQL = -1;       //SQL Group statistics info
        private int FComplexSQL = -1;           //
        private int FSimpleSQL = -1;            //
        private int FInvalidSQL = -1;           //
        private String FQAITKey;
        private TScanObjectType FScanObjectType;
        private String FScanObjectName;
        private String FScanSchemaPath;
        private String FErrorMsg;
        /// <summary>
        /// The with and without improvement counters follow the same -1 unset rule as the group
        /// counters above.
        /// </summary>
        private int FProblematicSQLWithImprovement = -1;        //Gain statistics info
        private int FProblematicSQLWithNoImprovement = -1;
        private int FComplexSQLWithImprovement = -1;
        private int FComplexSQLWithNoImprovement = -1;
        private int FSimpleSQLWithImprovement = -1;
        private int FSimpleSQLWithNoImprovement = -1;
        /// <summary>
        /// TimeSpan(0,0,0,0,-1) is minus one millisecond, the unset marker for all four time
        /// totals. Parsed XML values replace it via TimeSpan.FromDays, so a value of 0.5 becomes 12
        /// hours.
        /// </summary>
        private TimeSpan FTotalElaspedTimeOrgSQL = new TimeSpan(0,0,0,0,-1);     
        private TimeSpan FTotalElaspedTimeBestAltSQL = new TimeSpan(0, 0, 0, 0, -1);
        private TimeSpan FTotalResponseTimeOrgSQL = new TimeSpan(0, 0, 0, 0, -1);
        private TimeSpan FTotalResponseTimeBestAltSQL = new TimeSpan(0, 0, 0, 0, -1);
        /// <summary>
        /// Cost totals use -1 as unset, the same as the integer counters.
        /// </summary>
        private float FTotalCostOrgSQL = -1;
        private float FTotalCostBestAltSQL = -1;
        /// <summary>
        /// Becomes true only when the NoRunTimeInfo element holds exactly the lowercase text true.
        /// </summary>
        private bool FIsNoRunTimeInfo = false;            
        /// <summary>
        /// Becomes true only when the EmptyTask element holds exactly 1; any other text, including
        /// true, gives false.
        /// </summary>
        private bool FEmptyTask;
        /// <summary>
        /// Null until the first DataType element is read. After that, each DataType element appends
        /// one entry.
        /// </summary>
        private List<String> FDataType = null;
        /// <summary>
        /// Scanned SQL records keyed by their SQLID. loadScanedSQL merges duplicate IDs into the
        /// existing entry instead of adding a second one.
        /// </summary>
        private Dictionary<int, ScanedSQL> FScanSQL;
        /// <summary>
        /// Both constructors set this to -1; within this class only the CommandTime setter changes
        /// it.
        /// </summary>
        private long FCommandTime;
        /// <summary>
        /// Empty by default. toXML writes it verbatim when non-empty, so it must hold a well-formed
        /// XML fragment.
        /// </summary>
        private String FBindVarsXML = String.Empty;
        //For ITPUB/ BMF request  start ++
        private bool FReturnSQLSupported;
        private String FBMFVersion;
        //For ITPUB/ BMF request  end --
        private TBMFOptionRec FBMFOption;   //++ ITPUB/ BMF request

        public List<String> AddJobId = new List<String>(0);

        /// <summary>
        /// Creates an empty ScanSQL dictionary and clears every BMF include flag, with both best-N
        /// counts at -1. toXML therefore emits no BMFOptions block until a caller turns on at least
        /// one include flag.
        /// </summary>
        public JobInfo()
        {
            FScanSQL = new Dictionary<int, ScanedSQL>();
            FCommandTime = -1;
            FBMFOption.AllFastElapsedSQLIncluded = false;
            FBMFOption.AllFastResponseSQLIncluded = false;
            FBMFOption.OriginalSQLIncluded = false;
            FBMFOption.UserDefindSQLIncluded = false;
            FBMFOption.BestElapsedTimeSQLIncluded = false;
            FBMFOption.BestResponseTimeSQLIncluded = false;
            FBMFOption.NumberOfBestElapsedTimeSQL = -1;
            FBMFOption.NumberOfBestResponseTimeSQL = -1;
            FBMFOption.BMFSendBackWithQAIT = false;
        }
        /// <summary>
        /// Sets the same defaults as the parameterless constructor before calling FillfromXML. Any
        /// element missing from the XML leaves its field at those defaults.
        /// </summary>
        public JobInfo(String aXML)
        {
            FScanSQL = new Dictionary<int, ScanedSQL>();
            FCommandTime = -1;
            FBMFOption.AllFastElapsedSQLIncluded = false;
            FBMFOption.AllFastResponseSQLIncluded = false;
            FBMFOption.OriginalSQLIncluded = false;
            FBMFOption.UserDefindSQLIncluded = false;
            FBMFOption.BestElapsedTimeSQLIncluded = false;
            FBMFOption.BestResponseTimeSQLIncluded = false;
            FBMFOption.NumberOfBestElapsedTimeSQL = -1;
            FBMFOption.NumberOfBestResponseTimeSQL = -1;
            FBMFOption.BMFSendBackWithQAIT = false;
            this.FillfromXML(aXML);
        }

        /// <summary>
        /// Convert from XML, for RPC message
        /// </summary>
        /// <param name="aXML"> data format as:
        ///   <Task TaskID="T1">
        ///     <Name>Task Name</Name>  
        ///     <RequestBy>4</RequestBy>                                
        ///     <ConnectionProfile>Dev_Server</ConnectionProfile>  
        ///     <ScanText>insert+into+test(a%2Cb)+values(1%2C2)</ScanText> 
        ///     <UserGroup>Everyone</UserGroup>                                       
        ///   </Task>
        /// </param>
        public void FillfromXML(String aXML)
        {
            // Open a connection to the string. 
            using (StringReader stringReader = new StringReader(aXML))
            using (XmlReader reader = XmlReader.Create(stringReader))
            {
                // Walk the elements of the XML document. 
                bool needRead;
                // Scratch text reused by the branches that need the raw element value before
                // converting it.
                String tmpStr;
                // Each pass moves to the next content node, handles it if it is a known element,
                // then calls Read unless loadScanedSQL has already taken over the reader. Unknown
                // elements, the Task root among them, fall through to that Read.
                while (!reader.EOF)
                {
                    needRead = true;
                    // MoveToContent skips whitespace, comments and the XML declaration, so the
                    // NodeType test below sees an element or text node.
                    reader.MoveToContent();

                    // This is the execution part
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == "ID")
                        {
                            // Element values are read through TXMLOperator.readNodeValue for every
                            // simple field, and the value is stored as returned.
                            this.FJobID = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "DataType")
                        {
                            if (this.FDataType == null)
                                this.FDataType = new List<String>(0);
                            // With two DataType elements the list ends with two entries, in
                            // document order.
                            this.FDataType.Add(TXMLOperator.readNodeValue(reader));
                        }
                        else if (reader.Name == "EmptyTask")
                        {
                            // Only the exact string 1 maps to true; an empty or missing value
                            // leaves the default false in place.
                            this.FEmptyTask = TXMLOperator.readNodeValue(reader) == "1" ? true : false;
                        }
                        else if (reader.Name == "Name")
                        {
                            this.FJobName = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "Desc")
                        {
                            this.FUserComment = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "UserAction")
                        {
                            // The text is mapped to a TUserAction through OptQStatusConversion.
                            this.FUserAction = OptQStatusConversion.StringToUserAction(TXMLOperator.readNodeValue(reader));
                        }
                        else if (reader.Name == "ActionComment")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            // When the hint converts to Error, the raw element text is also kept
                            // as the error message, so ErrorMsg shows the original wording.
                            this.FActionComment = OptQStatusConversion.StringToUserActionHint(tmpStr);
                            if (this.FActionComment == TUserActionHint.Error)
                                this.FErrorMsg = tmpStr;
                        }
                        else if (reader.Name == "NextAction")
                        {
                            // The list is created on first use but cleared on every later
                            // NextAction element. It therefore holds only the value of the most
                            // recent NextAction element read.
                            if (this.FNextActionList == null)
                                this.FNextActionList = new List<TNextUserAction>(0);
                            else
                                this.FNextActionList.Clear();
                            this.FNextActionList.Add(OptQStatusConversion.StingToNextUserAction(TXMLOperator.readNodeValue(reader)));

                        }
                        else if (reader.Name == "TotalImprovment")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            // Empty text is checked before parsing so that a blank element maps to
                            // the -1 unset marker, not to a parsed value.
                            if (tmpStr == String.Empty)
                                this.FTotalImprovment = -1;
                            else
                                FTotalImprovment = TCommon.TryParseFloatWithConversion(tmpStr);
                        }
                        else if (reader.Name == "SourceLocation")
                        {
                            this.FSourceLocation = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "RequestBy")
                        {
                            // Int32.TryParse sets its out value to 0 on failure, so non-numeric
                            // RequestBy text yields module 0, not the -1 the variable starts with.
                            int tmpint = -1;
                            Int32.TryParse(TXMLOperator.readNodeValue(reader), out tmpint);
                            this.FSubmittedBy = (TBaseCommon.ProductModule)tmpint;
                        }
                        else if (reader.Name == "ParsingSchema")
                        {
                            this.FParsingSchema = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "DefaultOptParsingSchema")
                        {
                            this.FDefaultOptParsingSchema = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "DefaultExeParsingSchema")
                        {
                            this.FDefaultExeParsingSchema = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "ConnectionProfile")
                        {
                            this.FConnectionProfile = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "OracleHome")
                        {
                            this.FOracleHome = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "Password")
                        {
                            this.FPassword = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "OptConnectionProfile")
                        {
                            this.FOptConnectionProfile =TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "ExeConnectionProfile")
                        {
                            this.FExeConnectionProfile =  TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "ConnectionProfileForPA")
                        {
                            this.FConnectionProfileForPA = TXMLOperator.readNodeValue(reader);
                        }                        
                        else if (reader.Name == "BufferText")
                        {
                            this.FScanBuffer = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "TaskStatus")
                        {
                            // A TaskStatus element sets the status here, but a later ScanStatus
                            // element with Type Preparing SQL overwrites it, so element order
                            // decides the final status.
                            this.FStatus = OptQStatusConversion.StringToOptQStatus(TXMLOperator.readNodeValue(reader));
                        }
                        else if (reader.Name == "QAITKey")
                        {
                            this.FQAITKey = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "ObjectName")
                        {
                            this.FScanObjectName = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "ObjectType")
                        {
                            // The object type text is mapped to TScanObjectType by
                            // OptQStatusConversion.
                            this.FScanObjectType = OptQStatusConversion.StringToScanObjectType(TXMLOperator.readNodeValue(reader));
                        }
                        else if (reader.Name == "ObjSchemaPath")
                        {
                            this.FScanSchemaPath = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "ProblematicSQL")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            // Each statistics counter below follows this pattern: read the text,
                            // then convert it with TryParseIntWithConversion.
                            FProblematicSQL = TCommon.TryParseIntWithConversion(tmpStr);
                        }
                        else if (reader.Name == "ComplexSQL")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FComplexSQL = TCommon.TryParseIntWithConversion(tmpStr);
                        }
                        else if (reader.Name == "SimpleSQL")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FSimpleSQL = TCommon.TryParseIntWithConversion(tmpStr);
                        }
                        else if (reader.Name == "InvalidSQL")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FInvalidSQL = TCommon.TryParseIntWithConversion(tmpStr);
                        }
                        else if (reader.Name == "ProblematicSQLWithImprovement")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FProblematicSQLWithImprovement = TCommon.TryParseIntWithConversion(tmpStr);
                        }
                        else if (reader.Name == "ProblematicSQLWithNoImprovement")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FProblematicSQLWithNoImprovement = TCommon.TryParseIntWithConversion(tmpStr);
                        }   
                        else if (reader.Name == "ComplexSQLWithImprovement")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FComplexSQLWithImprovement = TCommon.TryParseIntWithConversion(tmpStr);
                        }
                        else if (reader.Name == "ComplexSQLWithNoImprovement")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FComplexSQLWithNoImprovement = TCommon.TryParseIntWithConversion(tmpStr);
                        }   
                        else if (reader.Name == "SimpleSQLWithImprovement")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FSimpleSQLWithImprovement = TCommon.TryParseIntWithConversion(tmpStr);
                        }
                        else if (reader.Name == "SimpleSQLWithNoImprovement")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FSimpleSQLWithNoImprovement = TCommon.TryParseIntWithConversion(tmpStr);
                        }
                        else if (reader.Name == "TotalElaspedTimeOrgSQL")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            // The XML gives these totals as a day count, for example 0.25 becomes
                            // a 6 hour TimeSpan. The same FromDays rule applies to all four time
                            // totals.
                            FTotalElaspedTimeOrgSQL = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(tmpStr));                            
                        }
                        else if (reader.Name == "TotalElaspedTimeBestAltSQL")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FTotalElaspedTimeBestAltSQL = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(tmpStr));                            
                        }
                        else if (reader.Name == "TotalResponseTimeOrgSQL")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FTotalResponseTimeOrgSQL = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(tmpStr));                            
                        }
                        else if (reader.Name == "TotalResponseTimeBestAltSQL")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FTotalResponseTimeBestAltSQL = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(tmpStr));                            
                        }
                        else if (reader.Name == "TotalCostOrgSQL")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            // Cost totals are parsed as floats with TryParseFloatWithConversion.
                            FTotalCostOrgSQL = TCommon.TryParseFloatWithConversion(tmpStr);
                        }
                        else if (reader.Name == "TotalCostBestAltSQL")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);
                            FTotalCostBestAltSQL = TCommon.TryParseFloatWithConversion(tmpStr);
                        }
                        else if (reader.Name == "NoRunTimeInfo")
                        {
                            tmpStr = TXMLOperator.readNodeValue(reader);                            
                            // The comparison is exact and case-sensitive, so True or TRUE leave
                            // the flag false.
                            FIsNoRunTimeInfo = tmpStr == "true" ? true : false;
                        }                        
                        else if (reader.Name == "BMFVersion")
                        {
                            // BMFVersion has no setter, so this element is the only way it gets a
                            // value.
                            FBMFVersion = TXMLOperator.readNodeValue(reader);
                        }
                        else if (reader.Name == "LastModified")
                        {
                            // TXMLOperator converts the element text straight into a DateTime.
                            FLastModifiedDate = TXMLOperator.readNodeValueToDateTime(reader);
                        }
                        else if (reader.Name == "ScanStatus")
                        {
                            // Percent is parsed with Int32.Parse, which throws FormatException on
                            // non-numeric text. For example Percent="40" sets Progress to 40, and
                            // a missing attribute leaves it unchanged.
                            tmpStr = reader.GetAttribute("Percent");
                            if (tmpStr != null)
                                FProgress = Int32.Parse(tmpStr);
                            tmpStr = reader.GetAttribute("Type");
                            // Only the exact Type text Preparing SQL changes the status; other
                            // Type values are ignored.
                            if (tmpStr != null && tmpStr == "Preparing SQL")
                                FStatus = TOptQStatus.PreparingSQL;
                        }
                        else if (reader.Name == "ScanSQL")
                        {
                            // loadScanedSQL keeps reading until the end of the document. Any
                            // non-ScanSQL element placed after the first ScanSQL is therefore
                            // skipped, not parsed. toXML writes ScanSQL records last, which keeps
                            // its own output within this rule.
                            loadScanedSQL(reader);
                            // Clearing needRead stops the extra Read at the bottom of the loop
                            // after loadScanedSQL has positioned the reader itself.
                            needRead = false;
                        }
                    }

                    if(needRead)
                        reader.Read();
                }
            }
        }

        /// <summary>
        /// Builds the Task document. Every string field is written only when non-null, as CDATA
        /// holding the HtmlEncode form of the value. After the simple fields come the optional BMF
        /// options, then the bind variable XML, then each scanned SQL record.
        /// </summary>
        public String toXML()
        {
            StringBuilder sb2 = new StringBuilder();
            // Writer settings come from TXMLOperator.InterWriteSettings, so indentation and
            // declaration follow that shared setting.
            using (XmlWriter writer = XmlWriter.Create(sb2, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("Task");

                if (this.FJobID != null)
                {
                    writer.WriteStartElement("ID");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FJobID));
                    writer.WriteEndElement();
                }
                if (this.FJobName != null)
                {
                    writer.WriteStartElement("Name");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FJobName));
                    writer.WriteEndElement();
                }

                // RequestBy is always written, even when unset, as the enum's integer value, for
                // example -1.
                writer.WriteStartElement("RequestBy");
                writer.WriteCData(TXMLOperator.HtmlEncode(((int)this.FSubmittedBy).ToString()));
                writer.WriteEndElement();

                if (this.FUserComment != null)
                {
                    writer.WriteStartElement("Desc");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FUserComment));
                    writer.WriteEndElement();
                }
                if (this.FConnectionProfile != null)
                {
                    writer.WriteStartElement("ConnectionProfile");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FConnectionProfile));
                    writer.WriteEndElement();
                }
                if (this.FOracleHome != null)
                {
                    writer.WriteStartElement("OracleHome");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FOracleHome));
                    writer.WriteEndElement();
                }
                if (this.FPassword != null)
                {
                    writer.WriteStartElement("Password");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FPassword));
                    writer.WriteEndElement();
                }
                if (this.FOptConnectionProfile != null)
                {
                    writer.WriteStartElement("OptConnectionProfile");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FOptConnectionProfile));
                    writer.WriteEndElement();
                }
                if (this.FExeConnectionProfile != null)
                {
                    writer.WriteStartElement("ExeConnectionProfile");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FExeConnectionProfile));
                    writer.WriteEndElement();
                }
                if (this.FParsingSchema != null)
                {
                    writer.WriteStartElement("ParsingSchema");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FParsingSchema));
                    writer.WriteEndElement();
                }
                if (this.FDefaultOptParsingSchema != null)
                {
                    writer.WriteStartElement("DefaultOptParsingSchema");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FDefaultOptParsingSchema));
                    writer.WriteEndElement();
                }
                if (this.FDefaultExeParsingSchema != null)
                {
                    writer.WriteStartElement("DefaultExeParsingSchema");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FDefaultExeParsingSchema));
                    writer.WriteEndElement();
                }
                if (this.FScanBuffer != null)
                {
                    writer.WriteStartElement("ScanText");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FScanBuffer));
                    writer.WriteEndElement();
                }
                // Default status is left out, so reading this XML back leaves the status at
                // Default on the other side too.
                if (this.FStatus != TOptQStatus.Default)
                {
                    writer.WriteStartElement("TaskStatus");
                    String tmpStr = OptQStatusConversion.OptQStatusToString(this.FStatus);
                    writer.WriteCData(TXMLOperator.HtmlEncode(tmpStr));
                    writer.WriteEndElement();
                }
                if (this.FQAITKey != null)
                {
                    writer.WriteStartElement("QAITKey");
                    writer.WriteCData(TXMLOperator.HtmlEncode(this.FQAITKey.ToString()));
                    writer.WriteEndElement();
                }
                // The block appears only if one of the six include flags is set.
                // BMFSendBackWithQAIT alone, or the user load and timing values alone, produce no
                // BMFOptions element.
                if (FBMFOption.OriginalSQLIncluded || FBMFOption.UserDefindSQLIncluded || FBMFOption.BestElapsedTimeSQLIncluded || FBMFOption.BestResponseTimeSQLIncluded || FBMFOption.AllFastElapsedSQLIncluded ||FBMFOption.AllFastResponseSQLIncluded)
                {
                    writer.WriteStartElement("BMFOptions");
                    // The send-back flag is always written as the uppercase text TRUE or FALSE.
                    if (FBMFOption.BMFSendBackWithQAIT)
                        writer.WriteAttributeString("BMFSendBackWithQAIT", "TRUE");
                    else
                        writer.WriteAttributeString("BMFSendBackWithQAIT", "FALSE");

                    if (FBMFOption.OriginalSQLIncluded)
                    {
                        writer.WriteStartElement("BMFOption");
                        writer.WriteCData(TXMLOperator.HtmlEncode("OriginalSQLIncluded"));
                        writer.WriteEndElement();
                    }
                    if (FBMFOption.UserDefindSQLIncluded)
                    {
                        writer.WriteStartElement("BMFOption");
                        writer.WriteCData(TXMLOperator.HtmlEncode("UserDefindSQLIncluded"));
                        writer.WriteEndElement();
                    }
                    // One element covers both the best-N and all-fast cases for elapsed time.
                    // All="TRUE" takes precedence, otherwise Num carries the count, for example
                    // Num="5", or -1 if never set.
                    if (FBMFOption.BestElapsedTimeSQLIncluded || FBMFOption.AllFastElapsedSQLIncluded)
                    {
                        writer.WriteStartElement("BMFOption");
                        if (FBMFOption.AllFastElapsedSQLIncluded)
                            writer.WriteAttributeString("All","TRUE");
                        else
                            writer.WriteAttributeString("Num", FBMFOption.NumberOfBestElapsedTimeSQL.ToString());
                        writer.WriteCData(TXMLOperator.HtmlEncode("BestElapsedTimeSQLIncluded"));
                        writer.WriteEndElement();
                    }
                    // Response time follows the same rule: All="TRUE" when all fast response SQL
                    // is included, otherwise Num with NumberOfBestResponseTimeSQL.
                    if (FBMFOption.BestResponseTimeSQLIncluded || FBMFOption.AllFastResponseSQLIncluded)
                    {
                        writer.WriteStartElement("BMFOption");
                        if (FBMFOption.AllFastResponseSQLIncluded)
                            writer.WriteAttributeString("All", "TRUE");
                        else
                            writer.WriteAttributeString("Num", FBMFOption.NumberOfBestResponseTimeSQL.ToString());
                        writer.WriteCData(TXMLOperator.HtmlEncode("BestResponseTimeSQLIncluded"));
                        writer.WriteEndElement();
                    }
                    // Userload, Timing, Latency and ConnectInfo are written whenever the block is
                    // written, using whatever strings the option record holds.
                    writer.WriteStartElement("Userload");
                    writer.WriteAttributeString("start", FBMFOption.MinUserloadValue);
                    writer.WriteAttributeString("stop", FBMFOption.MaxUserloadValue);
                    writer.WriteAttributeString("step", FBMFOption.StepUserloadValue);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Timing");
                    writer.WriteAttributeString("mode", FBMFOption.TimingMode);
                    writer.WriteAttributeString("value", FBMFOption.TimingValue);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Latency");
                    writer.WriteAttributeString("model", FBMFOption.LatencyModel);
                    writer.WriteAttributeString("value", FBMFOption.LatencyValue);
                    writer.WriteEndElement();

                    writer.WriteStartElement("ConnectInfo");
                    writer.WriteStartElement("ConnServer");
                    writer.WriteCData(TXMLOperator.HtmlEncode(FBMFOption.ConnSever));
                    writer.WriteEndElement();
                    writer.WriteStartElement("ConnUser");
                    writer.WriteCData(TXMLOperator.HtmlEncode(FBMFOption.ConnUser));
                    writer.WriteEndElement();
                    writer.WriteStartElement("ConnPwd");
                    writer.WriteCData(TXMLOperator.HtmlEncode(FBMFOption.ConnPwd));
                    writer.WriteEndElement(); 
                    writer.WriteStartElement("ConnOption");
                    writer.WriteCData(TXMLOperator.HtmlEncode(FBMFOption.ConnOption));
                    writer.WriteEndElement();
                    // The first close ends ConnectInfo and the second ends BMFOptions, so this
                    // pair must match the two start calls above.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                if (!string.IsNullOrEmpty(FBindVarsXML))
                {
                    // WriteRaw inserts the text without escaping, so the caller supplying
                    // BindVarsXML controls its well-formedness.
                    writer.WriteRaw(FBindVarsXML);
                }

                if (this.FScanSQL != null && this.FScanSQL.Count > 0)
                {
                    foreach (ScanedSQL rec in this.FScanSQL.Values)
                    {
                        // Each record serializes itself, and its XML is inserted raw. These
                        // ScanSQL elements come last, matching the order FillfromXML needs.
                        writer.WriteRaw(rec.toXML());
                    }
                }
                // WriteEndDocument closes any element still open, here the Task root.
                writer.WriteEndDocument();
                // Close flushes the writer into the StringBuilder; reading sb2 before this could
                // return incomplete output.
                writer.Close();
                return sb2.ToString();
            }
        }

        /// <summary>
        /// Updata original Scanned SQL with OptSQL escaped picture if all other properties have already set
        /// </summary>
        /// <param name="aFScanSQL"> Orginal Scanned SQL</param>
        /// <param name="aScanSQL"> escaped SQL with picture </param>
        private void MergeOptSQLToScannedSQL(ScanedSQL aFScanSQL, ScanedSQL aScanSQL)
        {
            // escaped SQL with picture
            List<OptSQL> tmpOptList = aScanSQL.getOptSLQList();
            // Walks the incoming OptSQL entries and folds each into the existing record's OptSQL
            // dictionary by SQLID.
            for (int i = 0; i < tmpOptList.Count; ++i)
            {
                OptSQL tmpOpt = (OptSQL)tmpOptList[i];
                // For a known ID, only one part is copied, chosen in order: text and highlights,
                // else SQLInfo, else plan XML. For example, an incoming entry 7 with only PlanXML
                // updates the plan of entry 7 and keeps its text.
                if (aFScanSQL.OptSQL.ContainsKey(tmpOpt.SQLID))
                {
                    if (tmpOpt.SQLText != null)
                    {
                        aFScanSQL.OptSQL[tmpOpt.SQLID].SQLText = tmpOpt.SQLText;
                        aFScanSQL.OptSQL[tmpOpt.SQLID].Highlights = tmpOpt.Highlights;
                    }
                    else if (tmpOpt.SQLInfo != null)
                    {
                        aFScanSQL.OptSQL[tmpOpt.SQLID].SQLInfo = tmpOpt.SQLInfo;
                    }
                    else if (tmpOpt.PlanXML != null)
                    {
                        aFScanSQL.OptSQL[tmpOpt.SQLID].PlanXML = tmpOpt.PlanXML;
                        aFScanSQL.OptSQL[tmpOpt.SQLID].DBMSXPlanXML = tmpOpt.DBMSXPlanXML;
                    }
                    else
                    {
                        // An entry carrying none of text, info or plan replaces the stored OptSQL
                        // for that ID entirely.
                        aFScanSQL.OptSQL[tmpOpt.SQLID]= tmpOpt;
                    }
                }
                else
                {
                    // An OptSQL ID not seen before is added as is.
                    aFScanSQL.OptSQL.Add(tmpOpt.SQLID, tmpOpt);
                }
            }
        }

        /// <summary>
        /// Collects ScanSQL elements from the reader's current position to the end of the document.
        /// Records with a new SQLID are added, and records repeating an SQLID are treated as
        /// partial updates of the stored one.
        /// </summary>
        private void loadScanedSQL(XmlReader aReader)
        {
            // The loop runs to the end of the document, not just to the end of one ScanSQL, which
            // is why FillfromXML reads no further elements afterwards.
            while (!aReader.EOF || (aReader.NodeType == XmlNodeType.EndElement && aReader.Name == "ScanSQL"))
            {
                if (aReader.NodeType == XmlNodeType.Element && aReader.Name == "ScanSQL")
                {
                    // The whole element subtree is read as a string and parsed by the ScanedSQL
                    // constructor. The else branch below is the only Read here, so progress past a
                    // ScanSQL element depends on readNodeTreeString moving the reader.
                    ScanedSQL rec = new ScanedSQL(TXMLOperator.readNodeTreeString(aReader));
                    if (FScanSQL.ContainsKey(rec.SQLID))
                    {
                        // A repeat carrying SQL text updates text and highlights, then also merges
                        // any OptSQL children it holds.
                        if (rec.SQLText != null)
                        {
                            FScanSQL[rec.SQLID].SQLText = rec.SQLText;
                            FScanSQL[rec.SQLID].Highlights = rec.Highlights;
                            MergeOptSQLToScannedSQL(FScanSQL[rec.SQLID], rec);
                        }
                        else if (rec.ConvertedSQL != null || rec.ConversionList != null || rec.ClassificationRule != null)
                        {
                            FScanSQL[rec.SQLID].ConvertedSQL = rec.ConvertedSQL;
                            FScanSQL[rec.SQLID].ConversionList = rec.ConversionList;
                            FScanSQL[rec.SQLID].ClassificationRule = rec.ClassificationRule;
                        }
                        else if (rec.PlanXML != null)
                        {
                            FScanSQL[rec.SQLID].PlanXML = rec.PlanXML;
                            FScanSQL[rec.SQLID].DBMSXPlanXML = rec.DBMSXPlanXML;
                        }
                        else 
                        {
                            // if rec.OptSQL.count == 0, rec is a ssql, replace the old one with the new one
                            // else merge OptSQLs to old rec
                            if (rec.OptSQL.Count == 0)
                            {
                                FScanSQL[rec.SQLID] = rec;
                            }
                            else
                            {
                                MergeOptSQLToScannedSQL(FScanSQL[rec.SQLID], rec);
                            }
                        }
                    }
                    else
                    {
                        // First occurrence of this SQLID is stored under its own ID.
                        FScanSQL.Add(rec.SQLID, rec);
                    }
                }
                else
                {
                    // Non-ScanSQL nodes are stepped over here without being parsed.
                    aReader.Read();
                }
            }
        }

        /// <summary>
        ///  Self accessor to JobID
        /// </summary>
        public String JobID
        {
            get { return this.FJobID; }
            set { this.FJobID = value; }
        }
        /// <summary>
        ///  Self accessor to JobName
        /// </summary>
        public String JobName
        {
            get { return this.FJobName; }
            set { this.FJobName = value; }
        }
        /// <summary>
        ///  Self accessor to SubmittedBy
        /// </summary>
        public TBaseCommon.ProductModule SubmittedBy
        {
            get { return this.FSubmittedBy; }
            set { this.FSubmittedBy = value; }
        }
        /// <summary>
        ///  Self accessor to Status
        /// </summary>
        public TOptQStatus Status
        {
            get { return this.FStatus; }
            set { this.FStatus = value; }
        }

        public String ConnectionProfile
        {
            get { return FConnectionProfile; }
            set { FConnectionProfile = value; }
        }

        public String  OptConnectionProfile
        {
            get { return FOptConnectionProfile; }
            set { FOptConnectionProfile = value; }
        }

        public String ExeConnectionProfile
        {
            get { return FExeConnectionProfile; }
            set { FExeConnectionProfile = value; }
        }

        public String ConnectionProfileForPA
        {
            get { return FConnectionProfileForPA; }
            set { FConnectionProfileForPA = value; }
        }

        public String ParsingSchema
        {
            get { return FParsingSchema; }
            set { FParsingSchema = value; }
        }

        public String DefaultOptParsingSchema
        {
            get { return FDefaultOptParsingSchema; }
            set { FDefaultOptParsingSchema = value; }
        }

        public String DefaultExeParsingSchema
        {
            get { return FDefaultExeParsingSchema; }
            set { FDefaultExeParsingSchema = value; }
        }

        public String OracleHome
        {
            get { return FOracleHome; }
            set { FOracleHome = value; }
        }

        public String Password
        {
            get { return FPassword; }
            set { FPassword = value; }
        }

        public String ScanBuffer
        {
            get { return FScanBuffer; }
            set { FScanBuffer = value; }
        }

        public String UserComment
        {
            get { return FUserComment; }
            set { FUserComment = value; }
        }

        public int ProblematicSQL
        {
            get { return FProblematicSQL; }
            set { FProblematicSQL = value; }
        }

        public int ComplexSQL
        {
            get { return FComplexSQL; }
            set { FComplexSQL = value; }
        }

        public int SimpleSQL
        {
            get { return FSimpleSQL; }
            set { FSimpleSQL = value; }
        }

        public int InvalidSQL
        {
            get { return FInvalidSQL; }
            set { FInvalidSQL = value; }
        }

        public int ProblematicSQLWithImprovement
        {
            get { return FProblematicSQLWithImprovement; }
            set { FProblematicSQLWithImprovement = value; }
        }

        public int ProblematicSQLWithNoImprovement
        {
            get { return FProblematicSQLWithNoImprovement; }
            set { FProblematicSQLWithNoImprovement = value; }
        }

        public int ComplexSQLWithImprovement
        {
            get { return FComplexSQLWithImprovement; }
            set { FComplexSQLWithImprovement = value; }
        }

        public int ComplexSQLWithNoImprovement
        {
            get { return FComplexSQLWithNoImprovement; }
            set { FComplexSQLWithNoImprovement = value; }
        }

        public int SimpleSQLWithImprovement
        {
            get { return FSimpleSQLWithImprovement; }
            set { FSimpleSQLWithImprovement = value; }
        }

        public int SimpleSQLWithNoImprovement
        {
            get { return FSimpleSQLWithNoImprovement; }
            set { FSimpleSQLWithNoImprovement = value; }
        }

        public TimeSpan TotalElaspedTimeOrgSQL
        {
            get { return FTotalElaspedTimeOrgSQL; }
            set { FTotalElaspedTimeOrgSQL = value; }
        }

        public TimeSpan TotalElaspedTimeBestAltSQL
        {
            get { return FTotalElaspedTimeBestAltSQL; }
            set { FTotalElaspedTimeBestAltSQL = value; }
        }

        public TimeSpan TotalResponseTimeOrgSQL
        {
            get { return FTotalResponseTimeOrgSQL; }
            set { FTotalResponseTimeOrgSQL = value; }
        }
        public TimeSpan TotalResponseTimeBestAltSQL
        {
            get { return FTotalResponseTimeBestAltSQL; }
            set { FTotalResponseTimeBestAltSQL = value; }
        }

        public float TotalCostOrgSQL
        {
            get { return FTotalCostOrgSQL; }
            set { FTotalCostOrgSQL = value; }
        }

        public float TotalCostBestAltSQL
        {
            get { return FTotalCostBestAltSQL; }
            set { FTotalCostBestAltSQL = value; }
        }

        /// <summary>
        /// Read-only: only a NoRunTimeInfo element in the XML sets it.
        /// </summary>
        public bool IsNoRunTimeInfo
        {
            get { return FIsNoRunTimeInfo; }
        }

        public DateTime LastModifiedDate
        {
            get { return FLastModifiedDate; }
            set { FLastModifiedDate = value; }
        }

        public int Size
        {
            get { return FSize; }
        }

        /// <summary>
        ///  Self accessor to UserAction
        /// </summary>
        public TUserAction UserAction
        {
            get { return FUserAction; }
            set { this.FUserAction = value; }
        }

        /// <summary>
        ///  Self accessor to ActionComment
        /// </summary>
        public TUserActionHint ActionComment
        {
            get { return FActionComment; }
            set { this.FActionComment = value; }
        }
        /// <summary>
        ///  Self accessor to NextActionList
        /// </summary>
        public List<TNextUserAction> NextActionList
        {
            get { return FNextActionList; }
            set { this.FNextActionList = value; }
        }

        /// <summary>
        ///  Self accessor to TotalImprovment
        /// </summary>
        public float TotalImprovment
        {
            get { return this.FTotalImprovment; }
            set { this.FTotalImprovment = value; }
        }

        /// <summary>
        ///  Self accessor to SourceLocation
        /// </summary>
        public String SourceLocation
        {
            get { return this.FSourceLocation; }
            set { this.FSourceLocation = value; }
        }
        /// <summary>
        /// Read-only: set only from an EmptyTask element in the XML.
        /// </summary>
        public Boolean EmptyTask
        {
            get { return this.FEmptyTask; }
        }


        /// <summary>
        /// Read-only: -1 until a ScanStatus element supplies a Percent value.
        /// </summary>
        public int Progress
        {
            get { return this.FProgress; }
        }

        /// <summary>
        /// Returns null when the XML had no DataType element.
        /// </summary>
        public List<String> DataType
        {
            get { return this.FDataType; }
        }

        /// <summary>
        /// Accessor to QAITKey
        /// </summary>
        public String QAITKey
        {
            get { return this.FQAITKey; }
            set { this.FQAITKey = value; }
        }

        public TScanObjectType ScanObjectType
        {
            get { return this.FScanObjectType; }
            set { this.FScanObjectType = value; }
        }

        public String ScanObjectName
        {
            get { return this.FScanObjectName; }
            set { this.FScanObjectName = value; }
        }

        public String ScanSchemaPath
        {
            get { return this.FScanSchemaPath; }
            set { this.FScanSchemaPath = value; }
        }

        public String ErrorMsg
        {
            get { return this.FErrorMsg; }
            set { this.FErrorMsg = value; }
        }

        public bool ReturnSQLSupported
        {
            get { return this.FReturnSQLSupported; }
            set { this.FReturnSQLSupported = value; }
        }
        /// <summary>
        /// Accessor to ScanSQL
        /// </summary>
        public Dictionary<int,ScanedSQL> ScanSQL
        {
            // The setter swaps in a caller's dictionary, and every helper below then works on that
            // dictionary.
            get { return this.FScanSQL; }
            set { this.FScanSQL = value; }
        }

        public long CommandTime
        {
            get { return this.FCommandTime; }
            set { this.FCommandTime = value; }
        }
        //++ ITPUB/ BMF request start
        public TBMFOptionRec BMFOption
        {
            get { return FBMFOption; }
            set { FBMFOption = value; }
        }

        public String BMFVersion
        {
            // Read-only; filled only from a BMFVersion element.
            get { return FBMFVersion; }
        }
        //++ ITPUB/ BMF request end
        public String BindVarsXML
        {
            // The value is written raw by toXML, so it must be a well-formed XML fragment or
            // empty.
            get { return FBindVarsXML; }
            set { FBindVarsXML = value; }
        }

        /// <summary>
        /// Accessor to first ScanedSQL object in FScanSQL if there's one
        /// </summary>
        public ScanedSQL GetFirst
        {
            // Returns the first record the dictionary enumerates, or null when it is empty. The
            // result is the stored record, not a fresh one.
            get
            {
                ScanedSQL rec = new ScanedSQL();
                if (FScanSQL.Count > 0)
                {    
                    foreach (int sqlid in FScanSQL.Keys)
                    {
                        rec = FScanSQL[sqlid];
                        break;
                    }
                }
                else
                    rec = null;
                return rec;
            }
        }
        
        public TBindVarStatus BindVarStatus
        {
            // Combines per-record states by precedence: any ValuesRequested returns at once, else
            // any ValuesFilled wins, else NoBindVariables. For example, records with
            // NoBindVariables and ValuesFilled give ValuesFilled, and an empty dictionary gives
            // NoBindVariables.
            get
            {
                TBindVarStatus status = TBindVarStatus.NoBindVariables;
                foreach (ScanedSQL sql in FScanSQL.Values) 
                {
                    if (sql.BindVarStatus == TBindVarStatus.ValuesRequested)
                        return TBindVarStatus.ValuesRequested;
                    else if (sql.BindVarStatus == TBindVarStatus.ValuesFilled)
                        status = TBindVarStatus.ValuesFilled;
                }
                return status;
            }
        }

        public List<ScanedSQL> getScanSLQList()
        {
            // A new list is built on each call, so adding to or removing from it leaves the
            // dictionary unchanged.
            List<ScanedSQL> tmpList = new List<ScanedSQL>();
            foreach (ScanedSQL item in FScanSQL.Values) 
            {
                tmpList.Add(item);
            }
            return tmpList;
        }

        /// <summary>
        ///  ClearAllScannedSQLRec  - Remove all ScanedSQL items and linked optLQL items
        /// </summary>
        public void ClearAllScannedSQLRec()
        {
            // Empties the dictionary in place; anything holding a reference to the same dictionary
            // sees it empty.
            FScanSQL.Clear();
        }
        /// <summary>
        /// Check for existence of the specific ScannedSQL with given id
        /// </summary>
        /// <param name="aScannedSQLID"></param>
        /// <returns></returns>
        public Boolean IsScannedSQLIdExists(int aScannedSQLID)
        {
            // A null or empty dictionary answers false without scanning.
            if (FScanSQL == null || FScanSQL.Count == 0)
                return false;

            // Matches on each record's SQLID field rather than the key, so it still works if a
            // caller's dictionary uses other keys.
            foreach (ScanedSQL item in FScanSQL.Values)
            {
                if (item.SQLID == aScannedSQLID)
                {
                    return true;
                }
            }
            return false;
        }
      
        public void updateBestAltCriteria(TBestAltCriteria aBestAltCriteria)
        {
            // A null or empty dictionary makes this a no-op; otherwise every record gets the same
            // criterion.
            if (FScanSQL == null || FScanSQL.Count == 0)
                return ;

            foreach (ScanedSQL item in FScanSQL.Values)
            {
                item.BestOptCriterion = aBestAltCriteria;
            }
        }

        /// <summary>
        /// Update each ScannedSQL Status with incoming value
        /// </summary>
        /// <param name="aOptQStatus"></param>
        public void updateScanSQLStatus(TOptQStatus aOptQStatus)
        {
            // A null or empty dictionary makes this a no-op; otherwise every record's status is
            // overwritten with the given value.
            if (FScanSQL == null || FScanSQL.Count == 0)
                return;

            foreach (ScanedSQL item in FScanSQL.Values)
            {
                item.ScanSQLStatus = aOptQStatus;
            }
        }

        /// <summary>
        /// Clone one jobinfo with only ID fileds
        /// </summary>
        /// <returns></returns>
        public JobInfo DeplicateJobInfoWithKeyOnly()
        {
            // The copy carries the job ID and the three connection profiles only. Every other
            // field stays at the constructor defaults.
            JobInfo newJob = new JobInfo();
            newJob.JobID = this.JobID;
            newJob.ConnectionProfile = this.ConnectionProfile;
            newJob.OptConnectionProfile = this.OptConnectionProfile;
            newJob.ExeConnectionProfile = this.ExeConnectionProfile;

            // Rebuilds the record tree with IDs only: each scanned SQL and each of its OptSQL
            // children becomes a new object holding just its SQLID.
            foreach (ScanedSQL item in ScanSQL.Values)
            {
                ScanedSQL newSsql = new ScanedSQL();
                newSsql.SQLID = item.SQLID;

                foreach (OptSQL oSSQL in item.OptSQL.Values)
                {
                    OptSQL newOsql = new OptSQL();
                    newOsql.SQLID = oSSQL.SQLID;
                    newSsql.OptSQL.Add(newOsql.SQLID, newOsql);
                }

                newJob.ScanSQL.Add(newSsql.SQLID, newSsql);
            }

            return newJob;
        }
        /// <summary>
        /// Split jobinfo to multiple one base on scanned SQL Object
        /// </summary>
        /// <returns></returns>
        public List<JobInfo> DeplicateJobInfoByScanSQLId()
        {
            // Produces one job per scanned SQL record, so three records give three jobs with one
            // record each, and an empty dictionary gives an empty list.
            List<JobInfo> jobs = new List<JobInfo>(0);
            foreach (ScanedSQL item in ScanSQL.Values)
            {            
                jobs.Add(new JobInfo());
                jobs[jobs.Count - 1].JobID = this.JobID;
                jobs[jobs.Count - 1].ConnectionProfile = this.ConnectionProfile;
                jobs[jobs.Count - 1].OptConnectionProfile = this.OptConnectionProfile;
                jobs[jobs.Count - 1].ExeConnectionProfile = this.ExeConnectionProfile;

                // Each copied record keeps its SQLID, status and ExecAfterOpt flag but none of its
                // OptSQL children.
                ScanedSQL newSsql = new ScanedSQL();
                newSsql.SQLID = item.SQLID;
                newSsql.ScanSQLStatus = item.ScanSQLStatus;
                newSsql.ExecAfterOpt = item.ExecAfterOpt;
                jobs[jobs.Count - 1].ScanSQL.Add(newSsql.SQLID, newSsql);
            }
            return jobs;
        }
		public void DeleteScanSQL(int aSQLID)
		{
            // An ID that is not present is ignored, so deleting twice is harmless.
            if (ScanSQL.ContainsKey(aSQLID))
            {
                ScanSQL.Remove(aSQLID);
            }
		}

    } // End JobInfo class
} // End namespace Quest.Tuning.Oracle.Queue
