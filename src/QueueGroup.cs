/*
 * Converts queue job groups to and from XML and keeps them in memory. QueueGroups parses a Groups
 * document. It keeps each Group element both as its raw XML string and as a QueueGroup built from
 * that string, and toXML rebuilds a Groups document from the current collection. QueueGroup reads
 * its own fields and its Tasks list from a Group element and writes them back under the same
 * element names, with -1 marking numeric values that were never set. The small static classes at
 * the end map best-alternative criteria between integers, enum values and resource text.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Represent One Job Group in Queue Mgr
    /// </summary>
    public class QueueGroups : Quest.Tuning.Oracle.Common.IGroups
    {
        #region === [Private Variables] ==========================================
        /// <summary>
        /// Raw XML of each loaded Group element, in document order. Only FillDatafromXML fills it,
        /// so AddGroup and RemoveGroup leave it unchanged.
        /// </summary>
        private List<string> FGroupXMLs;
        /// <summary>
        /// Parsed groups. The field is public, so callers can also change it directly instead of
        /// going through AddGroup and RemoveGroup.
        /// </summary>
        public List<QueueGroup> FGroupCollection;
        /// <summary>
        /// The whole document last passed to FillDatafromXML, or null if nothing has been loaded.
        /// </summary>
        private string FOrgXML;
        /// <summary>
        /// toXML writes this as the FirstLoaded attribute. It starts true and changes only through
        /// the FirstLoaded property; FillDatafromXML does not read the attribute back.
        /// </summary>
        private bool FFirstLoaded;
        #endregion

        /// <summary>
        /// Chains to the parameterless constructor first, so the lists exist before parsing appends
        /// to them.
        /// </summary>
        public QueueGroups(string aXML)
            : this()
        {
            FillDatafromXML(aXML);
        }

        public QueueGroups()
        {
            FOrgXML = null;
            FGroupXMLs = new List<string>();
            FGroupCollection = new List<QueueGroup>();
            FFirstLoaded = true;
        }

        public List<string> GroupXMLs
        {
            get { return FGroupXMLs; }
        }

        public QueueGroup this[int Index]
        {
            get
            {
                // Valid indexes run from 0 to Count-1. With three groups, index 3 or -1 throws the
                // OutOfBound message.
                if (Index >= 0 && Index < FGroupCollection.Count)
                {
                    return (QueueGroup)FGroupCollection[Index];
                }
                else
                {
                    throw (new Exception(rcQueueCommon.OutOfBound));
                }
            }
        }

        public int Count
        {
            get { return FGroupCollection.Count; }
        }

        public string OrgXML
        {
            get { return FOrgXML; }
        }

        public bool FirstLoaded
        {
            get { return FFirstLoaded; }
            set { FFirstLoaded = value; }
        }

        /// <summary>
        /// Builds a Groups root that carries FirstLoaded and inserts each group's own XML unparsed
        /// through WriteRaw. It calls toXML(false) so no second Groups wrapper is nested inside.
        /// </summary>
        public string toXML()
        {
            StringBuilder XMLBuilder = new StringBuilder();
            using (XmlWriter aMsgWriter = XmlWriter.Create(XMLBuilder, TXMLOperator.InterWriteSettings))
            {
                aMsgWriter.WriteStartDocument();
                aMsgWriter.WriteStartElement("Groups");
                aMsgWriter.WriteAttributeString("FirstLoaded", FFirstLoaded.ToString());
                if (FGroupCollection != null)
                {
                    if (FGroupCollection.Count > 0)
                    {
                        foreach (QueueGroup g in FGroupCollection)
                        {
                            aMsgWriter.WriteRaw(g.toXML(false));
                        }
                    }
                }
                aMsgWriter.WriteEndElement();
                aMsgWriter.WriteEndDocument();
                aMsgWriter.Close();
                return XMLBuilder.ToString();
            }
        }

        /// <summary>
        /// Appends to the existing lists rather than replacing them, so loading the same document
        /// twice lists every group twice. Only FOrgXML is overwritten.
        /// </summary>
        public void FillDatafromXML(string aXML)
        {
            FOrgXML = aXML;
            String GroupXML;
            using (StringReader stringReader = new StringReader(aXML))
            using (XmlReader XMLReader = XmlReader.Create(stringReader))
            {
                // Nothing is added if the document has no Groups node.
                if (TXMLOperator.gotoNode(XMLReader, "Groups"))
                {
                    while (!XMLReader.EOF)
                    {
                        // MoveToContent skips whitespace and comments. Each Group element is
                        // handed to readNodeTreeString, and any other node is passed with a single
                        // Read.
                        XMLReader.MoveToContent();
                        if (XMLReader.NodeType == XmlNodeType.Element && XMLReader.Name == "Group")
                        {
                            // The same string goes into GroupXMLs and into a new QueueGroup, so
                            // after loading both lists hold matching entries at matching
                            // positions.
                            GroupXML = TXMLOperator.readNodeTreeString(XMLReader);
                            FGroupXMLs.Add(GroupXML);
                            FGroupCollection.Add(new QueueGroup(GroupXML));
                        }
                        else
                            XMLReader.Read();
                    }
                }
            }
        }

        /// <summary>
        /// Returns a fresh, empty QueueGroup without adding it; pass it to AddGroup to include it
        /// in the collection.
        /// </summary>
        public Quest.Tuning.Oracle.Common.IGroup GetNewGroup()
        {
            return new QueueGroup();
        }

        public Quest.Tuning.Oracle.Common.IGroup GetGroup(int Index)
        {
            Quest.Tuning.Oracle.Common.IGroup ret = null;
           
            // An Index at or past Count yields null instead of throwing. A negative Index still
            // reaches the list indexer, which throws ArgumentOutOfRangeException.
            if (Index < FGroupCollection.Count)
            {
                ret = FGroupCollection[Index];
            }

            return ret;
        }

        /// <summary>
        /// Only QueueGroup instances are accepted. Any other IGroup, or null, returns false and
        /// leaves the list unchanged, and duplicates are not checked.
        /// </summary>
        public bool AddGroup(Quest.Tuning.Oracle.Common.IGroup aGroup)
        {
            bool ret = false;

            if (aGroup is QueueGroup)
            {
                FGroupCollection.Add((QueueGroup)aGroup);
            
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Returns true for any QueueGroup, even one that was not in the list, because the result
        /// of List.Remove is not used.
        /// </summary>
        public bool RemoveGroup(Quest.Tuning.Oracle.Common.IGroup aGroup)
        {
            bool ret = false;

            if (aGroup is QueueGroup)
            {
                FGroupCollection.Remove((QueueGroup)aGroup);
                ret = true;
            }

            return ret;
        }



        /// <summary>
        /// The test amounts to Index &lt; Count. With three groups, Index 2 gives 3 &gt;= 3 and is
        /// cloned, while Index 3 returns null. A negative Index passes the test and makes the list
        /// indexer throw.
        /// </summary>
        public Quest.Tuning.Oracle.Common.IGroup GetaCloneGroupWithoutJobs(int Index)
        {
            QueueGroup ret = null;

            if (FGroupCollection.Count != 0 &&
                FGroupCollection.Count >= (Index + 1))
            {
                ret = (QueueGroup)FGroupCollection[Index].CloneWithoutJobs();
            }
           
            return ret;
        }

    }

    public class QueueGroup : Quest.Tuning.Oracle.Common.IGroup
    {
        #region === [Private Variables] ==========================================
        private string FGroupID;
        private string FGroupName;
        private string FDescription;
        private TOptQStatus FGroupStatus;
        private DateTime FCreateDT;
        private DateTime FModifyDT;
        private TBaseCommon.ProductModule FOrigin;
        private int FTotalJobs;
        /// <summary>
        /// -1 is the "not set" value for every cost, ratio and job count here. The parser also
        /// stores -1 when cost or ratio text is empty.
        /// </summary>
        private float FOriginalCost = -1F;
        private float FBestAltCost = -1F;
        private float FTimesImprovementInTime = -1F;
        private float FTimesImprovementInCost = -1F;
        private int FJobsWithImprovement = -1;
        private int FJobsWithNoImprovement = -1 ;
        private int FJobsNotOptimized = -1;
        /// <summary>
        /// A TimeSpan of minus one millisecond is the "not set" value for both elapsed times.
        /// </summary>
        private TimeSpan FOriginalElapsedTime = new TimeSpan(0, 0, 0, 0, -1);
        private TimeSpan FBestAltElapsedTime =  new TimeSpan(0, 0, 0, 0, -1);
        private JobInfos FGroupJobs;
        private String FOrgXML;
        /// <summary>
        /// Nothing in this class reads or writes this field. It is not part of the XML, and
        /// CloneWithoutJobs does not copy it.
        /// </summary>
        public TMessageLocation WorkflowDestination;
        #endregion

        public QueueGroup()
        {
            FGroupID = null;
            FGroupName = null;
            FDescription = null;
            FGroupStatus = TOptQStatus.Default;
            FCreateDT = new DateTime();
            FModifyDT = new DateTime();
            FOrigin = TBaseCommon.ProductModule.Default;
            // Repeats the field initializers and also sets FTotalJobs to -1, so a new group
            // reports -1 rather than 0 jobs until a count is loaded or set.
            FTotalJobs = -1;
            FOriginalCost = -1;
            FBestAltCost = -1;
            FTimesImprovementInTime = -1;
            FTimesImprovementInCost = -1;
            FJobsWithImprovement = -1;
            FJobsWithNoImprovement = -1;
            FJobsNotOptimized = -1;
            FOriginalElapsedTime = new TimeSpan(0, 0, 0, 0, -1);
            FBestAltElapsedTime = new TimeSpan(0, 0, 0, 0, -1);
            FGroupJobs = new JobInfos();
            FOrgXML = null;
        }

        /// <summary>
        /// Builds a group holding one job under the given ID. The JobInfo object itself is added,
        /// not a copy, and a null job leaves the group empty.
        /// </summary>
        public QueueGroup(string ID, JobInfo ji)
            : this()
        {
            FGroupID = ID;
            if (ji!=null)
            {
                FGroupJobs.AllJobInfos.Add(ji);
            }
        }

        public QueueGroup(string aXML)
            : this()
        {
            FillDatafromXML(aXML);
        }

        /// <summary>
        /// Merges every Task element into FGroupJobs. A task whose JobID matches an existing job
        /// refills that JobInfo from the task XML; otherwise the new JobInfo is appended. For
        /// example, tasks with IDs A, B, A add A and B, then refill A.
        /// </summary>
        private void LoadGroupJobs(string aXML)
        {
            JobInfo ji = null;
            string JobXML = string.Empty;

            using (StringReader stringReader = new StringReader(aXML))
            using (XmlReader XMLReader = XmlReader.Create(stringReader))
            {
                // Stops at the end of input or at the closing Tasks tag, whichever comes first.
                while (!XMLReader.EOF
                        && !(XMLReader.NodeType == XmlNodeType.EndElement && XMLReader.Name == "Tasks")
                    )
                {
                    XMLReader.MoveToContent();
                    if (XMLReader.NodeType == XmlNodeType.Element && XMLReader.Name == "Task")
                    {
                        JobXML = string.Empty;
                        JobXML = TXMLOperator.readNodeTreeString(XMLReader);
                        // This JobInfo serves to learn the task's JobID. On a match it is dropped
                        // and the existing object is refilled instead, so references to that
                        // object held elsewhere see the new data.
                        ji = new JobInfo(JobXML);
                        bool Added = false;
                        for (int i = 0; i < FGroupJobs.AllJobInfos.Count; i++)
                        {
                            if (FGroupJobs.AllJobInfos[i].JobID == ji.JobID)
                            {
                                FGroupJobs.AllJobInfos[i].FillfromXML(JobXML);
                                Added = true;
                                break;
                            }
                        }
                        if (!Added)
                        {
                            FGroupJobs.AllJobInfos.Add(ji);
                        }
                    }
                    else
                        XMLReader.Read();
                }
            }
        }

        #region[ === [Public Functions] ==========================================]
        /// <summary>
        /// Reads the known child elements of the first Group node in any order. Unknown elements
        /// are ignored, and a field with no element keeps its current value. Several fields accept
        /// two element names.
        /// </summary>
        public void FillDatafromXML(string aXML)
        {
            using (StringReader stringReader = new StringReader(aXML))
            using (XmlReader XMLReader = XmlReader.Create(stringReader))
            {
                FOrgXML = aXML;
                if (TXMLOperator.gotoNode(XMLReader, "Group"))
                {
                    do
                    {
                        XMLReader.MoveToContent();
                        if (XMLReader.NodeType == XmlNodeType.Element)
                        {
                            if(XMLReader.Name == "Group")
                            {
                                // The ID is taken only when the node right after the Group start
                                // tag is named ID.
                                XMLReader.Read();
                                if(XMLReader.Name == "ID")
                                {
                                    FGroupID = TXMLOperator.readNodeValue(XMLReader);
                                }
                            }
                            else if (XMLReader.Name == "Name")
                            {
                                FGroupName = TXMLOperator.readNodeValue(XMLReader);
                            }
                            else if(XMLReader.Name == "Desc")
                            {
                                FDescription = TXMLOperator.readNodeValue(XMLReader);
                            }
                            else if(XMLReader.Name == "Status")
                            {
                                FGroupStatus = OptQStatusConversion.StringToOptQStatus(TXMLOperator.readNodeValue(XMLReader));
                            }
                            else if (XMLReader.Name == "CreateTime" || XMLReader.Name == "CreateDateTime")
                            {
                                FCreateDT = TXMLOperator.readNodeValueToDateTime(XMLReader);
                            }
                            else if (XMLReader.Name == "LastModified" || XMLReader.Name == "LastModifiedDateTime")
                            {
                                FModifyDT = TXMLOperator.readNodeValueToDateTime(XMLReader);
                            }
                            else if (XMLReader.Name == "Origin")
                            {
                                int val = -1;
                                // TryParse sets val to 0 when the text is not an integer, so an
                                // empty or non-numeric Origin becomes module value 0, not -1.
                                Int32.TryParse(TXMLOperator.readNodeValue(XMLReader), out val);
                                FOrigin = (TBaseCommon.ProductModule)val;
                            }
                            else if (XMLReader.Name == "TotalJobs")
                            {
                                string v = TXMLOperator.readNodeValue(XMLReader);
                                // TotalJobs has no empty-text check; the text always goes through
                                // TryParseIntWithConversion.
                                FTotalJobs = TCommon.TryParseIntWithConversion(v);
                            }
                            else if (XMLReader.Name == "OriginalCost")
                            {
                                string v = TXMLOperator.readNodeValue(XMLReader);
                                // Empty text maps to -1, the same "not set" value the constructor
                                // uses; any other text goes through TryParseFloatWithConversion.
                                if (v== String.Empty)
                                    FOriginalCost = -1;
                                else
                                    FOriginalCost = TCommon.TryParseFloatWithConversion(v);
                            }
                            else if (XMLReader.Name == "BestAltCost")
                            {
                                string v = TXMLOperator.readNodeValue(XMLReader);
                                if (v == String.Empty)
                                    FBestAltCost = -1;
                                else
                                    FBestAltCost = TCommon.TryParseFloatWithConversion(v);
                            }
                            else if (XMLReader.Name == "TimesOfImprovementInTime")
                            {
                                string v = TXMLOperator.readNodeValue(XMLReader);
                                if (v == String.Empty)
                                    FTimesImprovementInTime = -1;
                                else
                                    FTimesImprovementInTime = TCommon.TryParseFloatWithConversion(v);
                            }
                            else if (XMLReader.Name == "TimesOfImprovementInCost")
                            {
                                string v = TXMLOperator.readNodeValue(XMLReader);
                                if (v == String.Empty)
                                    FTimesImprovementInCost = -1;
                                else
                                    FTimesImprovementInCost = TCommon.TryParseFloatWithConversion(v);
                            }
                            else if (XMLReader.Name == "JobsWithImprovement")
                            {
                                string v = TXMLOperator.readNodeValue(XMLReader);
                                FJobsWithImprovement = TCommon.TryParseIntWithConversion(v);
                            }
                            else if (XMLReader.Name == "JobsOptimizedWithNoImprovement" || XMLReader.Name == "JobsWithNoImprovement")
                            {
                                string v = TXMLOperator.readNodeValue(XMLReader);
                                FJobsWithNoImprovement = TCommon.TryParseIntWithConversion(v);
                            }
                            else if (XMLReader.Name == "JobsNotOptimized")
                            {
                                string v = TXMLOperator.readNodeValue(XMLReader);
                                FJobsNotOptimized = TCommon.TryParseIntWithConversion(v);
                            }
                            
                            else if (XMLReader.Name == "OriginalElaspedTime")
                            {
                                string v = TXMLOperator.readNodeValue(XMLReader);
                                // The text is a number of days, so "0.5" gives a TimeSpan of 12
                                // hours. The element names use the spelling Elasped, and toXML
                                // writes no matching element.
                                FOriginalElapsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(v));
                            }
                            else if (XMLReader.Name == "BestAltElaspedTime")
                            {
                                string v = TXMLOperator.readNodeValue(XMLReader);
                                FBestAltElapsedTime = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(v));
                                
                            }
                            else if (XMLReader.Name == "Tasks")
                            {
                                // ReadOuterXml hands the whole Tasks subtree, including its own
                                // tags, to LoadGroupJobs and moves the reader past it.
                                LoadGroupJobs(XMLReader.ReadOuterXml());
                            }
                        }
                    } while (XMLReader.Read());
                }
            }
         
        }
        #endregion

        public string GroupID
        {
            get { return FGroupID; }
            set { FGroupID = value; }
        }

        public string GroupName
        {
            get { return FGroupName; }
            set { FGroupName = value; }
        }

        public string Description
        {
            get { return FDescription; }
            set { FDescription = value; }
        }

        public TOptQStatus GroupStatus
        {
            get { return FGroupStatus; }
            set { FGroupStatus = value; }
        }

        public DateTime CreateDT
        {
            get { return FCreateDT; }
            set { FCreateDT = value; }
        }

        public DateTime ModifyDT
        {
            get { return FModifyDT; }
            set { FModifyDT = value; }
        }

        public TBaseCommon.ProductModule Origin
        {
            get { return FOrigin; }
            set { FOrigin = value; }
        }

        /// <summary>
        /// Holds the loaded or assigned count; it is not recomputed from GroupJobs.
        /// </summary>
        public int TotalJob
        {
            get { return FTotalJobs; }
            set { FTotalJobs = value; }
        }


        public float OriginalCost
        {
            get { return FOriginalCost; }
            set { FOriginalCost = value; }
        }

        public float BestAltCost
        {
            get { return FBestAltCost; }
            set { FBestAltCost = value; }
        }

        public float TimeImprovementInTime
        {
            get { return FTimesImprovementInTime; }
            set { FTimesImprovementInTime = value; }
        }

        public float TimeImprovementInCost
        {
            get { return FTimesImprovementInCost; }
            set { FTimesImprovementInCost = value; }
        }

        public int JobsWithImprovement
        {
            get { return FJobsWithImprovement; }
            set { FJobsWithImprovement = value; }
        }

        public int JobsWithNoImprovement
        {
            get { return FJobsWithNoImprovement; }
            set { FJobsWithNoImprovement = value; }
        }

        public int JobsNotOptimized
        {
            get { return FJobsNotOptimized; }
            set { FJobsNotOptimized = value; }
        }


        public TimeSpan OriginalElapsedTime
        {
            get { return FOriginalElapsedTime; }
            set { FOriginalElapsedTime = value; }
        }

        public TimeSpan BestAltElapsedTime
        {
            get { return FBestAltElapsedTime; }
            set { FBestAltElapsedTime = value; }
        }

        public JobInfos GroupJobs
        {
            get { return FGroupJobs; }
            set { FGroupJobs = value; }
        }

        /// <summary>
        /// just place holder, not used in queue workload level
        /// </summary>
        public string ConnectionProfile
        {
            // Always empty, and the setter discards what it is given.
            get { return string.Empty; }
            set { }
        }

        public string OrgXML
        {
            get { return FOrgXML; }
        }

        /// <summary>
        /// Searches by JobID and returns the first match. If nothing matches it returns a new empty
        /// JobInfo rather than null, so a miss cannot be detected by a null check.
        /// </summary>
        public JobInfo getJob(string aJobID)
        {
            JobInfo ret = new JobInfo();

            for (int i = 0; i < FGroupJobs.AllJobInfos.Count; i++)
            {
                if (aJobID == FGroupJobs.AllJobInfos[i].JobID)
                {
                    ret = FGroupJobs.AllJobInfos[i];
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Wraps the group in a Groups element, so the result is a complete one-group document.
        /// </summary>
        public string toXML()
        {
            return this.toXML(true);
        }

        /// <summary>
        /// Null ID, Name and Desc are omitted. Every other scalar is written, -1 values included,
        /// as HtmlEncoded text inside CDATA. Tasks is written only when there is at least one job,
        /// and the elapsed times are not written at all.
        /// </summary>
        public string toXML(bool addTag)
        {
            StringBuilder XMLBuilder = new StringBuilder();
            using (XmlWriter aMsgWriter = XmlWriter.Create(XMLBuilder, TXMLOperator.InterWriteSettings))
            {
                aMsgWriter.WriteStartDocument();
                if (addTag)
                    aMsgWriter.WriteStartElement("Groups");
                aMsgWriter.WriteStartElement("Group");
                if (FGroupID != null)
                {
                    aMsgWriter.WriteStartElement("ID");
                    aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FGroupID));
                    aMsgWriter.WriteEndElement();
                }
                if (FGroupName != null)
                {
                    aMsgWriter.WriteStartElement("Name");
                    aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FGroupName));
                    aMsgWriter.WriteEndElement();
                }
                if (FDescription != null)
                {
                    aMsgWriter.WriteStartElement("Desc");
                    aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FDescription));
                    aMsgWriter.WriteEndElement();
                }
                aMsgWriter.WriteStartElement("Status");
                // Status and Origin are written as integers; Status is read back through
                // StringToOptQStatus and Origin through Int32.TryParse.
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(((Int32)FGroupStatus).ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("CreateDateTime");
                // DateTime.ToString follows the current culture's format, and
                // readNodeValueToDateTime reads that text back on load.
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FCreateDT.ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("LastModifiedDateTime");
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FModifyDT.ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("Origin");
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode((((int)FOrigin)).ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("TotalJobs");
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FTotalJobs.ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("OriginalCost");
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FOriginalCost.ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("BestAltCost");
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FBestAltCost.ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("TimesOfImprovementInTime");
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FTimesImprovementInTime.ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("TimesOfImprovementInCost");
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FTimesImprovementInCost.ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("JobsWithImprovement");
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FJobsWithImprovement.ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("JobsWithNoImprovement");
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FJobsWithNoImprovement.ToString()));
                aMsgWriter.WriteEndElement();

                aMsgWriter.WriteStartElement("JobsNotOptimized");
                aMsgWriter.WriteCData(TXMLOperator.HtmlEncode(FJobsNotOptimized.ToString()));
                aMsgWriter.WriteEndElement();

                if (FGroupJobs != null)
                {
                    if (FGroupJobs.AllJobInfos.Count > 0)
                    {
                        aMsgWriter.WriteStartElement("Tasks");
                        for (int ji = 0; ji < FGroupJobs.AllJobInfos.Count; ji++)
                        {
                            // Each job's XML is inserted unparsed inside the Tasks element.
                            aMsgWriter.WriteRaw(FGroupJobs.AllJobInfos[ji].toXML());
                        }
                        aMsgWriter.WriteEndElement();
                    }
                }
                aMsgWriter.WriteEndElement();
                if (addTag)
                    aMsgWriter.WriteEndElement();
                aMsgWriter.WriteEndDocument();
                aMsgWriter.Close();
                return XMLBuilder.ToString();
            }
        }

        /// <summary>
        /// Returns the live list, so adding to it or removing from it changes this group.
        /// </summary>
        public List<JobInfo> getJobsList()
        {
            return FGroupJobs.AllJobInfos;
        }

        public bool ContainsJob(string JobID)
        {
            bool ret = false;

            for (int i = 0; i < FGroupJobs.AllJobInfos.Count; i++)
            {
                if (FGroupJobs.AllJobInfos[i].JobID == JobID)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Copies every scalar field and the original XML. The jobs, the two elapsed times and
        /// WorkflowDestination are not copied; they keep the constructor defaults of an empty job
        /// list, minus one millisecond and the field's default.
        /// </summary>
        public Quest.Tuning.Oracle.Common.IGroup CloneWithoutJobs()
        {
            QueueGroup ret = new QueueGroup();

            ret.FGroupID = this.FGroupID;
            ret.FGroupName = this.FGroupName;
            ret.FDescription = this.FDescription;
            ret.FGroupStatus = this.FGroupStatus;
            ret.FCreateDT = this.FCreateDT;
            ret.FModifyDT = this.FModifyDT;
            ret.FOrigin = this.FOrigin;
            ret.FTotalJobs = this.FTotalJobs;
            ret.FOriginalCost = this.FOriginalCost;
            ret.FBestAltCost = this.FBestAltCost;
            ret.FTimesImprovementInTime = this.FTimesImprovementInTime;
            ret.FTimesImprovementInCost = this.FTimesImprovementInCost;
            ret.FJobsWithImprovement = this.FJobsWithImprovement;
            ret.FJobsWithNoImprovement = this.FJobsWithNoImprovement;
            ret.FJobsNotOptimized = this.FJobsNotOptimized;
            ret.FOrgXML = this.FOrgXML; 
            return ret;
        }

        /// <summary>
        /// Splits the group into one QueueGroup per job. Each carries only this group's ID and that
        /// one JobInfo object, with all other fields at constructor defaults. Three jobs give an
        /// array of three single-job groups, and an empty group gives an empty array.
        /// </summary>
        public Object[] ToJobInfoArray()
        {
            Object[] ret = new object[FGroupJobs.AllJobInfos.Count];
            QueueGroup qg;
            for (int i = 0; i <= FGroupJobs.AllJobInfos.Count - 1; i++)
            {
                qg = new QueueGroup(FGroupID, FGroupJobs.AllJobInfos[i]);
                ret[i] = qg;
            }
            return ret;
        }
    }

    public static class BestAltCriteriaConv
    {
        /// <summary>
        /// Maps -1 through 4 onto the matching enum values. Any other integer, such as 7, falls
        /// back to Default, just like -1.
        /// </summary>
        public static TBestAltCriteria IntToBestAltCriteria(int _BestAltCriteria)
        {
            if (_BestAltCriteria == -1) return TBestAltCriteria.Default;
            if (_BestAltCriteria == 0) return TBestAltCriteria.None;
            if (_BestAltCriteria == 1) return TBestAltCriteria.UserSelected;
            if (_BestAltCriteria == 2) return TBestAltCriteria.ElapseTime;
            if (_BestAltCriteria == 3) return TBestAltCriteria.ResponseTime;
            if (_BestAltCriteria == 4) return TBestAltCriteria.PlanCost;
            return TBestAltCriteria.Default;
        }
    }


    public static class TBestAltCriteria_ToString_TempForReport
    {
        /// <summary>
        /// Same mapping as TBestAltCriteria_ToString, but the strings come from
        /// rcQueueCommon_TempForReport. None, Default and any other value give an empty string.
        /// </summary>
        public static String Text(TBestAltCriteria aCriteria)
        {
            string ret = string.Empty;

            switch (aCriteria)
            {
                case TBestAltCriteria.ElapseTime:
                    ret = rcQueueCommon_TempForReport.TBestAltCrit_ElapseTime;
                    break;
                case TBestAltCriteria.ResponseTime:
                    ret = rcQueueCommon_TempForReport.TBestAltCrit_ResponseTime;
                    break;
                case TBestAltCriteria.UserSelected:
                    ret = rcQueueCommon_TempForReport.TBestAltCrit_UserSelected;
                    break;
                case TBestAltCriteria.PlanCost:
                    ret = rcQueueCommon_TempForReport.TBestAltCrit_Plan;
                    break;
                default:
                    ret = "";
                    break;
            }

            return ret;
        }
    }

      public static class TBestAltCriteria_ToString
    {
        /// <summary>
        /// Returns resource text from rcQueueCommon for the four selectable criteria. None, Default
        /// and any other value give an empty string.
        /// </summary>
        public static String Text(TBestAltCriteria aCriteria)
        {
            string ret = string.Empty;

            switch (aCriteria)
            {
                case TBestAltCriteria.ElapseTime:
                    ret = rcQueueCommon.TBestAltCrit_ElapseTime;
                    break;
                case TBestAltCriteria.ResponseTime:
                    ret = rcQueueCommon.TBestAltCrit_ResponseTime;
                    break;
                case TBestAltCriteria.UserSelected:
                    ret = rcQueueCommon.TBestAltCrit_UserSelected;
                    break;
                case TBestAltCriteria.PlanCost:
                    ret =  rcQueueCommon.TBestAltCrit_Plan;
                    break;
                default:
                    ret = "";
                    break;
            }

            return ret;
        }
    }

}
