/*
 * Shows the batch-optimization queue as a tree: a fixed "create new task" node, a batch-list root,
 * group nodes under the root and job nodes under each group. Two DataTables (groups and group
 * jobs) are kept in step with those nodes. Groups and jobs load lazily: each unloaded parent
 * carries a dummy child, and expanding it sends a request through the controller. The reply
 * arrives in stages: Wait removes the dummy, Update adds rows and nodes, and Complete sets the
 * loaded flags, sorts and replays the last focus request. ExecuteInUIFromUserControl is the entry
 * point for these replies and for commands from sibling controls, and group-list loading is
 * coordinated through static flags and a static lock object, so all instances share that state.
 * New jobs come either from a modal wizard, which packs the chosen scan jobs into JobInfo entries
 * of at most 20 each, or from other products, whose jobs go into a new or matching group.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;

using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

using System.Collections.Generic;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;

namespace Quest.Tuning.Oracle.Queue
{
  /// <summary>
  /// Sibling controls are reached through BaseUserControlObj.ExecuteInUIToUserControl, addressed by
  /// a TQueueUserControl id; the controller is reached through ExecuteInController (synchronous,
  /// returns a result) or ExecuteInController_Dispatcher (fire and forget, result comes back later
  /// through ExecuteInUIFromUserControl).
  /// </summary>
  public class ucTreeMidUI : BaseUserControlMidLvl
  {
    #region Events and Delegates

    /// <summary>
    /// Static, so every instance of this control shares them. IsGroupLoading is raised before a
    /// group-list request is made and both flags are settled together inside lockGetGroupList by
    /// the two Complete handlers; callers test them once without the lock and again inside it.
    /// </summary>
    public static bool IsGroupListLoaded = false;
    public static bool IsGroupLoading = false;

    /// <summary>
    /// Signatures used with Control.Invoke so that tree and DataTable changes run on the thread
    /// that owns the tree; arguments are boxed into object arrays to fit them.
    /// </summary>
    private delegate void QueueGroupDelegate_NullParam();
    private delegate void QueueGroupsDelegate(object aObject);
    private delegate void QueueGroupsDelegate_TwoParams(object aObject, object bObject);
    private delegate object delegate_CreateNewTask_FromOtherProduct(object aJobInfo);

    #region parameter mgmt.

    protected bool StartingNodeChangedBySystem = false;
    /// <summary>
    /// Scratch list for SearchTreeNode: it is replaced by a new list at the start of each search
    /// and filled by the recursive GetAllTargetLevelNodes.
    /// </summary>
    private System.Collections.Generic.List<DevExpress.XtraTreeList.Nodes.TreeListNode> TargetLevelNodes = null;
    /// <summary>
    /// Fallback node: Init sets it to the new-task node and BeforeFocusNode overwrites it with each
    /// node that loses focus. ShowOnlyQueueNode refocuses it, and CreateNewTask reads its type and
    /// value when no node has focus, so it must not be null by then.
    /// </summary>
    protected TreeListNode SelectedQueueNode;
    /// <summary>
    /// Non-null only while the add-jobs wizard exists, from its creation in CreateNewTask until
    /// ReleaseAddQueueJobWizard. While it is set, a group-list error is deferred instead of shown,
    /// and the Complete handlers push the freshly loaded group list into it.
    /// </summary>
    private frmAddQueueJobWizard AddQueueJobWizard;
    /// <summary>
    /// Set only by repositoryItemTextEdit_GroupName_Enter and not cleared afterwards, so it keeps
    /// pointing at the last rename editor; ValidateTreeList reads and rewrites its text and
    /// ModifyTreeNode compares incoming names against it.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit FEditor;
    public enum TBatchOptimizerSubUnit
    {
      None = 0,
      BatchOptimizer = 1,
    }

    /// <summary>
    /// Reset to BatchOptimizer by the constructor, Init and the workflow add path.
    /// </summary>
    public TBatchOptimizerSubUnit NodeToShowUponEntering = TBatchOptimizerSubUnit.None;
    /// <summary>
    /// Static flag raised when the group list reports an error while the wizard is open; the next
    /// root expansion or left click on the root cell shows the warning and lowers the flag.
    /// </summary>
    private static bool DelayShowStatusError = false;
    /// <summary>
    /// FocusTreeNode records every request here (type and value) before searching, and both
    /// Complete handlers replay the pair, so a request for a node that was not yet in the tree is
    /// retried once loading finishes. FTargetNodeType starts null, and a null type makes the replay
    /// return at once.
    /// </summary>
    private bool FIsGoFocusNode = false;
    private object FTargetNodeType = null;
    private object FTargetNodeValue = null;

    /// <summary>
    /// The batch-list root appended by Init; its dummy child is what makes the root expandable
    /// before any group is loaded.
    /// </summary>
    private TreeListNode FQueueRootNode;
    /// <summary>
    /// Static switch: the Queue_GroupToTree_SendQueueGroups_Wait case raises it, the two
    /// ReceiveQueueGroupsFromQueueGroupMid handlers ignore their data unless it is raised, and the
    /// Complete handler lowers it under lockGetGroupList.
    /// </summary>
    private static bool IsReceivingQueueGroupsFromQueueGroupMid = false;
    #endregion parameter mgmt.

    #region Tree Display

    //Node icons
    private const int imgIdxNoImage = -1;
    /// <summary>
    /// Image indexes used for group nodes, picked by GetStatusImageIdx; imgIdxNoImage (-1) leaves a
    /// node without an image.
    /// </summary>
    private const int imgIdxComplete = 12;
    private const int imgIdxWorking = 13;
    private const int imgIdxNoComplete = 11;
    private const int imgIdxBlank = 15;
    private const int imgIdxPaused = 16;
    private const int imgIdxPausing = 17; // opening bug 89258: adding processing states of running batches.

    /// <summary>
    /// Image indexes for job nodes, five per job family in the order Review, Working, Complete,
    /// Pause, Abort; GetJobTypeImage chooses one from a scan-object type and a
    /// TNodeIconForJobStatus.
    /// </summary>
    private const int C_Buffer_Review = 19;
    private const int C_Buffer_Working = 20;
    private const int C_Buffer_Complete = 21;
    private const int C_Buffer_Pause = 22;
    private const int C_Buffer_Abort = 23;

    private const int C_Fie_Review = 24;
    private const int C_File_Working = 25;
    private const int C_File_Complete = 26;
    private const int C_File_Pause = 27;
    private const int C_File_Abort = 28;

    private const int C_DB_Review = 29;
    private const int C_DB_Working = 30;
    private const int C_DB_Complete = 31;
    private const int C_DB_Pause = 32;
    private const int C_DB_Abort = 33;

    private const int C_Profiler_Review = 34;
    private const int C_Profiler_Working = 35;
    private const int C_Profiler_Complete = 36;
    private const int C_Profiler_Pause = 37;
    private const int C_Profiler_Abort = 38;

    private const int C_PA_Review = 39;
    private const int C_PA_Working = 40;
    private const int C_PA_Complete = 41;
    private const int C_PA_Pause = 42;
    private const int C_PA_Abort = 43;

    private const int C_Scanner_Review = 44;
    private const int C_Scanner_Working = 45;
    private const int C_Scanner_Complete = 46;
    private const int C_Scanner_Pause = 47;
    private const int C_Scanner_Abort = 48;

    /// <summary>
    /// Icon category for a job. GetJobStatusImageIdx reduces every TOptQStatus to Review, Working,
    /// Complete, Paused or Abort; New, Saved and Modified have no branch in GetJobTypeImage, so
    /// they would produce imgIdxNoImage.
    /// </summary>
    enum TNodeIconForJobStatus
    {
      Review = 0,
      Working = 1,
      Complete = 2,
      Paused = 3,
      Abort = 4,
      New = 5,
      Saved = 6,
      Modified = 7
    };

    TMessageLocation FControllerMessageLocation;

    /// <summary>
    /// BatchOptList is used as the parent node id when group nodes are appended, which expects the
    /// batch-list root to hold id 1, the second node appended by Init after the new-task node.
    /// </summary>
    private enum TParentNodeID
    {
      CreateNewTask = 0,
      CreateNewTun = -1, //str101 saved
      SingleSQLList = -1,
      BatchOptList = 1
    }   

    /// <summary>
    /// Explicit cast, so it throws InvalidCastException if BaseUserControlObj is not a
    /// ucQueueBaseUI; it gives access to ConcurrentManipulationWithCounting, which answers every
    /// rename, delete and pause check here.
    /// </summary>
    public ucQueueBaseUI QueueBaseUI
    {
      get
      {
        return (ucQueueBaseUI)BaseUserControlObj;
      }
    }

    /// <summary>
    /// Group whose job list is being requested. trvQueueTree_BeforeExpand sets it before calling
    /// Action_OnTree(ExpandGroupTree), and the Queue_GetJobListHeader_Wait case reads it to find
    /// that group's dummy job node, so it must be set first.
    /// </summary>
    string FGroupIDforGetJob = String.Empty;
    /// <summary>
    /// Set by AddJobs to the group (or the focused job's parent group) that the wizard should
    /// preselect.
    /// </summary>
    string SelectedGroupID = String.Empty;
    /// <summary>
    /// Name captured by btnRenameGroup_ItemClick when editing starts; ValidateTreeList writes it
    /// back whenever a rename is refused or rejected.
    /// </summary>
    string BeforeRenamingGroupName = String.Empty;
    
    #endregion Tree Display

    #region Action
    /// <summary>
    /// ExpandTree and ExpandGroupTree select the load requests in Action_OnTree; DeleteGroup and
    /// ChangeGroupName select the concurrency check in IsActionAllowed.
    /// </summary>
    private enum TAction
    {
      ExpandTree,
      ExpandGroupTree,
      DeleteGroup,
      ChangeGroupName,
    };

    private enum TActionScope
    {
      AllHighlighted,
      All,
      AllSelected,
    }

        #endregion

        /// <summary>
        /// Builds the designer components, attaches the shared tree popup actions to popTreeMenu
        /// and subscribes the tree to custom font changes; in design mode it returns before any of
        /// this.
        /// </summary>
        public ucTreeMidUI()
    {
      if (DesignMode == true) return;

      InitializeComponent();

      NodeToShowUponEntering = TBatchOptimizerSubUnit.BatchOptimizer;


      //[40619]

      TCommonPopupActions.TreeList.AttachMenu(barManager1, popTreeMenu, trvQueueTree as DevExpress.XtraTreeList.TreeList);

      CustomFontUtil.Subscribe(CustomFontUserType.TuningLab, this.trvQueueTree);
    }

    /// <summary>
    /// Check if the action can be conducted considering the mutual exclusive behaviour (Concurrent Check).
    /// </summary>
    /// <param name="aActionWantToPerform">the action to conduct</param>
    /// <param name="aKeyList">the key</param>
    /// <returns></returns>
    private ConcurrentSearchingRtn IsActionAllowed(TAction aActionWantToPerform, List<List<String>> aKeyList, ref List<TConcurrentSearchingObj> aSearchingObjList)
    {
      // Registers one TConcurrentSearchingObj per key list with the parent control's concurrency
      // manager and returns its verdict. Callers go ahead only on NeuSolo. On return
      // aSearchingObjList holds the registered objects, which the manager may have changed through
      // the ref.
      aSearchingObjList = new List<TConcurrentSearchingObj>();
      TConcurrentSearchingObj aSearchingObj;
      ConcurrentSearchingRtn bCheckResult = ConcurrentSearchingRtn.NeuSolo;
      // An empty key list returns NoBatchID without consulting the manager or showing a message;
      // callers treat it as not allowed because it is not NeuSolo.
      if (aKeyList.Count <= 0)
      {
        bCheckResult = ConcurrentSearchingRtn.NoBatchID;
        return bCheckResult;
      }
      // Actions other than DeleteGroup and ChangeGroupName register nothing and return NeuSolo.
      switch (aActionWantToPerform)
      {
        case TAction.DeleteGroup:
          {
            for (int bCounter = 0; bCounter < aKeyList.Count; bCounter++)
            {
              // Deleting a group is registered as a DeleteScan with the DeletingGroup marker,
              // which btnDeleteGroup_ItemClick removes again through RemoveBatchProgress when the
              // user cancels.
              aSearchingObj = new TConcurrentSearchingObj(new TConcurrentObj(aKeyList[bCounter], TJobProcessing.DeletingGroup, null), ConcurrentAction.DeleteScan);
              aSearchingObjList.Add(aSearchingObj);
            }

            bCheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
          }
          break;
        case TAction.ChangeGroupName:
          {
            for (int bCounter = 0; bCounter < aKeyList.Count; bCounter++)
            {
              aSearchingObj = new TConcurrentSearchingObj(new TConcurrentObj(aKeyList[bCounter], TJobProcessing.UpdateUserComment_Group, null), ConcurrentAction.UpdateScan);
              aSearchingObjList.Add(aSearchingObj);
            }
            bCheckResult = this.QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
          }
          break;

      }
      // Neg means a conflicting operation holds the group; the user sees the error here and the
      // caller still receives Neg.
      if (bCheckResult == ConcurrentSearchingRtn.Neg)
      {
        ShowMessage.Error(rcQueueUI.Error_ConcurrentAction_Content, rcQueueUI.Error_ConcurrentAction_Header, MessageBoxButtons.OK);
      }
      return bCheckResult;
    }

    public void Init()
    {
      // Skipped in the designer, where the tree has no runtime nodes.
      if (DesignMode == true) return;

      InitHelp();

      NodeToShowUponEntering = TBatchOptimizerSubUnit.BatchOptimizer;
      //Show Query Node First
      ShowOnlyQueueNode();
      // Node values are passed in column order: display text, value, node type. The value of a
      // top-level node is its node type name, which SearchRootNode and SearchTreeNode rely on when
      // they look up a root by its type.
      SelectedQueueNode = this.trvQueueTree.AppendNode(new Object[] { rcQueueUI.TreeNode_CreateNewTask, TNodeType.CreateNewTaskNode.ToString(), TNodeType.CreateNewTaskNode }, -1, 5, 5, -1);

      FQueueRootNode = this.trvQueueTree.AppendNode(new Object[] { rcQueueUI.TreeNode_BatchList, TNodeType.QueueRootNode.ToString(), TNodeType.QueueRootNode }, -1, 6, 6, -1);
      // Placeholder child so the root shows an expand button; its removal by DeleteFakeNode marks
      // the start of group loading.
      this.trvQueueTree.AppendNode(new Object[] { TNodeType.QueueDummyNode.ToString(), TNodeType.QueueDummyNode.ToString(), TNodeType.QueueDummyNode }, FQueueRootNode.Id);

      // Leaves the root collapsed so the first expansion raises BeforeExpand, which starts the
      // group load.
      this.trvQueueTree.CollapseAll();
    }

    private void trvQueueTree_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
    {
      // Looks up the new-task node on every cell draw, and only that node is recoloured: blue when
      // not focused, white on the focused highlight.
      TreeListNode bFormattedNode = SearchRootNode(TNodeType.CreateNewTaskNode, TNodeType.CreateNewTaskNode.ToString());

      if (bFormattedNode != null && e.Node == bFormattedNode)
      {
        if (e.Node != this.trvQueueTree.FocusedNode)
        {
          e.Appearance.ForeColor = Color.Blue;
        }
        else
        {
          e.Appearance.ForeColor = Color.White;
        }
      }
    }
    #endregion events and delegate

    /// <summary>
    /// Remembers the node that loses the focus; leaving the new task node discards its browser.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void trvQueueTree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
    {
      // Nodes without a node-type value are ignored. Each listed type, including the dummy nodes,
      // becomes SelectedQueueNode.
      if (e.OldNode != null && e.OldNode.GetValue(this.colNodeNodeType) != null)
      {
        TNodeType bNodeType = (TNodeType)e.OldNode.GetValue(this.colNodeNodeType);
        switch (bNodeType)
        {
          case TNodeType.CreateNewTaskNode:
            SelectedQueueNode = e.OldNode;
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_DiscardBrowser, TQueueUserControl.ucQueueDesc), null);
            break;
          case TNodeType.QueueRootNode:
          case TNodeType.QueueGroupNode:
          case TNodeType.QueueJobNode:
          case TNodeType.QueueDummyNode:
          case TNodeType.QueueJobDummyNode:
            {
              SelectedQueueNode = e.OldNode;
              break;
            }
        }
      }
    }

    /// <summary>
    /// Brings the matching detail control to the front for the newly focused node and sets the help
    /// topic. Each bring-to-front is sent twice: to the target control through
    /// ExecuteInUIToUserControl and upward through ExecuteInUIFromUserControl.
    /// </summary>
    private void trvQueueTree_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
    {
      if (e.Node != null && e.Node.GetValue(this.colNodeNodeType) != null)
      {
        TNodeType bNodeType = (TNodeType)e.Node.GetValue(this.colNodeNodeType);

        switch (bNodeType)
        {
          case TNodeType.CreateNewTaskNode:
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_BringUIToFront, TQueueUserControl.ucQueueDesc), null);
            BaseUserControlObj.ExecuteInUIFromUserControl(TQueueUItoUIActions.Queue_BringUIToFront, TQueueUserControl.ucQueueDesc);

            THelpFile.AssignHelpTopic(hpTree, trvQueueTree, HelpTopics.BatchOptimizeSQLCreateNewTasks);
            break;
          // The batch-list root shows the group card view rather than a detail panel.
          case TNodeType.QueueRootNode:
            DisplayCardView();

            THelpFile.AssignHelpTopic(hpTree, trvQueueTree, HelpTopics.BatchOptimizeSQLBatchList);
            break;

          case TNodeType.QueueGroupNode:
            // Invoke from the UI thread runs the refresh at once; it is skipped while the tree has
            // no window handle.
            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupDelegate_NullParam(RefreshTreeList));
            }
            // The group detail control receives the group id as a string before it is brought
            // forward.
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_GetGroupIDFromNode, TQueueUserControl.ucQueueMid), e.Node[colNodeValueMember].ToString());
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_BringUIToFront, TQueueUserControl.ucQueueMid), null);
            BaseUserControlObj.ExecuteInUIFromUserControl(TQueueUItoUIActions.Queue_BringUIToFront, TQueueUserControl.ucQueueMid);

            THelpFile.AssignHelpTopic(hpTree, trvQueueTree, HelpTopics.BatchOptimizeSQLBatch);
            break;

          case TNodeType.QueueJobNode:
            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupDelegate_NullParam(RefreshTreeList));
            }

            // Slot 0 holds the group id, slot 1 the job id, and the rest is the stored job row
            // laid out by TJobField index. With N TJobField members the array has N + 2 slots, and
            // a TJobField value f lands at index f + 2.
            object[] bObjects = new Object[System.Enum.GetValues(typeof(TJobField)).Length + 2];
            bObjects[0] = e.Node.ParentNode[colNodeValueMember].ToString();
            bObjects[1] = e.Node[colNodeValueMember].ToString();
            Dataset_FindGroupJobList(e.Node.ParentNode[colNodeValueMember].ToString(), e.Node[colNodeValueMember].ToString()).CopyTo(bObjects, 2);

            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_GetGroupAndJobIDFromNode, TQueueUserControl.ucJobMid), bObjects);
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_BringUIToFront, TQueueUserControl.ucJobMid), null);
            BaseUserControlObj.ExecuteInUIFromUserControl(TQueueUItoUIActions.Queue_BringUIToFront, TQueueUserControl.ucJobMid);

            THelpFile.AssignHelpTopic(hpTree, trvQueueTree, HelpTopics.BatchOptimizeSQLJob);
            break;
        }
        // Any focus change leaves rename mode, so a half-finished edit does not stay open on
        // another node.
        trvQueueTree.OptionsBehavior.Editable = false;
      }
    }

    /// <summary>
    /// Updates the group row and node name first, then the group icon; nothing happens while the
    /// tree has no window handle.
    /// </summary>
    private void UpdateGroupList(object bObject)
    {
      if (this.trvQueueTree.IsHandleCreated)
      {
        this.trvQueueTree.Invoke(new QueueGroupsDelegate(Dataset_UpdateGroupList), new object[] { bObject });
        this.trvQueueTree.Invoke(new QueueGroupsDelegate(UpdateTreeNodeIcon), new object[] { bObject });
      }
    }

    private void RefreshTreeList()
    {
      this.trvQueueTree.Refresh();
    }
    
    private void ShowGroupListError()
    {
      MessageBoxButtons bMsgBoxButtons = MessageBoxButtons.OK;

      bMsgBoxButtons = MessageBoxButtons.OK;
      ShowMessage.Warning(rcQueueUI.Information_RecoverFromLastError_Content, rcQueueUI.Information_RecoverFromLastError_Header, bMsgBoxButtons);
    }

    #region ExecuteInUIFromUserControl

    /// <summary>
    /// Entry point for two command families: TQueueUItoUIActions from sibling controls and
    /// TQueueControllerActions from the controller. The return value is null unless a case sets it,
    /// and the QAIT_OptQueue_Open case returns directly.
    /// </summary>
    public override object ExecuteInUIFromUserControl(object aAction, object bObject)
    {
      object retObject = null;

      // Null whenever bObject is not a QueueGroup, including for string arrays and QueueGroups
      // collections.
      QueueGroup _QueueGroup = bObject as QueueGroup;
      if (aAction is TQueueUItoUIActions)
      {
        TQueueUItoUIActions aInnerAction = (TQueueUItoUIActions)aAction;
        switch (aInnerAction)
        {
          case TQueueUItoUIActions.QueueGroupToTree_ShowQueueMidUI:
            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(FocusTreeNode), new object[] { TNodeType.QueueGroupNode, bObject });
            }
            break;

          case TQueueUItoUIActions.Queue_GoFirstReviewJob:
            this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_GoFirstReviewJob, TQueueUserControl.ucQueueMid), bObject);
            break;

          case TQueueUItoUIActions.Queue_ShowJobMidUI:
            // Expects a string array of group id then job id. Only direct children of that group
            // are searched, so a job is found only once its group's job list has been loaded.
            string[] _Value = (string[])bObject;
            TreeListNode _Group = SearchTreeNode(TNodeType.QueueGroupNode, _Value[0].ToString());
            TreeListNode _Node = null;
            if (_Group != null)
            {
              for (int i = 0; i < _Group.Nodes.Count; i++)
              {
                if ((TNodeType)_Group.Nodes[i][colNodeNodeType] == TNodeType.QueueJobNode)
                {
                  if (_Group.Nodes[i][colNodeValueMember].ToString() == _Value[1].ToString())
                  {
                    _Node = _Group.Nodes[i];
                    break;
                  }
                }
              }
            }
            if (_Node != null && this.trvQueueTree.IsHandleCreated)
            {
              // FocusTreeNode searches job nodes by id across every group, so the first loaded job
              // node with that id is the one focused.
              this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(FocusTreeNode), new object[] { TNodeType.QueueJobNode, _Node[colNodeValueMember] });
            }
            break;

          case TQueueUItoUIActions.QueueGroupToTree_DeleteGroup:
            DeleteGroups((QueueGroups)bObject);
            break;

          case TQueueUItoUIActions.Queue_UpdateGroupInfo:
            UpdateGroupList(bObject);
            break;

          case TQueueUItoUIActions.Queue_GoSummaryPage:
            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(FocusTreeNode), new object[] { TNodeType.QueueRootNode, TNodeType.QueueRootNode.ToString() });
            }
            this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_SetRowNeedFocus, TQueueUserControl.ucQueueGroupMid), null);
            break;

          case TQueueUItoUIActions.Queue_OnSummaryPage:
            // Needs a focused node; answers a boxed true only when the batch-list root has focus.
            if ((TNodeType)trvQueueTree.FocusedNode[colNodeNodeType] == TNodeType.QueueRootNode)
            {
              retObject = (object)true;
            }
            else
            {
              retObject = (object)false;
            }
            break;

          case TQueueUItoUIActions.Queue_OnWorkingGroup:
            // Returns -1 by default, 0 when a group node has focus and the queue control reports a
            // working job, 1 when a job node has focus and the job control reports working SQL;
            // the two tests exclude each other because the node type differs.
            retObject = -1;

            TNodeType _nodeType = (TNodeType)trvQueueTree.FocusedNode[colNodeNodeType];
            // test case 1: Job run; I click the same Group
            if (_nodeType == TNodeType.QueueGroupNode && (bool)this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_HaveWorkingJob, TQueueUserControl.ucQueueMid), null) == true)
            {
              retObject = 0;
            }

            // test case 2: Job run; I click the Job that was running
            if (_nodeType == TNodeType.QueueJobNode && (bool)this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_HaveWorkingSQL, TQueueUserControl.ucJobMid), null) == true)
            {
              retObject = 1;
            }
            break;

          case TQueueUItoUIActions.Queue_AddedJob:
            // Runs on the calling thread, unlike the delete cases below, which marshal through
            // Invoke.
            Dataset_AddGroupJobList(_QueueGroup);
            break;

          case TQueueUItoUIActions.Queue_DeletedJob:
            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate(Dataset_DeleteGroupJobList), new object[] { bObject });
            }
            break;

          case TQueueUItoUIActions.Queue_DeletedAllJob:
            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate(Dataset_ClearGroupJobList), new object[] { bObject });
            }
            break;

          case TQueueUItoUIActions.Queue_GoFirstReviewSQL:
            this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_GoFirstReviewSQL, TQueueUserControl.ucJobMid), bObject);
            break;

          case TQueueUItoUIActions.Queue_UpdateGroupJobInfo:
            // Refreshes the group row and icon first, then the job row and job icon.
            UpdateGroupList(bObject);

            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate(Dataset_UpdateGroupJobList), new object[] { bObject });
            }
            break;

          case TQueueUItoUIActions.Queue_GroupToTree_SendQueueGroups_Wait:
            // Returns early if loading finished or is already under way; the test is repeated
            // inside the lock so two callers cannot both start the load.
            if (IsGroupListLoaded == true || IsGroupLoading == true)
            {
              break;
            }

            IsLockGetGroupListCreated();
            lock (lockGetGroupList)
            {
              if (IsGroupLoading == false)
              {
                IsGroupLoading = true;
                //Flag to let the system know which source to use to get focus node.
                IsReceivingQueueGroupsFromQueueGroupMid = true;

                if (this.trvQueueTree.IsHandleCreated)
                {
                  this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(DeleteFakeNode), new object[] { TNodeType.QueueDummyNode, TNodeType.QueueDummyNode.ToString() });
                }
              }
            }
            break;
          case TQueueUItoUIActions.Queue_GroupToTree_SendQueueGroups_Update:
            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate(ReceiveQueueGroupsFromQueueGroupMid_Update), new object[] { bObject });
            }
            break;
          case TQueueUItoUIActions.Queue_GroupToTree_SendQueueGroups_Complete:
            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate(ReceiveQueueGroupsFromQueueGroupMid_Complete), new object[] { bObject });
            }
            break;

          default:
            TLogMessage.SendLog(LogCategory.PA, "Unhandle case in ExecuteInUIFromUserControl TQueueUItoUIActions: - " + aInnerAction.ToString());
            break;
        }
      }

      // Case from TQueueControllerActions
      if (aAction is TQueueControllerActions)
      {
        TQueueControllerActions aInnerAction = (TQueueControllerActions)aAction;
        switch (aInnerAction)
        {
          case TQueueControllerActions.Queue_GetQueueGroups_Wait:
            // Once the groups are loaded the dummy root child is already gone. Without a window
            // handle the node is removed directly on the calling thread.
            if (IsGroupListLoaded == true)
            {
              break;
            }

            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(DeleteFakeNode), new object[] { TNodeType.QueueDummyNode, TNodeType.QueueDummyNode.ToString() });
            }
            else
            {
              DeleteFakeNode(TNodeType.QueueDummyNode, TNodeType.QueueDummyNode.ToString());
            }
            break;
          case TQueueControllerActions.Queue_GetQueueGroups_Update:
            // Adds each group in the batch as a row and node; the handler always returns null.
            retObject = Return_Queue_GetQueueGroups_Update(bObject);
            break;

          case TQueueControllerActions.Queue_GetQueueGroups_Complete:
            Return_Queue_GetQueueGroups_Complete(bObject);
            break;

          case TQueueControllerActions.Queue_GetQueueGroups_CannotbeRetrieved:
            TLogMessage.SendError(LogCategory.PA, "Queue Groups cannot be retrieved");
            break;

          case TQueueControllerActions.Queue_GetQueueGroups_ShowStatusWithError:
            // While the wizard is open the warning is held back in DelayShowStatusError and shown
            // on the next root expansion or click.
            if (AddQueueJobWizard == null)
            {
              ShowGroupListError();
            }
            else
            {
              DelayShowStatusError = true;
            }
            break;

          case TQueueControllerActions.QAIT_OptQueue_OpenWithAddJobWizard:
            // bObject is handed on as the preset group, which CreateNewTask casts to QueueGroup.
            CreateNewTask(bObject, TAddJobsType.AllJobs);
            break;

            // opening bug 47753: Add job from other module
          case TQueueControllerActions.WorkFlow_AddWithAddJobWizard:
            // _QueueGroup is bObject cast with as, so it is null when the workflow sends no
            // QueueGroup and the wizard then opens without a preset group.
            WorkFlowAddWithAddJobWizard(bObject, _QueueGroup);

            break;

          case TQueueControllerActions.QAIT_OptQueue_Open:
            // Name the request
            TLogMessage.SendError(LogCategory.PA, "Queue TreeMidUI ExecuteInUI to add batch and jobs for SQL from other product");

            // identify to do UI invoke
            if (this.InvokeRequired)
            {
              return this.Invoke(new delegate_CreateNewTask_FromOtherProduct(CreateNewTask_FromOtherProduct), new object[] { bObject });
              
            }
            else
            {
              return CreateNewTask_FromOtherProduct(bObject);
            }

          case TQueueControllerActions.OptQueue_Close:
            // Saving the bar layout here persists popup-menu customizations when the queue closes.
            SaveLayout();
            break;

          case TQueueControllerActions.GroupInfo_Update:
            // Updates this tree, then forwards the same object to the group list control.
            UpdateGroupList(bObject);
            this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_UpdateGroupInfo, TQueueUserControl.ucQueueGroupMid), bObject);
            break;

          case TQueueControllerActions.Queue_GetJobListHeader_Wait:
            // Nothing to do when this group's jobs are already loaded or the tree has no handle;
            // otherwise the group's dummy job node, whose value is the group id, is removed.
            if (IsGroupJobListLoaded(FGroupIDforGetJob) == true || !this.trvQueueTree.IsHandleCreated)
            {
              break;
            }
            this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(DeleteFakeNode), new object[] { TNodeType.QueueJobDummyNode, FGroupIDforGetJob });
            break;
          case TQueueControllerActions.Queue_GetJobListHeader_Update:
            // Uses the as-cast group, so a payload of another type reaches the handler as null and
            // is ignored.
            retObject = Return_Queue_GetJobListHeader_Update(_QueueGroup);
            break;
          case TQueueControllerActions.Queue_GetJobListHeader_Complete:
            Return_Queue_GetJobListHeader_Complete(bObject);
            break;
          case TQueueControllerActions.Queue_GetJobListHeader_CannotbeRetrieved:
            TLogMessage.SendError(LogCategory.PA, "Job List Header cannot be retrieved");
            break;
          case TQueueControllerActions.Queue_GetJobListHeader_ShowStatusWithError:
            TLogMessage.SendError(LogCategory.PA, "Show status with error when get Job List Header");
            break;
          // WorkFollow_AddJob shares the default branch and is only logged.
          case TQueueControllerActions.WorkFollow_AddJob:
          default:
            TLogMessage.SendLog(LogCategory.PA, "Unhandle case in ExecuteInUIFromUserControl - TQueueControllerActions:" + aInnerAction.ToString());
            break;
        }
      }

      return retObject;
    }

    /// <summary>
    /// When the group table is still empty the work is posted with BeginInvoke to run later on the
    /// UI thread, and it then runs without checking the table again.
    /// </summary>
    private void WorkFlowAddWithAddJobWizard(object bObject, QueueGroup aQueueGroup)
    {
      if (IsEngineLoaded() == true)
      {
        WorkFlowAddWithAddJobWizardCore(bObject, aQueueGroup);
      }
      else
      {
        this.BeginInvoke(new MethodInvoker(() => WorkFlowAddWithAddJobWizardCore(bObject, aQueueGroup)));
      }
    }

    /// <summary>
    /// True when at least one group row exists; with no groups at all it stays false even after
    /// loading finishes.
    /// </summary>
    private bool IsEngineLoaded()
    {
      return this.tblGroupList.Rows.Count > 0;
    }

    private void WorkFlowAddWithAddJobWizardCore(object bObject, QueueGroup aQueueGroup)
    {
      // Kept as the fallback node that CreateNewTask reads when focus is lost while the wizard
      // opens.
      if (this.trvQueueTree.FocusedNode != null)
      {//record the focused node for using later
        SelectedQueueNode = this.trvQueueTree.FocusedNode;
      }

      NodeToShowUponEntering = TBatchOptimizerSubUnit.BatchOptimizer;
      TLogMessage.SendLog(LogCategory.PA, "Queue TreeMidUi ExecuteInUI to add batch and jobs from other module");
      // Without a group the wizard offers all job types.
      if (aQueueGroup == null)
      {
        CreateNewTask();
      }
      else if (aQueueGroup.GroupJobs.AllJobInfos[0].ScanObjectName == null)//Add from profile
      {
        CreateNewTask(bObject, TAddJobsType.SQLInspector);
      }
      else
      {
        CreateNewTask(bObject, TAddJobsType.SQLText);
      }
    }

    #endregion

    #region Helper Functions For Tree Nodes
    /// <summary>
    /// Finds the node by type and by value compared as strings, and does nothing if it is absent,
    /// so repeated calls are harmless.
    /// </summary>
    private void DeleteFakeNode(object anodetype, object anodeID)
    {
      TNodeType _nodetype = (TNodeType)anodetype;
      string _nodeID = anodeID.ToString();

      TreeListNode _node = SearchTreeNode(_nodetype, _nodeID);
      if (_node != null)
      {
        this.trvQueueTree.DeleteNode(_node);
      }
    }

    /// <summary>
    /// Renames a group node from the incoming name. While a rename editor has been used, a name
    /// equal to that editor's text is not written again; empty names, empty ids and missing nodes
    /// are skipped.
    /// </summary>
    private void ModifyTreeNode(object aObject)
    {
      QueueGroup _Group = (QueueGroup)aObject;

      if (_Group != null)
      {
        if (_Group.GroupID != null && _Group.GroupID != string.Empty)
        {
          TreeListNode _node = SearchTreeNode(TNodeType.QueueGroupNode, _Group.GroupID);
          if (_node != null)
          {
            if (_Group.GroupName != null && _Group.GroupName != string.Empty)
            {
              if (this.FEditor != null)
              {
                if (_Group.GroupName != FEditor.Text)
                {
                  _node.SetValue(colNodeDisplayMember.FieldName, _Group.GroupName);
                }
              }
              else
              {
                _node.SetValue(colNodeDisplayMember.FieldName, _Group.GroupName);
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Adds each group through Invoke; without a window handle the groups are dropped. Also called
    /// directly, with synchronously fetched groups, by CreateNewTask_FromOtherProduct.
    /// </summary>
    object Return_Queue_GetQueueGroups_Update(object aObject)
    {
      TLogMessage.SendLog(LogCategory.PA, "Do Return_Queue_GetQueueGroups_Update");

      if (aObject != null)
      {
        QueueGroups _Groups = (QueueGroups)aObject;
        if (_Groups != null)
        {
          for (int i = 0; i < _Groups.Count; i++)
          {
            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate(Dataset_AddGroupList), new object[] { _Groups[i] });
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Deletes only groups whose node is present, removing the table row first and then the node;
    /// both steps need the tree's window handle. Always returns null.
    /// </summary>
    object DeleteGroups(object aObject)
    {
      QueueGroups _Groups = (QueueGroups)aObject;
      if (_Groups != null)
      {
        for (int i = 0; i < _Groups.Count; i++)
        {
          if (_Groups[i].GroupID != null && _Groups[i].GroupID != string.Empty)
          {
            TreeListNode _node = SearchTreeNode(TNodeType.QueueGroupNode, _Groups[i].GroupID);
            if (_node != null)
            {
              if (this.trvQueueTree.IsHandleCreated)
              {
                this.trvQueueTree.Invoke(new QueueGroupsDelegate(Dataset_DeleteGroupList), new object[] { _Groups[i] });
                this.trvQueueTree.Invoke(new QueueGroupsDelegate(DeleteTreeNode), new object[] { _node });
              }
            }
          }
        }
      }

      return null;
    }

    void DeleteTreeNode(object aObject)
    {
      if (aObject != null)
      {
        // The node is deleted together with its children.
        this.trvQueueTree.DeleteNode((TreeListNode)aObject);
      }
    }
    #endregion Helper Functions

    #region "Customizing my delegates"

    /// <summary>
    /// Creates the shared static lock on first use; every block that locks lockGetGroupList calls
    /// this first because the field starts null.
    /// </summary>
    private void IsLockGetGroupListCreated()
    {
      if (lockGetGroupList == null)
      {
        lockGetGroupList = new object();
      }
    }

    /// <summary>
    /// Final stage of a group load requested through the controller. Under the lock it marks the
    /// list loaded, refreshes an open wizard's group list from the table, sorts the tree and
    /// replays the last FocusTreeNode request. FIsGoFocusNode is lowered and then raised again by
    /// the replay.
    /// </summary>
    void Return_Queue_GetQueueGroups_Complete(object aObject)
    {
      IsLockGetGroupListCreated();
      lock (lockGetGroupList)
      {
        IsGroupListLoaded = true;
        IsGroupLoading = false;
        // Read once into a local so the wizard cannot become null between the test and its use
        // when ReleaseAddQueueJobWizard clears the field.
        frmAddQueueJobWizard wizard = AddQueueJobWizard;
        if (wizard != null)
        {
          wizard._QueueGroups = GetQueueGroupsFromDataTable();
          wizard.PassInQueueGroups = wizard._QueueGroups;
        }

        if (this.trvQueueTree.IsHandleCreated)
        {
          this.trvQueueTree.Invoke(new QueueGroupDelegate_NullParam(trvQueueTree_Sorting));
        }
        FIsGoFocusNode = false;
        if (this.trvQueueTree.IsHandleCreated)
        {
          this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(FocusTreeNode), new object[] { FTargetNodeType, FTargetNodeValue });
        }
      }
    }

    void Dataset_ClearGroupList()
    {
      if (this.tblGroupList != null)
      {
        this.tblGroupList.Clear();
      }
    }
    
    /// <summary>
    /// Only the first job info is read. An existing row keeps its name and type and only takes the
    /// new status and non-null profiles, without touching the tree. A new row also gets a job node,
    /// labelled with the scan object name, under its group node, and when that group node is
    /// missing the row is added without a node.
    /// </summary>
    void Dataset_AddGroupJobList(QueueGroup _QueueGroup)
    {
      // Rejects a null group, an empty or "-1" group id, an empty job list and an empty first job
      // id.
      if (_QueueGroup != null && _QueueGroup.GroupID != null && !_QueueGroup.GroupID.Equals(String.Empty) && _QueueGroup.GroupID != "-1" &&
          _QueueGroup.GroupJobs.AllJobInfos.Count > 0 && _QueueGroup.GroupJobs.AllJobInfos[0].JobID != null && !_QueueGroup.GroupJobs.AllJobInfos[0].JobID.Equals(String.Empty))
      {
        DataRowCollection rows = this.tblGroupJobList.Rows;
        // Find takes the composite primary key in key order: group id, then job id.
        DataRow drow = rows.Find(new object[] { _QueueGroup.GroupID, _QueueGroup.GroupJobs.AllJobInfos[0].JobID });
        if (drow != null)
        {
          TOptQStatus _TOptQStatus = _QueueGroup.GroupJobs.AllJobInfos[0].Status;

          drow[this.colJobStatus] = (int)_QueueGroup.GroupJobs.AllJobInfos[0].Status;

          if (_QueueGroup.GroupJobs.AllJobInfos[0].ConnectionProfile != null)
          {
            drow[this.colConnectionProfile] = _QueueGroup.GroupJobs.AllJobInfos[0].ConnectionProfile;
          }
          if (_QueueGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile != null)
          {
            drow[this.colExeConnectionProfile] = _QueueGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile;
          }
        }
        else
        {
          DataRow drowNew = this.tblGroupJobList.NewRow();
          drowNew[this.colJobGroupID] = _QueueGroup.GroupID;
          drowNew[this.colJobID] = _QueueGroup.GroupJobs.AllJobInfos[0].JobID;
          drowNew[this.colJobName] = _QueueGroup.GroupJobs.AllJobInfos[0].JobName;

          TOptQStatus _TOptQStatus = _QueueGroup.GroupJobs.AllJobInfos[0].Status;
          drowNew[this.colJobStatus] = (int)_QueueGroup.GroupJobs.AllJobInfos[0].Status;

          TBaseCommon.ProductModule _tModuleBase = _QueueGroup.GroupJobs.AllJobInfos[0].SubmittedBy;
          drowNew[this.colSubmittedBy] = (int)_QueueGroup.GroupJobs.AllJobInfos[0].SubmittedBy;

          TScanObjectType _TScanObjectType = _QueueGroup.GroupJobs.AllJobInfos[0].ScanObjectType;
          drowNew[this.colScanObjectType] = (int)_QueueGroup.GroupJobs.AllJobInfos[0].ScanObjectType;

          drowNew[this.colScanObjectName] = _QueueGroup.GroupJobs.AllJobInfos[0].ScanObjectName;
          drowNew[this.colScanSchemaPath] = _QueueGroup.GroupJobs.AllJobInfos[0].ScanSchemaPath;
          drowNew[this.colJobNodeType] = TNodeType.QueueJobNode;
          drowNew[this.colConnectionProfile] = _QueueGroup.GroupJobs.AllJobInfos[0].ConnectionProfile;
          drowNew[this.colExeConnectionProfile] = _QueueGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile;

          this.tblGroupJobList.Rows.Add(drowNew);
          int _imageidx = imgIdxNoImage;
          TNodeIconForJobStatus _TIconForJobStatus = GetJobStatusImageIdx(_QueueGroup.GroupJobs.AllJobInfos[0].Status);
          _imageidx = GetJobTypeImage(_QueueGroup.GroupJobs.AllJobInfos[0].ScanObjectType, _TIconForJobStatus);
          TreeListNode node = SearchTreeNode(TNodeType.QueueGroupNode, _QueueGroup.GroupID);
          if (node != null)
          {
            this.trvQueueTree.AppendNode(new Object[] { _QueueGroup.GroupJobs.AllJobInfos[0].ScanObjectName, _QueueGroup.GroupJobs.AllJobInfos[0].JobID, TNodeType.QueueJobNode }, node.Id, _imageidx, _imageidx, -1);
          }
        }
      }
    }

    /// <summary>
    /// Returns an array indexed by TJobField holding connection profiles, scan type and name, and
    /// status; other slots stay null, and all slots stay null when the row is missing.
    /// </summary>
    object[] Dataset_FindGroupJobList(string GroupID, string JobID)
    {
      object[] _objs = new object[System.Enum.GetValues(typeof(TJobField)).Length];

      DataRowCollection rows = this.tblGroupJobList.Rows;
      DataRow drow = rows.Find(new object[] { GroupID, JobID });
      if (drow != null)
      {
        _objs[(int)TJobField.ConnectionProfile] = drow[this.colConnectionProfile].ToString();
        _objs[(int)TJobField.ExeConnectionProfile] = drow[this.colExeConnectionProfile].ToString();
        _objs[(int)TJobField.ScanObjectType] = (int)drow[this.colScanObjectType];
        _objs[(int)TJobField.ScanObjectName] = drow[this.colScanObjectName].ToString();
        _objs[(int)TJobField.Status] = (int)drow[this.colJobStatus];
      }
      return _objs;
    }

    /// <summary>
    /// Picks one image from five families (file, buffer, database object, inspector, scanner,
    /// repository share the layout). For example ObjectView with Paused gives C_DB_Pause, and
    /// FileBuffer with Abort gives C_Buffer_Abort. Any other type or category returns
    /// imgIdxNoImage.
    /// </summary>
    private int GetJobTypeImage(TScanObjectType jobType, TNodeIconForJobStatus aNodeIconStatus)
    {
      int image = imgIdxNoImage;

      switch (jobType)
      {
        case TScanObjectType.FileUnknown:
        case TScanObjectType.FileBinary:
        case TScanObjectType.FileCobol:
        case TScanObjectType.FileSQLPlus:
          switch (aNodeIconStatus)
          {
            case TNodeIconForJobStatus.Review:
              image = C_Fie_Review;
              break;
            case TNodeIconForJobStatus.Working:
              image = C_File_Working;
              break;
            case TNodeIconForJobStatus.Complete:
              image = C_File_Complete;
              break;
            case TNodeIconForJobStatus.Paused:
              image = C_File_Pause;
              break;
            case TNodeIconForJobStatus.Abort:
              image = C_File_Abort;
              break;
          }
          break;
        case TScanObjectType.FileBuffer:
          switch (aNodeIconStatus)
          {
            case TNodeIconForJobStatus.Review:
              image = C_Buffer_Review;
              break;
            case TNodeIconForJobStatus.Working:
              image = C_Buffer_Working;
              break;
            case TNodeIconForJobStatus.Complete:
              image = C_Buffer_Complete;
              break;
            case TNodeIconForJobStatus.Paused:
              image = C_Buffer_Pause;
              break;
            case TNodeIconForJobStatus.Abort:
              image = C_Buffer_Abort;
              break;
          }
          break;
        case TScanObjectType.ObjectUnknown:
        case TScanObjectType.ObjectProcedure:
        case TScanObjectType.ObjectPackage:
        case TScanObjectType.ObjectFunction:
        case TScanObjectType.ObjectMView:
        case TScanObjectType.ObjectTrigger:
        case TScanObjectType.ObjectView:
          switch (aNodeIconStatus)
          {
            case TNodeIconForJobStatus.Review:
              image = C_DB_Review;
              break;
            case TNodeIconForJobStatus.Working:
              image = C_DB_Working;
              break;
            case TNodeIconForJobStatus.Complete:
              image = C_DB_Complete;
              break;
            case TNodeIconForJobStatus.Paused:
              image = C_DB_Pause;
              break;
            case TNodeIconForJobStatus.Abort:
              image = C_DB_Abort;
              break;
          }
          break;
        case TScanObjectType.InspectorUnknown:
          switch (aNodeIconStatus)
          {
            case TNodeIconForJobStatus.Review:
              image = C_Profiler_Review;
              break;
            case TNodeIconForJobStatus.Working:
              image = C_Profiler_Working;
              break;
            case TNodeIconForJobStatus.Complete:
              image = C_Profiler_Complete;
              break;
            case TNodeIconForJobStatus.Paused:
              image = C_Profiler_Pause;
              break;
            case TNodeIconForJobStatus.Abort:
              image = C_Profiler_Abort;
              break;
          }
          break;
        case TScanObjectType.ScannerUnknown:
          switch (aNodeIconStatus)
          {
            case TNodeIconForJobStatus.Review:
              image = C_Scanner_Review;
              break;
            case TNodeIconForJobStatus.Working:
              image = C_Scanner_Working;
              break;
            case TNodeIconForJobStatus.Complete:
              image = C_Scanner_Complete;
              break;
            case TNodeIconForJobStatus.Paused:
              image = C_Scanner_Pause;
              break;
            case TNodeIconForJobStatus.Abort:
              image = C_Scanner_Abort;
              break;
          }
          break;
        case TScanObjectType.PARepository:
          switch (aNodeIconStatus)
          {
            case TNodeIconForJobStatus.Review:
              image = C_PA_Review;
              break;
            case TNodeIconForJobStatus.Working:
              image = C_PA_Working;
              break;
            case TNodeIconForJobStatus.Complete:
              image = C_PA_Complete;
              break;
            case TNodeIconForJobStatus.Paused:
              image = C_PA_Pause;
              break;
            case TNodeIconForJobStatus.Abort:
              image = C_PA_Abort;
              break;
          }
          break;
      }
      return image;
    }

    /// <summary>
    /// Removes the job row by its composite key, then the job node. The node is looked up by job id
    /// across all groups and deleted only when its parent's value is this group id.
    /// </summary>
    void Dataset_DeleteGroupJobList(object aObject)
    {
      if (aObject != null)
      {
        QueueGroup _QueueGroup = (QueueGroup)aObject;
        if (_QueueGroup.GroupID != null && !_QueueGroup.GroupID.Equals(String.Empty) && _QueueGroup.GroupID != "-1" &&
            _QueueGroup.GroupJobs.AllJobInfos.Count > 0 && _QueueGroup.GroupJobs.AllJobInfos[0].JobID != null && !_QueueGroup.GroupJobs.AllJobInfos[0].JobID.Equals(String.Empty))
        {
          DataRowCollection rows = this.tblGroupJobList.Rows;
          DataRow drow = rows.Find(new object[] { _QueueGroup.GroupID, _QueueGroup.GroupJobs.AllJobInfos[0].JobID });
          if (drow != null)
          {
            this.tblGroupJobList.Rows.Remove(drow);
          }

          TreeListNode node = SearchTreeNode(TNodeType.QueueJobNode, _QueueGroup.GroupJobs.AllJobInfos[0].JobID);
          if (node != null && ((object)node.ParentNode.GetValue(colNodeValueMember)).ToString() == _QueueGroup.GroupID)
          {
            this.trvQueueTree.DeleteNode(node);
          }
        }
      }
    }
    /// <summary>
    /// Deletes every row of one group. Walking backwards keeps the index valid, since Delete
    /// removes rows still in the Added state from the collection at once. Rows already Deleted or
    /// Detached are skipped. All child nodes of the group go too, the dummy included, while the
    /// group's GroupLoadStatus entry is left as it was.
    /// </summary>
    void Dataset_ClearGroupJobList(object aObject)
    {
      if (aObject != null)
      {
        QueueGroup aQueueGroup = (QueueGroup)aObject;
        if (aQueueGroup.GroupID != null && !aQueueGroup.GroupID.Equals(String.Empty) && aQueueGroup.GroupID != "-1")
        {
          for (int i = this.tblGroupJobList.Rows.Count - 1; i >= 0; i--)
          {
            if (this.tblGroupJobList.Rows[i][this.colJobGroupID].ToString() == aQueueGroup.GroupID
                && this.tblGroupJobList.Rows[i].RowState != DataRowState.Deleted
                && this.tblGroupJobList.Rows[i].RowState != DataRowState.Detached)
            {
              this.tblGroupJobList.Rows[i].Delete();
            }
          }
          TreeListNode node = SearchTreeNode(TNodeType.QueueGroupNode, aQueueGroup.GroupID);
          if (node != null)
          {
            node.Nodes.Clear();
          }
        }
      }
    }

    /// <summary>
    /// Updates status and non-null profiles of a stored job, then copies the stored scan type back
    /// into the incoming job info so the icon uses the type recorded when the job was added. The
    /// icon update gets a null node when the job is not in the tree and then does nothing.
    /// </summary>
    void Dataset_UpdateGroupJobList(object aObject)
    {
      if (aObject != null)
      {
        QueueGroup _QueueGroup = (QueueGroup)aObject;
        if (_QueueGroup.GroupID != null && !_QueueGroup.GroupID.Equals(String.Empty) && _QueueGroup.GroupID != "-1" &&
            _QueueGroup.GroupJobs.AllJobInfos.Count > 0 && _QueueGroup.GroupJobs.AllJobInfos[0].JobID != null && !_QueueGroup.GroupJobs.AllJobInfos[0].JobID.Equals(String.Empty))
        {
          DataRowCollection rows = this.tblGroupJobList.Rows;
          DataRow drow = rows.Find(new object[] { _QueueGroup.GroupID, _QueueGroup.GroupJobs.AllJobInfos[0].JobID });
          if (drow != null)
          {
            TOptQStatus _TOptQStatus = _QueueGroup.GroupJobs.AllJobInfos[0].Status;
            drow[this.colJobStatus] = (int)_QueueGroup.GroupJobs.AllJobInfos[0].Status;
            if (_QueueGroup.GroupJobs.AllJobInfos[0].ConnectionProfile != null)
            {
              drow[this.colConnectionProfile] = _QueueGroup.GroupJobs.AllJobInfos[0].ConnectionProfile;
            }
            if (_QueueGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile != null)
            {
              drow[this.colExeConnectionProfile] = _QueueGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile;
            }
            _QueueGroup.GroupJobs.AllJobInfos[0].ScanObjectType = (TScanObjectType)drow[this.colScanObjectType];
          }
          TreeListNode node = SearchTreeNode(TNodeType.QueueJobNode, _QueueGroup.GroupJobs.AllJobInfos[0].JobID);
          this.trvQueueTree.Invoke(new delegate_UpdateJobIcon(UpdateJobStatusIcon), new object[] { _QueueGroup.GroupJobs.AllJobInfos[0], node });
        }
      }
    }

    /// <summary>
    /// Rejects an empty or "-1" id and an empty name. Rows.Add throws ConstraintException if the
    /// group id already has a row, because colGroupID is the primary key.
    /// </summary>
    void Dataset_AddGroupList(object aObject)
    {
      if (aObject != null)
      {
        QueueGroup _QueueGroup = (QueueGroup)aObject;
        if (_QueueGroup.GroupID != null && !_QueueGroup.GroupID.Equals(String.Empty) && _QueueGroup.GroupID != "-1" &&
            _QueueGroup.GroupName != null && !_QueueGroup.GroupName.Equals(String.Empty))
        {
          DataRow drowNew = this.tblGroupList.NewRow();
          drowNew[this.colGroupID] = _QueueGroup.GroupID;
          drowNew[this.colGroupName] = _QueueGroup.GroupName;
          drowNew[this.colDescription] = _QueueGroup.Description;
          drowNew[this.colCreateDT] = _QueueGroup.CreateDT;
          drowNew[this.colLastModifyDT] = _QueueGroup.ModifyDT;
          drowNew[this.colOrigin] = _QueueGroup.Origin;
          drowNew[this.colNodeType] = TNodeType.QueueGroupNode;
          this.tblGroupList.Rows.Add(drowNew);
          int _imageidx = GetStatusImageIdx(_QueueGroup.GroupStatus);
          // The node value is the group id, which SearchTreeNode, FocusTreeNode and the job-list
          // requests compare against.
          TreeListNode node = this.trvQueueTree.AppendNode(new Object[] { _QueueGroup.GroupName, _QueueGroup.GroupID, TNodeType.QueueGroupNode }, (int)TParentNodeID.BatchOptList, _imageidx, _imageidx, -1);
          //Add the fake job node
          this.trvQueueTree.AppendNode(new Object[] { _QueueGroup.GroupName, _QueueGroup.GroupID, TNodeType.QueueJobDummyNode }, node.Id);
        }
      }
    }

    void Dataset_DeleteGroupList(object aObject)
    {
      if (aObject != null)
      {
        QueueGroup _QueueGroup = (QueueGroup)aObject;
        if (_QueueGroup != null && _QueueGroup.GroupID != null && !_QueueGroup.GroupID.Equals(String.Empty) && _QueueGroup.GroupID != "-1")
        {
          // Find on the single-column primary key colGroupID.
          DataRow row = this.tblGroupList.Rows.Find(_QueueGroup.GroupID);
          if (row != null)
          {
            this.tblGroupList.Rows.Remove(row);
          }
        }
      }
    }

    /// <summary>
    /// Partial update: only a non-empty name, a non-null description and a ModifyDT other than
    /// DateTime.MinValue overwrite the row. The tree node is renamed afterwards through
    /// ModifyTreeNode.
    /// </summary>
    void Dataset_UpdateGroupList(object aObject)
    {
      if (aObject != null)
      {
        QueueGroup _QueueGroup = (QueueGroup)aObject;
        if (_QueueGroup.GroupID != null && !_QueueGroup.GroupID.Equals(String.Empty) && _QueueGroup.GroupID != "-1")
        {
          for (int i = 0; i < this.tblGroupList.Rows.Count; i++)
          {
            if (this.tblGroupList.Rows[i][colGroupID].ToString() == _QueueGroup.GroupID)
            {
              if (_QueueGroup.GroupName != null && _QueueGroup.GroupName != string.Empty)
              {
                this.tblGroupList.Rows[i][this.colGroupName] = _QueueGroup.GroupName;
              }
              if (_QueueGroup.Description != null)
              {
                this.tblGroupList.Rows[i][this.colDescription] = _QueueGroup.Description;
              }
              if (_QueueGroup.ModifyDT != DateTime.MinValue)
              {
                this.tblGroupList.Rows[i][this.colLastModifyDT] = _QueueGroup.ModifyDT;
              }
              break;
            }
          }

          if (this.trvQueueTree.IsHandleCreated)
          {
            this.trvQueueTree.Invoke(new QueueGroupsDelegate(ModifyTreeNode), new object[] { aObject });
          }
        }
      }
    }

    /// <summary>
    /// Leaves the icon alone for a null group, a null id or status Default; groups rebuilt by
    /// GetQueueGroupsFromDataTable always carry Default, so they never change an icon here.
    /// </summary>
    private void UpdateTreeNodeIcon(object aObject)
    {
      QueueGroup _QueueGroup = aObject as QueueGroup;

      if (_QueueGroup != null && _QueueGroup.GroupID != null)
      {// only update tree node icon when Queue Group Status != 0(Default).
        TOptQStatus _GroupStatus = _QueueGroup.GroupStatus;
        if (_GroupStatus == TOptQStatus.Default)
        {
          return;
        }
      }
      else
      {
        return;
      }

      TreeListNode node = SearchTreeNode(TNodeType.QueueGroupNode, _QueueGroup.GroupID);

      if (node != null && _QueueGroup != null)
      {
        int _imageidx = GetStatusImageIdx(_QueueGroup.GroupStatus);
        node.ImageIndex = _imageidx;
        node.SelectImageIndex = _imageidx;
      }
    }
    /// <summary>
    /// Rebuilds fresh QueueGroup objects from the group rows. Status is always Default and every
    /// counter 0 because the table does not store them, and DBNull columns keep the QueueGroup's
    /// own defaults. Origin is stored as int and cast back to the enum.
    /// </summary>
    private QueueGroups GetQueueGroupsFromDataTable()
    {
      QueueGroups bQueueGroups = new QueueGroups();
      QueueGroup bQGroup;
      for (int i = 0; i < tblGroupList.Rows.Count; i++)
      {
        bQGroup = new QueueGroup();

        if (tblGroupList.Rows[i][colGroupID] != DBNull.Value && tblGroupList.Rows[i][colGroupID] != null)
        {
          bQGroup.GroupID = (string)tblGroupList.Rows[i][colGroupID];
        }
        if (tblGroupList.Rows[i][colGroupName] != DBNull.Value && tblGroupList.Rows[i][colGroupName] != null)
        {
          bQGroup.GroupName = (string)tblGroupList.Rows[i][colGroupName];
        }
        if (tblGroupList.Rows[i][colDescription] != DBNull.Value && tblGroupList.Rows[i][colDescription] != null)
        {
          bQGroup.Description = (string)tblGroupList.Rows[i][colDescription];
        }

        bQGroup.GroupStatus = TOptQStatus.Default;
        if (tblGroupList.Rows[i][colCreateDT] != DBNull.Value && tblGroupList.Rows[i][colCreateDT] != null)
        {
          bQGroup.CreateDT = (DateTime)tblGroupList.Rows[i][colCreateDT];
        }
        if (tblGroupList.Rows[i][colLastModifyDT] != DBNull.Value && tblGroupList.Rows[i][colLastModifyDT] != null)
        {
          bQGroup.ModifyDT = (DateTime)tblGroupList.Rows[i][colLastModifyDT];
        }
        if (tblGroupList.Rows[i][colOrigin] != DBNull.Value && tblGroupList.Rows[i][colOrigin] != null)
        {
          bQGroup.Origin = (TBaseCommon.ProductModule)(int)tblGroupList.Rows[i][colOrigin];
        }
        bQGroup.TotalJob = 0;
        bQGroup.OriginalCost = 0;
        bQGroup.BestAltCost = 0;
        bQGroup.TimeImprovementInTime = 0;
        bQGroup.TimeImprovementInCost = 0;
        bQGroup.JobsWithImprovement = 0;

        bQueueGroups.AddGroup(bQGroup);
      }
      return bQueueGroups;
    }
    #endregion Customizing my delegates

    #region Misc
    protected void ShowOnlyQueueNode()
    {
      // Batches the visibility changes into a single repaint.
      this.trvQueueTree.BeginUpdate();
      this.trvQueueTree.FocusedNode = null;
      // Only top-level nodes are visited.
      foreach (TreeListNode node in this.trvQueueTree.Nodes)
      {
        TNodeType aNodeType = (TNodeType)node.GetValue(this.colNodeNodeType);
        switch (aNodeType)
        {
          case TNodeType.CreateNewTaskNode:
          case TNodeType.QueueRootNode:
          case TNodeType.QueueGroupNode:
          case TNodeType.QueueJobNode:
          case TNodeType.QueueDummyNode:
          case TNodeType.QueueJobDummyNode:
            node.Visible = true;
            break;
        }
      }
      this.trvQueueTree.EndUpdate();
      // Restores the remembered node, which clears the focus when nothing has been remembered yet.
      this.trvQueueTree.FocusedNode = SelectedQueueNode;
    }
    #endregion Misc

    #region Tree Node Related

    /// <summary>
    /// Returns the first architecture list containing the node type, or null. A type's index in
    /// that list is the tree level where its nodes live.
    /// </summary>
    List<TNodeType> GetRelatedTreeNodeArchitecture(TNodeType aNodeType)
    {
      List<TNodeType> bTargetNodeArchi = null;
      for (int i = 0; i < QueueTreeNodeArchitecture.BatchOptimizerTreeArchitecture.Count; i++)
      {
        if (QueueTreeNodeArchitecture.BatchOptimizerTreeArchitecture[i].Contains(aNodeType))
        {
          bTargetNodeArchi = QueueTreeNodeArchitecture.BatchOptimizerTreeArchitecture[i];
          break;
        }
      }
      return bTargetNodeArchi;
    }

    /// <summary>
    /// Searches top-level nodes only, comparing values as strings.
    /// </summary>
    private TreeListNode SearchRootNode(TNodeType aNodeType, object aNodeValue)
    {
      TreeListNode node = null;
      for (int i = 0; i < this.trvQueueTree.Nodes.Count; i++)
      {
        if ((TNodeType)this.trvQueueTree.Nodes[i][colNodeNodeType] == aNodeType)
        {
          if (((object)this.trvQueueTree.Nodes[i][colNodeValueMember]).ToString() == aNodeValue.ToString())
          {
            node = this.trvQueueTree.Nodes[i];
            break;
          }
        }
      }
      return node;
    }

    /// <summary>
    /// Collects every child of the nodes at level aTargetLevel - 1. For a job search (level 2) from
    /// the root (level 0) it descends into each group (level 1) and adds that group's children.
    /// Dummy nodes are included, and callers filter them by type.
    /// </summary>
    private void GetAllTargetLevelNodes(int aTargetLevel, TreeListNode aParentNode)
    {
      if (aTargetLevel > 0 && aParentNode != null && aParentNode.Nodes.Count > 0)
      {
        if ((aTargetLevel - 1) > aParentNode.Level)
        {
          for (int i = 0; i < aParentNode.Nodes.Count; i++)
          {
            GetAllTargetLevelNodes(aTargetLevel, aParentNode.Nodes[i]);
          }
        }
        else if ((aTargetLevel - 1) == aParentNode.Level)
        {
          for (int i = 0; i < aParentNode.Nodes.Count; i++)
          {
            if (TargetLevelNodes == null)
            {
              TargetLevelNodes = new List<TreeListNode>();
            }
            TargetLevelNodes.Add(aParentNode.Nodes[i]);
          }
        }
      }
    }

    /// <summary>
    /// Finds a node by type and value. The level comes from the node's index in its architecture,
    /// the root is found by passing the first type as both type and value, and only nodes already
    /// in the tree can be found. For a group node at index 1 the candidates are the root's
    /// children; at index 0 the root itself is returned.
    /// </summary>
    private TreeListNode SearchTreeNode(TNodeType aTargetNodeType, object aTargetNodeValue)
    {
      TreeListNode node = null;

      List<TNodeType> bNodeArchitecture = GetRelatedTreeNodeArchitecture(aTargetNodeType);
      if (bNodeArchitecture != null)
      {
        int bTargetLevel = bNodeArchitecture.IndexOf(aTargetNodeType);

        DevExpress.XtraTreeList.Nodes.TreeListNode aRootNode = SearchRootNode(bNodeArchitecture[0], bNodeArchitecture[0]);
        if (aRootNode != null)
        {
          if (bTargetLevel > 0)
          {
            TargetLevelNodes = new List<TreeListNode>();
            GetAllTargetLevelNodes(bTargetLevel, aRootNode);
            for (int i = 0; i < TargetLevelNodes.Count; i++)
            {
              if ((TNodeType)TargetLevelNodes[i][colNodeNodeType] == aTargetNodeType)
              {
                if (((object)TargetLevelNodes[i][colNodeValueMember]).ToString() == aTargetNodeValue.ToString())
                {
                  node = TargetLevelNodes[i];
                  break;
                }
              }
            }
          }
          else
          {
            node = aRootNode;
          }
        }
      }
      return node;
    }
    #endregion Tree Node Related
    /// <summary>
    /// Remembers the request for replay after loading. A node that is not in the tree yet starts
    /// the group-list load when the target is the root or a group; other types are just left
    /// unfocused.
    /// </summary>
    void FocusTreeNode(object aTargetNodeType, object aTargetNodeValue)
    {
      if (aTargetNodeType == null)
      {
        return;
      }

      // Raised here and lowered by the Complete handlers just before their replay.
      FIsGoFocusNode = true;
      FTargetNodeType = aTargetNodeType;
      FTargetNodeValue = aTargetNodeValue;
      TreeListNode node = SearchTreeNode((TNodeType)(aTargetNodeType), aTargetNodeValue);
      if (node != null)
      {
        this.trvQueueTree.FocusedNode = node;
      }
      else
      {
        switch ((TNodeType)aTargetNodeType)
        {
          case TNodeType.QueueRootNode:
            Action_OnTree(TAction.ExpandTree, TActionScope.AllSelected);
            break;
          case TNodeType.QueueGroupNode:
            Action_OnTree(TAction.ExpandTree, TActionScope.AllSelected);
            break;
        }
      }
    }

    /// <summary>
    /// ExpandTree shows a deferred group-list warning first, then starts a single group-list
    /// request; callers see the result later through the Wait, Update and Complete cases.
    /// ExpandGroupTree requests the job list of FGroupIDforGetJob unless it is loaded or loading.
    /// The return value is always null.
    /// </summary>
    object Action_OnTree(TAction aTreeAction, TActionScope aScope)
    {
      object retObject = null;

      switch (aTreeAction)
      {
        case TAction.ExpandTree:

          if (DelayShowStatusError == true)
          {
            ShowGroupListError();
            DelayShowStatusError = false;
          }
          if (IsGroupListLoaded == true || IsGroupLoading == true)
          {
            break;
          }

          IsLockGetGroupListCreated();
          // Rechecked under the lock so simultaneous expansions send only one request.
          lock (lockGetGroupList)
          {
            if (IsGroupLoading == false)
            {
              IsGroupLoading = true;

              this.ExecuteInController_Dispatcher(TQueueUIActions.Queue_GetQueueGroups, new QueueGroups());
            }
          }

          break;
        case TAction.ExpandGroupTree:
          if (IsGroupJobListLoaded(FGroupIDforGetJob) == true || IsGroupJobLoading(FGroupIDforGetJob) == true)
          {
            break;
          }

          QueueGroup _QueueGroup = new QueueGroup();
          _QueueGroup.GroupID = FGroupIDforGetJob;
          // Marked as loading before the request goes out, so a second expansion of the same group
          // does not request again.
          SetGroupJobLoading(FGroupIDforGetJob, true);
          this.ExecuteInController_Dispatcher(TQueueUIActions.Queue_GetJobListHeader, _QueueGroup);
          break;
      }

      return retObject;
    }

    /// <summary>
    /// Value type, so an entry read from GroupLoadStatus is a copy; a change must be written back
    /// by index, as the two setters do.
    /// </summary>
    private struct GroupLoad
    {
      public string GroupID;
      public bool IsGroupJobListLoaded;
      public bool IsGroupJobLoading;
    }
    /// <summary>
    /// One entry per group id, created by the first query or setter for that id and not removed
    /// afterwards.
    /// </summary>
    private List<GroupLoad> GroupLoadStatus = new List<GroupLoad>();
    /// <summary>
    /// Querying also registers the group with both flags false when it has no entry yet.
    /// </summary>
    bool IsGroupJobListLoaded(string sGroupID)
    {
      GroupLoad _GroupLoad;

      _GroupLoad = new GroupLoad();
      _GroupLoad.GroupID = sGroupID;

      _GroupLoad = CheckGroupLoad(_GroupLoad);

      return _GroupLoad.IsGroupJobListLoaded;
    }
    bool IsGroupJobLoading(string sGroupID)
    {
      GroupLoad _GroupLoad;

      _GroupLoad = new GroupLoad();
      _GroupLoad.GroupID = sGroupID;
      _GroupLoad = CheckGroupLoad(_GroupLoad);

      return _GroupLoad.IsGroupJobLoading;
    }

    /// <summary>
    /// Linear search by group id. A missing id is added with both flags false, and that default
    /// state is what gets returned.
    /// </summary>
    GroupLoad CheckGroupLoad(GroupLoad gl)
    {
      bool bExisted = false;

      for (int i = 0; i < this.GroupLoadStatus.Count; i++)
      {
        if (gl.GroupID == GroupLoadStatus[i].GroupID)
        {
          bExisted = true;

          gl.IsGroupJobListLoaded = GroupLoadStatus[i].IsGroupJobListLoaded;
          gl.IsGroupJobLoading = GroupLoadStatus[i].IsGroupJobLoading;
          break;
        }
      }
      if (bExisted == false)
      {
        gl.IsGroupJobListLoaded = false;
        gl.IsGroupJobLoading = false;
        GroupLoadStatus.Add(gl);
      }

      return gl;
    }
    /// <summary>
    /// Copies the matching entry, changes the loaded flag and writes it back; a new entry starts
    /// with loading false.
    /// </summary>
    void SetGroupJobListLoaded(string sGroupID, bool bLoaded)
    {
      bool bExisted = false;
      GroupLoad _gl;
      _gl = new GroupLoad();

      for (int i = 0; i < this.GroupLoadStatus.Count; i++)
      {
        if (sGroupID == GroupLoadStatus[i].GroupID)
        {
          bExisted = true;
          _gl = GroupLoadStatus[i];
          _gl.IsGroupJobListLoaded = bLoaded;
          GroupLoadStatus[i] = _gl;
          break;
        }
      }

      if (bExisted == false)
      {
        _gl.GroupID = sGroupID;
        _gl.IsGroupJobListLoaded = bLoaded;
        _gl.IsGroupJobLoading = false;
        GroupLoadStatus.Add(_gl);
      }
    }
    /// <summary>
    /// Same copy, change and write-back as SetGroupJobListLoaded; a new entry starts with loaded
    /// false.
    /// </summary>
    void SetGroupJobLoading(string sGroupID, bool bLoading)
    {
      bool bExisted = false;
      GroupLoad _gl;
      _gl = new GroupLoad();


      for (int i = 0; i < this.GroupLoadStatus.Count; i++)
      {
        if (sGroupID == GroupLoadStatus[i].GroupID)
        {
          bExisted = true;
          _gl = GroupLoadStatus[i];
          _gl.IsGroupJobLoading = bLoading;
          GroupLoadStatus[i] = _gl;
          break;
        }
      }

      if (bExisted == false)
      {
        _gl.GroupID = sGroupID;
        _gl.IsGroupJobListLoaded = false;
        _gl.IsGroupJobLoading = bLoading;
        GroupLoadStatus.Add(_gl);
      }
    }
    private void CreateNewTask()
    {
      CreateNewTask(null, TAddJobsType.AllJobs);
    }
    /// <summary>
    /// Opens the add-jobs wizard and turns its result into JobInfo entries sent to the queue
    /// control. aQueueGroup, when given, must be a QueueGroup and selects the target group. The
    /// wizard is always released before returning.
    /// </summary>
    private void CreateNewTask(object aQueueGroup, TAddJobsType AddJobType)
    {
      QueueGroups _QueueGroups = new QueueGroups();

      QueueGroup aGroup = new QueueGroup();

      TNodeType AWasTreeListbNodeType;
      string AWasTreeListbNodeID = String.Empty;

      // Check if user has just open the Queue Module

      if (trvQueueTree.FocusedNode != null)
      {
        // Requires either a focused node or a remembered SelectedQueueNode; the remembered type
        // and id decide whether the new group is focused afterwards.
        AWasTreeListbNodeType = (TNodeType)trvQueueTree.FocusedNode[colNodeNodeType];
        AWasTreeListbNodeID = (string)trvQueueTree.FocusedNode[colNodeValueMember];
      }
      else
      {
        AWasTreeListbNodeType = (TNodeType)SelectedQueueNode[colNodeNodeType];
        AWasTreeListbNodeID = (string)SelectedQueueNode[colNodeValueMember];
      }

      // The dummy root node is removed both here and again under the lock; the second call is a
      // no-op when the first already removed it.
      if (!IsGroupListLoaded)
      {// Ensure get Queque Groups information from server before disable function.
        if (this.trvQueueTree.IsHandleCreated)
        {
          this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(DeleteFakeNode), new object[] { TNodeType.QueueDummyNode, TNodeType.QueueDummyNode.ToString() });
        }
      }

      IsLockGetGroupListCreated();

      lock (lockGetGroupList)
      {
        if (!IsGroupListLoaded)
        {// Ensure get Queque Groups information from server before disable function.
          if (this.trvQueueTree.IsHandleCreated)
          {
            this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(DeleteFakeNode), new object[] { TNodeType.QueueDummyNode, TNodeType.QueueDummyNode.ToString() });
          }
        }

        // The wizard gets the groups only when the list is loaded; otherwise it gets null, and the
        // load request below is sent only after AddQueueJobWizard is assigned so the Complete
        // handler can pass the groups into the open wizard.
        if (IsGroupListLoaded)
        {
          _QueueGroups = GetQueueGroupsFromDataTable();
        }
        else
        {
          _QueueGroups = null;
        }

        if (aQueueGroup != null)
        {
          //[40819]
          AddQueueJobWizard = new frmAddQueueJobWizard(
                  new GetInspectorGroupsDelegate(GetInspectorGroups),
                  new GetInspectorJobDelegate(GetInspectorJobs),
                  new GetScannerGroupsDelegate(GetScannerGroups),
                  new GetScannerJobDelegate(GetScannerJobs),
                  new CheckGroupPauseStatusDelegate(CheckGroupPauseStatus),
                  ((QueueGroup)aQueueGroup), _QueueGroups, AddJobType);
        }
        else
        {
          //[40819]
          AddQueueJobWizard = new frmAddQueueJobWizard(
                  new GetInspectorGroupsDelegate(GetInspectorGroups),
                  new GetInspectorJobDelegate(GetInspectorJobs),
                  new GetScannerGroupsDelegate(GetScannerGroups),
                  new GetScannerJobDelegate(GetScannerJobs),
                  new CheckGroupPauseStatusDelegate(CheckGroupPauseStatus),
                  _QueueGroups, AddJobType);
        }

        if (_QueueGroups == null)
        {
          if (!IsGroupLoading)
          {
            IsGroupLoading = true;
            if (this.trvQueueTree.IsHandleCreated)
            {
              // The table is emptied before the request so the incoming rows do not clash with the
              // primary key.
              this.trvQueueTree.Invoke(new QueueGroupDelegate_NullParam(Dataset_ClearGroupList));
            }

            this.ExecuteInController_Dispatcher(TQueueUIActions.Queue_GetQueueGroups, new QueueGroups());
          }
        }
      }//lockGetGroupList
      THelpFile.AssignHelpTopic(hpTree, AddQueueJobWizard, HelpTopics.BatchOptimizeSQLCreateNewTasks);

      // The matching exit event is sent on both the OK and the cancel path.
      Guid LoadId = UserStatisticsCollector.Instance.SendFeatureEnterEvent("BatchOptimizeSQL", "AddBatchOptimizeSQLJobs");

      if (AddQueueJobWizard.ShowDialog(this) == DialogResult.OK)
      {
        UserStatisticsCollector.Instance.SendFeatureExitEvent(LoadId, "BatchOptimizeSQL", "AddBatchOptimizeSQLJobs");

        List<CommonScanJob> _ScanBuffer = AddQueueJobWizard.AddScanJobs;

        // Custom UserStatistics
        foreach (CommonScanJob aAddScanJobs in AddQueueJobWizard.AddScanJobs)
        {
          BatchOptimizeCustomUsageStatistics.UsageStatistics_Custom_BatchOptimize_Add_Job_Type_CommonScanJob = aAddScanJobs;
          BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Add_Job_Type();
        }

        // An empty name or comment leaves the QueueGroup defaults.
        if (AddQueueJobWizard.GetQueueGroupName() != string.Empty)
        {
          aGroup.GroupName = AddQueueJobWizard.GetQueueGroupName();
        }
        if (AddQueueJobWizard.GetQueueGroupComment() != string.Empty)
        {
          aGroup.Description = AddQueueJobWizard.GetQueueGroupComment();
        }
        // A returned id of "-1" asks for a new group to be created with the chosen name.
        aGroup.GroupID = AddQueueJobWizard.GetQueueGroupID();
        // Origin follows the first job of the preset group when it has jobs, otherwise
        // SQLOptimizer; each JobInfo below takes its SubmittedBy the same way.
        if (aQueueGroup != null && ((QueueGroup)aQueueGroup).GroupJobs.AllJobInfos.Count > 0)
        {
          aGroup.Origin = ((QueueGroup)aQueueGroup).GroupJobs.AllJobInfos[0].SubmittedBy;
        }
        else
        {
          aGroup.Origin = TBaseCommon.ProductModule.SQLOptimizer;
        }

        CommonScanGroup _CommonScanGroup = new CommonScanGroup();
        _CommonScanGroup.GroupSource = TGroupSource.Queue;
        _CommonScanGroup.GroupPath = TParaQueue.Instance.QueueDataDirectory;
        _CommonScanGroup.JobDefFileExt = TParaQueue.Instance.JobDefFileExt;
        _CommonScanGroup.SpoolFileExt = TParaQueue.Instance.SpoolFileExt;

        // Packs scan jobs into JobInfo entries of at most 20. Before each job is added, a group
        // already holding a multiple of 20 is flushed and restarted. For 45 jobs: flush at the
        // 21st, flush at the 41st, leftover 5; for 40 jobs: one flush, and the leftover 20 is
        // flushed by the second branch below.
        for (int i = 0; i < _ScanBuffer.Count; i++)
        {
          if (_CommonScanGroup.CommonScanJobs.Count > 0)
          {
            if ((_CommonScanGroup.CommonScanJobs.Count % 20) == 0)   // max is 20 jobs per group
            {
              JobInfo _JobInfo1 = new JobInfo();
              if (aQueueGroup != null && ((QueueGroup)aQueueGroup).GroupJobs.AllJobInfos.Count > 0)
              {
                _JobInfo1.SubmittedBy = ((QueueGroup)aQueueGroup).GroupJobs.AllJobInfos[0].SubmittedBy;
              }
              else
              {
                _JobInfo1.SubmittedBy = TBaseCommon.ProductModule.SQLOptimizer;
              }
              // The JobInfo carries the scan jobs as the XML of the scan group, along with both
              // connection profiles chosen in the wizard.
              _JobInfo1.ScanBuffer = _CommonScanGroup.toXML();
              _JobInfo1.ConnectionProfile = AddQueueJobWizard.GetAddJobConnectionProfile();
              _JobInfo1.ExeConnectionProfile = AddQueueJobWizard.GetAddJobConnectionProfileEXE();
              aGroup.GroupJobs.AllJobInfos.Add(_JobInfo1);
              _CommonScanGroup = null;
              _CommonScanGroup = new CommonScanGroup();
              _CommonScanGroup.GroupSource = TGroupSource.Queue;
              _CommonScanGroup.GroupPath = TParaQueue.Instance.QueueDataDirectory;
              _CommonScanGroup.JobDefFileExt = TParaQueue.Instance.JobDefFileExt;
              _CommonScanGroup.SpoolFileExt = TParaQueue.Instance.SpoolFileExt;
            }
          }
          _CommonScanGroup.CommonScanJobs.Add(_ScanBuffer[i]);
        }

        // Flushes the leftover; with no scan jobs at all this still adds one JobInfo holding an
        // empty scan group.
        if (_CommonScanGroup.CommonScanJobs.Count < 20)
        {
          JobInfo _JobInfo = new JobInfo();
          if (aQueueGroup != null && ((QueueGroup)aQueueGroup).GroupJobs.AllJobInfos.Count > 0)
          {
            _JobInfo.SubmittedBy = ((QueueGroup)aQueueGroup).GroupJobs.AllJobInfos[0].SubmittedBy;
          }
          else
          {
            _JobInfo.SubmittedBy = TBaseCommon.ProductModule.SQLOptimizer;
          }
          _JobInfo.ScanBuffer = _CommonScanGroup.toXML();
          _JobInfo.ConnectionProfile = AddQueueJobWizard.GetAddJobConnectionProfile();
          _JobInfo.ExeConnectionProfile = AddQueueJobWizard.GetAddJobConnectionProfileEXE();
          aGroup.GroupJobs.AllJobInfos.Add(_JobInfo);
        }
        else if (_CommonScanGroup.CommonScanJobs.Count > 0 && (_CommonScanGroup.CommonScanJobs.Count % 20) == 0)
        {
          JobInfo _JobInfo = new JobInfo();
          if (aQueueGroup != null && ((QueueGroup)aQueueGroup).GroupJobs.AllJobInfos.Count > 0)
          {
            _JobInfo.SubmittedBy = ((QueueGroup)aQueueGroup).GroupJobs.AllJobInfos[0].SubmittedBy;
          }
          else
          {
            _JobInfo.SubmittedBy = TBaseCommon.ProductModule.SQLOptimizer;
          }
          _JobInfo.ScanBuffer = _CommonScanGroup.toXML();
          _JobInfo.ConnectionProfile = AddQueueJobWizard.GetAddJobConnectionProfile();
          _JobInfo.ExeConnectionProfile = AddQueueJobWizard.GetAddJobConnectionProfileEXE();
          aGroup.GroupJobs.AllJobInfos.Add(_JobInfo);
        }
        _CommonScanGroup = null;

        // Creates the group through the controller first, then copies its server-side id, dates,
        // status and origin; if creation fails the wizard is released and no jobs are sent.
        if (aGroup.GroupID == "-1" && aGroup.GroupName != string.Empty)
        {// Create a new group with group name
          QueueGroup newGroupInfo = new QueueGroup();

          newGroupInfo = CreateNewGroup(aGroup);
          if (newGroupInfo != null && newGroupInfo.GroupID != null)
          {
            aGroup.GroupID = newGroupInfo.GroupID;
            aGroup.CreateDT = newGroupInfo.CreateDT;
            aGroup.Description = newGroupInfo.Description;
            aGroup.GroupStatus = newGroupInfo.GroupStatus;
            aGroup.ModifyDT = newGroupInfo.ModifyDT;
            aGroup.Origin = newGroupInfo.Origin;
          }
          else
          {
            ReleaseAddQueueJobWizard();
            return;
          }
        }
        else if (this.trvQueueTree.IsHandleCreated)
        {
          TreeListNode _Node = null;
          // When a job node had focus and still sits under the target group, focus stays put;
          // otherwise the target group is focused.
          if (AWasTreeListbNodeType == TNodeType.QueueJobNode)
          {
            _Node = SearchTreeNode(TNodeType.QueueJobNode, AWasTreeListbNodeID);
          }
          if (_Node == null || ((object)_Node.ParentNode[colNodeValueMember]).ToString() != aGroup.GroupID)
          {
            this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(FocusTreeNode), new object[] { TNodeType.QueueGroupNode, aGroup.GroupID });
          }
        }

        //[40732]
        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_AddJob, TQueueUserControl.ucQueueMid), aGroup);
      }//ok
      else
      {
        UserStatisticsCollector.Instance.SendFeatureExitEvent(LoadId, "BatchOptimizeSQL", "AddBatchOptimizeSQLJobs");
      }
      ReleaseAddQueueJobWizard();
    }

    /// <summary>
    /// Clears the field before disposing, so the Complete handlers, which copy the field into a
    /// local, see null rather than a disposed wizard.
    /// </summary>
    private void ReleaseAddQueueJobWizard()
    {
      frmAddQueueJobWizard wizard = AddQueueJobWizard;
      AddQueueJobWizard = null;
      if (wizard != null)
      {
        wizard.Dispose();
      }
    }

    /// <summary>
    /// Adds one job handed over by another product without the wizard, either into a new group or
    /// into the group named after the submitting module. Returns the queue control's answer to
    /// Queue_AddJobFromQAIT, or null when the payload is null, the user cancels or group creation
    /// fails.
    /// </summary>
    private object CreateNewTask_FromOtherProduct(object aJobInfo)
    {
      JobInfo aPayLoad = (JobInfo)aJobInfo; //This was QAIT_OptQueue_Open

      if (aPayLoad != null)
      {
        QueueGroups _QueueGroups = null;

        bool bNewGroup = false;
        // First suffix tried when a generated group name is already taken.
        Int32 bGroupCounter = 2;
        string bMessage = null;
        string bGroupName = null;
        TOptQStatus bGroupState = TOptQStatus.None;

        IsLockGetGroupListCreated();

        lock (lockGetGroupList)
        {
          if (!IsGroupListLoaded)
          {// Ensure get Queque Groups information from server before disable function.
            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(DeleteFakeNode), new object[] { TNodeType.QueueDummyNode, TNodeType.QueueDummyNode.ToString() });
            }
          }
          if (IsGroupListLoaded)
          {
            _QueueGroups = GetQueueGroupsFromDataTable();
          }
          else
          {
            _QueueGroups = null;
          }

          if (_QueueGroups == null)
          {
            if (!IsGroupLoading)
            {
              IsGroupLoading = true;
              if (this.trvQueueTree.IsHandleCreated)
              {
                this.trvQueueTree.Invoke(new QueueGroupDelegate_NullParam(Dataset_ClearGroupList));
              }

              QueueGroups SendQueueGroups = new QueueGroups();
              // Unlike the dispatcher path, the groups are fetched synchronously and fed straight
              // into the Update and Complete handlers; Complete locks lockGetGroupList again,
              // which Monitor allows on the same thread.
              _QueueGroups = (QueueGroups)BaseUserControlObj.ExecuteInController.Invoke(TQueueUIActions.Queue_GetQueueGroups, SendQueueGroups);
              SendQueueGroups = null;

              Return_Queue_GetQueueGroups_Update(_QueueGroups);
              Return_Queue_GetQueueGroups_Complete(_QueueGroups);
            }
          }
        }//lockGetGroupList

        QueueGroup _threadQGroup = null;

        // With the CreateNewGroup option on, every handed-over job gets its own group named after
        // the module and the current time, or after the resource pattern for unknown modules.
        if (TParaComm.Instance.CreateNewGroup == true)//Create new group for job from other product
        {
          _threadQGroup = new QueueGroup();
          switch (aPayLoad.SubmittedBy)
          {
            case TBaseCommon.ProductModule.QAIT:
            case TBaseCommon.ProductModule.TOAD:
            case TBaseCommon.ProductModule.PerfAdvisor:
            case TBaseCommon.ProductModule.SPARadvisor:
            case TBaseCommon.ProductModule.SQLNavigator:
            case TBaseCommon.ProductModule.Spotlight:
            case TBaseCommon.ProductModule.Foglight:
              _threadQGroup.GroupName = TProductModule_ToString.Text(aPayLoad.SubmittedBy) + " " + DateTime.Now.ToString();
              break;
            default:
              _threadQGroup.GroupName = string.Format(rcQueueMidUI.UnknownGroupName, DateTime.Now.ToString());
              break;
          }

          if (_QueueGroups == null)
          {
            _QueueGroups = GetQueueGroupsFromDataTable();
          }
          bGroupName = _threadQGroup.GroupName;
          // Case-insensitive clash check. On a clash the name becomes FormatStr_Q applied to the
          // base name and the counter (2, then 3, ...), and setting i to -1 restarts the scan from
          // the first group after the loop increment.
          for (int i = 0; i < _QueueGroups.Count; i++)
          {
            if (_QueueGroups[i].GroupName.ToUpper() == _threadQGroup.GroupName.ToUpper())
            {
              _threadQGroup.GroupName = string.Format(rcQueueMidUI.FormatStr_Q, bGroupName, bGroupCounter.ToString());
              bGroupCounter++;
              i = -1;
            }
          }
          _threadQGroup.Origin = aPayLoad.SubmittedBy;
          bNewGroup = true;
        }
        else//add job to the exist group
        {
          if (_QueueGroups == null)
          {
            _QueueGroups = GetQueueGroupsFromDataTable();
          }
          // Otherwise the job joins the group whose upper-cased name equals the module name
          // computed here.
          switch (aPayLoad.SubmittedBy)
          {
            case TBaseCommon.ProductModule.QAIT:
            case TBaseCommon.ProductModule.TOAD:
            case TBaseCommon.ProductModule.PerfAdvisor:
            case TBaseCommon.ProductModule.SPARadvisor:
            case TBaseCommon.ProductModule.SQLNavigator:
            case TBaseCommon.ProductModule.Spotlight:
            case TBaseCommon.ProductModule.Foglight:
              bGroupName = TProductModule_ToString.Text(aPayLoad.SubmittedBy).ToUpper();
              break;
            default:
              bGroupName = rcQueueMidUI.Unknown;
              break;
          }
          for (int i = 0; i < _QueueGroups.Count; i++)
          {
            if (_QueueGroups[i].GroupName.ToUpper() == bGroupName)
            {
              _threadQGroup = (QueueGroup)_QueueGroups[i];
              break;
            }
          }
          // No such group yet: one is created under the plain module name, without a time stamp.
          if (_threadQGroup == null)
          {// new Unknown Group
            _threadQGroup = new QueueGroup();
            switch (aPayLoad.SubmittedBy)
            {
              case TBaseCommon.ProductModule.QAIT:
              case TBaseCommon.ProductModule.TOAD:
              case TBaseCommon.ProductModule.PerfAdvisor:
              case TBaseCommon.ProductModule.SPARadvisor:
              case TBaseCommon.ProductModule.SQLNavigator:
              case TBaseCommon.ProductModule.Spotlight:
              case TBaseCommon.ProductModule.Foglight:
                _threadQGroup.GroupName = TProductModule_ToString.Text(aPayLoad.SubmittedBy);
                break;
              default:
                _threadQGroup.GroupName = rcQueueMidUI.Unknown;
                break;
            }
            _threadQGroup.Origin = aPayLoad.SubmittedBy;

            bNewGroup = true;
          }
          else
          {
            // An existing group that is pausing or paused cannot take the job. The user may create
            // a new time-stamped group (OK) or drop the job (Cancel, returns null); a status of
            // None adds to the existing group.
            bGroupState = CheckGroupPauseStatus(_threadQGroup.GroupID);
            if (bGroupState != TOptQStatus.None)
            {
              if (bGroupState == TOptQStatus.GroupPause)
              {
                bMessage = rcQueueMidUI.FailedToAddJobToThePausedBatchDoYouWantToCreateANewBatch;
              }
              else if (bGroupState == TOptQStatus.GroupPausing)
              {
                bMessage = rcQueueMidUI.FailedToAddJobToThePausingBatchDoYouWantToCreateANewBatch;
              }
              if (ShowMessage.Question(bMessage, MessageBoxButtons.OKCancel) == DialogResult.OK)
              {
                _threadQGroup = new QueueGroup();
                switch (aPayLoad.SubmittedBy)
                {
                  case TBaseCommon.ProductModule.QAIT:
                  case TBaseCommon.ProductModule.TOAD:
                  case TBaseCommon.ProductModule.PerfAdvisor:
                  case TBaseCommon.ProductModule.SPARadvisor:
                  case TBaseCommon.ProductModule.SQLNavigator:
                  case TBaseCommon.ProductModule.Spotlight:
                  case TBaseCommon.ProductModule.Foglight:
                    _threadQGroup.GroupName = TProductModule_ToString.Text(aPayLoad.SubmittedBy) + " " + DateTime.Now.ToString();
                    break;
                  default:
                    _threadQGroup.GroupName = string.Format(rcQueueMidUI.UnknownGroupName, DateTime.Now.ToString());
                    break;
                }
                _threadQGroup.Origin = aPayLoad.SubmittedBy;
                bNewGroup = true;
              }
              else
              {
                return null;
              }
            }
          }
        }
        QueueGroup _QueueGroupEX = null;
        if (bNewGroup)
        {
          _QueueGroupEX = CreateNewGroup(_threadQGroup);
          // A null result, a null id or "-1" counts as failure.
          if (_QueueGroupEX == null || _QueueGroupEX.GroupID == null || _QueueGroupEX.GroupID == "-1")
          {
            ShowMessage.Error(rcQueueUI.FailedToCreateBatchForTheJob, rcQueueUI.AddJobFailed, MessageBoxButtons.OK);
            return null;
          }          
        }
        else if (this.IsHandleCreated)
        {
          // An existing group is focused here; a new one was already focused by CreateNewGroup.
          this.Invoke(new QueueGroupsDelegate_TwoParams(FocusTreeNode), new object[] { TNodeType.QueueGroupNode, _threadQGroup.GroupID });
        }

        // Fix 131598 and 134167.
        if (IsSingleCore())
        {
          Application.DoEvents();
        }

        // Only the listed fields are copied from the payload into a fresh JobInfo; everything else
        // keeps the JobInfo defaults.
        JobInfo threadJobInfoEx = new JobInfo();
        threadJobInfoEx.SubmittedBy = aPayLoad.SubmittedBy;
        threadJobInfoEx.QAITKey = aPayLoad.QAITKey;
        threadJobInfoEx.ReturnSQLSupported = aPayLoad.ReturnSQLSupported;
        threadJobInfoEx.ScanBuffer = aPayLoad.ScanBuffer;
        threadJobInfoEx.ConnectionProfile = aPayLoad.ConnectionProfile;
        threadJobInfoEx.ExeConnectionProfile = aPayLoad.ExeConnectionProfile;
        threadJobInfoEx.ParsingSchema = aPayLoad.ParsingSchema;
        threadJobInfoEx.DefaultExeParsingSchema = aPayLoad.DefaultExeParsingSchema;
        threadJobInfoEx.BindVarsXML = aPayLoad.BindVarsXML;

        if (bNewGroup)
        {
          // A new group receives the job on the object returned by the controller, which then goes
          // to the queue control.
          _QueueGroupEX.GroupJobs.AllJobInfos.Add(threadJobInfoEx);
          return BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_AddJobFromQAIT, TQueueUserControl.ucQueueMid), _QueueGroupEX);
        }
        else
        {
          // An existing group is one rebuilt by GetQueueGroupsFromDataTable, so it carries status
          // Default and zero counters next to the new job.
          _threadQGroup.GroupJobs.AllJobInfos.Add(threadJobInfoEx);
          return BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_AddJobFromQAIT, TQueueUserControl.ucQueueMid), _threadQGroup);
        }
      }
      return null;
    }
    private bool IsSingleCore()
    {
      // The base-2 log of the affinity mask is a whole number only when the mask is a power of
      // two, i.e. exactly one processor bit is set. Mask 4 gives 2.0 and true; mask 3 gives about
      // 1.585 and false.
      double ah = Math.Log(Process.GetCurrentProcess().ProcessorAffinity.ToInt64(), 2);
      return (ah == Math.Truncate(ah));
    }
    /// <summary>
    /// Creates the group synchronously through the controller and, when an id comes back and the
    /// tree has a handle, adds its row and node and focuses it. The controller's result is returned
    /// as is, so callers must check for null or "-1" themselves.
    /// </summary>
    private QueueGroup CreateNewGroup(QueueGroup aGroup)
    {
      QueueGroup retGroup = (QueueGroup)BaseUserControlObj.ExecuteInController.Invoke(TQueueUIActions.Queue_AddGroup, aGroup);

      if (retGroup != null && retGroup.GroupID != null)
      {
        if (this.trvQueueTree.IsHandleCreated)
        {
          this.trvQueueTree.Invoke(new QueueGroupsDelegate(Dataset_AddGroupList), new object[] { retGroup });
          this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(FocusTreeNode), new object[] { TNodeType.QueueGroupNode, retGroup.GroupID });
        }
      }

      return retGroup;
    }
    /// <summary>
    /// Asks the group list control to prepare its card view and brings it forward. Before the
    /// groups are loaded it passes null; afterwards it passes an empty QueueGroups with FirstLoaded
    /// false.
    /// </summary>
    private void DisplayCardView()
    {
      if (BaseUserControlObj.ExecuteInController != null)
      {
        QueueGroups aSend = null;
        if (IsGroupListLoaded)
        {
          aSend = new QueueGroups();
          aSend.FirstLoaded = false;// don't send
        }
        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.QueueTreeToGroup_PrepareGroupList, TQueueUserControl.ucQueueGroupMid), aSend);
        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_BringUIToFront, TQueueUserControl.ucQueueGroupMid), null);
        BaseUserControlObj.ExecuteInUIFromUserControl(TQueueUItoUIActions.Queue_BringUIToFront, TQueueUserControl.ucQueueGroupMid);
      }
    }
    /// <summary>
    /// Maps a group status to a group icon. For example GroupPauseNeedReviewJob gives imgIdxPaused
    /// and None gives imgIdxBlank, while Default and every unlisted status give imgIdxNoImage.
    /// </summary>
    private int GetStatusImageIdx(TOptQStatus aStatus)
    {
      int _image = imgIdxNoImage;

      switch (aStatus)
      {
        case TOptQStatus.GroupWorking:
        case TOptQStatus.GroupWorkingNeedReviewJob:
          _image = imgIdxWorking;
          break;
        case TOptQStatus.GroupCompletedAll:
        case TOptQStatus.GroupNoImprovement:
        case TOptQStatus.GroupRtnCompletedJob:
        case TOptQStatus.GroupCompletedWithNoImprovement:
        case TOptQStatus.GroupCompletedWithNotOptimized:
          _image = imgIdxComplete;
          break;
        case TOptQStatus.GroupWaitForUserErrorAborted:
          _image = imgIdxNoComplete;
          break;
        case TOptQStatus.GroupPause:
        case TOptQStatus.GroupPauseNeedReviewJob:
          _image = imgIdxPaused;
          break;
        case TOptQStatus.GroupPausing:
          _image = imgIdxPausing;
          break;
        case TOptQStatus.None:
          _image = imgIdxBlank;
          break;
        default:
          _image = imgIdxNoImage;
          break;
      }
      return _image;
    }
    /// <summary>
    /// Reduces a job status to an icon category. Errors and statuses waiting on the user both map
    /// to Review, any unlisted status falls to Review as well, and New, Saved and Modified are
    /// never returned.
    /// </summary>
    private TNodeIconForJobStatus GetJobStatusImageIdx(TOptQStatus st)
    {
      switch (st)
      {
        case TOptQStatus.Default:						// (Temp for DataTable)
        case TOptQStatus.Scanning:
        case TOptQStatus.Working:
        case TOptQStatus.WaitForOptOptionFalseNoBindVar:
        case TOptQStatus.WaitForOptOptionFalse:
        case TOptQStatus.WaitForOptNoBindVar:
        case TOptQStatus.WaitForOpt:
        case TOptQStatus.OptimizingOptionFalseNoBindVar:
        case TOptQStatus.OptimizingOptionFalse:
        case TOptQStatus.OptimizingNoBindVar:
        case TOptQStatus.Optimizing:
        case TOptQStatus.WaitForExe:
        case TOptQStatus.Executing:
        case TOptQStatus.WaitScanOnDispatcher:			// Waiting on Dispatcher (Temp)
        case TOptQStatus.WaitOptimizationOnDispatcher:
        case TOptQStatus.WaitExecutionOnDispatcher:
        case TOptQStatus.SettingSQLSchema:
        case TOptQStatus.PreparingSQL:
        case TOptQStatus.WorkingNeedReviewSQL:
          return TNodeIconForJobStatus.Working;
        case TOptQStatus.ScanAbort:						// error tasks
        case TOptQStatus.OptAbort:
        case TOptQStatus.ExeAbort:
          return TNodeIconForJobStatus.Abort;
        case TOptQStatus.NoOptNeededNoScanedSQL:		// no problem
        case TOptQStatus.NoOptNeededAll:
        case TOptQStatus.CompletedAll:
        case TOptQStatus.NoImprovement:
        case TOptQStatus.RtnCompletedJob:
        case TOptQStatus.NoOptNeededOptionFalse:
        case TOptQStatus.NoAlernative:
        case TOptQStatus.CompletedWithNoImprovement:
        case TOptQStatus.Completed:
        case TOptQStatus.IgnoredByUser:
        case TOptQStatus.CompletedWithNoImpExecritFalse:
        case TOptQStatus.InvalidSQLNoOpt:
        case TOptQStatus.CompletedWithNotOptimized:
        case TOptQStatus.SQLCompletedWithNoImprovement:
          return TNodeIconForJobStatus.Complete;
        case TOptQStatus.ScanError:						// system problem requiring review
        case TOptQStatus.OptError:
        case TOptQStatus.ExeError:
          return TNodeIconForJobStatus.Review;
        case TOptQStatus.WaitForUserNoScan:				// user intervention needed
        case TOptQStatus.WaitForUserErrorAborted:
        case TOptQStatus.WaitForExeOptionFalseNoBindVar:
        case TOptQStatus.WaitForExeOptionFalse:
        case TOptQStatus.WaitForExeNoBindVar:
        case TOptQStatus.WaitForOptUserConfirm:
          return TNodeIconForJobStatus.Review;
        case TOptQStatus.ScanningPause:					// pausing
        case TOptQStatus.OptimizingPause:
        case TOptQStatus.ExecutingPause:
        case TOptQStatus.JobPause:
        case TOptQStatus.WaitScanOnDispatcherPause:			// Waiting on Dispatcher (Temp)
        case TOptQStatus.WaitOptimizationOnDispatcherPause:
        case TOptQStatus.WaitExecutionOnDispatcherPause:
        case TOptQStatus.WaitForScnToOptPause:
        case TOptQStatus.WaitForOptToExePause:
        case TOptQStatus.PauseNeedReviewSQL:
        case TOptQStatus.WaitForOptPauseOptionFalseNoBindVar:
        case TOptQStatus.WaitForOptPauseOptionFalse:
        case TOptQStatus.WaitForOptPauseNoBindVar:
        case TOptQStatus.OptimizingPauseOptionFalseNoBindVar:
        case TOptQStatus.OptimizingPauseOptionFalse:
        case TOptQStatus.OptimizingPauseNoBindVar:
          return TNodeIconForJobStatus.Paused;
        default:
          return TNodeIconForJobStatus.Review;
      }
    }

    /// <summary>
    /// Handed to the wizard as a delegate; each of these four calls asks the controller
    /// synchronously and casts its reply.
    /// </summary>
    private Jobs GetInspectorJobs(JobGroup aSelectedInspectorGroup)
    {
      return (Jobs)this.BaseUserControlObj.ExecuteInController.Invoke(TQueueUIActions.InspectorJobs_Request, aSelectedInspectorGroup);
    }

    private JobGroups GetInspectorGroups()
    {
      return (JobGroups)this.BaseUserControlObj.ExecuteInController.Invoke(TQueueUIActions.InspectorGroups_Request, new QueueGroup());
    }

    private CommonScanGroup GetScannerJobs(CommonScanGroup aSelectedScannerGroup)
    {
      return (CommonScanGroup)this.BaseUserControlObj.ExecuteInController.Invoke(TQueueUIActions.ScannerJobs_Request, aSelectedScannerGroup);
    }

    private CommonScanGroups GetScannerGroups()
    {
      return (CommonScanGroups)this.BaseUserControlObj.ExecuteInController.Invoke(TQueueUIActions.ScannerGroups_Request, null);
    }

    #region Event Handling
    /// <summary>
    /// While a group is being renamed the expansion is refused; a valid name also closes the
    /// editor, but the user must expand again. Otherwise expanding the root loads the group list
    /// and expanding a group loads that group's jobs, with FGroupIDforGetJob set first because
    /// Action_OnTree reads it.
    /// </summary>
    private void trvQueueTree_BeforeExpand(object sender, BeforeExpandEventArgs e)
    {
      if (trvQueueTree.OptionsBehavior.Editable == true)
      {
        e.CanExpand = false;

        if (ValidateTreeList() == true)
        {
          this.trvQueueTree.CloseEditor();
          this.trvQueueTree.OptionsBehavior.Editable = false;
        }
      }
      else
      {
        if ((TNodeType)e.Node[colNodeNodeType] == TNodeType.QueueRootNode)
        {
          Action_OnTree(TAction.ExpandTree, TActionScope.AllSelected);
        }
        else if ((TNodeType)e.Node[colNodeNodeType] == TNodeType.QueueGroupNode)
        {
          FGroupIDforGetJob = e.Node[colNodeValueMember].ToString();
          Action_OnTree(TAction.ExpandGroupTree, TActionScope.AllSelected);
        }
      }
    }

    /// <summary>
    /// Left click on the new-task node opens the add-jobs menu, and a left click on the root's cell
    /// shows a deferred group-list warning. Right click opens the matching menu, with rename and
    /// delete enabled only on group nodes, and then focuses the clicked node through FocusTreeNode,
    /// which also records it as the replay target.
    /// </summary>
    private void trvQueueTree_MouseUp(object sender, MouseEventArgs e)
    {
      TreeListHitInfo hnode = this.trvQueueTree.CalcHitInfo(new Point(e.X, e.Y));

      if (e.Button == MouseButtons.Left)
      {
        if (hnode.Node != null)
        {
          if (hnode.Node.GetValue(colNodeNodeType) != null)
          {
            TNodeType _nodeType = (TNodeType)hnode.Node.GetValue(colNodeNodeType);
            if (_nodeType == TNodeType.CreateNewTaskNode)
            {
              popNewTaskMenu.ShowPopup(Cursor.Position);
            }
          }
        }
        if (hnode.Node != null)
        {
          if (hnode.Node.GetValue(colNodeNodeType) != null)
          {
            TNodeType _nodeType = (TNodeType)hnode.Node.GetValue(colNodeNodeType);
            if ((TNodeType)_nodeType == TNodeType.QueueRootNode)
            {
              if (hnode.HitInfoType == HitInfoType.Cell && DelayShowStatusError == true)
              {
                ShowGroupListError();
                DelayShowStatusError = false;
              }
            }
          }
        }
      }

      if (e.Button == MouseButtons.Right)
      {
        if (hnode.Node != null)
        {
          if (hnode.Node.GetValue(colNodeNodeType) != null)
          {
            TNodeType _nodeType = (TNodeType)hnode.Node.GetValue(colNodeNodeType);
            switch (_nodeType)
            {
              case TNodeType.CreateNewTaskNode:
                popNewTaskMenu.ShowPopup(Cursor.Position);
                break;
              case TNodeType.QueueGroupNode:
                this.btnRenameGroup.Enabled = true;
                this.btnDeleteGroup.Enabled = true;
                popTreeMenu.ShowPopup(Cursor.Position);
                break;
              default:
                this.btnRenameGroup.Enabled = false;
                this.btnDeleteGroup.Enabled = false;
                popTreeMenu.ShowPopup(Cursor.Position);
                break;
            }


            if (this.trvQueueTree.IsHandleCreated)
            {
              this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(FocusTreeNode), new object[] { hnode.Node.GetValue(colNodeNodeType), hnode.Node.GetValue(colNodeValueMember) });
            }
          }
        }
      }
    }
    /// <summary>
    /// LoadLayout
    /// </summary>
    public void LoadLayout()
    {
      // Applies the stored bar-manager layout from the file named by QueueTreeBarManager.
      SaveLoadLayout.LoadBarManager(TOracleCommon.rsLayoutsRM, barManager1, QueueTreeBarManager);
    }

    /// <summary>
    /// SaveLayout
    /// </summary>
    public void SaveLayout()
    {
      // Writes the current bar-manager layout to the file named by QueueTreeBarManager.
      SaveLoadLayout.SaveBarManager(barManager1, QueueTreeBarManager);

    }
    /// <summary>
    /// Delete layout from Resources folder
    /// </summary>
    public static void ResetDefaultLayout()
    {
      // Static, so the stored layout can be deleted without an instance.
      SaveLoadLayout.DeleteLayout(QueueTreeBarManager);
    }

    void InitHelp()
    {
      // The help file must be set before a topic is assigned.
      this.hpTree.HelpNamespace = TOracleCommon.GetOracleHelpFile();

      THelpFile.AssignHelpTopic(hpTree, trvQueueTree, HelpTopics.BatchOptimizeSQL);
    }

    /// <summary>
    /// Wraps each job in a single-job QueueGroup because Dataset_AddGroupJobList reads only the
    /// first job info. Runs on the calling thread and always returns null.
    /// </summary>
    object Return_Queue_GetJobListHeader_Update(QueueGroup _QueueGroup)
    {
      TLogMessage.SendLog(LogCategory.PA, "Do Return_Queue_GetJobListHeader_Update");
      if (_QueueGroup != null)
      {
        for (int i = 0; i < _QueueGroup.GroupJobs.AllJobInfos.Count; i++)
        {
          QueueGroup bJobGroup = new QueueGroup(_QueueGroup.GroupID, _QueueGroup.GroupJobs.AllJobInfos[i]);
          Dataset_AddGroupJobList(bJobGroup);
        }
      }
      return null;
    }

    /// <summary>
    /// Marks the group's jobs loaded and no longer loading, then sorts. The payload must be a
    /// QueueGroup; a null or empty id leaves GroupLoadStatus unchanged.
    /// </summary>
    void Return_Queue_GetJobListHeader_Complete(object aObject)
    {
      QueueGroup _QueueGroup = (QueueGroup)aObject;
      if (_QueueGroup.GroupID != null && _QueueGroup.GroupID != string.Empty)
      {
        SetGroupJobListLoaded(_QueueGroup.GroupID, true);
        SetGroupJobLoading(_QueueGroup.GroupID, false);
      }
      if (this.trvQueueTree.IsHandleCreated)
      {
        this.trvQueueTree.Invoke(new QueueGroupDelegate_NullParam(trvQueueTree_Sorting));
      }
    }

    private void btnDeleteGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (this.BaseUserControlObj.ExecuteInController != null)
      {
        // Needs a focused node; only group nodes can be deleted.
        if ((TNodeType)trvQueueTree.FocusedNode[colNodeNodeType] == TNodeType.QueueGroupNode)
        {
          List<string> bGroupList = new List<string>();
          List<TConcurrentSearchingObj> aSearchingObjList = new List<TConcurrentSearchingObj>();
          try
          {
            List<List<string>> bCheckingKeys = new List<List<string>>();

            bGroupList.Add(((object)trvQueueTree.FocusedNode[colNodeValueMember]).ToString());
            bCheckingKeys.Add(bGroupList);

            // Only NeuSolo lets the delete go on; the check itself registers the group as being
            // deleted.
            if (IsActionAllowed(TAction.DeleteGroup, bCheckingKeys, ref aSearchingObjList) == ConcurrentSearchingRtn.NeuSolo)
            {
              if (ShowMessage.Warning(rcQueueUI.WantToContinue, rcQueueUI.ConfirmBatchDelete, rcQueueUI.DeleteCurrentBatch + ": " + trvQueueTree.FocusedNode[colNodeDisplayMember], MessageBoxButtons.YesNo) == DialogResult.Yes)
              {
                // The group list control performs the deletion and receives the group id as the
                // node value.
                BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_DeleteGroup, TQueueUserControl.ucQueueGroupMid), trvQueueTree.FocusedNode[colNodeValueMember]);
              }
              else
              {
                // On cancel the DeletingGroup registration made by IsActionAllowed is removed
                // again so the group is free for other actions.
                this.Invoke(new delegate_UpdateJobProcessing(RemoveBatchProgress), new object[] { ((object)trvQueueTree.FocusedNode[colNodeValueMember]).ToString(), new TListOfJobProcessing(TJobProcessing.DeletingGroup) });
              }
            }
          }
          finally
          {
            aSearchingObjList = null;
          }
        }
      }
    }
    private void btnRenameGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Needs a focused group node with a display value; editing starts on the focused cell, and
      // the old name is kept so a refused rename can be undone.
      if ((TNodeType)trvQueueTree.FocusedNode[colNodeNodeType] == TNodeType.QueueGroupNode && trvQueueTree.FocusedNode[colNodeDisplayMember] != null)
      {
        this.trvQueueTree.Focus();
        trvQueueTree.OptionsBehavior.Editable = true;
        BeforeRenamingGroupName = ((object)trvQueueTree.FocusedNode[colNodeDisplayMember]).ToString();
        this.trvQueueTree.ShowEditor();
      }
    }

    /// <summary>
    /// Exact, case-sensitive name match against every other group; the current group is excluded by
    /// comparing its id string with the row's id value.
    /// </summary>
    bool IsGroupNameExisted(string groupName, string currGroupID)
    {
      foreach (DataRow row in tblGroupList.Rows)
      {
        if (!currGroupID.Equals(row[colGroupID])
          && row[colGroupName].ToString().Equals(groupName))
        {
          return true;
        }
      }

      return false;
    }

    #region Group Pause Status
    /// <summary>
    /// Asks the concurrency manager twice: first whether the group is pausing (Neg gives
    /// GroupPausing), then whether it is paused (Neg gives GroupPause). Otherwise, and for a null
    /// or empty id, the result is None. Also passed to the wizard as a delegate.
    /// </summary>
    private TOptQStatus CheckGroupPauseStatus(object aGroupID)
    {
      TOptQStatus _Status = TOptQStatus.None;

      if (aGroupID != null && aGroupID.ToString() != String.Empty)
      {
        ConcurrentSearchingRtn aSearchResult = ConcurrentSearchingRtn.NeuSolo;
        TConcurrentSearchingObj aSearchingObj;
        List<TConcurrentSearchingObj> aSearchingObjList = null;
        List<string> bList = new List<string>();
        bList.Add(aGroupID.ToString());

        aSearchingObj = new TConcurrentSearchingObj(new TConcurrentObj(bList, TJobProcessing.CheckIfGroupPausing, null), ConcurrentAction.UpdateScan);
        aSearchingObjList = new List<TConcurrentSearchingObj>();
        try
        {
          aSearchingObjList.Add(aSearchingObj);
          aSearchResult = QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
        }
        finally
        {
          if (aSearchingObjList != null)
          {
            aSearchingObjList = null;
          }
        }

        if (aSearchResult == ConcurrentSearchingRtn.Neg)
        {
          _Status = TOptQStatus.GroupPausing;
          return _Status;
        }
        else
        {
          aSearchingObj = new TConcurrentSearchingObj(new TConcurrentObj(bList, TJobProcessing.CheckIfGroupPaused, null), ConcurrentAction.UpdateScan);
          aSearchingObjList = new List<TConcurrentSearchingObj>();
          try
          {
            aSearchingObjList.Add(aSearchingObj);
            aSearchResult = QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
          }
          finally
          {
            if (aSearchingObjList != null)
            {
              aSearchingObjList = null;
            }
          }

          if (aSearchResult == ConcurrentSearchingRtn.Neg)
          {
            _Status = TOptQStatus.GroupPause;
            return _Status;
          }
        }
      }
      return _Status;
    }
    private void trvQueueTree_Sorting()
    {
      // Rebuilds the sort from scratch inside BeginSort and EndSort so it is applied once.
      this.trvQueueTree.ClearSorting();
      this.trvQueueTree.BeginSort();

      // While renaming, sorting on the first column is turned off; otherwise nodes sort by node
      // type and then by display text, both ascending.
      if (this.trvQueueTree.OptionsBehavior.Editable)
      {
        this.trvQueueTree.Columns[0].SortOrder = SortOrder.None;
      }
      else
      {
        this.trvQueueTree.Columns[colNodeNodeType.FieldName].SortOrder = SortOrder.Ascending;
        this.trvQueueTree.Columns[colNodeDisplayMember.FieldName].SortOrder = SortOrder.Ascending;
      }

      this.trvQueueTree.EndSort();
    }
    /// <summary>
    /// Adds groups sent by the group list control, but only while a receive started by the
    /// Queue_GroupToTree_SendQueueGroups_Wait case is in progress.
    /// </summary>
    private void ReceiveQueueGroupsFromQueueGroupMid_Update(object aObject)
    {
      if (IsReceivingQueueGroupsFromQueueGroupMid == true)
      {
        TLogMessage.SendLog(LogCategory.PA, "Do ReceiveQueueGroupsFromQueueGroupMid_Update");

        if (aObject != null)
        {
          QueueGroups aQueueGroups = (QueueGroups)aObject;
          if (aQueueGroups != null)
          {
            for (int i = 0; i < aQueueGroups.Count; i++)
            {
              if (this.trvQueueTree.IsHandleCreated)
              {
                this.trvQueueTree.Invoke(new QueueGroupsDelegate(Dataset_AddGroupList), new object[] { aQueueGroups[i] });
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same final stage as Return_Queue_GetQueueGroups_Complete for groups received from the group
    /// list control, and it also ends the receive by lowering
    /// IsReceivingQueueGroupsFromQueueGroupMid.
    /// </summary>
    void ReceiveQueueGroupsFromQueueGroupMid_Complete(object aObject)
    {
      if (IsReceivingQueueGroupsFromQueueGroupMid == true)
      {
        TLogMessage.SendLog(LogCategory.PA, "Do ReceiveQueueGroupsFromQueueGroupMid_Complete");
        IsLockGetGroupListCreated();
        lock (lockGetGroupList)
        {
          IsGroupListLoaded = true;
          IsGroupLoading = false;
          IsReceivingQueueGroupsFromQueueGroupMid = false;

          frmAddQueueJobWizard wizard = AddQueueJobWizard;
          if (wizard != null)
          {
            wizard._QueueGroups = GetQueueGroupsFromDataTable();
            wizard.PassInQueueGroups = wizard._QueueGroups;
          }

          if (this.trvQueueTree.IsHandleCreated)
          {
            this.trvQueueTree.Invoke(new QueueGroupDelegate_NullParam(trvQueueTree_Sorting));
          }
          FIsGoFocusNode = false;
          if (this.trvQueueTree.IsHandleCreated)
          {
            this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(FocusTreeNode), new object[] { FTargetNodeType, FTargetNodeValue });
          }
        }
      }
    }
    #endregion

    #endregion

    #region Usage Statistics
    /// <summary>
    /// Each of these methods records one usage event naming the job source that was chosen.
    /// </summary>
    private void UsageStatistics_BatchOptimize_AddJob_AllTypes()
    {
      UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize AddJob AllTypes");
    }

    private void UsageStatistics_BatchOptimize_AddJob_DBObject()
    {
      UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize AddJob DBObject ");
    }

    private void UsageStatistics_BatchOptimize_AddJob_PA()
    {
      UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize AddJob PI");
    }

    private void UsageStatistics_BatchOptimize_AddJob_SourceCode()
    {
      UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize AddJob SourceCode");
    }

    private void UsageStatistics_BatchOptimize_AddJob_InspectSGA()
    {
      UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize AddJob InspectSGA");
    }

    private void UsageStatistics_BatchOptimize_AddJob_ScanSQL()
    {
      UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize AddJob ScanSQL");
    }

    private void UsageStatistics_BatchOptimize_AddJob_SQLText()
    {
      UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize AddJob SQLText");
    }

    /// <summary>
    /// Records the chosen job source, then opens the wizard with a target group taken from the
    /// focus. The new-task node and the root open it with no group, a group node presets that
    /// group, and a job node presets its parent group. A focused node is required.
    /// </summary>
    private void AddJobs(TAddJobsType AddJobType)
    {
      switch (AddJobType)
      {
        case TAddJobsType.AllJobs:
          UsageStatistics_BatchOptimize_AddJob_AllTypes();
          break;
        case TAddJobsType.DatabaseObjects:
          UsageStatistics_BatchOptimize_AddJob_DBObject();
          break;
        case TAddJobsType.QuestPARepository:
          UsageStatistics_BatchOptimize_AddJob_PA();
          break;
        case TAddJobsType.SourceCode:
          UsageStatistics_BatchOptimize_AddJob_SourceCode();
          break;
        case TAddJobsType.SQLInspector:
          UsageStatistics_BatchOptimize_AddJob_InspectSGA();
          break;
        case TAddJobsType.SQLScanner:
          UsageStatistics_BatchOptimize_AddJob_ScanSQL();
          break;
        case TAddJobsType.SQLText:
          UsageStatistics_BatchOptimize_AddJob_SQLText();
          break;
      }

      TNodeType _nodeType = (TNodeType)trvQueueTree.FocusedNode[colNodeNodeType];
      switch (_nodeType)
      {
        case TNodeType.CreateNewTaskNode:
          CreateNewTask(null, AddJobType);
          break;
        case TNodeType.QueueRootNode:
          CreateNewTask(null, AddJobType);
          break;
        case TNodeType.QueueGroupNode:
          SelectedGroupID = ((object)trvQueueTree.FocusedNode[colNodeValueMember]).ToString();
          QueueGroup bQueueGroup = new QueueGroup(SelectedGroupID, null);
          CreateNewTask(bQueueGroup, AddJobType);
          break;
        case TNodeType.QueueJobNode:
          SelectedGroupID = ((object)trvQueueTree.FocusedNode.ParentNode[colNodeValueMember]).ToString();
          QueueGroup bQueueGroup2 = new QueueGroup(SelectedGroupID, null);
          CreateNewTask(bQueueGroup2, AddJobType);
          break;
        default:
          CreateNewTask();
          break;
      }
    }

    /// <summary>
    /// Each add-jobs menu item maps to one TAddJobsType and goes through AddJobs.
    /// </summary>
    private void btnDatabaseObjects_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddJobs(TAddJobsType.DatabaseObjects);
    }

    private void btnSourceCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddJobs(TAddJobsType.SourceCode);
    }

    private void btnSQLText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddJobs(TAddJobsType.SQLText);
    }

    private void btnSQLScanner_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddJobs(TAddJobsType.SQLScanner);
    }

    private void btnSQLInspector_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddJobs(TAddJobsType.SQLInspector);
    }

    private void btnRepository_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddJobs(TAddJobsType.QuestPARepository);
    }

    private void btnAllTypes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      AddJobs(TAddJobsType.AllJobs);
    }


    private void repositoryItemTextEdit_GroupName_Enter(object sender, EventArgs e)
    {
      // Captures the active rename editor for ValidateTreeList and ModifyTreeNode.
      this.FEditor = ((TextEdit)sender);
      FAllowModifyGroupName = true;
    }

    delegate void delegate_UpdateJobProcessing(object aObject, TListOfJobProcessing aTListOfJobProcessing);
    /// <summary>
    /// Removes the listed processing markers of one group from the concurrency manager, one
    /// RemoveScan entry per marker; with a null or empty id or no markers nothing is sent.
    /// </summary>
    private void RemoveBatchProgress(object aGroupID, TListOfJobProcessing aJobProcess)
    {
      List<TConcurrentSearchingObj> aSearchingObjList = new List<TConcurrentSearchingObj>();
      TConcurrentSearchingObj aSearchingObj;
      List<string> bList = new List<string>();
      try
      {
        if (aGroupID != null && aGroupID.ToString() != string.Empty)
        {
          bList.Add(aGroupID.ToString());
          for (int i = 0; i < aJobProcess.ListOfElement.Count; i++)
          {
            aSearchingObj = new TConcurrentSearchingObj(new TConcurrentObj(bList, aJobProcess.ListOfElement[i], null), ConcurrentAction.RemoveScan);
            aSearchingObjList.Add(aSearchingObj);
          }
          if (aSearchingObjList.Count > 0)
          {
            QueueBaseUI.ConcurrentManipulationWithCounting(ref aSearchingObjList);
          }
        }
      }
      finally
      {
        if (aSearchingObjList != null)
        {
          aSearchingObjList = null;
        }
      }
    }

    private void trvQueueTree_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
      // Validation applies only while renaming with a focused node.
      if (sender == null || this.trvQueueTree.FocusedNode == null || !this.trvQueueTree.OptionsBehavior.Editable)
      {
        return;
      }

      // A valid name leaves rename mode; an invalid one keeps the editor open.
      if (ValidateTreeList() == true)
      {
        this.trvQueueTree.OptionsBehavior.Editable = false;
      }
      else
      {
        e.Valid = false;
      }
    }

    private void trvQueueTree_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      // Suppresses the editor's own error display, since ValidateTreeList has already told the
      // user.
      e.ExceptionMode = ExceptionMode.NoAction;
    }

    /// <summary>
    /// Decides whether a rename may end and returns true when it may. A refused concurrency check
    /// restores the old name, which then passes as unchanged. A duplicate or empty name shows an
    /// error, restores the old name and returns false. A changed name is sent to the group list
    /// control and returns true. Needs a focused node and a captured FEditor.
    /// </summary>
    private bool ValidateTreeList()
    {
      bool retb = false;
      List<string> bBatchLisExtra = new List<string>();
      List<TConcurrentSearchingObj> aSearchingObjList = new List<TConcurrentSearchingObj>();        //Concurrent Management
      ConcurrentSearchingRtn ActionAllowed = ConcurrentSearchingRtn.NeuSolo;
      List<List<string>> bCheckingKeys = new List<List<string>>();
      TNodeType nodeType = (TNodeType)trvQueueTree.FocusedNode.GetValue(colNodeNodeType);
      try
      {
        if (nodeType == TNodeType.QueueGroupNode)
        {
          bBatchLisExtra.Add(((object)trvQueueTree.FocusedNode[colNodeValueMember]).ToString());
          bCheckingKeys.Add(bBatchLisExtra);
          ActionAllowed = IsActionAllowed(TAction.ChangeGroupName, bCheckingKeys, ref aSearchingObjList);
        }
      }
      finally
      {
        if (aSearchingObjList != null)
        {
          aSearchingObjList = null;
        }
      }
      // Any result other than NeuSolo, including NoBatchID for a non-group node, restores the old
      // name.
      if (ActionAllowed != ConcurrentSearchingRtn.NeuSolo)
      {
        this.trvQueueTree.FocusedNode[colNodeDisplayMember] = BeforeRenamingGroupName;
        this.FEditor.Text = BeforeRenamingGroupName;
        this.FEditor.Refresh();
        retb = true;
      }

      #region "Duplicate Group Name Checking"

      bool bDuplicateNameUserConfirm = false;
      // Checked against the editor text, so a name already reverted above matches its own group
      // and is excluded.
      if (nodeType == TNodeType.QueueGroupNode && 
           (IsGroupNameExisted(FEditor.Text, ((object)trvQueueTree.FocusedNode[colNodeValueMember]).ToString()) &&
         ShowMessage.Error(rcQueueUI.Error_DuplicateGroupName, MessageBoxButtons.OK) == DialogResult.OK))
      {
        bDuplicateNameUserConfirm = true;
      }

      if (bDuplicateNameUserConfirm == true)
      {
        this.FEditor.Text = BeforeRenamingGroupName;
        this.FEditor.Refresh();
        retb = false;
      }

      #endregion "Duplicate Group Name Checking"

      else if (this.FEditor.Text == string.Empty)
      {
        bool bEmptyNameUserConfirm = false;
        if (nodeType == TNodeType.QueueGroupNode &&
            ShowMessage.Error(rcQueueUI.Error_EmptyGroupName, MessageBoxButtons.OK) == DialogResult.OK)
        {
          bEmptyNameUserConfirm = true;
        }

        if (bEmptyNameUserConfirm == true)
        {
          this.FEditor.Text = BeforeRenamingGroupName;
          this.FEditor.Refresh();
          retb = false;
        }
      }

      //[39870]
      else if (!this.FEditor.Text.Equals(BeforeRenamingGroupName))
      {
        if (nodeType == TNodeType.QueueGroupNode)
        {
          QueueGroup bQueueGroup = new QueueGroup();

          bQueueGroup.GroupName = this.FEditor.Text;
          bQueueGroup.GroupID = ((object)trvQueueTree.FocusedNode[colNodeValueMember]).ToString();
          if (this.BaseUserControlObj.ExecuteInController != null)
          {
            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.QueueTreeToGroup_UpdateGroupInfo, TQueueUserControl.ucQueueGroupMid), bQueueGroup);
          }
        }
        retb = true;
      }
      else
      {
        retb = true;
      }

      return retb;
    }

    private void trvQueueTree_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
    {
      // Collapse gets the same rename guard as expansion.
      if (this.trvQueueTree.OptionsBehavior.Editable == true)
      {
        e.CanCollapse = false;
        if (ValidateTreeList() == true)
        {
          this.trvQueueTree.CloseEditor();
          this.trvQueueTree.OptionsBehavior.Editable = false;
        }
      }
    }

    delegate void delegate_UpdateJobIcon(JobInfo aJob, TreeListNode aJobNode);
    /// <summary>
    /// Maps status to an icon category, then category and scan type to an image; a null node is
    /// ignored.
    /// </summary>
    void UpdateJobStatusIcon(JobInfo aJob, TreeListNode aJobNode)
    {
      TNodeIconForJobStatus _jobStatus = GetJobStatusImageIdx(aJob.Status);

      int _nodeImg = GetJobTypeImage(aJob.ScanObjectType, _jobStatus);

      if (aJobNode != null)
      {
        aJobNode.ImageIndex = _nodeImg;
        aJobNode.SelectImageIndex = _nodeImg;
      }
    }

    private void trvQueueTree_KeyDown(object sender, KeyEventArgs e)
    {
      // Keyboard scrolling goes through the shared helper before the context-menu key is handled.
      VPAT.HandleKeyScroll((DevExpress.XtraTreeList.TreeList)trvQueueTree, e.KeyData);

      // The context-menu key opens the same menus as a right click, placed at the tree's top-left
      // corner in screen coordinates, and then focuses the node through FocusTreeNode; a focused
      // node is required.
      if (e.KeyCode == Keys.Apps && trvQueueTree.FocusedNode.GetValue(colNodeNodeType) != null)
      {
        TNodeType _nodeType = (TNodeType)trvQueueTree.FocusedNode.GetValue(colNodeNodeType);
        switch (_nodeType)
        {
          case TNodeType.CreateNewTaskNode:
            popNewTaskMenu.ShowPopup(this.PointToScreen(trvQueueTree.Location));
            break;
          case TNodeType.QueueGroupNode:
            this.btnRenameGroup.Enabled = true;
            this.btnDeleteGroup.Enabled = true;
            popTreeMenu.ShowPopup(this.PointToScreen(trvQueueTree.Location));
            break;
          default:
            this.btnRenameGroup.Enabled = false;
            this.btnDeleteGroup.Enabled = false;
            popTreeMenu.ShowPopup(this.PointToScreen(trvQueueTree.Location));
            break;
        }

        if (this.trvQueueTree.IsHandleCreated)
        {
          this.trvQueueTree.Invoke(new QueueGroupsDelegate_TwoParams(FocusTreeNode), new object[] { trvQueueTree.FocusedNode.GetValue(colNodeNodeType), trvQueueTree.FocusedNode.GetValue(colNodeValueMember) });
        }
      }
    }
    #endregion

    #region Controls Initialization

    private System.ComponentModel.IContainer components = null;
    protected Quest.Tuning.Common.DevExpressTreeList trvQueueTree;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colNodeDisplayMember;
    private DevExpress.Utils.ImageCollection imgMainTree;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colNodeValueMember;
    private DevExpress.XtraBars.PopupMenu popTreeMenu;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.BarButtonItem btnRenameGroup;
    /// <summary>
    /// Holds tblGroupList and tblGroupJobList, the row stores behind the group and job nodes.
    /// </summary>
    private System.Data.DataSet dsGroupList;
    /// <summary>
    /// Keyed by colGroupID, so Rows.Find takes a group id and Rows.Add refuses a second row with
    /// the same id.
    /// </summary>
    private System.Data.DataTable tblGroupList;
    private System.Data.DataColumn colGroupID;
    private System.Data.DataColumn colGroupName;
    private System.Data.DataColumn colCreateDT;
    private System.Data.DataColumn colLastModifyDT;
    private System.Data.DataColumn colDescription;
    private System.Data.DataColumn colNodeType;
    protected DevExpress.XtraTreeList.Columns.TreeListColumn colNodeNodeType;
    private System.Windows.Forms.HelpProvider hpTree;
    /// <summary>
    /// Keyed by colJobGroupID and colJobID together; Rows.Find takes a two-element array in that
    /// order.
    /// </summary>
    private System.Data.DataTable tblGroupJobList;
    private System.Data.DataColumn colJobGroupID;
    private System.Data.DataColumn colJobID;
    private System.Data.DataColumn colJobNodeType;
    private System.Data.DataColumn colJobName;
    private System.Data.DataColumn colJobStatus;
    private System.Data.DataColumn colSubmittedBy;
    private System.Data.DataColumn colScanObjectType;
    private System.Data.DataColumn colScanObjectName;
    private System.Data.DataColumn colScanSchemaPath;
    private DevExpress.XtraBars.BarButtonItem btnDeleteGroup;
    private System.Data.DataColumn colIsJobListLoaded;
    private System.Data.DataColumn colIsJobListLoading;
    private System.Data.DataColumn colOrigin;
    private System.Windows.Forms.ImageList iglTree;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_GroupName;
    private System.Data.DataColumn colConnectionProfile;
    private System.Data.DataColumn colExeConnectionProfile;
    private DevExpress.XtraBars.BarSubItem mnuAddJobs;
    private DevExpress.XtraBars.BarButtonItem btnDatabaseObjects;
    private DevExpress.XtraBars.BarButtonItem btnSourceCode;
    private DevExpress.XtraBars.BarButtonItem btnSQLText;
    private DevExpress.XtraBars.BarButtonItem btnSQLScanner;
    private DevExpress.XtraBars.BarButtonItem btnSQLInspector;
    private DevExpress.XtraBars.BarButtonItem btnRepository;
    private DevExpress.XtraBars.BarButtonItem btnAllTypes;
    private DevExpress.XtraBars.PopupMenu popNewTaskMenu;
    private DevExpress.XtraBars.BarButtonItem btnNewLab;
    private DevExpress.XtraBars.BarButtonItem btnDeleteLab;
    private DevExpress.XtraBars.BarButtonItem btnSaveLab;
    private DevExpress.XtraBars.BarButtonItem btnRenameLab;
    private DevExpress.XtraBars.PopupMenu popLabMenu;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Only managed components are disposed when disposing is true; the base class then
        // releases the control.
        if( disposing )
        {
            if(components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTreeMidUI));
      this.trvQueueTree = new Quest.Tuning.Common.DevExpressTreeList();
      this.colNodeDisplayMember = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.repositoryItemTextEdit_GroupName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.colNodeValueMember = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.colNodeNodeType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.barManager1 = new DevExpress.XtraBars.BarManager();
      this.imgMainTree = new DevExpress.Utils.ImageCollection();
      this.btnRenameGroup = new DevExpress.XtraBars.BarButtonItem();
      this.btnDeleteGroup = new DevExpress.XtraBars.BarButtonItem();
      this.mnuAddJobs = new DevExpress.XtraBars.BarSubItem();
      this.btnDatabaseObjects = new DevExpress.XtraBars.BarButtonItem();
      this.btnSourceCode = new DevExpress.XtraBars.BarButtonItem();
      this.btnSQLText = new DevExpress.XtraBars.BarButtonItem();
      this.btnSQLScanner = new DevExpress.XtraBars.BarButtonItem();
      this.btnSQLInspector = new DevExpress.XtraBars.BarButtonItem();
      this.btnRepository = new DevExpress.XtraBars.BarButtonItem();
      this.btnAllTypes = new DevExpress.XtraBars.BarButtonItem();
      this.btnNewLab = new DevExpress.XtraBars.BarButtonItem();
      this.btnDeleteLab = new DevExpress.XtraBars.BarButtonItem();
      this.btnSaveLab = new DevExpress.XtraBars.BarButtonItem();
      this.btnRenameLab = new DevExpress.XtraBars.BarButtonItem();
      this.iglTree = new System.Windows.Forms.ImageList();
      this.popTreeMenu = new DevExpress.XtraBars.PopupMenu();
      this.dsGroupList = new System.Data.DataSet();
      this.tblGroupList = new System.Data.DataTable();
      this.colGroupID = new System.Data.DataColumn();
      this.colGroupName = new System.Data.DataColumn();
      this.colNodeType = new System.Data.DataColumn();
      this.colCreateDT = new System.Data.DataColumn();
      this.colLastModifyDT = new System.Data.DataColumn();
      this.colDescription = new System.Data.DataColumn();
      this.colOrigin = new System.Data.DataColumn();
      this.tblGroupJobList = new System.Data.DataTable();
      this.colJobGroupID = new System.Data.DataColumn();
      this.colJobID = new System.Data.DataColumn();
      this.colJobNodeType = new System.Data.DataColumn();
      this.colJobName = new System.Data.DataColumn();
      this.colJobStatus = new System.Data.DataColumn();
      this.colSubmittedBy = new System.Data.DataColumn();
      this.colScanObjectType = new System.Data.DataColumn();
      this.colScanObjectName = new System.Data.DataColumn();
      this.colScanSchemaPath = new System.Data.DataColumn();
      this.colIsJobListLoaded = new System.Data.DataColumn();
      this.colIsJobListLoading = new System.Data.DataColumn();
      this.colConnectionProfile = new System.Data.DataColumn();
      this.colExeConnectionProfile = new System.Data.DataColumn();
      this.hpTree = new System.Windows.Forms.HelpProvider();
      this.popNewTaskMenu = new DevExpress.XtraBars.PopupMenu();
      this.popLabMenu = new DevExpress.XtraBars.PopupMenu();
      ((System.ComponentModel.ISupportInitialize)(this.trvQueueTree)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_GroupName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imgMainTree)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popTreeMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsGroupList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tblGroupList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tblGroupJobList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popNewTaskMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popLabMenu)).BeginInit();
      this.SuspendLayout();
      // 
      // trvQueueTree
      // 
      this.trvQueueTree.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("trvQueueTree.Appearance.FocusedRow.Font")));
      this.trvQueueTree.Appearance.FocusedRow.Options.UseFont = true;
      this.trvQueueTree.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("trvQueueTree.Appearance.Row.Font")));
      this.trvQueueTree.Appearance.Row.Options.UseFont = true;
      this.trvQueueTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNodeDisplayMember,
            this.colNodeValueMember,
            this.colNodeNodeType});
      this.trvQueueTree.Cursor = System.Windows.Forms.Cursors.Hand;
      resources.ApplyResources(this.trvQueueTree, "trvQueueTree");
      this.trvQueueTree.MenuManager = this.barManager1;
      this.trvQueueTree.Name = "trvQueueTree";
      this.trvQueueTree.OptionsBehavior.CloseEditorOnLostFocus = false;
      this.trvQueueTree.OptionsBehavior.Editable = false;
      this.trvQueueTree.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.trvQueueTree.OptionsSelection.UseIndicatorForSelection = true;
      this.trvQueueTree.OptionsView.ShowColumns = false;
      this.trvQueueTree.OptionsView.ShowHorzLines = false;
      this.trvQueueTree.OptionsView.ShowIndicator = false;
      this.trvQueueTree.OptionsView.ShowVertLines = false;
      this.trvQueueTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_GroupName});
      this.trvQueueTree.SelectImageList = this.iglTree;
      this.hpTree.SetShowHelp(this.trvQueueTree, ((bool)(resources.GetObject("trvQueueTree.ShowHelp"))));
      this.trvQueueTree.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.trvQueueTree_BeforeExpand);
      this.trvQueueTree.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.trvQueueTree_BeforeCollapse);
      this.trvQueueTree.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.trvQueueTree_BeforeFocusNode);
      this.trvQueueTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.trvQueueTree_FocusedNodeChanged);
      this.trvQueueTree.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.trvQueueTree_ValidatingEditor);
      this.trvQueueTree.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.trvQueueTree_InvalidValueException);
      this.trvQueueTree.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.trvQueueTree_CustomDrawNodeCell);
      this.trvQueueTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvQueueTree_KeyDown);
      this.trvQueueTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trvQueueTree_MouseUp);
      // 
      // colNodeDisplayMember
      // 
      this.colNodeDisplayMember.ColumnEdit = this.repositoryItemTextEdit_GroupName;
      this.colNodeDisplayMember.FieldName = "colNodeDisplayMember";
      resources.ApplyResources(this.colNodeDisplayMember, "colNodeDisplayMember");
      this.colNodeDisplayMember.Name = "colNodeDisplayMember";
      // 
      // repositoryItemTextEdit_GroupName
      // 
      resources.ApplyResources(this.repositoryItemTextEdit_GroupName, "repositoryItemTextEdit_GroupName");
      this.repositoryItemTextEdit_GroupName.Name = "repositoryItemTextEdit_GroupName";
      this.repositoryItemTextEdit_GroupName.Enter += new System.EventHandler(this.repositoryItemTextEdit_GroupName_Enter);
      // 
      // colNodeValueMember
      // 
      this.colNodeValueMember.FieldName = "colNodeValueMember";
      this.colNodeValueMember.Name = "colNodeValueMember";
      resources.ApplyResources(this.colNodeValueMember, "colNodeValueMember");
      // 
      // colNodeNodeType
      // 
      this.colNodeNodeType.FieldName = "colNodeNodeType";
      this.colNodeNodeType.Name = "colNodeNodeType";
      // 
      // barManager1
      // 
      this.barManager1.DockingEnabled = false;
      this.barManager1.Form = this.trvQueueTree;
      this.barManager1.Images = this.imgMainTree;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRenameGroup,
            this.btnDeleteGroup,
            this.mnuAddJobs,
            this.btnDatabaseObjects,
            this.btnSourceCode,
            this.btnSQLText,
            this.btnSQLScanner,
            this.btnSQLInspector,
            this.btnRepository,
            this.btnAllTypes,
            this.btnNewLab,
            this.btnDeleteLab,
            this.btnSaveLab,
            this.btnRenameLab});
      this.barManager1.MaxItemId = 15;
      // 
      // imgMainTree
      // 
      this.imgMainTree.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgMainTree.ImageStream")));
      this.imgMainTree.Images.SetKeyName(328, "qso_Library166261817758547281269.png");
      this.imgMainTree.Images.SetKeyName(329, "qso_Library.png");
      // 
      // btnRenameGroup
      // 
      resources.ApplyResources(this.btnRenameGroup, "btnRenameGroup");
      this.btnRenameGroup.Id = 0;
      this.btnRenameGroup.Name = "btnRenameGroup";
      this.btnRenameGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRenameGroup_ItemClick);
      // 
      // btnDeleteGroup
      // 
      resources.ApplyResources(this.btnDeleteGroup, "btnDeleteGroup");
      this.btnDeleteGroup.Id = 2;
      this.btnDeleteGroup.ImageIndex = 74;
      this.btnDeleteGroup.Name = "btnDeleteGroup";
      this.btnDeleteGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteGroup_ItemClick);
      // 
      // mnuAddJobs
      // 
      resources.ApplyResources(this.mnuAddJobs, "mnuAddJobs");
      this.mnuAddJobs.Id = 3;
      this.mnuAddJobs.ImageIndex = 9;
      this.mnuAddJobs.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDatabaseObjects),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSourceCode),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLText),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLScanner),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLInspector),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRepository),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAllTypes, true)});
      this.mnuAddJobs.Name = "mnuAddJobs";
      // 
      // btnDatabaseObjects
      // 
      resources.ApplyResources(this.btnDatabaseObjects, "btnDatabaseObjects");
      this.btnDatabaseObjects.Id = 4;
      this.btnDatabaseObjects.ImageIndex = 30;
      this.btnDatabaseObjects.Name = "btnDatabaseObjects";
      this.btnDatabaseObjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDatabaseObjects_ItemClick);
      // 
      // btnSourceCode
      // 
      resources.ApplyResources(this.btnSourceCode, "btnSourceCode");
      this.btnSourceCode.Id = 5;
      this.btnSourceCode.ImageIndex = 31;
      this.btnSourceCode.Name = "btnSourceCode";
      this.btnSourceCode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSourceCode_ItemClick);
      // 
      // btnSQLText
      // 
      resources.ApplyResources(this.btnSQLText, "btnSQLText");
      this.btnSQLText.Id = 6;
      this.btnSQLText.ImageIndex = 157;
      this.btnSQLText.Name = "btnSQLText";
      this.btnSQLText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLText_ItemClick);
      // 
      // btnSQLScanner
      // 
      resources.ApplyResources(this.btnSQLScanner, "btnSQLScanner");
      this.btnSQLScanner.Id = 7;
      this.btnSQLScanner.ImageIndex = 34;
      this.btnSQLScanner.Name = "btnSQLScanner";
      this.btnSQLScanner.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLScanner_ItemClick);
      // 
      // btnSQLInspector
      // 
      resources.ApplyResources(this.btnSQLInspector, "btnSQLInspector");
      this.btnSQLInspector.Id = 8;
      this.btnSQLInspector.ImageIndex = 32;
      this.btnSQLInspector.Name = "btnSQLInspector";
      this.btnSQLInspector.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLInspector_ItemClick);
      // 
      // btnRepository
      // 
      resources.ApplyResources(this.btnRepository, "btnRepository");
      this.btnRepository.Id = 9;
      this.btnRepository.ImageIndex = 92;
      this.btnRepository.Name = "btnRepository";
      this.btnRepository.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      this.btnRepository.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRepository_ItemClick);
      // 
      // btnAllTypes
      // 
      resources.ApplyResources(this.btnAllTypes, "btnAllTypes");
      this.btnAllTypes.Id = 10;
      this.btnAllTypes.Name = "btnAllTypes";
      this.btnAllTypes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAllTypes_ItemClick);
      // 
      // btnNewLab
      // 
      resources.ApplyResources(this.btnNewLab, "btnNewLab");
      this.btnNewLab.Id = 11;
      this.btnNewLab.ImageIndex = 9;
      this.btnNewLab.Name = "btnNewLab";
      // 
      // btnDeleteLab
      // 
      resources.ApplyResources(this.btnDeleteLab, "btnDeleteLab");
      this.btnDeleteLab.Id = 12;
      this.btnDeleteLab.ImageIndex = 74;
      this.btnDeleteLab.Name = "btnDeleteLab";
      // 
      // btnSaveLab
      // 
      resources.ApplyResources(this.btnSaveLab, "btnSaveLab");
      this.btnSaveLab.Id = 13;
      this.btnSaveLab.ImageIndex = 28;
      this.btnSaveLab.Name = "btnSaveLab";
      // 
      // btnRenameLab
      // 
      resources.ApplyResources(this.btnRenameLab, "btnRenameLab");
      this.btnRenameLab.Id = 14;
      this.btnRenameLab.Name = "btnRenameLab";
      // 
      // iglTree
      // 
      this.iglTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglTree.ImageStream")));
      this.iglTree.TransparentColor = System.Drawing.Color.White;
      this.iglTree.Images.SetKeyName(0, "qso_scanning-file.png");
      this.iglTree.Images.SetKeyName(1, "qso_scanning-database.png");
      this.iglTree.Images.SetKeyName(2, "qso_scanning-inspector.png");
      this.iglTree.Images.SetKeyName(3, "qso_Buffer.png");
      this.iglTree.Images.SetKeyName(4, "PALogo.png");
      this.iglTree.Images.SetKeyName(5, "qso_AddNew.png");
      this.iglTree.Images.SetKeyName(6, "qso_Library16.png");
      this.iglTree.Images.SetKeyName(7, "qso_open.png");
      this.iglTree.Images.SetKeyName(8, "qso_Folder.bmp");
      this.iglTree.Images.SetKeyName(9, "qso_analyzer.bmp");
      this.iglTree.Images.SetKeyName(10, "qso_addScript.bmp");
      this.iglTree.Images.SetKeyName(11, "qso_JobStatusError.gif");
      this.iglTree.Images.SetKeyName(12, "qso_JobStatusCompleted.gif");
      this.iglTree.Images.SetKeyName(13, "qso_JobStatusWorking.gif");
      this.iglTree.Images.SetKeyName(14, "qso_error.png");
      this.iglTree.Images.SetKeyName(15, "qso_note_grey.png");
      this.iglTree.Images.SetKeyName(16, "FoldPause.gif");
      this.iglTree.Images.SetKeyName(17, "qso_pausing.gif");
      this.iglTree.Images.SetKeyName(18, "qso_JobStatusAbort.gif");
      this.iglTree.Images.SetKeyName(19, "BufferReview.gif");
      this.iglTree.Images.SetKeyName(20, "BufferWorking.gif");
      this.iglTree.Images.SetKeyName(21, "BufferComplete.gif");
      this.iglTree.Images.SetKeyName(22, "BufferPause.gif");
      this.iglTree.Images.SetKeyName(23, "BufferAbort.gif");
      this.iglTree.Images.SetKeyName(24, "FileReview.gif");
      this.iglTree.Images.SetKeyName(25, "FileWorking.gif");
      this.iglTree.Images.SetKeyName(26, "FileComplete.gif");
      this.iglTree.Images.SetKeyName(27, "FilePause.gif");
      this.iglTree.Images.SetKeyName(28, "FileAbort.gif");
      this.iglTree.Images.SetKeyName(29, "DBReview.gif");
      this.iglTree.Images.SetKeyName(30, "DBWorking.gif");
      this.iglTree.Images.SetKeyName(31, "DBComplete.gif");
      this.iglTree.Images.SetKeyName(32, "DBPause.gif");
      this.iglTree.Images.SetKeyName(33, "DBAbort.gif");
      this.iglTree.Images.SetKeyName(34, "ProfilerReview.gif");
      this.iglTree.Images.SetKeyName(35, "ProfilerWorking.gif");
      this.iglTree.Images.SetKeyName(36, "ProfilerComplete.gif");
      this.iglTree.Images.SetKeyName(37, "ProfilerPause.gif");
      this.iglTree.Images.SetKeyName(38, "ProfilerAbort.gif");
      this.iglTree.Images.SetKeyName(39, "PAReview.gif");
      this.iglTree.Images.SetKeyName(40, "PAWorking.gif");
      this.iglTree.Images.SetKeyName(41, "PAComplete.gif");
      this.iglTree.Images.SetKeyName(42, "PAPause.gif");
      this.iglTree.Images.SetKeyName(43, "PAAbort.gif");
      this.iglTree.Images.SetKeyName(44, "ScannerReview.gif");
      this.iglTree.Images.SetKeyName(45, "ScannerWorking.gif");
      this.iglTree.Images.SetKeyName(46, "ScannerComplete.gif");
      this.iglTree.Images.SetKeyName(47, "ScannerPause.gif");
      this.iglTree.Images.SetKeyName(48, "ScannerAbort.gif");
      this.iglTree.Images.SetKeyName(49, "qso_Folder_Edit.png");
      this.iglTree.Images.SetKeyName(50, "qso_Folder_Save.png");
      this.iglTree.Images.SetKeyName(51, "qso_Folder_New.png");
      // 
      // popTreeMenu
      // 
      this.popTreeMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAddJobs),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRenameGroup, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteGroup)});
      this.popTreeMenu.Manager = this.barManager1;
      this.popTreeMenu.Name = "popTreeMenu";
      // 
      // dsGroupList
      // 
      this.dsGroupList.DataSetName = "dsGroupList";
      this.dsGroupList.Tables.AddRange(new System.Data.DataTable[] {
            this.tblGroupList,
            this.tblGroupJobList});
      // 
      // tblGroupList
      // 
      this.tblGroupList.Columns.AddRange(new System.Data.DataColumn[] {
            this.colGroupID,
            this.colGroupName,
            this.colNodeType,
            this.colCreateDT,
            this.colLastModifyDT,
            this.colDescription,
            this.colOrigin});
      this.tblGroupList.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "colGroupID"}, true)});
      this.tblGroupList.PrimaryKey = new System.Data.DataColumn[] {
        this.colGroupID};
      this.tblGroupList.TableName = "tblGroupList";
      // 
      // colGroupID
      // 
      this.colGroupID.AllowDBNull = false;
      this.colGroupID.ColumnName = "colGroupID";
      this.colGroupID.DefaultValue = TuningLab.rcTuningLab.TLabStatus_None;
      // 
      // colGroupName
      // 
      this.colGroupName.ColumnName = "colGroupName";
      this.colGroupName.DefaultValue = TuningLab.rcTuningLab.TLabStatus_None;
      // 
      // colNodeType
      // 
      this.colNodeType.ColumnName = "colNodeType";
      this.colNodeType.DataType = typeof(object);
      // 
      // colCreateDT
      // 
      this.colCreateDT.ColumnName = "colCreateDT";
      this.colCreateDT.DataType = typeof(System.DateTime);
      // 
      // colLastModifyDT
      // 
      this.colLastModifyDT.ColumnName = "colLastModifyDT";
      this.colLastModifyDT.DataType = typeof(System.DateTime);
      // 
      // colDescription
      // 
      this.colDescription.ColumnName = "colDescription";
      // 
      // colOrigin
      // 
      this.colOrigin.ColumnName = "colOrigin";
      this.colOrigin.DataType = typeof(int);
      // 
      // tblGroupJobList
      // 
      this.tblGroupJobList.Columns.AddRange(new System.Data.DataColumn[] {
            this.colJobGroupID,
            this.colJobID,
            this.colJobNodeType,
            this.colJobName,
            this.colJobStatus,
            this.colSubmittedBy,
            this.colScanObjectType,
            this.colScanObjectName,
            this.colScanSchemaPath,
            this.colIsJobListLoaded,
            this.colIsJobListLoading,
            this.colConnectionProfile,
            this.colExeConnectionProfile});
      this.tblGroupJobList.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "colJobGroupID",
                        "colJobID"}, true)});
      this.tblGroupJobList.PrimaryKey = new System.Data.DataColumn[] {
        this.colJobGroupID,
        this.colJobID};
      this.tblGroupJobList.TableName = "tblGroupJobList";
      // 
      // colJobGroupID
      // 
      this.colJobGroupID.AllowDBNull = false;
      this.colJobGroupID.ColumnName = "colJobGroupID";
      // 
      // colJobID
      // 
      this.colJobID.AllowDBNull = false;
      this.colJobID.ColumnName = "colJobID";
      // 
      // colJobNodeType
      // 
      this.colJobNodeType.Caption = "colJobNodeType";
      this.colJobNodeType.ColumnName = "colJobNodeType";
      this.colJobNodeType.DataType = typeof(object);
      // 
      // colJobName
      // 
      this.colJobName.ColumnName = "colJobName";
      // 
      // colJobStatus
      // 
      this.colJobStatus.ColumnName = "colJobStatus";
      this.colJobStatus.DataType = typeof(int);
      // 
      // colSubmittedBy
      // 
      this.colSubmittedBy.ColumnName = "colSubmittedBy";
      this.colSubmittedBy.DataType = typeof(int);
      // 
      // colScanObjectType
      // 
      this.colScanObjectType.Caption = "colScanObjectType";
      this.colScanObjectType.ColumnName = "colScanObjectType";
      this.colScanObjectType.DataType = typeof(int);
      // 
      // colScanObjectName
      // 
      this.colScanObjectName.ColumnName = "colScanObjectName";
      // 
      // colScanSchemaPath
      // 
      this.colScanSchemaPath.ColumnName = "colScanSchemaPath";
      // 
      // colIsJobListLoaded
      // 
      this.colIsJobListLoaded.ColumnName = "colIsJobListLoaded";
      this.colIsJobListLoaded.DataType = typeof(bool);
      // 
      // colIsJobListLoading
      // 
      this.colIsJobListLoading.ColumnName = "colIsJobListLoading";
      this.colIsJobListLoading.DataType = typeof(bool);
      // 
      // colConnectionProfile
      // 
      this.colConnectionProfile.ColumnName = "colConnectionProfile";
      // 
      // colExeConnectionProfile
      // 
      this.colExeConnectionProfile.ColumnName = "colExeConnectionProfile";
      // 
      // popNewTaskMenu
      // 
      this.popNewTaskMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDatabaseObjects),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSourceCode),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLText),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLScanner),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLInspector),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRepository),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAllTypes, true)});
      this.popNewTaskMenu.Manager = this.barManager1;
      this.popNewTaskMenu.Name = "popNewTaskMenu";
      // 
      // popLabMenu
      // 
      this.popLabMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewLab),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRenameLab, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaveLab),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteLab, true)});
      this.popLabMenu.Manager = this.barManager1;
      this.popLabMenu.Name = "popLabMenu";
      // 
      // ucTreeMidUI
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.trvQueueTree);
      this.Name = "ucTreeMidUI";
      this.hpTree.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      ((System.ComponentModel.ISupportInitialize)(this.trvQueueTree)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_GroupName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imgMainTree)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popTreeMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsGroupList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tblGroupList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tblGroupJobList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popNewTaskMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popLabMenu)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    #endregion Controls Initialization

    #region Save and load TreeView layout introduced in grid view layout

    /// <summary>
    /// File name shared by LoadLayout, SaveLayout and ResetDefaultLayout.
    /// </summary>
    private static string QueueTreeBarManager = "QueueTreeBar.xml";
    /// <summary>
    /// Static like the group flags it guards, so all instances share one lock; created lazily by
    /// IsLockGetGroupListCreated.
    /// </summary>
    private static object lockGetGroupList = null;
    /// <summary>
    /// Set to true when the rename editor gains focus.
    /// </summary>
    private static bool FAllowModifyGroupName = false;
    #endregion

  }
}
