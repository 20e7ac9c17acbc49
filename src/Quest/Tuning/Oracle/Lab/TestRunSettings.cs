/*
 * Keeps the settings a user picks for a test run, grouped by the page they came from, and converts
 * them to and from an XML string for storage. TestRunSettings owns four sub-objects, each created
 * on first read: usage-symptom settings, customized settings, current special settings and the
 * final test run criteria. Before it writes XML, ToXML calls MappingFinalTestCriteria, which
 * rebuilds the final criteria from the page that CurrentPage names. For the usage-symptom page it
 * copies some values and derives others through the ExpertSystem_ properties; for the other pages
 * it shares that page's TCriteriaDetails instance. FillDataFromXML walks the XML and hands each
 * known element to the matching sub-object, which reads its own section.
 */
using System;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using System.IO;

// The classes in this unit are to deal with the data in the UI controls and VSD.

namespace Quest.Tuning.Oracle.Lab
{
    /// <summary>
    /// Root object for one test run. It records which page the run came from, a tag, one settings
    /// object per page, and the final criteria that ToXML rebuilds from the page CurrentPage names.
    /// Each sub-object is created on first read, so callers can set nested values without
    /// constructing anything first.
    /// </summary>
    public class TestRunSettings
    {
        //each page has an ID
        private TestRunPage FCurrentPage = TestRunPage.UsageSymptom;

        //The title of this test run
        private String FTestRunTag;

        /// <summary>
        /// Selects the branch taken in MappingFinalTestCriteria. It is written as the TestRunMode
        /// attribute by its enum name, which FillDataFromXML parses back.
        /// </summary>
        public TestRunPage CurrentPage
        {
            get { return FCurrentPage; }
            set { FCurrentPage = value; }
        }

        /// <summary>
        /// Written as the TestRunTag attribute of the root element and restored from it by
        /// FillDataFromXML.
        /// </summary>
        public String TestRunTag
        {
            get { return FTestRunTag; }
            set { FTestRunTag = value; }
        }

        //Settings are maintained in the TestRunSettings.
        //Page Expert System Settings: all the criteria information are saved in TAdviceSettings including the advice.
        private TSystemSettings FSystemSettingsObject = null;
        /// <summary>
        /// Usage-symptom page settings. The getter creates a default instance on first read, so it
        /// never returns null; assigning null only makes the next read build a fresh default
        /// object. MappingFinalTestCriteria reads this object both directly and through the
        /// ExpertSystem_ properties.
        /// </summary>
        public TSystemSettings SystemSettingsObject
        {
            get 
            {
                if (FSystemSettingsObject == null)
                {
                    FSystemSettingsObject = new TSystemSettings();
                }
                return FSystemSettingsObject; 
            }
            set { FSystemSettingsObject = value; }
        }

        //Page Customized Settings: all the criteria information are excluding advice in fields of the TAdviceSettings; but without advise.
        private TCustomSettings FCustomSettingsObject = null;
        /// <summary>
        /// Customized-page settings, created on first read like the other page objects. For the
        /// CustomizedSetup pages, and for any page value without its own case,
        /// MappingFinalTestCriteria shares this object's TCriteriaDetails with the final criteria.
        /// </summary>
        public TCustomSettings CustomSettingsObject
        {
            get 
            {
                if (FCustomSettingsObject == null)
                {
                    FCustomSettingsObject = new TCustomSettings();
                }
                return FCustomSettingsObject; 
            }
            set { FCustomSettingsObject = value; }
        }

        //Page Current Special Settings: all the criteria information are still the TAdviceSettings including the advice.
        private TCustomCurrentSettings FCustomCurrentSettingsObject = null;
        /// <summary>
        /// Current-special-page settings. When CurrentPage is CurrentSpecial,
        /// MappingFinalTestCriteria hands this object's TCriteriaDetails instance to the final
        /// criteria.
        /// </summary>
        public TCustomCurrentSettings CustomCurrentSettingsObject
        {
            get 
            {
                if (FCustomCurrentSettingsObject == null)
                {
                    FCustomCurrentSettingsObject = new TCustomCurrentSettings();
                }
                return FCustomCurrentSettingsObject; 
            }
            set { FCustomCurrentSettingsObject = value; }
        }
        //VSD needs the test run setting information to get the list of the sql to be run.
        //All types of test run are saved in the TTestRunCriteria.
        private TTestRunCriteria FTestRunCriteriaObject = null;
        /// <summary>
        /// Final criteria, written last by ToXML. ToXML calls MappingFinalTestCriteria, which
        /// assigns a brand-new TTestRunCriteria, so anything set on this object beforehand is
        /// replaced. Values loaded by FillDataFromXML last only until the next ToXML.
        /// </summary>
        public TTestRunCriteria TestRunCriteriaObject
        {
            get 
            {
                if (FTestRunCriteriaObject == null)
                {
                    FTestRunCriteriaObject = new TTestRunCriteria();
                }
                return FTestRunCriteriaObject; 
            }
            set { FTestRunCriteriaObject = value; }
        }

