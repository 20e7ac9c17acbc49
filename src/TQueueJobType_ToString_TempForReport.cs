/*
 * Gives the same mapping from TScanObjectType to display text as TQueueJobType_ToString.Text, case
 * for case. The only difference is that each member is read from rcWorkflowCommon_TempForReport
 * instead of rcWorkflowCommon. One switch assigns the matching member and the method returns it,
 * and values without a case return the empty string.
 */
using System.Collections.Generic;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    #region TQueueJobType_ToString_TempForReport
    /// <summary>
    /// temp for QGR report issue
    /// </summary>
    public static class TQueueJobType_ToString_TempForReport
    {
        /// <summary>
        /// Converts a type of the scan object to a string value that is 
        /// displayed in the jobs view.
        /// </summary>
        /// <param name="aST"></param>
        /// <returns></returns>
        public static string Text(TScanObjectType aST)
        {
            // Empty start: any value without a case returns "", with no default branch.
            string res = "";
            switch (aST)
            {
                // The case list matches TQueueJobType_ToString.Text, but the two are separate
                // copies and nothing in the code links them. A case added or changed there needs
                // the same change here.
                case TScanObjectType.FileBinary: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_Binary; break; }
                case TScanObjectType.FileBuffer: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_Buffer; break; }
                case TScanObjectType.FileCobol: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_Cobol; break; }
                case TScanObjectType.FileSQLPlus: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_SQLPlus; break; }
                // FileUnknown and ObjectUnknown both read TCommonScanJobSubType_Unknown, so they
                // return the same text.
                case TScanObjectType.FileUnknown: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_Unknown; break; }
                // InspectorUnknown, ScannerUnknown and PARepository read TCommonScanJobType
                // members, while the others read SubType members.
                case TScanObjectType.InspectorUnknown: { res = rcWorkflowCommon_TempForReport.TCommonScanJobType_Inspector; break; }
                case TScanObjectType.None: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_NOTAssigned; break; }
                case TScanObjectType.ObjectFunction: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_Function; break; }
                case TScanObjectType.ObjectMView: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_MView; break; }
                case TScanObjectType.ObjectPackage: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_Package; break; }
                case TScanObjectType.ObjectProcedure: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_Procedure; break; }
                case TScanObjectType.ObjectTrigger: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_Trigger; break; }
                case TScanObjectType.ObjectUnknown: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_Unknown; break; }
                case TScanObjectType.ObjectView: { res = rcWorkflowCommon_TempForReport.TCommonScanJobSubType_View; break; }
                case TScanObjectType.ScannerUnknown: { res = rcWorkflowCommon_TempForReport.TCommonScanJobType_Scanner; break; }
                case TScanObjectType.PARepository: { res = rcWorkflowCommon_TempForReport.TCommonScanJobType_PARepository; break; }
            }
            // Returns the matched member, or "" when no case matched.
            return res;
        }
    }
    #endregion
}
