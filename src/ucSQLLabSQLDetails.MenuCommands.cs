/*
 * Holds the menu, button and child-control handlers of the SQL details view, and sends almost
 * every user request through Action_OnGrid as a TAction plus a scenario scope (Selected, Single,
 * All, NotYetPlan or NotYetOptimized). Handlers that start lab work first ask ConcurrentNoHit
 * whether anything is running on the current session's key; unless it answers Found_No_One they
 * warn and stop. Several handlers cast the Action_OnGrid result to TuningSession and read its
 * scenario list to fill a dialog, whose edits or events come back through Action_OnGrid. A set of
 * state-to-text mappers feeds UpdateSQLInfomationStatusAndRefresh, which keeps the HTML info panel
 * and FCurrentSession showing the same optimize, index and baseline status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraCharts.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.ExecutionPlan;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Queue.TuningLab;
using ActiproSoftware.UIStudio.Dock;
using Devart.Data.Oracle;
using Quest.Tuning.Oracle.SQLab;

namespace Quest.Tuning.Oracle.Queue
{
  public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
  {
    /// <summary>
    /// Runs UnlinkIndex on the selected scenarios with arg.Data. It returns the session's
    /// AvailableIndex only when the result is a TuningSession with at least one entry. A
    /// non-session result and an empty list both give null, so callers cannot tell them apart.
    /// </summary>
    private List<TIndexObject> ucSQLLabIndex1_UnlinkIndex(IndexUIEventArgument arg)
    {
      List<TIndexObject> ret = null;
      TuningSession ts = Action_OnGrid(TAction.UnlinkIndex,
                                       TActionScope.Selected,
                                       arg.Data) as TuningSession;
      if (ts != null && ts.AvailableIndex.Count > 0)
        ret = ts.AvailableIndex;

      return ret;
    }

    private void ucSQLTextScenario_OnConnectClick()
    {
      // The scenario control is told it can connect only after the session's connection profile
      // passes CheckConnection.
      if (CheckConnection(FCurrentSession.ConnectionProfile))
      {
        ucSQLTextScenario.CanConnect();
      }
    }

    private void ucSchema_OnCheckAndGetConnection()
    {
      // Checks the schema control's own profile, not the session's. On success it shows describe
      // info with empty arguments and then assigns the current scenario's describe XML.
      if (CheckConnection(ucSchema.ConnectionProfile))
      {
        ucSchema.ShowDescribeInfo(true, string.Empty, string.Empty);
        ucSchema.DescDetailXML = CurrentScenarioDescDetailXML;
      }
    }

    // Run Original Results
    private void btnRunResult_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Any answer other than Found_No_One means other work is found on this session's key, so the
      // user is warned and nothing runs. The same guard opens most of the handlers below.
      if (ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRestartLab)
            != ConcurrentSearchingRtn.Found_No_One)
      {
        ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
        return;
      }

      Action_OnGrid(TAction.RunResult, TActionScope.Selected, null);
    }

    // Session parameters
    private void btnAlterSession_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (ConcurrentNoHit( LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRestartLab)
            != ConcurrentSearchingRtn.Found_No_One)
      {
        ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
        return;
      }
        
      Cursor = Cursors.WaitCursor;

      // -1 means no scenario is selected. In that case only the cursor is set and reset.
      if (ucSQLTextScenario.SelectedScenarioID != -1)
      {
        TuningSession ts = Action_OnGrid(TAction.GetSessionParameter,
                                         TActionScope.Selected,
                                         null) as TuningSession;
        // Element 0 of the returned scenario list is read as the holder of the parameters to edit,
        // so an empty list skips the dialog.
        if (ts != null
            && ts.ScenarioList.Count > 0)
        {
          List<TSessionParameter> SessionParameter = ts.ScenarioList[0].SessionParameter;
          bool Changed;
          // The access helper exists only for the dialog's lifetime and is disposed when the using
          // block ends, whatever the dialog returns.
          using (TDBAccessHelper TmpDBAccessHelper = new TDBAccessHelper(FCurrentSession.ConnectionProfile))
          {
            // CheckConnection runs first and short-circuits, so the dialog opens only on a good
            // connection. ShowDlg edits SessionParameter through ref and returns true to accept.
            if (CheckConnection(FCurrentSession.ConnectionProfile)
                  && frmSessionParameters.ShowDlg(
                     TmpDBAccessHelper, ucSQLTextScenario.SelectedScenario.ScenarioName,
                     frmSessionParameters_RequestCategoryList, ref SessionParameter, out Changed))
            {
              // The edited list is stored on the selected scenario before SetSessionParameter
              // runs. Its result is then passed to Return_GetPlan so the plan is refreshed.
              ucSQLTextScenario.SelectedScenario.SessionParameter = SessionParameter;
              Return_GetPlan(Action_OnGrid(TAction.SetSessionParameter,TActionScope.Selected,SessionParameter));
            }
          }
        }
      }

      Cursor = Cursors.Default;
    }

    // Request category list for from session param form
    private List<string> frmSessionParameters_RequestCategoryList()
    {
      // Callback for the session-parameter dialog. The result is cast directly, so a null result
      // gives null and any other non-list type throws. The finally block resets the cursor even
      // when the action or the cast throws.
      List<string> List = null;
      Cursor = Cursors.WaitCursor;

      try
      {
        List = (List<string>) Action_OnGrid(TAction.GetOutlineCategory,
                                            TActionScope.Selected,
                                            null);
      }
      finally
      {
        Cursor = Cursors.Default;
      }

      return List;
    }


    private void btnFormatSQL_ItemClick(object sender, ItemClickEventArgs e)
    {
      Cursor = Cursors.WaitCursor;

      // Formatting runs only when a scenario is selected. The wait cursor is shown either way.
      if (ucSQLTextScenario.SelectedScenarioID != -1)
      {
        Action_OnGrid(TAction.FormatSQL, TActionScope.Selected, null);
      }

      Cursor = Cursors.Default;
    }


    private void UsageStatistics_SQLRewrite_SendSQLBack()
    {
      // Enter value into SQLRewrite to keep track of feature usage
      UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite SendSQLBack");
    }


    /// <summary>
    /// Writes begin and end log lines every time, but sends a feature event only for actions that
    /// map to a non-empty label. For example, TAction.Optimize maps to "(b) Rewrite" and is sent,
    /// while TAction.GetPlan maps to empty and only the logs are written.
    /// </summary>
    private void Collect_UsageStatistics_Custom_SQLRewrite_Continuous_Optimization(TAction aAction)
    {
      TLogMessage.SendLog(LogCategory.Business, "Begin - UsageStatistics_Custom_SQLRewrite_Continuous_Optimization");

      Dictionary<String, String> dict = new Dictionary<string, string>();
      if (ActionToUsageStaticisticsString(aAction) != String.Empty)
      {
        dict.Add("Cotinuous Optimization (From Function Call)", ActionToUsageStaticisticsString(aAction));
        UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "Custom SQL Rewrite Continuous Optimization", dict);
      }

      TLogMessage.SendLog(LogCategory.Business, "End - UsageStatistics_Custom_SQLRewrite_Continuous_Optimization");
    }


    /// <summary>
    /// Gives each optimize-type action its report label. Any action not listed returns
    /// String.Empty, which the caller reads as "do not report".
    /// </summary>
    private String ActionToUsageStaticisticsString(TAction aAction)
    {
      string lReturn = String.Empty;
      switch (aAction)
      {
        case TAction.Optimize:
          lReturn = "(b) Rewrite";
          break;

        case TAction.OptimizeAndBatch:
          lReturn = "(c) Rewrite and Test Run";
          break;

        case TAction.AutoOptimize:
          lReturn = "(a) Auto Optimize";
          break;

        case TAction.OptimizeAndIndex:
          lReturn = "(e) Rewrite and Index";
          break;

        case TAction.GenerateVirtualIndex:
          lReturn = "(d) Index";
          break;
      }

      return lReturn;
    }


    /// <summary>
    /// Sends SQL back to the window that started this module, after the concurrency guard.
    /// </summary>
    private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRestartLab)
            != ConcurrentSearchingRtn.Found_No_One)
      {
        ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
        return;
      }

      // Fill container
      QAITReturnDataRequest container = new QAITReturnDataRequest();
      // The container tells the receiver that the data comes from the SQL queue module, is a
      // Return, and belongs to this session's module ID.
      container.FromModule = TMessageLocation.SQLqueue;
      container.RetType = QAITReturnType.Return;
      container.ModuleID = FCurrentSession.ModuleID;

      // Send back that SQLDetails  are done
      UsageStatistics_SQLRewrite_SendSQLBack();

      // Migrate to send back 2 diff text types for scenario
      if (ucSQLTextScenario.IndexReferences.Count <= 0)
      {
        // nothing linked; send back the text of the current scenario
        container.ReturnData = FormattedUnformattedSQLUtil.EitherSQLText(ucSQLTextScenario.MainSQLEditor);
      }
      else
      {
        // send back the index text
        container.ReturnData = ucSQLTextScenario.IndexSQLText;
      }

      // Returns the SQL only if IsRebarWindowExists finds the window for this container. Otherwise
      // the user gets an information message and nothing is sent.
      if (TCmdLineProcessor.IsRebarWindowExists(container))
      {
        TCmdLineProcessor.ReturnSQL(container);
      }
      else
      {
        ShowMessage.Information(rcLabSQLDetail.UnableToSendSQLBackBecauseOriginalWindowCouldNotBeFound, System.Windows.Forms.MessageBoxButtons.OK);
      }  
    }

    // Keep Original
    private void btnKeepOriginalSce_ItemClick(object sender, ItemClickEventArgs e)
    {
      ucSQLTextScenario.KeepOriginal();
    }

    // Clear Original
    private void btnClearOriginalSce_ItemClick(object sender, ItemClickEventArgs e)
    {
      ucSQLTextScenario.ClearOriginal();
    }

    private void btnIndexImpactAnalysis_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRestartLab)
            != ConcurrentSearchingRtn.Found_No_One)
      {
        ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
        return;
      }

      Cursor = Cursors.WaitCursor;

      // CheckConnection is tested before the selection check, so it runs even when no scenario is
      // selected.
      if (CheckConnection(FCurrentSession.ConnectionProfile)
            && ucSQLTextScenario.SelectedScenarioID != -1)
      {
        Action_OnGrid(TAction.SaveIndexScriptToAIM, TActionScope.Selected, null);
      }

      Cursor = Cursors.Default;
    }

    private void btnDeployOutline_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRestartLab)
            != ConcurrentSearchingRtn.Found_No_One)
      {
        ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
        return;
      }

      ShowDeployOutlineDialog();
    }

    /// <summary>
    /// Opens the outline deployment dialog. It needs at least two scenarios in the
    /// InitDeployOutline result: the original plan texts come from OriginalScenario and the new
    /// ones from ScenarioList[1]. With one scenario or fewer, no dialog opens.
    /// </summary>
    private void ShowDeployOutlineDialog()
    {
      Cursor = Cursors.WaitCursor;

      if (ucSQLTextScenario.SelectedScenarioID != -1)
      {
        // Call Main to collect all the Data
        TuningSession ts = Action_OnGrid(TAction.InitDeployOutline,
                                         TActionScope.Selected,
                                         null) as TuningSession;
        
        if (ts != null
            && ts.ScenarioList.Count > 1)
        {
          string OriginalSQL = ts.OriginalScenario.ExplainPlan;
          string OriginalSQLXPlan = ts.OriginalScenario.ExplainDBMSXPlan;
          string OriginalUnformattedSQL = ts.OriginalScenario.UnformattedSQLText;

          string NewSQL = ts.ScenarioList[1].ExplainPlan;
          string NewSQLXPlan = ts.ScenarioList[1].ExplainDBMSXPlan;

          string AltName =  ucSQLTextScenario.SelectedScenario.ScenarioName;

          // Before the dialog opens, the SQL view is refreshed from ts.CloneWithoutScenario
          // applied to a clone of ScenarioList[1].
          RefreshSQL(ts.CloneWithoutScenario(ts.ScenarioList[1].Clone()));

          // The dialog is disposed by the using block. Its layout is loaded before it is shown and
          // saved after it closes. Its DeployOutline event is routed to the DeployOutline method
          // below, and enter/exit usage events bracket the modal ShowDialog.
          using (frmDeployOutline f =
                   new frmDeployOutline(ts.OutlineCategories, AltName, OriginalUnformattedSQL, OriginalSQL,
                                        OriginalSQLXPlan, NewSQL, NewSQLXPlan, FCurrentSession.DBAccessHelper))
          {
            f.LoadLayout();
            f.Owner = ShowMessage.OwnerForm;
            f.DeployOutline += DeployOutline;
            Guid guid = UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "DeployOutline");
            f.ShowDialog(this);
            UserStatisticsCollector.Instance.SendFeatureExitEvent(guid, "OptimizeSQL", "DeployOutline");
            f.SaveLayout();
          }
        }
      }

      Cursor = Cursors.Default;
    }


    private void DeployOutline(String aCategory, String aName)
    {
      // The category and name travel to the action as a two-element string array, in that order.
      Action_OnGrid(TAction.DeployOutline, TActionScope.Selected, new[] {aCategory, aName});
    }

    /// <summary>
    /// Refreshes the plans of all scenarios.
    /// </summary>
    private void btnGetPlanAll_ItemClick(object sender, ItemClickEventArgs e)
    {
      Cursor = Cursors.WaitCursor;
      Action_OnGrid(TAction.RefreshAllPlan, TActionScope.All, null);
      Cursor = Cursors.Default;
    }


    private void btnGetPlanforScenarioWithouPlan_ItemClick(object sender, ItemClickEventArgs e)
    {
      Cursor = Cursors.WaitCursor;
      // NotYetPlan limits the request to scenarios that have no plan yet.
      Action_OnGrid(TAction.FillMissingPlan, TActionScope.NotYetPlan, null);
      Cursor = Cursors.Default;
    }

    /// <summary>
    /// SuspendGrid and ResumeGrid work in mirror order. Row-count notifications are suspended
    /// before the grid and resumed after it, so callers should pair the two calls.
    /// </summary>
    internal void SuspendGrid()
    {
      ucScenarioMode.SuspendOnRowCountChanged();
      ScenarioExplorerGrid.SuspendGrid();
    }

    internal void ResumeGrid()
    {
      ScenarioExplorerGrid.ResumeGrid();
      ucScenarioMode.ResumeOnRowCountChanged();
    }

    /// <summary>
    /// Suspend and Resume nest the same way. The form's layout is suspended outermost and resumed
    /// last.
    /// </summary>
    internal void Suspend()
    {
      SuspendLayout();
      ucScenarioMode.Suspend();
    }

    internal void Resume()
    {
      ucScenarioMode.Resume();
      ResumeLayout();
    }

    private void btnMenuBMFCurrent_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRestartLab)
            != ConcurrentSearchingRtn.Found_No_One)
      {
        ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
        return;
      }

      Cursor = Cursors.WaitCursor;
      // Single scope is used here, not Selected.
      Action_OnGrid(TAction.TestForBMF, TActionScope.Single, null);
      Cursor = Cursors.Default;
    }

    private void btnDeleteSelected_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Deletion scope is always Single. The scenario list is fetched before the OptqLab check,
      // which refuses deletion for sessions that came from that module.
      List<Scenario> Sc = ScenarioExplorerGrid.GetScenariosByScope(TActionScope.Single);
      TActionScope Scope = TActionScope.Single;
      if (FCurrentSession.FromProductModule == TBaseCommon.ProductModule.OptqLab)
      {
        ShowMessage.Error(rcTuningLab.Error_OptQLabSessionFunctionNotAllowed, MessageBoxButtons.OK);
        return;
      } 
      // The original-scenario check applies only when exactly one scenario is in scope. A scenario
      // counts as original by its generated type, by matching the session's original ID, or by
      // having ID 0. With zero or several scenarios, the request goes straight to DeleteScenario.
      if (Sc.Count == 1)
      {
        Scenario TmpScenario = Sc[0];
        if (TmpScenario.GeneratedType == TScenarioType.Original
            || TmpScenario.ScenarioID == FCurrentSession.OriginalScenario.ScenarioID || TmpScenario.ScenarioID == 0)
        {
          ShowMessage.Warning(rcTuningLab.CannotDeleteScenario, MessageBoxButtons.OK);
          return;
        }
      }

      Action_OnGrid(TAction.DeleteScenario, Scope, null);
    }

    private void btnSetBestAltForOptQ_ItemClick(object sender, ItemClickEventArgs e)
    {
      // When WarningSingleOnly returns true for the grid view with OnlyAllowedOnce, the action is
      // not run.
      if (GridMultiSelectBehavior.WarningSingleOnly(ScenarioExplorerGrid.ScenarioExplorerGridView, GridMultiSelectBehavior.WarningType.OnlyAllowedOnce))
        return;
      Action_OnGrid(TAction.SetBestAltForOptQ, TActionScope.Selected, null);
    }

    /// <summary>
    /// Both plan help events pass their topic ID straight to the Oracle help display.
    /// </summary>
    private void ucPlan_ShowPlanStep(int TopicId)
    {
      TOracleCommon.ShowOracleHelpTopic(this, TopicId);
    }

    private void ucPlan_ShowPlanHelp(int TopicId)
    {
      TOracleCommon.ShowOracleHelpTopic(this, TopicId);
    }

    /// <summary>
    /// Maps the optimize state to a resource string, and any unlisted value returns null. The abort
    /// states use the rcLabSQLDetail Stopped and Stopping strings.
    /// </summary>
    private string GetCurrentStatusString(SELastOptimizeState enumState)
    {
      string strReturn = null;
      switch (enumState)
      {
        case SELastOptimizeState.Started:
          strReturn = rcTuningLab.OptimizingStatusStringForSQLDetail;
          break;
        case SELastOptimizeState.JustComplete:
          strReturn = rcTuningLab.CompleteStatusStringForSQLDetail;
          break;
        case SELastOptimizeState.NA:
          strReturn = rcTuningLab.NAStatusStringForSQLDetail;
          break;
        case SELastOptimizeState.JustError:
          strReturn = rcTuningLab.ErrorStatusStringForSQLDetail;
          break;
        case SELastOptimizeState.JustAborted:
          strReturn = rcLabSQLDetail.Stopped;
          break;
        case SELastOptimizeState.Aborting:
          strReturn = rcLabSQLDetail.Stopping;
          break;
      }
      return strReturn;
    }

    /// <summary>
    /// Same as above for index state. Each "Before" state gives the same text as its "Just" state;
    /// for example, ErrorBefore and JustError both give the error string.
    /// </summary>
    private string GetCurrentStatusString(SEIndexState enumState)
    {
      string strReturn = null;
      switch (enumState)
      {
        case SEIndexState.Started:
          strReturn = rcTuningLab.IndexingStatusStringForSQLDetail;
          break;
        case SEIndexState.JustComplete:
        case SEIndexState.CompleteBefore:
          strReturn = rcTuningLab.CompleteStatusStringForSQLDetail;
          break;
        case SEIndexState.NA:
          strReturn = rcTuningLab.NAStatusStringForSQLDetail;
          break;
        case SEIndexState.JustError:
        case SEIndexState.ErrorBefore:
          strReturn = rcTuningLab.ErrorStatusStringForSQLDetail;
          break;
        case SEIndexState.JustAborted:
        case SEIndexState.AbortedBefore:
          strReturn = rcLabSQLDetail.Stopped;
          break;
        case SEIndexState.Aborting:
          strReturn = rcLabSQLDetail.Stopping;
          break;
      }
      return strReturn;
    }
    /// <summary>
    /// Baseline variant. Started reuses the optimizing text, and the abort states use the
    /// rcTuningLab Aborted and Aborting strings rather than Stopped and Stopping.
    /// </summary>
    private string GetCurrentStatusString(SELastGenBaselineState enumState)
    {
      string strReturn = null;
      switch (enumState)
      {
        case SELastGenBaselineState.Started:
          strReturn = rcTuningLab.OptimizingStatusStringForSQLDetail;
          break;
        case SELastGenBaselineState.JustComplete:
          strReturn = rcTuningLab.CompleteStatusStringForSQLDetail;
          break;
        case SELastGenBaselineState.NA:
          strReturn = rcTuningLab.NAStatusStringForSQLDetail;
          break;
        case SELastGenBaselineState.JustError:
          strReturn = rcTuningLab.ErrorStatusStringForSQLDetail;
          break;
        case SELastGenBaselineState.JustAborted:
          strReturn = rcTuningLab.AbortedStatusStringForSQLDetail;
          break;
        case SELastGenBaselineState.Aborting:
          strReturn = rcTuningLab.AbortingStatusStringForSQLDetail;
          break;
      }
      return strReturn;
    }

    internal void EnterTab(TuningSession aNewSession)
    {
      // A null session is ignored. Otherwise the new session is handed to the scenario-changed
      // handler, just as a selection change would be.
      if (aNewSession != null)
      {
        ucSQLLabTextScenario1_OnSelectedSecnarioChanged(aNewSession);
      }
    }

    /// <summary>
    /// Only acts for the current session. It turns the scenario control's three states into text
    /// and compares each with the info panel.
    /// </summary>
    private void UpdateSQLInfomationStatusAndRefresh(string aSessionID)
    {
      if (aSessionID == FCurrentSession.SessionID)
      {
        string tmpStatus = GetCurrentStatusString(ucScenarioMode.LastOptimizeState);
        // For optimization, the session's status and state are written whenever the panel detail
        // exists, even if the text did not change. The panel is redrawn only on a change; for
        // example, JustComplete gives the complete text, and if the panel already shows it there
        // is no refresh.
        if (ucHtmlLabInfo1.HTMLInformation.OptimizationDetail != null)
        {
          if (tmpStatus != ucHtmlLabInfo1.HTMLInformation.OptimizationDetail.OptimizationStatus)
          {
            ucHtmlLabInfo1.HTMLInformation.OptimizationDetail.OptimizationStatus = tmpStatus;
            ucHtmlLabInfo1.HTMLInformation.RefreshOptimizationDetail();
          } 
          FCurrentSession.OptimizationDetail.OptimizationStatus = tmpStatus;
          FCurrentSession.OptimizationDetail.OptimizeState = ucScenarioMode.LastOptimizeState;
        }

        tmpStatus = GetCurrentStatusString(ucScenarioMode.IndexState);
        // For index and baseline, the panel and the session are both updated only when the text
        // differs. The baseline block stores the status text but not the state.
        if (ucHtmlLabInfo1.HTMLInformation.IndexRecomDetail != null
           && tmpStatus != ucHtmlLabInfo1.HTMLInformation.IndexRecomDetail.IndexStatus)
        {
          ucHtmlLabInfo1.HTMLInformation.IndexRecomDetail.IndexStatus = tmpStatus;
          ucHtmlLabInfo1.HTMLInformation.RefreshIndexDetail();
          FCurrentSession.IndexRecomDetail.IndexStatus = tmpStatus;
          FCurrentSession.IndexRecomDetail.IndexState = ucScenarioMode.IndexState;
        }
        tmpStatus = GetCurrentStatusString(ucScenarioMode.LastGenBaselineState);
        if (ucHtmlLabInfo1.HTMLInformation.BaselineDetail != null
           && tmpStatus != ucHtmlLabInfo1.HTMLInformation.BaselineDetail.BaselineStatus)
        {
          ucHtmlLabInfo1.HTMLInformation.BaselineDetail.BaselineStatus = tmpStatus;
          ucHtmlLabInfo1.HTMLInformation.RefreshBaselineDetail();
          FCurrentSession.BaselineDetail.BaselineStatus = tmpStatus;
        }
      }
    }

    /// <summary>
    /// Both leaving the scenario control and the editor losing focus save the SQL details data.
    /// </summary>
    private void ucSQLTextScenario_Leave(object sender, EventArgs e)
    {
      SaveSQLDetailsData();
    }
    private void Editor_LostFocus(object sender, EventArgs e)
    {
      SaveSQLDetailsData();
    }

    internal void CleanUpBeforeModuleClose()
    {
      // Closes every active tool window of the dock manager before the module closes.
      dockManager1.CloseAllActiveToolWindows(true);
    }

    public void ManageAvailableIndex(IEnumerable<TIndexObject> ios)
    {
      ucSQLTextScenario.ManageAvailableIndex(ios);
    }

    public void ClearAvailableIndex()
    {
      ucSQLTextScenario.ClearAvailableIndex();
    }

    private void ucPlan_OnExecute(object sender, EventArgs e)
    {
      ProcessExecuteCurrent();
    }
    private void ucPlan_AutoAnalyze(object sender, EventArgs e)
    {
      Cursor = Cursors.WaitCursor;
      // Explore Plan
      Action_OnGrid(TAction.ExplorePlan, TActionScope.Single, null);
      Cursor = Cursors.Default;
    }

    private void ucPlan_OnGetPlan(object sender, EventArgs e)
    {
      Cursor = Cursors.WaitCursor;
      Action_OnGrid(TAction.GetPlan, TActionScope.Single, null);
      Cursor = Cursors.Default;
    }

    private void ucPlan_OnGetVirtualPlan(object sender, EventArgs e)
    {
      Action_OnGrid(TAction.GetVirtualPlan, TActionScope.Single, null);
    }

    private void ucSQLTextScenario_OnRefreshDescDetail()
    {
      // Call Default worker thread to process desc detail
      Action_OnGrid(TAction.RefreshDescDetail, TActionScope.Selected, null);
    }


    /// <summary>
    /// Passes the connection string to SQLTextScenario.
    /// </summary>
    public void SetConnection(string conn)
    {
      SQLTextScenario.SetConnection(conn);
    }

    public int ScenarioID
    {
      // The selected scenario's ID, which is -1 when none is selected. The plan helpers below use
      // it.
      get { return ucSQLTextScenario.SelectedScenarioID; }
    }

    string ucPlan_OnCustomNoPlanMessage(TPlanType aPlanType)
    {
      return TPlanFlagHelper.GetCustomNoPlanMessage(FCurrentSession, ScenarioID, aPlanType);
    }

    string ucPlan_OnProvideWarningText(TPlanType planType, out string warningText, out bool iswarningText)
    {
      return
            TPlanFlagHelper.GetPlanWarningPanelXML(FCurrentSession, ScenarioID, planType, true, out warningText, out iswarningText);
    }

    public void ShowAllScenarioInGrid()
    {
      // Turns off the faster-alternatives-only filter, then updates the control text that
      // describes the filter.
      ScenarioExplorerGrid.JustShowFasterAlternative = false;
      ucScenarioMode.UpdateShowAltervativeText();
    }

    private void btnDeployBaseline_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRestartLab)
          != ConcurrentSearchingRtn.Found_No_One)
      {
        ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
        return;
      }
      Action_OnGrid(TAction.SendToDeployTab, TActionScope.Selected, null);
    }

    private void ucPlan_OnClickWarningPanel(TWarningPanelType warnType)
    {
      switch (warnType)
      {
        case TWarningPanelType.wptNone:
          break;
        case TWarningPanelType.wptManagePlanAction:
          // ScenarioID 0 sends the session's SQL handle to plan management. Any other scenario
          // sends the unformatted text of the main editor to open plan management. Every other
          // panel type does nothing.
          if (ScenarioID == 0)
          {
            CallMain(TLabUItoUIActions.Lab_SendSQLHandleToManagePlan, FCurrentSession.SQLHandle );
          }
          else
          {
            CallMain(TLabUItoUIActions.Lab_OpenManagePlan, FormattedUnformattedSQLUtil.GetUnformattedSQL(ucSQLTextScenario.MainSQLEditor));
          }
          break;
        default:
          break;
      }
    }

    private void btnPopOptimizeAndBatch_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Both batch pop-up actions target only scenarios not yet optimized.
      Action_OnGrid(TAction.OptimizeAndBatch, TActionScope.NotYetOptimized, null);
    }
    
    private void btnPopGenerateBaselineAndBatch_ItemClick(object sender, ItemClickEventArgs e)
    {
      Action_OnGrid(TAction.GenBaselineAndBatch, TActionScope.NotYetOptimized, null);
    }

    public void BatchRunStageStart(TuningSession ts)
    {
      // For a session other than the current one, the state changes below are wrapped in
      // Begin/EndScenarioModeXMLUpdate for that session.
      if (!IsCurrentSession(ts.SessionID))
      {
        BeginScenarioModeXMLUpdate(ts);
      }

      // BatchRunState is set after ClearState, so ClearState runs before the batch is marked
      // Started.
      ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
      ucScenarioMode.ClearState();
      ucScenarioMode.BatchRunState = SEBatchRunState.Started;

      if (!IsCurrentSession(ts.SessionID))
      {
        EndScenarioModeXMLUpdate(ts);
      }
    }
  }
}