        //Organize the xml data for database saving.
        public String ToXML(Boolean aTestRunMultiInsteadOfSingle)
        {
            //Based on the selection and the page information will translate the symptom to criteria information to fill the Results object.
            MappingFinalTestCriteria();
            // The XML is built in memory and returned as a string; the writer settings come from
            // TXMLOperator.InterWriteSettings.
            StringBuilder r = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(r, TXMLOperator.InterWriteSettings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("TestRunSettings");
                // TestRunMode stores the page enum by name, for example CurrentSpecial, and
                // FillDataFromXML turns it back with Enum.TryParse.
                w.WriteAttributeString("TestRunMode", CurrentPage.ToString());

                w.WriteAttributeString("TestRunTag", TestRunTag);

                //Test run pages sorted by pageid - persist only one of these subsections, based on the page chosen
                //Different handling on the different page by page id.
                w.WriteStartElement("TestRunDisplay");
                // The sections written inside TestRunDisplay depend only on the flag, not on
                // CurrentPage. True writes UsageSymptom and then CustomizedSetup; false writes
                // only CustomizedCurrentSetup. The null tests always pass because the getters
                // create any missing object.
                if(SystemSettingsObject!= null & aTestRunMultiInsteadOfSingle)
                    SystemSettingsObject.ToXML(w);
                if (CustomSettingsObject != null & aTestRunMultiInsteadOfSingle)
                    CustomSettingsObject.ToXML(w);
                if (CustomCurrentSettingsObject != null && (aTestRunMultiInsteadOfSingle == false))
                    CustomCurrentSettingsObject.ToXML(w);
                // Closes TestRunDisplay, so the TestRunCriteria element that follows sits beside
                // it under the root.
                w.WriteEndElement();

                //At this last will save the symptom information to the final test run criteria object.
                if(TestRunCriteriaObject != null)
                    TestRunCriteriaObject.ToXML(w);

                // WriteEndDocument closes every element still open. This is how the root
                // TestRunSettings element gets its end tag, since no WriteEndElement is issued for
                // it.
                w.WriteEndDocument();
                // Close flushes the writer into the StringBuilder, so the string taken below holds
                // the complete document.
                w.Close();
            }
            return r.ToString();
        }

