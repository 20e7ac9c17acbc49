/*
 * Turns a list of job records into a table of four connection-profile names per job, fills arrays
 * with one repeated value, and builds the XML text for a console group holding a single SQL-text
 * scan job. The XML builders read the queue data directory and file extensions from the shared
 * TParaQueue.Instance, so that instance must be ready before they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public static class ListOfJobInfo
    {
        /// <summary>
        /// Returns one row per job, in list order, with four entries: ConnectionProfile, then the
        /// Opt, Exe and PA profiles, each replaced by ConnectionProfile when null. Only null
        /// triggers the fallback; an empty string is copied as is. An empty list yields an empty
        /// outer array.
        /// </summary>
        public static string[][] ConnectionProfileToArray(List<JobInfo> aList_JobInfo)
        {
            string[][] lReturnArray = new string[aList_JobInfo.Count][];

            for (int i = 0; i <= aList_JobInfo.Count - 1; i++)
            {
                // Example: ConnectionProfile "A", OptConnectionProfile null, ExeConnectionProfile
                // "B" and ConnectionProfileForPA null give the row {"A", "A", "B", "A"}.
                lReturnArray[i] = new string[4];
                lReturnArray[i][0] = aList_JobInfo[i].ConnectionProfile;
                if (aList_JobInfo[i].OptConnectionProfile == null)
                {
                    lReturnArray[i][1] = aList_JobInfo[i].ConnectionProfile;
                }
                else
                {
                    lReturnArray[i][1] = aList_JobInfo[i].OptConnectionProfile;
                }
                if (aList_JobInfo[i].ExeConnectionProfile == null)
                {
                    lReturnArray[i][2] = aList_JobInfo[i].ConnectionProfile;
                }
                else
                {
                    lReturnArray[i][2] = aList_JobInfo[i].ExeConnectionProfile;
                }
                if (aList_JobInfo[i].ConnectionProfileForPA == null)
                {
                    lReturnArray[i][3] = aList_JobInfo[i].ConnectionProfile;
                }
                else
                {
                    lReturnArray[i][3] = aList_JobInfo[i].ConnectionProfileForPA;
                }

            }


            return lReturnArray;
        }

        /// <summary>
        /// Every slot holds the same aCommand reference, so a change made through one slot shows in
        /// all of them. An aLoop of 0 gives an empty array, and a negative aLoop makes the
        /// allocation throw.
        /// </summary>
        public static object[] UIActionsToArray(object aCommand, int aLoop)
        {
            object[] lReturnArray = new object[aLoop];

            for (int i = 0; i <= aLoop - 1; i++)
            {
                lReturnArray[i] = aCommand;
            }

            return lReturnArray;
        }

        /// <summary>
        /// The loop is what puts an empty string in each slot, since a new string array starts with
        /// null entries.
        /// </summary>
        public static string[] EmptyStringToArray(int aLoop)
        {
            string[] lReturnArray = new string[aLoop];

            for (int i = 0; i <= aLoop - 1; i++)
            {
                lReturnArray[i] = "";
            }

            return lReturnArray;
        }

        //Build Add Job Command from Scan Buffer
        public static string BuildCommandAddJobFromScanBuffer(string aScanBufferText,
                                                              string aParsingSchema, string aScanObjectName,
                                                              string aScanSchemaPath, string aParsingSchemaEXE)
        {
            // Sets the job up as a SQL-text paste scan named by aScanObjectName, carrying the
            // schema path and both parsing schemas.
            CommonScanJob lJob = new CommonScanJob();

            lJob.JobType = TCommonScanJobType.SQLFrom;
            lJob.JobSubType = TCommonScanJobSubType.stSLPasteScan;
            lJob.Name = aScanObjectName;
            lJob.FromSQLText = aScanBufferText;
            lJob.PathORSchema = aScanSchemaPath;
            lJob.ParsingSchema = aParsingSchema;
            lJob.ParsingSchemaEXE = aParsingSchemaEXE;

            // The CommonScanJobs initializer adds lJob to the collection the group already holds
            // rather than assigning a new one. The method returns the group's toXML text.
            return new CommonScanGroup()
            {
                GroupSource = TGroupSource.gsConsole,
                GroupPath = TParaQueue.Instance.QueueDataDirectory,
                JobDefFileExt = TParaQueue.Instance.JobDefFileExt,
                SpoolFileExt = TParaQueue.Instance.SpoolFileExt,

                CommonScanJobs = { lJob },
            }.toXML();
        }

        public static string BuildCommandAddJobFromScanBuffer(string aScanBufferText, string aParsingSchema)
        {
            CommonScanJob lJob = new CommonScanJob();

            lJob.JobType = TCommonScanJobType.SQLFrom;
            lJob.JobSubType = TCommonScanJobSubType.stSLPasteScan;
            // Unlike the five-argument overload, the SQL text itself becomes the job name, and
            // PathORSchema and ParsingSchemaEXE keep whatever CommonScanJob sets by default.
            lJob.Name = aScanBufferText;
            lJob.FromSQLText = aScanBufferText;
            lJob.ParsingSchema = aParsingSchema;


            return new CommonScanGroup()
            {
                GroupSource = TGroupSource.gsConsole,
                GroupPath = TParaQueue.Instance.QueueDataDirectory,
                JobDefFileExt = TParaQueue.Instance.JobDefFileExt,
                SpoolFileExt = TParaQueue.Instance.SpoolFileExt,

                CommonScanJobs = { lJob },
            }.toXML();
        }
    }






}
