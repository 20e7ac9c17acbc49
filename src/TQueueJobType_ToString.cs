/*
 * Gives the display text for a TScanObjectType with one switch that reads a static member of
 * rcWorkflowCommon for each handled value and returns it. File and Object values read SubType
 * members. InspectorUnknown, ScannerUnknown and PARepository read job-type members, and None reads
 * the NOTAssigned member. The class has no fields, so calls share nothing and need no order.
 */
using System;
using System.Collections.Generic;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    #region TQueueJobType_ToString
    /// <summary>
    /// Display text for the types of scan objects
    /// </summary>
    public static class TQueueJobType_ToString
    {
        /// <summary>
        /// Converts a type of the scan object to a string value that is 
        /// displayed in the jobs view.
        /// </summary>
        /// <param name="aST"></param>
        /// <returns></returns>
        public static string Text(TScanObjectType aST)
        {
            // Starts as the empty string, so a value with no case below is returned as "". There
            // is no default branch and no exception.
            string res = "";
            switch (aST)
            {
                //--------------------------------------------------
                // File
                //--------------------------------------------------
                case TScanObjectType.FileBinary:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_Binary; break;
                    }
                case TScanObjectType.FileBuffer:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_Buffer; break;
                    }
                case TScanObjectType.FileCobol:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_Cobol; break;
                    }
                case TScanObjectType.FileSQLPlus:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_SQLPlus; break;
                    }
                // FileUnknown and ObjectUnknown below both read TCommonScanJobSubType_Unknown, so
                // the returned text alone cannot tell the two values apart.
                case TScanObjectType.FileUnknown:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_Unknown; break;
                    }
                //--------------------------------------------------
                // Inspector
                //--------------------------------------------------
                case TScanObjectType.InspectorUnknown:
                    {
                        // InspectorUnknown reads the Inspector job-type member rather than a
                        // SubType member. ScannerUnknown below works the same way with the Scanner
                        // member.
                        res = rcWorkflowCommon.TCommonScanJobType_Inspector; break;
                    }
                case TScanObjectType.None:
                    {
                        // None maps to the NOTAssigned member and so returns that text. Only
                        // values with no case at all fall back to the empty string.
                        res = rcWorkflowCommon.TCommonScanJobSubType_NOTAssigned; break;
                    }
                //--------------------------------------------------
                // Object
                //--------------------------------------------------
                case TScanObjectType.ObjectFunction:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_Function; break;
                    }
                case TScanObjectType.ObjectMView:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_MView; break;
                    }
                case TScanObjectType.ObjectPackage:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_Package; break;
                    }
                case TScanObjectType.ObjectProcedure:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_Procedure; break;
                    }
                case TScanObjectType.ObjectTrigger:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_Trigger; break;
                    }
                case TScanObjectType.ObjectUnknown:
                    {
                        // Same member as FileUnknown above, so the File and Object unknowns
                        // display identically.
                        res = rcWorkflowCommon.TCommonScanJobSubType_Unknown; break;
                    }
                case TScanObjectType.ObjectView:
                    {
                        res = rcWorkflowCommon.TCommonScanJobSubType_View; break;
                    }
                //--------------------------------------------------
                // Scanner
                //--------------------------------------------------
                case TScanObjectType.ScannerUnknown:
                    {
                        res = rcWorkflowCommon.TCommonScanJobType_Scanner; break;
                    }
                case TScanObjectType.PARepository:
                    {
                        // PARepository reads a job-type member, like the Inspector and Scanner
                        // cases, not a SubType member.
                        res = rcWorkflowCommon.TCommonScanJobType_PARepository; break;
                    }
            } // switch
            // Returns the member chosen by the matching case, or "" when none matched.
            return res;
        }
    }
    #endregion
}
