/*
 * Holds compile-time string constants for the queue-group screens: a column-group key, message
 * texts, layout file names and control names, with no methods or state.
 */
#region Import Directives
using System.Collections.Generic;
using System.Collections;
#endregion Import Directives
namespace Quest.Tuning.Oracle.Queue
{
	#region Public types

	// ConstQueueGroupMidUI - plays the role of a place that keeps all the const values common to the MidUIs

    public static class ConstQueueGroupMidUI
	{
		#region Const string colgroupName
		/// <summary>
		/// Constant values are inlined into referencing assemblies, so changing one means
		/// rebuilding them. Here the value starts lowercase while the field name starts uppercase.
		/// </summary>
		public const string ColgroupName                                                         = "colgroupName";
		#endregion

		#region Error msg string
		public const string DoReturn_Queue_GetQueueGroupDetailList_Update                        = "Do Return_Queue_GetQueueGroupDetailList_Update";
		/// <summary>
		/// Two of these messages end in ": " and act as prefixes. Appending "X" to this one gives
		/// "Unhandle case in ExecuteInUIFromUserControl - TQueueControllerActions: X". The others
		/// are complete sentences as they stand.
		/// </summary>
		public const string UnhandleCaseInExecuteInUIFromUserControlTQueueControllerActions     = "Unhandle case in ExecuteInUIFromUserControl - TQueueControllerActions: ";
		public const string ShowStatusWithErrorWhenGetQueueGroups                               = "Show status with error when get QueueGroups";
		public const string QueueGroupsCannotBeRetrieved                                         = "Queue Groups cannot be retrieved";
		public const string QueueGroupDetailListCannotBeRetrieved                                = "Queue Group Detail List cannot be retrieved";
		public const string UnhandleCaseInExecuteInUIFromUserControlTQueueUItoUIActions         = "Unhandle case in ExecuteInUIFromUserControl - TQueueUItoUIActions: ";
		#endregion

		#region Windom name and others

		public const string TblGroupList                              = "tblGroupList";
		/// <summary>
		/// Four values are file names ending in ".xml". The rest are bare identifiers without an
		/// extension.
		/// </summary>
		public const string QueueGroupGridXml                         = "QueueGroupGrid.xml";
		public const string QueueGroupBarXml                          = "QueueGroupBar.xml";
		public const string QueueGroupLayoutXml                       = "QueueGroupLayout.xml";
		public const string QueueBaseLayoutXml                        = "QueueBaseLayout.xml";
        /// <summary>
        /// From here on, each value equals its field name exactly, for example tlwGroupList holds
        /// "tlwGroupList". Above, TblGroupList and ColgroupName differ from their values in the
        /// case of the first letter.
        /// </summary>
        public const string tlwGroupList                              = "tlwGroupList";
        public const string toolWindow1                               = "toolWindow1";
        public const string aTreeMidUI                                = "aTreeMidUI";
        public const string FQueueStatusBar1                          = "FQueueStatusBar1";
        public const string panOptimizerBase                          = "panOptimizerBase" ;
        public const string aQueueDesc                                = "aQueueDesc";
        public const string aQueueMidUI                               = "aQueueMidUI";
        public const string aQueueGroupMidUI                          = "aQueueGroupMidUI";
        public const string aJobMidUI                                 = "aJobMidUI";
        public const string tlwContent                                = "tlwContent";
        public const string toolWindow2                               = "toolWindow2";
        public const string toolWindowContainer1                      = "toolWindowContainer1";
        public const string toolWindowContainer2                      = "toolWindowContainer2";
        public const string ucQueueBaseUI                             = "ucQueueBaseUI";
		#endregion

	}
	#endregion
}