        /// <summary>
        /// Restores the settings from a string produced by ToXML. The reader walks every node in
        /// document order and dispatches on element names, so page sections nested inside
        /// TestRunDisplay are reached without handling TestRunDisplay itself. Unknown elements are
        /// passed over. If gotoNode does not report the TestRunSettings node, nothing is changed.
        /// </summary>
        public void FillDataFromXML(String aXml)
        {
            XmlReader reader = XmlReader.Create(new StringReader(aXml));
            if (TXMLOperator.gotoNode(reader, "TestRunSettings"))
            {
                do
                {
                    // MoveToContent skips whitespace, comments and processing instructions so the
                    // element test sees a real node. After the attribute scan the reader sits on
                    // an attribute, and MoveToContent moves it back to the owning element.
                    reader.MoveToContent();
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name.Equals("TestRunSettings"))
                        {
                            //retrieve the Test run mode: singe or multiple?
                            while (reader.MoveToNextAttribute())
                            {
                                if (reader.Name == "TestRunMode")
                                {
                                    // This Enum.TryParse overload is case-sensitive and also
                                    // accepts numeric strings. When parsing fails, the out value
                                    // is default(TestRunPage), the enum's zero value, and it is
                                    // still assigned to CurrentPage.
                                    TestRunPage tmptrPage; Enum.TryParse<TestRunPage>(reader.Value, out tmptrPage);
                                    CurrentPage = tmptrPage;
                                }
                                if (reader.Name == "TestRunTag")
                                {
                                    TestRunTag = (String)reader.Value;
                                }
                            }
                        }
                        else if (reader.Name.Equals("UsageSymptom"))
                        {
                            // The usage-symptom reader receives this reader itself rather than a
                            // subtree. Its loop stops on the UsageSymptom end tag, so the outer
                            // loop resumes from there with reader.Read().
                            SystemSettingsObject.FillDataFromXML(reader);
                        }
                        else if (reader.Name.Equals("CustomizedSetup"))
                        {
                            // The other sections get ReadSubtree readers, which expose only the
                            // current element and its descendants, so the sub-object cannot read
                            // past the end of its own section.
                            CustomSettingsObject.FillDataFromXML(reader.ReadSubtree());
                        }
                        else if (reader.Name.Equals("CustomizedCurrentSetup"))
                        {
                            CustomCurrentSettingsObject.FillDataFromXML(reader.ReadSubtree());
                        }
                        else if (reader.Name.Equals("TestRunCriteria"))
                        {
                            TestRunCriteriaObject.FillDataFromXML(reader.ReadSubtree());
                        }
                    }
                }
                while (reader.Read());
            }
        }           

        //Different scenario to get the final run criteria information for test run execution saving to the Test run object.
        //This is all because of expert system re-assembles the information based on the current page criteria details.
        public void MappingFinalTestCriteria()
        {
            // A fresh TTestRunCriteria is assigned on every call, so no values from an earlier
            // mapping or from FillDataFromXML carry over.
            TestRunCriteriaObject = new TTestRunCriteria();
            switch (CurrentPage) 
            {
                // Usage-symptom page: limits and options are copied from SystemSettingsObject,
                // while run platform, retrieve-all-rows, test-run method and optimization goal are
                // derived from the symptom answers. For example, HowSQLUse ClientDynamic,
                // WhereSQLUse OnlineQuery_FirstNRcord, Frequency High and Symptom IO, with
                // AffectOtherSQL unset, give RunOn ClientDynamic, IsRetrieveAllRows false,
                // TestRunMethod RunMIf and BestAltCriteria PhysicalReads.
                case TestRunPage.UsageSymptom:
                    {
                        TestRunCriteriaObject.CriteriaDetailsObject.ExecutionMethodObject.RunOn = this.ExpertSystem_RunOn;
                        TestRunCriteriaObject.CriteriaDetailsObject.ExecutionMethodObject.RowLimit = SystemSettingsObject.ExecutionMethodObject.RowLimit;
                        TestRunCriteriaObject.CriteriaDetailsObject.ExecutionMethodObject.IsRetrieveAllRows = this.ExpertSystem_RunAllSQL;
                        TestRunCriteriaObject.CriteriaDetailsObject.ExecutionMethodObject.BufferSize = SystemSettingsObject.ExecutionMethodObject.BufferSize;

                        TestRunCriteriaObject.CriteriaDetailsObject.RunTimeRetrievalMethodObject.TestRunMethod = this.ExpertSystem_TestRunMethod;
                        TestRunCriteriaObject.CriteriaDetailsObject.RunTimeRetrievalMethodObject.OrgFastThanValue = SystemSettingsObject.RunTimeRetrievalMethodObject.OrgFastThanValue;
                        TestRunCriteriaObject.CriteriaDetailsObject.RunTimeRetrievalMethodObject.MultipleOrgFasterThanValue = SystemSettingsObject.RunTimeRetrievalMethodObject.MultipleOrgFasterThanValue;
                        TestRunCriteriaObject.CriteriaDetailsObject.RunTimeRetrievalMethodObject.MultipleTimesValue = SystemSettingsObject.RunTimeRetrievalMethodObject.MultipleTimesValue;
                        TestRunCriteriaObject.CriteriaDetailsObject.RunTimeRetrievalMethodObject.TwiceOrgFasterThanValue = SystemSettingsObject.RunTimeRetrievalMethodObject.TwiceOrgFasterThanValue;

                        TestRunCriteriaObject.CriteriaDetailsObject.OrderAndTerminationObject.ExecutionOrder = SystemSettingsObject.OrderAndTerminationObject.ExecutionOrder;
                        TestRunCriteriaObject.CriteriaDetailsObject.OrderAndTerminationObject.TerminationCriteria = SystemSettingsObject.OrderAndTerminationObject.TerminationCriteria;
                        TestRunCriteriaObject.CriteriaDetailsObject.OrderAndTerminationObject.CancelDelay = SystemSettingsObject.OrderAndTerminationObject.CancelDelay;
                        TestRunCriteriaObject.CriteriaDetailsObject.OrderAndTerminationObject.CancelUserDefinedTimeIncludeOriginal = SystemSettingsObject.OrderAndTerminationObject.CancelUserDefinedTimeIncludeOriginal;
                        TestRunCriteriaObject.CriteriaDetailsObject.OrderAndTerminationObject.CancelPercent = SystemSettingsObject.OrderAndTerminationObject.CancelPercent;
                        TestRunCriteriaObject.CriteriaDetailsObject.OrderAndTerminationObject.CancelPercentUseExistingOriginal = SystemSettingsObject.OrderAndTerminationObject.CancelPercentUseExistingOriginal;
                        TestRunCriteriaObject.CriteriaDetailsObject.OrderAndTerminationObject.AlwaysCompleteFirstSQL = SystemSettingsObject.OrderAndTerminationObject.AlwaysCompleteFirstSQL;

                        // Hidden is set to false for this page rather than copied from the page
                        // settings.
                        TestRunCriteriaObject.CriteriaDetailsObject.SQLToTestRunObject.Hidden = false;
                        TestRunCriteriaObject.CriteriaDetailsObject.SQLToTestRunObject.SQLToTestRunMethod = SystemSettingsObject.SQLToTestRunObject.SQLToTestRunMethod;
                        TestRunCriteriaObject.CriteriaDetailsObject.SQLToTestRunObject.PercentageCostLessOrgValue = SystemSettingsObject.SQLToTestRunObject.PercentageCostLessOrgValue;
                        TestRunCriteriaObject.CriteriaDetailsObject.SQLToTestRunObject.MaxExecuted = SystemSettingsObject.SQLToTestRunObject.MaxExecuted;
                        TestRunCriteriaObject.CriteriaDetailsObject.SQLToTestRunObject.MinExecuted = SystemSettingsObject.SQLToTestRunObject.MinExecuted;

                        // The goal comes from the symptom answers; the page's own
                        // BestAlternativeCriteriasObject is not read during this mapping.
                        TestRunCriteriaObject.CriteriaDetailsObject.BestAlternativeCriteriasObject.BestAltCriteria = this.ExpertSystem_OptimizationGoal; 
            
                        break;
                    }
                case TestRunPage.CurrentSpecial:
                    {
                        // Assigns the same TCriteriaDetails instance, not a copy, so later edits
                        // made through either object are seen through the other.
                        TestRunCriteriaObject.CriteriaDetailsObject = CustomCurrentSettingsObject.CriteriaDetailsObject;
                        break;
                    }
                case TestRunPage.CustomizedSetup:
                case TestRunPage.CustomizedSetup_CustomTestRun:
                // The default arm makes every page value without its own case use the customized
                // settings, sharing their TCriteriaDetails instance in the same way.
                default:
                    {
                        TestRunCriteriaObject.CriteriaDetailsObject = CustomSettingsObject.CriteriaDetailsObject;
                        break;
                    }
                  
            }
        }

        /// <summary>
        /// Backing field that the getter overwrites on every read, so its initializer never affects
        /// the result.
        /// </summary>
        private RunOnPlatform FExpertSystem_RunOn = RunOnPlatform.ServerStatic;
        public RunOnPlatform ExpertSystem_RunOn
        {
            // Starts from ServerDynamic and then matches HowSQLUse, so Unknown or any other
            // unmatched value yields ServerDynamic. For example, ServerStatic gives ServerStatic
            // and ClientDynamic gives ClientDynamic.
            get
            {
                //Initialize the result.
                FExpertSystem_RunOn = RunOnPlatform.ServerDynamic;

                //Static
                if (this.SystemSettingsObject.HowSQLUse == HowSQLUsed.ServerStatic)
                    FExpertSystem_RunOn = RunOnPlatform.ServerStatic;
                //server -- user dynamically
                if (this.SystemSettingsObject.HowSQLUse == HowSQLUsed.ServerDynamic)
                    FExpertSystem_RunOn = RunOnPlatform.ServerDynamic;
                //ClientDynamic
                if (this.SystemSettingsObject.HowSQLUse == HowSQLUsed.ClientDynamic)
                    FExpertSystem_RunOn = RunOnPlatform.ClientDynamic;
                

                return FExpertSystem_RunOn;
            }
        }

        /// <summary>
        /// Keeps the last computed goal. When the symptom matches none of the three checks and
        /// AffectOtherSQL is not true, the getter returns this stored value, which is ElapsedTime
        /// until something changes it.
        /// </summary>
        private BestAlternativeCriterias FExpertSystem_OptimizationGoal = BestAlternativeCriterias.ElapsedTime;
        public BestAlternativeCriterias ExpertSystem_OptimizationGoal
        {
            get
            {
                // Maps Symptom to a goal, then lets AffectOtherSQL override it. Symptom IO alone
                // gives PhysicalReads, but IO with AffectOtherSQL true gives CPUUsedBySession. A
                // null AffectOtherSQL fails the == true test and so acts like false.
                if (this.SystemSettingsObject.SymptomObject.Symptom == Symptoms.RunTime)
                    FExpertSystem_OptimizationGoal = BestAlternativeCriterias.ElapsedTime;
                if (this.SystemSettingsObject.SymptomObject.Symptom == Symptoms.CPU)
                    FExpertSystem_OptimizationGoal = BestAlternativeCriterias.CPUUsedBySession;
                if (this.SystemSettingsObject.SymptomObject.Symptom == Symptoms.IO)
                    FExpertSystem_OptimizationGoal = BestAlternativeCriterias.PhysicalReads;
                //if affect other will always check cpu used from summary.
                if (this.SystemSettingsObject.SymptomObject.AffectOtherSQL == true)
                    FExpertSystem_OptimizationGoal = BestAlternativeCriterias.CPUUsedBySession;
          
                return FExpertSystem_OptimizationGoal;
            }
        }

        /// <summary>
        /// Holds the last computed method. If Frequency matches none of the four checks, the getter
        /// returns the previous value, which is Unknown at first.
        /// </summary>
        private TestRunMethods FExpertSystem_TestRunMethod = TestRunMethods.Unknown;
        public TestRunMethods ExpertSystem_TestRunMethod
        {
            // Low maps to Run1AndFlush, Medium and Unknown map to Run2If, and High maps to RunMIf.
            // A true FlushBufferCache then turns only Run2If into Run1AndFlush: Medium with flush
            // gives Run1AndFlush, while High with flush stays RunMIf. A null FlushBufferCache acts
            // like false.
            get
            {
                //Low frequency will require flush the buffer cache.
                if (this.SystemSettingsObject.Frequency == Frequencies.Low)
                    FExpertSystem_TestRunMethod = TestRunMethods.Run1AndFlush;
                if (this.SystemSettingsObject.Frequency == Frequencies.Medium)
                    FExpertSystem_TestRunMethod = TestRunMethods.Run2If;
                if (this.SystemSettingsObject.Frequency == Frequencies.High)
                    FExpertSystem_TestRunMethod = TestRunMethods.RunMIf;
                if (this.SystemSettingsObject.Frequency == Frequencies.Unknown)
                    FExpertSystem_TestRunMethod = TestRunMethods.Run2If;

                //flush the buffer cache.
                if (this.SystemSettingsObject.SymptomObject.FlushBufferCache == true && FExpertSystem_TestRunMethod == TestRunMethods.Run2If)
                    FExpertSystem_TestRunMethod = TestRunMethods.Run1AndFlush;                

                return FExpertSystem_TestRunMethod;
            }
        }

        /// <summary>
        /// Last computed answer, true at first. WhereSQLUse values outside the four checked below
        /// leave it unchanged.
        /// </summary>
        private Boolean FExpertSystem_RunAllSQL = true;
        public Boolean ExpertSystem_RunAllSQL
        {
            // ReportOrBatch, Unknown and OnlineQuery_AllRecord give true. OnlineQuery_FirstNRcord
            // gives false, which MappingFinalTestCriteria stores as IsRetrieveAllRows next to the
            // copied RowLimit.
            get
            {
                //Run all sql
                if (this.SystemSettingsObject.WhereSQLUse == WhereSQLUsed.ReportOrBatch 
                    || this.SystemSettingsObject.WhereSQLUse == WhereSQLUsed.Unknown
                    || this.SystemSettingsObject.WhereSQLUse == WhereSQLUsed.OnlineQuery_AllRecord)
                    FExpertSystem_RunAllSQL = true;

                //only retrieve the sql                
                if (this.SystemSettingsObject.WhereSQLUse == WhereSQLUsed.OnlineQuery_FirstNRcord)
                    FExpertSystem_RunAllSQL = false;

                return FExpertSystem_RunAllSQL;
            }
        }
    }

    /// <summary>
    /// Answers from the usage-symptom page: where, how and how often the SQL is used, the symptom
    /// flags, and five detail objects for the same settings groups that TCriteriaDetails carries.
    /// The detail objects are created on first read, like the page objects in TestRunSettings.
    /// </summary>
    public class TSystemSettings
    {
        //The usage symptom process.
        private WhereSQLUsed FWhereSQLUse = WhereSQLUsed.Unknown;
        /// <summary>
        /// Written as the Where attribute of WhereInUsed; it also decides ExpertSystem_RunAllSQL.
        /// </summary>
        public WhereSQLUsed WhereSQLUse
        {
            get { return FWhereSQLUse; }
            set { FWhereSQLUse = value; }
        }

        private HowSQLUsed FHowSQLUse = HowSQLUsed.Unknown;
        /// <summary>
        /// Written as the How attribute of HowIsUsed; it also decides ExpertSystem_RunOn.
        /// </summary>
        public HowSQLUsed HowSQLUse
        {
            get { return FHowSQLUse; }
            set { FHowSQLUse = value; }
        }

        private Frequencies FFrequency = Frequencies.Unknown;
        /// <summary>
        /// Written as the ExeFreq attribute of ExeFrequency; it also decides
        /// ExpertSystem_TestRunMethod.
        /// </summary>
        public Frequencies Frequency
        {
            get { return FFrequency; }
            set { FFrequency = value; }
        }

        private TSymptoms FSymptomObject = null;
        public TSymptoms SymptomObject
        {
            get 
            {
                if (FSymptomObject == null)
                {
                    FSymptomObject = new TSymptoms();
                }
                return FSymptomObject; 
            }
            set { FSymptomObject = value; }
        }

        //The private setting page - Execution method.
        private TExecutionMethods FExecutionMethodObject = null;
        public TExecutionMethods ExecutionMethodObject
        {
            get 
            {
                if (FExecutionMethodObject == null)
                {
                    FExecutionMethodObject = new TExecutionMethods();
                }
                return FExecutionMethodObject; 
            }
            set { FExecutionMethodObject = value; }
        }

        //The private setting page - Run Time Retrieval methods.
        private TRunTimeRetrievalMethods FRunTimeRetrievalMethodObject = null;
        public TRunTimeRetrievalMethods RunTimeRetrievalMethodObject
        {
            get 
            {
                if (FRunTimeRetrievalMethodObject == null)
                {
                    FRunTimeRetrievalMethodObject = new TRunTimeRetrievalMethods();
                }
                return FRunTimeRetrievalMethodObject; 
            }
            set { FRunTimeRetrievalMethodObject = value; }
        }

        //The private setting page - Order and Termination methods.
        private TOrderAndTermination FOrderAndTerminationObject = null;
        public TOrderAndTermination OrderAndTerminationObject
        {
            get 
            {
                if (FOrderAndTerminationObject == null)
                {
                    FOrderAndTerminationObject = new TOrderAndTermination();
                }
                return FOrderAndTerminationObject; 
            }
            set { FOrderAndTerminationObject = value; }
        }

        //The private setting page - BestAlternativeCriterias.
        private TBestAlternativeCriterias FBestAlternativeCriteriasObject = null;
        public TBestAlternativeCriterias BestAlternativeCriteriasObject
        {
            get 
            {
                if (FBestAlternativeCriteriasObject == null)
                {
                    FBestAlternativeCriteriasObject = new TBestAlternativeCriterias();
                }
                return FBestAlternativeCriteriasObject; 
            }
            set { FBestAlternativeCriteriasObject = value; }
        }


        //The private setting page - SQLToTestRun.
        private TSQLToTestRun FSQLToTestRunObject = null;
        public TSQLToTestRun SQLToTestRunObject
        {
            get 
            {
                if (FSQLToTestRunObject == null)
                {
                    FSQLToTestRunObject = new TSQLToTestRun();
                }
                return FSQLToTestRunObject; 
            }
            set { FSQLToTestRunObject = value; }
        }

        //To fill up the Advice Setting according to the recommendation..
        private String FMessage;
        public String Message
        {
            get { return FMessage; }
            set { FMessage = value; }
        }

        /// <summary>
        /// Writes one UsageSymptom element: the four answer elements WhereInUsed, HowIsUsed,
        /// ExeFrequency and Symptoms, followed by the five detail objects. FillDataFromXML matches
        /// these children by name, not by position.
        /// </summary>
        internal void ToXML(XmlWriter _Writer)
        {
            // the page1 usage symptom items            
            _Writer.WriteStartElement("UsageSymptom");
            _Writer.WriteStartElement("WhereInUsed");
            _Writer.WriteAttributeString("Where", WhereSQLUse.ToString());
            // RowLimit -1 means no limit, and in that case FirstNRecord is omitted; RowLimit 50,
            // for example, writes FirstNRecord as 50. When the attribute is missing on reading,
            // RowLimit keeps its current value.
            if (ExecutionMethodObject.RowLimit > -1)
                _Writer.WriteAttributeString("FirstNRecord", ExecutionMethodObject.RowLimit.ToString());
            _Writer.WriteEndElement();
            _Writer.WriteStartElement("HowIsUsed");
            _Writer.WriteAttributeString("How", HowSQLUse.ToString());
            _Writer.WriteEndElement();
            _Writer.WriteStartElement("ExeFrequency");
            _Writer.WriteAttributeString("ExeFreq", Frequency.ToString());
            _Writer.WriteEndElement();
            _Writer.WriteStartElement("Symptoms");
            _Writer.WriteAttributeString("Symptom", SymptomObject.Symptom.ToString());
            // The nullable flags are written as True only when set to true. Both null and false
            // become False, so the XML cannot tell them apart.
            _Writer.WriteAttributeString("AffectsPerformance", (bool)(SymptomObject.AffectOtherSQL == true) ? "True" : "False");
            _Writer.WriteAttributeString("NoDataCached", (bool)(SymptomObject.FlushBufferCache == true) ? "True" : "False");
            _Writer.WriteEndElement();

            // These null checks always pass because each getter creates its object on first read.
            if (ExecutionMethodObject != null) 
                ExecutionMethodObject.ToXML(_Writer);

            if (RunTimeRetrievalMethodObject != null)
                RunTimeRetrievalMethodObject.ToXML(_Writer);

            if (OrderAndTerminationObject != null)
                OrderAndTerminationObject.ToXML(_Writer);
            if(BestAlternativeCriteriasObject != null)
                BestAlternativeCriteriasObject.ToXML(_Writer);

            if(SQLToTestRunObject != null)
                SQLToTestRunObject.ToXML(_Writer);

            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the UsageSymptom section from the caller's own reader instead of a subtree, so
        /// every Read here also advances the caller. The loop ends on the UsageSymptom end tag,
        /// leaving the reader there, or when the input runs out.
        /// </summary>
        internal void FillDataFromXML(XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, "UsageSymptom"))
            {
                do
                {
                    _Reader.MoveToContent();
                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals("WhereInUsed"))
                        {
                            // Attributes are scanned in any order; names other than Where and
                            // FirstNRecord are ignored.
                            while (_Reader.MoveToNextAttribute())
                            {
                                if (_Reader.Name == "Where")
                                {WhereSQLUsed tmp; Enum.TryParse<WhereSQLUsed>(_Reader.Value, out tmp); WhereSQLUse = tmp;}
                                else if (_Reader.Name == "FirstNRecord")
                                {int tmpRowLimit =-1;int.TryParse(_Reader.Value, out tmpRowLimit);ExecutionMethodObject.RowLimit = tmpRowLimit;}
                            }
                        }
                        else if (_Reader.Name.Equals("HowIsUsed"))
                        {
                            while (_Reader.MoveToNextAttribute())
                            {
                                if (_Reader.Name == "How")
                                {
                                    HowSQLUse = TestRunSettingsUtil.VagueParseHowSQLUsed(_Reader.Value);
                                }
                            }
                        }
                        else if (_Reader.Name.Equals("ExeFrequency"))
                        {
                            while (_Reader.MoveToNextAttribute())
                            {
                                if (_Reader.Name == "ExeFreq")
                                { Frequencies tmp; Enum.TryParse<Frequencies>(_Reader.Value, out tmp); Frequency = tmp; }
                            }
                        }
                        else if (_Reader.Name.Equals("Symptoms"))
                        {

                            while (_Reader.MoveToNextAttribute())
                            {
                                // As with TestRunMode, a Symptom that fails Enum.TryParse leaves
                                // default(Symptoms), and that value is still assigned.
                                if (_Reader.Name == "Symptom")
                                { Symptoms tmp; Enum.TryParse<Symptoms>(_Reader.Value, out tmp); SymptomObject.Symptom = tmp; }
                                else if (_Reader.Name == "AffectsPerformance")
                                { bool Tmp = false; TOracleCommon.VagueParseBool(_Reader.Value, out Tmp, false); SymptomObject.AffectOtherSQL = Tmp;}
                                else if (_Reader.Name == "NoDataCached")
                                { bool Tmp = false; TOracleCommon.VagueParseBool(_Reader.Value, out Tmp, false); SymptomObject.FlushBufferCache = Tmp; }
                            }
                        }
                        else if (_Reader.Name == "ExecutionMethod")
                        {
                            // Each detail section is handed a subtree reader, so its sub-object
                            // sees only its own element and descendants.
                            ExecutionMethodObject.FillDataFromXML(_Reader.ReadSubtree());
                        }
                        else if (_Reader.Name == "RetrievalMethod")
                        {
                            RunTimeRetrievalMethodObject.FillDataFromXML(_Reader.ReadSubtree());
                        }
                        else if (_Reader.Name == "OrderTermination")
                        {
                            OrderAndTerminationObject.FillDataFromXML(_Reader.ReadSubtree());
                        }
                        else if (_Reader.Name == "BestAlternativeCriteria")
                        {
                            BestAlternativeCriteriasObject.FillDataFromXML(_Reader.ReadSubtree());
                        }
                        else if (_Reader.Name == "SQLToExecute")
                        {
                            SQLToTestRunObject.FillDataFromXML(_Reader.ReadSubtree());
                        }
                    }
                    else if (_Reader.NodeType == XmlNodeType.EndElement)
                        if (_Reader.Name.Equals("UsageSymptom"))
                            break;
                }
                while (_Reader.Read());
            }
        }
    }

    //the cutomized settings is the system advice; however, the different part is no advice.
    //CurrentSettings is also systemAdvice; but it is from the UserTestRun table and has the advice.
    public class TCustomSettings
    {
        private Boolean? FWantToOptimize = null;
        public Boolean? WantToOptimize
        {
            get { return FWantToOptimize; }
            set { FWantToOptimize = value; }
        }
        
        private TCriteriaDetails FCriteriaDetailsObject = null;
        public TCriteriaDetails CriteriaDetailsObject
        {
            get 
            {
                if (FCriteriaDetailsObject == null)
                {
                    FCriteriaDetailsObject = new TCriteriaDetails();
                }
                return FCriteriaDetailsObject; 
            }
            set { FCriteriaDetailsObject = value; }
        }

        /// <summary>
        /// Wraps the criteria details in a CustomizedSetup element, because TCriteriaDetails.ToXML
        /// writes no wrapper of its own.
        /// </summary>
        internal void ToXML(XmlWriter _Writer)
        {
            _Writer.WriteStartElement("CustomizedSetup");
            if (CriteriaDetailsObject != null)
                CriteriaDetailsObject.ToXML(_Writer);
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Locates CustomizedSetup, then passes that element's subtree to TCriteriaDetails. Its
        /// loop passes over the wrapper itself and fills the five detail objects from the children.
        /// The outer loop here stops at the CustomizedSetup end tag.
        /// </summary>
        internal void FillDataFromXML(XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, "CustomizedSetup"))
            {
                do
                {
                    _Reader.MoveToContent();
                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals("CustomizedSetup"))
                        {
                            CriteriaDetailsObject.FillDataFromXML(_Reader.ReadSubtree());
                        }
                    }
                    else if (_Reader.NodeType == XmlNodeType.EndElement)
                        if (_Reader.Name.Equals("CustomizedSetup"))
                            break;
                }
                while (_Reader.Read());
            }
        }

    }

    /// <summary>
    /// Same shape as TCustomSettings, but written and read under CustomizedCurrentSetup; its
    /// details become the final criteria when CurrentPage is CurrentSpecial.
    /// </summary>
    public class TCustomCurrentSettings
    {
        private TCriteriaDetails FCriteriaDetailsObject = null;
        public TCriteriaDetails CriteriaDetailsObject
        {
            get
            {
                if (FCriteriaDetailsObject == null)
                {
                    FCriteriaDetailsObject = new TCriteriaDetails();
                }
                return FCriteriaDetailsObject;
            }
            set { FCriteriaDetailsObject = value; }
        }

        internal void ToXML(XmlWriter _Writer)
        {
            _Writer.WriteStartElement("CustomizedCurrentSetup");
            if (CriteriaDetailsObject != null)
                CriteriaDetailsObject.ToXML(_Writer);
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// TCriteriaDetails.FillDataFromXML has no break for the CustomizedCurrentSetup end tag, so
        /// for this section its loop ends only when the subtree reader has no more nodes.
        /// </summary>
        internal void FillDataFromXML(XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, "CustomizedCurrentSetup"))
            {
                do
                {
                    _Reader.MoveToContent();
                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals("CustomizedCurrentSetup"))
                        {
                            CriteriaDetailsObject.FillDataFromXML(_Reader.ReadSubtree());
                        }
                    }
                    else if (_Reader.NodeType == XmlNodeType.EndElement)
                        if (_Reader.Name.Equals("CustomizedCurrentSetup"))
                            break;
                }
                while (_Reader.Read());
            }
        }
    }

    /// <summary>
    /// The criteria a run actually uses. MappingFinalTestCriteria fills it, and
    /// TestRunSettings.ToXML writes it last, under a TestRunCriteria element.
    /// </summary>
    public class TTestRunCriteria
    {
        private TCriteriaDetails FCriteriaDetailsObject = null;
        public TCriteriaDetails CriteriaDetailsObject
        {
            get 
            {
                if (FCriteriaDetailsObject == null)
                {
                    FCriteriaDetailsObject = new TCriteriaDetails();
                }
                return FCriteriaDetailsObject; 
            }
            set { FCriteriaDetailsObject = value; }
        }

        //The true test run criteria for test run.
        //Test Run Mode, 1. UsageSymptom Page results; 2. CustomSettings 3. CustomCurrentSettings

        internal void ToXML(XmlWriter _Writer)
        {
            _Writer.WriteStartElement("TestRunCriteria");

            if (CriteriaDetailsObject != null)
                CriteriaDetailsObject.ToXML(_Writer);

            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Works like TCustomSettings.FillDataFromXML for the TestRunCriteria element, passing that
        /// element's subtree to TCriteriaDetails.
        /// </summary>
        internal void FillDataFromXML(XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, "TestRunCriteria"))
            {
                do
                {
                    _Reader.MoveToContent();
                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals("TestRunCriteria"))
                        {
                            CriteriaDetailsObject.FillDataFromXML(_Reader.ReadSubtree());
                        }
                    }
                    else if (_Reader.NodeType == XmlNodeType.EndElement)
                        if (_Reader.Name.Equals("TestRunCriteria"))
                            break;
                }
                while (_Reader.Read());
            }
        }
    }

    //The three test run mode will contain the criteria such as two type of SQL chosen options
    public class TCriteriaDetails
    {
        //Execution Methods
        private TExecutionMethods FExecutionMethodObject = null;
        /// <summary>
        /// Each of the five groups is created on first read, so ToXML always calls all five writers
        /// and FillDataFromXML can fill them without any prior setup.
        /// </summary>
        public TExecutionMethods ExecutionMethodObject
        {
            get 
            {
                if (FExecutionMethodObject == null)
                {
                    FExecutionMethodObject = new TExecutionMethods();
                }
                return FExecutionMethodObject; 
            }
            set { FExecutionMethodObject = value; }
        }

        //Run Time Retrieval methods
        private TRunTimeRetrievalMethods FRunTimeRetrievalMethodObject = null;
        public TRunTimeRetrievalMethods RunTimeRetrievalMethodObject
        {
            get 
            {
                if (FRunTimeRetrievalMethodObject == null)
                {
                    FRunTimeRetrievalMethodObject = new TRunTimeRetrievalMethods();
                }
                return FRunTimeRetrievalMethodObject; 
            }
            set { FRunTimeRetrievalMethodObject = value; }
        }

        //Order and Termination
        private TOrderAndTermination FOrderAndTerminationObject = null;
        public TOrderAndTermination OrderAndTerminationObject
        {
            get 
            {
                if (FOrderAndTerminationObject == null)
                {
                    FOrderAndTerminationObject = new TOrderAndTermination();
                }
                return FOrderAndTerminationObject; 
            }
            set { FOrderAndTerminationObject = value; }
        }

        //BestAlternativeCriterias
        private TBestAlternativeCriterias FBestAlternativeCriteriasObject = null;
        public TBestAlternativeCriterias BestAlternativeCriteriasObject
        {
            get 
            {
                if (FBestAlternativeCriteriasObject == null)
                {
                    FBestAlternativeCriteriasObject = new TBestAlternativeCriterias();
                }
                return FBestAlternativeCriteriasObject; 
            }
            set { FBestAlternativeCriteriasObject = value; }
        }

        //SQLToTestRun
        private TSQLToTestRun FSQLToTestRunObject = null;
        public TSQLToTestRun SQLToTestRunObject
        {
            get 
            {
                if (FSQLToTestRunObject == null)
                {
                    FSQLToTestRunObject = new TSQLToTestRun();
                }
                return FSQLToTestRunObject; 
            }
            set { FSQLToTestRunObject = value; }
        }

        /// <summary>
        /// Writes the five groups with no enclosing element; callers put CustomizedSetup,
        /// CustomizedCurrentSetup or TestRunCriteria around them. The order matches the one in
        /// TSystemSettings.ToXML.
        /// </summary>
        internal void ToXML(XmlWriter _Writer)
        {
            //Execuion Method
            if (ExecutionMethodObject != null)
                ExecutionMethodObject.ToXML(_Writer);

            //Run Time Retrieval methods
            if (RunTimeRetrievalMethodObject != null)
                RunTimeRetrievalMethodObject.ToXML(_Writer);

            //Order and Termination
            if (OrderAndTerminationObject != null)
                OrderAndTerminationObject.ToXML(_Writer);

            //Best Alternative Criterias
            if (BestAlternativeCriteriasObject != null)
                BestAlternativeCriteriasObject.ToXML(_Writer);

            //SQLToTestRun
            if (SQLToTestRunObject != null)
                SQLToTestRunObject.ToXML(_Writer);

        }

        /// <summary>
        /// Starts at the reader's current node without searching; the do-while handles that node
        /// before the first Read. Each recognized child is passed on as a subtree. The loop breaks
        /// on a CustomizedSetup or TestRunCriteria end tag, or ends when the reader is exhausted.
        /// </summary>
        internal void FillDataFromXML(XmlReader _Reader)
        {
            do
            {
                _Reader.MoveToContent();
                if (_Reader.NodeType == XmlNodeType.Element)
                {
                    if (_Reader.Name == "ExecutionMethod")
                    {
                        ExecutionMethodObject.FillDataFromXML(_Reader.ReadSubtree());
                    }
                    else if (_Reader.Name == "RetrievalMethod")
                    {
                        RunTimeRetrievalMethodObject.FillDataFromXML(_Reader.ReadSubtree());
                    }
                    else if (_Reader.Name == "OrderTermination")
                    {
                        OrderAndTerminationObject.FillDataFromXML(_Reader.ReadSubtree());
                    }
                    else if (_Reader.Name == "BestAlternativeCriteria")
                    {
                        BestAlternativeCriteriasObject.FillDataFromXML(_Reader.ReadSubtree());
                    }
                    else if (_Reader.Name == "SQLToExecute")
                    {
                        SQLToTestRunObject.FillDataFromXML(_Reader.ReadSubtree());
                    }
                }
                else if (_Reader.NodeType == XmlNodeType.EndElement)
                    if (_Reader.Name.Equals("CustomizedSetup") || _Reader.Name.Equals("TestRunCriteria"))
                        break;
            }
            while (_Reader.Read());
        }
    }

    /// <summary>
    /// Symptom answers from the usage-symptom page. Symptom starts as RunTime, and the two nullable
    /// flags start null, which the ExpertSystem_ getters treat like false and TSystemSettings.ToXML
    /// writes as False.
    /// </summary>
    public class TSymptoms
    {
        private Symptoms FSymptom = Symptoms.RunTime;
        public Symptoms Symptom
        {
            get { return FSymptom; }
            set { FSymptom = value; }
        }

        private Boolean? FAffectOtherSQL = null;
        /// <summary>
        /// When true, ExpertSystem_OptimizationGoal returns CPUUsedBySession whatever the symptom
        /// is.
        /// </summary>
        public Boolean? AffectOtherSQL
        {
            get { return FAffectOtherSQL; }
            set { FAffectOtherSQL = value; }
        }

        private Boolean? FFlushBufferCache = null;
        /// <summary>
        /// When true, turns a Run2If test-run method into Run1AndFlush and leaves the other methods
        /// unchanged.
        /// </summary>
        public Boolean? FlushBufferCache
        {
            get { return FFlushBufferCache; }
            set { FFlushBufferCache = value; }
        }
    }
}
