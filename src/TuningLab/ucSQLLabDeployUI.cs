/*
 * Drives the screen that deploys a chosen scenario's plan as a SQL plan baseline: a combo box
 * lists the session's scenarios, and the selected one is compared with the original scenario,
 * given enable/fix/auto-purge flags, a name and a description, and then deployed or scripted.
 * Every request to the host goes out through the OnAction event, tagged with a TAction code.
 * Results come back through the public Return_SQLHandleUpdate and Return_DeployUpdate methods.
 * Shared state is the current TuningSession, a lazily built BaselineSession per connection
 * profile, a map of existing baselined plans to their fixed flag, and the table of the latest
 * deployed baseline. ToggleUI reads all of that state to decide which tab, messages, hints and
 * enabled editors to show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.MessageBox;
using Devart.Data.Oracle;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Oracle.Queue.TuningLab
{
  public partial class ucSQLLabDeployUI : AsyncOnSizeChangedBaseXtraUserControl
  {
    #region Declarations
    /// <summary>
    /// Computed only by DecideDeployState; ToggleUI switches on it several times to pick the tab,
    /// the messages, the chooser icon and which editors stay enabled.
    /// </summary>
    public enum EDeployState { Default, NoPlan, PlanError, NoSQLHandle, NeverDeployed, DeployedError, DeployedButNoMore, DeployedStillExist }
    //A state for encapsulating tracking if Current and Alternative have been Obtained
    public enum ECompareState { Default, OriSelected, AltNotTested, AltTested }
    /// <summary>
    /// The return value depends on the action: load actions return a TuningSession, HasPlan and
    /// IsShown return a boxed Boolean that is unboxed directly, and BaselineScript returns an
    /// object whose ToString is shown. A handler must be attached before any of these calls run,
    /// because the event is invoked without a null check.
    /// </summary>
    public delegate object object_TActionObject(TAction aAction, object o);
    public event object_TActionObject OnAction;

    /// <summary>
    /// The setter also copies the value into the session's default mark-as settings, so the next
    /// scenario load restores it, and then redraws the link text and warning icon. FCurrentSession
    /// must already be set, because the setter dereferences it.
    /// </summary>
    [Browsable(false)]
    [DefaultValue(false)]
    public bool DeployAsEnable
    {
      set
      {
        FDeployAsEnable = value;
        FCurrentSession.DeployBaselineDefaultMarkAs.DefaultEnable = value;
        AlertDeployAsEnable(IsConnectionOK());
      }
      get { return FDeployAsEnable; }
    }
    /// <summary>
    /// Same pattern as DeployAsEnable, but the fix warning also looks at whether existing baselines
    /// for the SQL handle are fixed.
    /// </summary>
    [Browsable(false)]
    [DefaultValue(false)]
    public bool DeployAsFix
    {
      set
      {
        FDeployAsFix = value;
        FCurrentSession.DeployBaselineDefaultMarkAs.DefaultFixed = value;
        AlertDeployAsFix(IsConnectionOK());
      }
      get { return FDeployAsFix; }
    }
    /// <summary>
    /// Same pattern as the other two flags; auto-purge has no warning icon, so only the link text
    /// is refreshed.
    /// </summary>
    [Browsable(false)]
    [DefaultValue(false)]
    public bool DeployAsAutoPurge
    {
      set
      {
        FDeployAsAutoPurge = value;
        FCurrentSession.DeployBaselineDefaultMarkAs.DefaultAutoPurge = value;
        AlertDeployAsAutoPurge();
      }
      get { return FDeployAsAutoPurge; }
    }
    /// <summary>
    /// Static, so every instance shares it: for each connection profile it caches whether baselines
    /// are supported. An entry is computed once on first successful connection and is never
    /// recomputed here.
    /// </summary>
    private static Dictionary<string,bool> OKConnection = new Dictionary<string, bool>();
    /// <summary>
    /// One BaselineSession per connection profile, created on demand by EnsureHaveDBAccessHelper
    /// and indexed by the current session's profile everywhere else.
    /// </summary>
    private Dictionary<String, BaselineSession> FCurrentBaselineSessions = new Dictionary<string, BaselineSession>();
    TuningSession FCurrentSession;       //variable for property
    bool FDeployAsEnable = false;        //variable for property
    bool FDeployAsFix = false;           //variable for property
    bool FDeployAsAutoPurge = false;     //variable for property
    /// <summary>
    /// Maps a plan name to true only when its baseline row is enabled, accepted and fixed. It is
    /// cleared whenever the SQL handle is re-queried.
    /// </summary>
    Dictionary<String, bool> ExistingBaselinedPlans = new Dictionary<string, bool>();
    /// <summary>
    /// Holds the single row of the baseline just read back after a deploy; non-null with rows makes
    /// DecideDeployState report DeployedStillExist.
    /// </summary>
    DataTable LatestBaselinedPlanFromDeployResult;
    /// <summary>
    /// False means the database reports that the optimizer does not use plan baselines; ToggleUI
    /// then shows the matching hint panel.
    /// </summary>
    bool FOptUseSQLPlanBLs = true;
    /// <summary>
    /// True for version 11 below release 2; ToggleUI then locks the plan name box.
    /// </summary>
    bool FBefore11gR2 = false;
    /// <summary>
    /// While true, per-item list events are ignored, and the matching End method updates the
    /// navigator once for the whole batch.
    /// </summary>
    bool FBatchListChange = false;

    #endregion Declarations

    #region Constructor and Destructor
    public ucSQLLabDeployUI()
    {
      // The hint panels and deploy warning start hidden; ToggleUI decides their visibility once a
      // scenario is shown.
      InitializeComponent();

      pnlManagePlanHints.Visible = false;
      pnlOptUseSQLPlanBLs.Visible = false;
      
      pnlCompareBar.Visible = false;
      lblNoComparison.Visible = true;
      flpDeployWarningMsg.Visible = false;
      lblDeployHint.Text = "";

      // This hint text does not change, so it is set once here; only its panel's visibility
      // changes later.
      dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs.Rtf = RTF.WrapInHeader(rcSQLLabDeployBaseline.TopHint_OptUseSQLPlanBLs);

      // Both statistics lists need Init before UpdateStatistics is called on them in
      // PopulateDeployResult.
      ucBaselineStatisticsTreeList1.Init();
      ucBaselineStatisticsTreeList2.Init();
      CustomFontUtil.Subscribe(CustomFontUserType.QueueTuning, this);
    }

    protected override void Dispose(bool disposing)
    {
      // Unsubscribing from font changes first keeps font callbacks from reaching a control that is
      // being torn down.
      CustomFontUtil.Unsubscribe(this);
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion Constructor and Destructor
    
    #region Public Properties
    public override void UseCustomFont(CustomFontUserType type, Font font)
    {
      // Only the queue tuning font applies; the same font object is assigned to the name box, the
      // description, the plan combo and its drop-down.
      if (type == CustomFontUserType.QueueTuning)
      {
        this.edtPlanName.Font = this.mmeDesc.Font = this.cbePlan.Font = this.cbePlan.Properties.AppearanceDropDown.Font = cbePlan.Properties.Appearance.Font = font;
      }
    }

    public TuningSession CurrentSession
    {
      get { return FCurrentSession; }
      set
      {
        // A null assignment is ignored, so the current session is kept.
        if (value == null)
          return;
        // The lists are compared by reference. Assigning a session that shares the same
        // ScenarioList only swaps the reference and keeps the navigator and the cached baseline
        // data.
        Boolean bAssign = (FCurrentSession != null), bScenarioListChanged = bAssign && (!(value.ScenarioList == FCurrentSession.ScenarioList));
        if (bAssign && bScenarioListChanged)
        {
          // Detach from the old list so its changes no longer reach this control.
          FCurrentSession.ScenarioList.ListChanged -= new ListChangedEventHandler(ScenarioList_ListChanged);
          FCurrentSession.ScenarioList.OnAfterRemove -= new BindingListWithOnRemove<Scenario>.RemovedItemHandler(ScenarioList_OnAfterRemove);
        }
        FCurrentSession = value;
        if (!bAssign || bScenarioListChanged)
        {
          // A new list means a new statement, so the database flags and baseline caches are reset
          // to their defaults.
          FOptUseSQLPlanBLs = true;
          FBefore11gR2 = false;

          ExistingBaselinedPlans.Clear();
          LatestBaselinedPlanFromDeployResult = null;
          // Removing before adding leaves exactly one subscription, even if this list was already
          // hooked.
          FCurrentSession.ScenarioList.ListChanged -= new ListChangedEventHandler(ScenarioList_ListChanged);
          FCurrentSession.ScenarioList.OnAfterRemove -= new BindingListWithOnRemove<Scenario>.RemovedItemHandler(ScenarioList_OnAfterRemove);
          FCurrentSession.ScenarioList.ListChanged += new ListChangedEventHandler(ScenarioList_ListChanged);
          FCurrentSession.ScenarioList.OnAfterRemove += new BindingListWithOnRemove<Scenario>.RemovedItemHandler(ScenarioList_OnAfterRemove);

          // A copy is passed because NavigatorRefillItem sorts its argument in place.
          NavigatorRefillItem(new List<Scenario>(FCurrentSession.ScenarioList));
        }
      }
    }
    #endregion Public Properties

    #region Bindinglist and List ScenearioNavigator

    void ScenarioList_ListChanged(object sender, ListChangedEventArgs e)
    {
      // Navigator updates happen only in queue tuning mode; in other modes the combo stays empty.
      if (FCurrentSession.Mode == LabMode.QueueTuning)
        ScenarioList_ListChanged_HandleNavigator(e);
    }


    /// <summary>
    /// Only additions and renames are handled here. Removals arrive through OnAfterRemove, which
    /// still receives the removed scenario.
    /// </summary>
    void ScenarioList_ListChanged_HandleNavigator(ListChangedEventArgs e)
    {
      switch (e.ListChangedType)
      {
        case ListChangedType.ItemAdded:
          if (!FBatchListChange)
          {
            // NewIndex is the position of the added scenario in the session list.
            NavigatorAddItem(new List<Scenario>(new Scenario[] { FCurrentSession.ScenarioList[e.NewIndex] }));            
            ToggleUI(false);
          }
          break;
        case ListChangedType.ItemChanged:
          // Only a rename of the scenario currently shown in the combo is handled, matched by
          // reference. Reassigning Text and EditValue makes the combo redraw the new name.
          if (!FBatchListChange && e.PropertyDescriptor.DisplayName == "ScenarioName" && FCurrentSession != null && cbePlan.EditValue == FCurrentSession.ScenarioList[e.NewIndex])
          {
            cbePlan.Text = FCurrentSession.ScenarioList[e.NewIndex].ScenarioName;
            cbePlan.EditValue = FCurrentSession.ScenarioList[e.NewIndex];
            ToggleUI(false);
          }
          break;
      }
    }

    /// <summary>
    /// Receives the removed scenario itself, since the list no longer contains it.
    /// </summary>
    void ScenarioList_OnAfterRemove(int index, Scenario s)
    {
      if (!FBatchListChange && FCurrentSession.Mode == LabMode.QueueTuning)
        NavigatorRemoveItem(new List<Scenario>(new Scenario[] { s }));
    }

    /// <summary>
    /// All three Begin methods set the same flag; each must be paired with its End method, or later
    /// list events stay suppressed.
    /// </summary>
    internal void BeginBatchAdd()
    {
      FBatchListChange = true;
    }

    internal void BeginBatchRemove()
    {
      FBatchListChange = true;
    }

    internal void BeginBatchRestart()
    {
      FBatchListChange = true;
    }
    internal void EndBatchAdd(IList<Scenario> aAddedScenarios)
    {
      // The flag is cleared first, so later single-item events are handled again even when nothing
      // was added.
      FBatchListChange = false;
      List<Scenario> newScen = new List<Scenario>(aAddedScenarios);
      if (newScen.Count > 0)
        NavigatorAddItem(newScen);
    }

    internal void EndBatchRemove(IList<Scenario> aRemovedScenarios)
    {
      FBatchListChange = false;      
      // An empty removal list returns without touching the selection; otherwise the first
      // remaining scenario is selected.
      if (aRemovedScenarios.Count <= 0)
        return;
      NavigatorRemoveItem(new List<Scenario>(aRemovedScenarios));
      NavigatorShowFirstScenario();
    }

    internal void EndBatchRestart()
    {
      FBatchListChange = false;
      // A restart rebuilds the combo from the whole session list instead of merging changes.
      NavigatorRefillItem(new List<Scenario>(FCurrentSession.ScenarioList));
      NavigatorShowFirstScenario();
    }

    void NavigatorRefillItem(List<Scenario> aScenarios)
    {
      // The items and selection are cleared before the mode check, so outside queue tuning the
      // combo ends up empty.
      cbePlan.Properties.Items.Clear();
      cbePlan.EditValue = null;
      if (FCurrentSession.Mode != LabMode.QueueTuning)
        return;
      // The combo relies on this sort order, because NavigatorAddItem merges new items into it.
      aScenarios.Sort(ScenariosNavigatorCompare.Instance);
      cbePlan.Properties.Items.AddRange(aScenarios);
    }

    /// <summary>
    /// Merges a sorted batch into the sorted combo items. Example: items [A, C], adding [B, C]. A
    /// vs B sorts before, so it moves on. C vs B compares greater, so B is inserted at index 1. C
    /// vs C is equal, so the item is replaced. The result is [A, B, C].
    /// </summary>
    void NavigatorAddItem(List<Scenario> aScenariosToAdd)
    {
      if (aScenariosToAdd != null && FCurrentSession != null && FCurrentSession.Mode == LabMode.QueueTuning)
      {
        aScenariosToAdd.Sort(ScenariosNavigatorCompare.Instance);
        Boolean Empty = cbePlan.Properties.Items.Count == 0;
        int item = 0; int scenario = 0;
        while (scenario < aScenariosToAdd.Count)
        {
          // The session's own instance is stored; scenarios the session no longer knows return
          // null and are skipped.
          Scenario sNew = FCurrentSession.GetScenario(aScenariosToAdd[scenario]);
          if (sNew != null)
          {
            if (item < cbePlan.Properties.Items.Count)
            {
              // The existing item is compared against the new one: positive means the new scenario
              // belongs before this item, zero means the same scenario is being refreshed.
              int comparer = ScenariosNavigatorCompare.Instance.Compare(cbePlan.Properties.Items[item] as Scenario, sNew);
              if (comparer == 0)
              {
                cbePlan.Properties.Items[item] = sNew;
                scenario++;
              }
              else if (comparer > 0)
              {
                cbePlan.Properties.Items.Insert(item, sNew);
                scenario++;
              }
              // The index advances in every compare branch, including after an insert, because the
              // inserted item now sits at this index.
              item++;
            }
            else
            {
              // Once past the last existing item, the remaining new scenarios are appended in
              // their sorted order.
              cbePlan.Properties.Items.Add(sNew);
              scenario++;
            }
          }
          else
            scenario++;
        }
        // A combo that was empty, or had no selection, gets its first item selected, which
        // triggers the selection-change load.
        if (Empty || cbePlan.EditValue == null)
          NavigatorShowFirstScenario();
      }
    }

    void NavigatorRemoveItem(List<Scenario> aScenariosToRemove)
    {
      if (aScenariosToRemove != null && FCurrentSession != null && FCurrentSession.Mode == LabMode.QueueTuning)
      {
        // A copy is taken so the caller's list is not reordered or emptied.
        aScenariosToRemove = new List<Scenario>(aScenariosToRemove);
        aScenariosToRemove.Sort(ScenariosNavigatorCompare.Instance);
        aScenariosToRemove.Reverse();
        // Walking backwards lets RemoveAt run without shifting the items still to be visited. Each
        // matched scenario is also taken out of the removal list, so one entry removes at most one
        // item.
        for (int item = cbePlan.Properties.Items.Count - 1; item >= 0; item--)
        {
          int ScenarioIndex = aScenariosToRemove.IndexOf(cbePlan.Properties.Items[item] as Scenario);
          if (ScenarioIndex >= 0)
          {
            cbePlan.Properties.Items.RemoveAt(item);
            aScenariosToRemove.RemoveAt(ScenarioIndex);
          }
        }
      }
    }

    void NavigatorShowFirstScenario()
    {
      if (cbePlan.Properties.Items.Count > 0)
        cbePlan.EditValue = cbePlan.Properties.Items[0];
      else
      {
        cbePlan.EditValue = null;
        // With nothing to show, a blank scenario is sent so the host clears its SQL and plan
        // display.
        OnAction(TAction.SetSQLAndPlan, new Scenario());
      }
    }

    void cbePlan_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
    {
      Scenario scen = e.Value as Scenario;
      if (scen != null)
      {
        // The name is looked up in the session's current copy so that renames show; unknown
        // scenarios keep the default display text.
        scen = FCurrentSession.GetScenario(e.Value as Scenario);
        if (scen != null)
        {
          e.DisplayText = scen.ScenarioName;
        }
      }
    }

    void cbePlan_EditValueChanged(object sender, EventArgs e)
    {
      // Loading happens only while the screen is shown; the wait cursor covers the synchronous
      // engine requests.
      if (FCurrentSession.Mode == LabMode.QueueTuning && this.IsShown())
      {
        Cursor.Current = Cursors.WaitCursor;
        //Load Detailed Info from Engine to UI
        LoadCurrentScenarioFromEngineToUI();
        ToggleUI(false);
        Cursor.Current = Cursors.Default;
      }
    }

    #endregion Bindinglist and List ScenearioNavigator

    #region Various Mode To Connect To Engine
    /// <summary>Called before data for the user control loads to get specific data for the scenario</summary>
    private void LoadCurrentScenarioFromEngineToUI()
    {
      Scenario s = cbePlan.EditValue as Scenario;
      // Detail is loaded before the deploy result, and the callers run ToggleUI afterwards to
      // redraw.
      LoadDetailFromEngineToUI(s);
      LoadDeployResultFromEngineToUI(s);
    }

    private void LoadDetailFromEngineToUI(Scenario aS)
    {
      if (aS != null)
      {
        //Send off an engine request
        //holder variable
        TuningSession TempSessionHolder = OnAction(TAction.LoadScenarioDetailFromEngine, aS) as TuningSession;
        // Any reply other than a session holding exactly one scenario is ignored and leaves the UI
        // unchanged.
        if (TempSessionHolder != null && TempSessionHolder.ScenarioList.Count == 1)
        {
          Scenario TempScenarioHolder = TempSessionHolder.ScenarioList[0];
          // The combo text supplies the name, because the engine's copy may not carry it.
          TempScenarioHolder.ScenarioName = cbePlan.Text;
          OnAction(TAction.SetSQLAndPlan, TempScenarioHolder);
          //Load Default Values
          DeployAsEnable = FCurrentSession.DeployBaselineDefaultMarkAs.DefaultEnable;
          DeployAsFix = FCurrentSession.DeployBaselineDefaultMarkAs.DefaultFixed;
          DeployAsAutoPurge = FCurrentSession.DeployBaselineDefaultMarkAs.DefaultAutoPurge;
          edtPlanName.Text = "";
          mmeDesc.Text = "";
        };
      }
    }

    private void LoadDeployResultFromEngineToUI(Scenario aS)
    {
      if (aS != null)
      {
        //Send off an engine request
        //holder variable
        TuningSession TempSessionHolder = OnAction(TAction.LoadDeployResultFromEngine, aS) as TuningSession;
        // Same one-scenario rule as the detail load; the result fills the Result tab and
        // LatestBaselinedPlanFromDeployResult.
        if (TempSessionHolder != null && TempSessionHolder.ScenarioList.Count == 1)
        {
          Scenario TempScenarioHolder = TempSessionHolder.ScenarioList[0];
          PopulateDeployResult(TempScenarioHolder);
        };
      }
    }

    public int ScenarioID
    {
      get
      {
        Scenario s = cbePlan.EditValue as Scenario;
        // -1 means no scenario is selected.
        return s == null ? -1 : s.ScenarioID;
      }
      set
      {
        // Selects the first item with a matching ID; an unknown ID leaves the selection as it was.
        // Every item is assumed to be a Scenario.
        foreach (var x in cbePlan.Properties.Items)
        {
          if ((x as Scenario).ScenarioID == value)
          {
            cbePlan.SelectedItem = x;
            break;
          }
        }
      }
    }

    private EDeployState DecideDeployState(Scenario scen, DeployBaselineResult DeployResult)
    {
      // Checked in precedence order: missing SQL handle, a deployed baseline still present, no
      // plan, no deploy result, and finally the result's status. Example: a handle is present, no
      // latest table exists, a plan exists and the status is default, which gives NeverDeployed.
      // Error_PlanNotFound gives DeployedError. A non-error status whose baseline is no longer
      // found gives DeployedButNoMore.
      EDeployState DisplayResultForThisScenario= EDeployState.NoPlan;
      if (String.IsNullOrEmpty(FCurrentSession.SQLHandle))
        DisplayResultForThisScenario = EDeployState.NoSQLHandle;
      else
        if (LatestBaselinedPlanFromDeployResult != null && LatestBaselinedPlanFromDeployResult.Rows.Count != 0)
          DisplayResultForThisScenario = EDeployState.DeployedStillExist;
        else
          if (!HasPlanXML())
            DisplayResultForThisScenario = (StatusUtil.IsGetPlanEndWithoutPlan(scen.Status) || scen.Status == TLabScenarioStatus.ConnectError) ? EDeployState.PlanError : EDeployState.NoPlan;
          else
            if (DeployResult == null || DeployResult.Status == default(DeployBaselineStatus))
              DisplayResultForThisScenario = EDeployState.NeverDeployed;
            else
              if (DeployResult.Status == DeployBaselineStatus.Error_Oracle || DeployResult.Status == DeployBaselineStatus.Error_PlanNotFound)
                DisplayResultForThisScenario = EDeployState.DeployedError;
              else
                DisplayResultForThisScenario = EDeployState.DeployedButNoMore;
      return DisplayResultForThisScenario;
    }

    private void PerformanceComparison(Scenario scen, Scenario original)
    {
      Object o;
      // A goal value of -1 marks a terminated run and is shown with the terminated text instead of
      // a formatted number.
      Double GoalValue = (Double)scen.GetValueByGoal(FCurrentSession.OptimizationGoal, out o);
      Double OriginalGoal = (Double)original.GetValueByGoal(FCurrentSession.OptimizationGoal, out o);
      string ToolTipString = "";
      string oGoalText = OriginalGoal == -1 ? rcSQLLabDeployBaseline.CompareState_Terminated : LabCommon.GetValueStringByGoal(FCurrentSession.OptimizationGoal, OriginalGoal);
      string ToolAtText = GoalValue == -1 ? rcSQLLabDeployBaseline.CompareState_Terminated : LabCommon.GetValueStringByGoal(FCurrentSession.OptimizationGoal, GoalValue);
      ECompareState CompareState = ECompareState.Default;
      // Scenarios are matched by ID. Picking the original itself means there is nothing to compare
      // against.
      if (original.ScenarioID == scen.ScenarioID)
        CompareState = ECompareState.OriSelected;
      else
        CompareState = scen.Tested ? ECompareState.AltTested : ECompareState.AltNotTested;
      switch (CompareState)
      {
        case ECompareState.OriSelected:
          if (original.HasExeResult)
            ToolTipString = String.Format(rcSQLLabDeployBaseline.CompareState_OriSelected_HasExeResult, FCurrentSession.OptimizationGoalString, oGoalText);
          else
            ToolTipString = String.Format(rcSQLLabDeployBaseline.CompareState_OriSelected_HasNotExeResult, FCurrentSession.OptimizationGoalString);
          break;
        case ECompareState.AltTested:
          if (original.HasExeResult)
            ToolTipString = String.Format(rcSQLLabDeployBaseline.CompareState_AltTested_HasExeResult, FCurrentSession.OptimizationGoalString, oGoalText, scen.ScenarioName, ToolAtText);
          else
            ToolTipString = String.Format(rcSQLLabDeployBaseline.CompareState_AltNotTested_HasNotExeResult, scen.ScenarioName);
          break;
        case ECompareState.AltNotTested:
          ToolTipString = String.Format(rcSQLLabDeployBaseline.CompareState_AltNotTested_HasNotExeResult, scen.ScenarioName);
          break;
      }
      // The bar is drawn only for a tested alternative when the original also has an execution
      // result; every other case shows the label with the tooltip instead.
      if (CompareState == ECompareState.AltTested && original.HasExeResult)
      {
        pnlCompareBar.Visible = true;
        lblNoComparison.Visible = false;
        // A terminated alternative is drawn at the original's value, which gives equal lengths and
        // the slower colour.
        GoalValue = GoalValue == -1 ? OriginalGoal : GoalValue;
        decimal percentage = TOracleCommon.GetPercent(new decimal(GoalValue), new decimal(OriginalGoal));
        // An original goal of zero would make the ratio meaningless, so 100 is used and the clamp
        // below caps the bar at full width.
        percentage = OriginalGoal == 0 ? new decimal(100) : percentage;
        // The original line is the full-scale reference. Example: if the original line is 200
        // pixels wide and the ratio is 0.5, the best line is 100 pixels. The result is clamped to
        // between 1 and 200 pixels.
        slBest.Width = (int)(slOriginal.Width * percentage);
        slBest.Width = Math.Min(slBest.Width, slOriginal.Width);
        slBest.Width = Math.Max(slBest.Width, 1);
        // Equal or higher goal values count as slower, so ties take the slower colour.
        slBest.LineColor = GoalValue >= OriginalGoal ? TCommon.Color_SlowerAlternative : TCommon.Color_BestAlternative;
        toolTipController1.SetToolTip(slBest, ToolTipString);
        toolTipController1.SetToolTip(slOriginal, ToolTipString);
      }
      else
      {
        pnlCompareBar.Visible = false;
        lblNoComparison.Visible = true;
        lblNoComparison.ToolTip = ToolTipString;
      }
      // A child's Visible reads false while its parent is hidden, so this recomputes the panel's
      // visibility from its lines after the branch above.
      pnlCompareBar.Visible = slOriginal.Visible || slBest.Visible;
      toolTipController1.SetToolTip(pnlCompareBar, ToolTipString);
    }

    public void ToggleUI(bool FreshDeploy)
    {
      // Nothing is redrawn while the screen is hidden; the next selection change or LoadAll
      // redraws it.
      if (!IsShown())
        return;
      // Called for its side effect of filling the per-profile support cache before the alert
      // methods read it.
      IsConnectionOK();
      Scenario scen = cbePlan.EditValue as Scenario;
      Scenario original = FCurrentSession.OriginalScenario;
      if (scen != null)
        scen = FCurrentSession.GetScenario(scen);

      // Layout is suspended across the whole subtree so the many visibility and text changes below
      // cause a single layout pass.
      TCommon.SuspendLayoutCascade(this);
      // A selected scenario and an original are both required. Otherwise only deploy is disabled
      // and the manage-plan hint is hidden, and the other controls keep their last state.
      if (scen != null && original != null)
      {
        //Store many often used variables
        Boolean ScenarioSelectedNonNull = cbePlan.EditValue != null;
        Boolean CurrentHasExisting = HasExistingBaseline();
        // Deploy results are kept per connection profile, so switching profiles shows that
        // profile's result.
        DeployBaselineResult ResultToDisplay = scen.GetDeployBaselineResult(FCurrentSession.ConnectionProfile);
        //Going to handle diflerent DeploState by disabling picEdtScenChooser
        picEdtScenarioChooser.Visible = false;
        EDeployState DisplayResultForThisScenario = DecideDeployState(scen, ResultToDisplay);
        switch(DisplayResultForThisScenario)
        {
          //SQLHandle Valid bc have no SQL handle, but DeployError may have SQLHandle, so not here
          case EDeployState.NoPlan:
          case EDeployState.PlanError:
          case EDeployState.NeverDeployed:
            // The chooser warning shows for these states only when the session has at most one
            // scenario, so no alternative can be picked.
            if (FCurrentSession.ScenarioList.Count <= 1)
            {
              picEdtScenarioChooser.Visible = true;
              picEdtScenarioChooser.ToolTip = rcSQLLabDeployBaseline.EDeployState_NeverDeployed;
            }
            break;
          case EDeployState.DeployedButNoMore:           
            // DeployedButNoMore always shows the warning, with the scenario name and deploy time.
            picEdtScenarioChooser.ToolTip = string.Format(rcSQLLabDeployBaseline.EDeployState_DeployedButNoMore, scen.ScenarioName, ResultToDisplay.DeployDateTime.ToString());
            picEdtScenarioChooser.Visible = true;
            break;
        }
        // After comparing, only DeployedStillExist opens the Result tab; every other state opens
        // the Option tab.
        PerformanceComparison(scen, original);
        //Goto Option Tab or Goto Result Tab
        if (DisplayResultForThisScenario == EDeployState.DeployedStillExist)
          tabControlDeployOptionOrResult.SelectedTabPage = tabDeployResult;
        else
          tabControlDeployOptionOrResult.SelectedTabPage = tabDeployOption;
        //Warning Msg floating box
        flpDeployWarningMsg.Visible = false;
        // The deploy message shows only for a baseline that still exists or a failed deploy;
        // FreshDeploy picks the wording for a deploy that has just returned.
        switch (DisplayResultForThisScenario)
        {
          case EDeployState.DeployedStillExist:
            lblDeployMessage.Visible = true;
            if (FreshDeploy)
              lblDeployMessage.Text = String.Format(rcSQLLabDeployBaseline.EDeployState_DeployedStillExist_FreshDeploy, scen.ScenarioName);
            else
              lblDeployMessage.Text = String.Format(rcSQLLabDeployBaseline.EDeployState_DeployedStillExist_FreshDeployFalse, ResultToDisplay.DeployDateTime.ToString());
            // A deploy can succeed with a warning; the warning box then shows the engine's error
            // text.
            if (ResultToDisplay.Status == DeployBaselineStatus.Warning_NotAccepted)
            {
              lblDeployWarningMessage.Text = String.Format(rcSQLLabDeployBaseline.EDeployState_DeployedStillExist_Warning_NotAccepted, ResultToDisplay.ErrorMessage);
              flpDeployWarningMsg.Visible = true;
            }
            else if (ResultToDisplay.Status == DeployBaselineStatus.Warning_AlterPlanBaselineFailed)
            {
              lblDeployWarningMessage.Text = String.Format(rcSQLLabDeployBaseline.EDeployState_DeployedStillExist_Warning_Warning_AlterPlanBaselineFailed, ResultToDisplay.ErrorMessage);
              flpDeployWarningMsg.Visible = true;
            }
            break;
          case EDeployState.DeployedError:
            lblDeployMessage.Visible = true;
            lblDeployMessage.Text = string.Format(rcSQLLabDeployBaseline.EDeployState_DeployedError, ResultToDisplay.DeployDateTime.ToString());
            break;
          default:
            lblDeployMessage.Visible = false;
            break;
        }
        //Link for FixOnly or NoSQLHandle, otherwise hide
        if (DisplayResultForThisScenario == EDeployState.NoSQLHandle)
        {
          // The link IDs given here are the ones the LinkClicked handler switches on, so they must
          // stay in step with it.
          dvExprssRchTxtEdtTopHint.RtfFormatWithLink(RTF.WrapInHeader(rcSQLLabDeployBaseline.EDeployState_NoSQLHandle), new RichEditLink(rcSQLLabDeployBaseline.Here, "LinkID_GetPlan"));
          pnlManagePlanHints.Visible = true;
        }
        else if (CurrentHasExisting)
        {
          if (DisplayResultForThisScenario == EDeployState.DeployedStillExist)
            dvExprssRchTxtEdtTopHint.RtfFormatWithLink(RTF.WrapInHeader(rcSQLLabDeployBaseline.EDeployState_DeployedStillExist), new RichEditLink(rcSQLLabDeployBaseline.ManagePlans, "LinkID_GoManagePlan"));
          else
            dvExprssRchTxtEdtTopHint.RtfFormatWithLink(RTF.WrapInHeader(rcSQLLabDeployBaseline.EDeployState_DeployedStillExist_False), new RichEditLink(rcSQLLabDeployBaseline.ManagePlans, "LinkID_GoManagePlan"));
          pnlManagePlanHints.Visible = true;
        }
        else
          pnlManagePlanHints.Visible = false;

        //Show OPTIMIZER_USE_SQL_PLAN_BASELINES
        pnlOptUseSQLPlanBLs.Visible = !FOptUseSQLPlanBLs;
        // The separator shows only when both hint panels are visible, so it always sits between
        // two panels.
        panelControl7.Visible = lblSeparator3.Visible = pnlOptUseSQLPlanBLs.Visible && pnlManagePlanHints.Visible;

        Boolean Enabled = ScenarioSelectedNonNull;
        switch (DisplayResultForThisScenario)
        {
          case EDeployState.NeverDeployed:
          case EDeployState.DeployedError:
          case EDeployState.DeployedButNoMore:
            // Only the deployable states leave the mark-as links, description and Deploy button
            // enabled; the others lock them.
            lblComma1.Enabled = lblComma2.Enabled = hplEnable.Enabled = hplFix.Enabled = hplAutoPurge.Enabled = mmeDesc.Enabled = btnDeploy.Enabled = Enabled;
            break;
          default:
            lblComma1.Enabled = lblComma2.Enabled = hplEnable.Enabled = hplFix.Enabled = hplAutoPurge.Enabled = mmeDesc.Enabled = btnDeploy.Enabled = false;
            break;
        }
        // Before 11g release 2 the name cannot be set, so the box is locked and shows a
        // normal-case notice instead.
        if (FBefore11gR2)
        {
          edtPlanName.Enabled = false;
          edtPlanName.Properties.CharacterCasing = CharacterCasing.Normal;
          edtPlanName.Text = rcSQLLabDeployBaseline.FBefore11gR2;
        }
        else
        {
          edtPlanName.Properties.CharacterCasing = CharacterCasing.Upper;
          // That notice is cleared when the database changes, so it is not deployed as a plan
          // name.
          edtPlanName.Text = edtPlanName.Text == rcSQLLabDeployBaseline.FBefore11gR2 ? "" : edtPlanName.Text;
          switch (DisplayResultForThisScenario)
          {
            case EDeployState.NeverDeployed:
            case EDeployState.DeployedError:
            case EDeployState.DeployedButNoMore:
              edtPlanName.Enabled = Enabled;
              break;
            default:
              edtPlanName.Enabled = false;
              break;
          }
        }
        cbePlan.Enabled = ScenarioSelectedNonNull;
        // Each state that blocks deployment gets its own red hint; Error_PlanNotFound and other
        // deploy errors are told apart, and the others include the engine's message.
        switch (DisplayResultForThisScenario)
        {
          case EDeployState.NoSQLHandle:
            lblDeployHint.Text = rcSQLLabDeployBaseline.lblDeployHint_DeployState_NoSQLHandle;
            break;
          case EDeployState.NoPlan:
            lblDeployHint.Text = rcSQLLabDeployBaseline.lblDeployHint_DeployState_NoPlan;
            break;
          case EDeployState.PlanError:
            lblDeployHint.Text = rcSQLLabDeployBaseline.lblDeployHint_DeployState_PlanError;
            break;
          case EDeployState.DeployedError:
            if (ResultToDisplay.Status == DeployBaselineStatus.Error_PlanNotFound)
              lblDeployHint.Text = rcSQLLabDeployBaseline.lblDeployHint_DeployState_DeployError_NoPlan;                
            else
              lblDeployHint.Text = String.Format(rcSQLLabDeployBaseline.lblDeployHint_DeployState_DeployError_PlanFound,ResultToDisplay.ErrorMessage);
            break;
          default:
            lblDeployHint.Text = "";
            break;
        }     
      }
      else
      {
        btnDeploy.Enabled = false;
        pnlManagePlanHints.Visible = false;
      }
      // Must pair with the SuspendLayoutCascade above on every path, including the branch with no
      // scenario.
      TCommon.ResumeLayoutCascade(this);
    }

    #endregion Variies Mode To Connect To Engine

    #region DeployAsEnable, DeployAsFix, DeployAsAutoPurge //Arrange these in order 
    
    private void hplEnable_OpenLink(object sender, OpenLinkEventArgs e)
    {    
      // The popup's first item is the yes text, which the selection handler maps to true. Setting
      // Handled stops the default link navigation.
      SetHyperlinkPopup(hplEnable, rcSQLLabDeployBaseline.Enabled, rcSQLLabDeployBaseline.Disabled);
      e.Handled = true;
    }
    
    private void hplFix_OpenLink(object sender, OpenLinkEventArgs e)
    {
      SetHyperlinkPopup(hplFix, rcSQLLabDeployBaseline.Fixed, rcSQLLabDeployBaseline.NonFixed);
      e.Handled = true;
    }
    
    private void hplAutoPurge_OpenLink(object sender, OpenLinkEventArgs e)
    {
      SetHyperlinkPopup(hplAutoPurge, rcSQLLabDeployBaseline.AutoPurged, rcSQLLabDeployBaseline.NotAutoPurged);
      e.Handled = true;
    }
    
    private void SpacingForAlertIcon(HyperLinkEdit hpl)
    {
      // The link is sized to its text so the warning icon after it in the flow panel sits right
      // beside the words.
      hpl.Width = (int)(TCommon.MeasureString(hpl.Text, hpl.Font).Width * 1);
    }
    
    private void AlertDeployAsEnable(Boolean ShowAlert)
    {
      // A warning shows only when the flag is off and alerts are allowed. Example: disabled with a
      // working connection shows the icon, while enabled, or any state without a connection, shows
      // plain text.
      if (DeployAsEnable || !ShowAlert)
      {
        hplEnable.Text = DeployAsEnable ? rcSQLLabDeployBaseline.Enabled : rcSQLLabDeployBaseline.Disabled;
        picEdtEnable.Visible = false;
      }
      else
      {
        hplEnable.Text = rcSQLLabDeployBaseline.Disabled;
        picEdtEnable.Visible = true;
        picEdtEnable.ToolTip = rcSQLLabDeployBaseline.ToolTip_picEdtEnable;
      }          
      SpacingForAlertIcon(hplEnable);
    }

    private void AlertDeployAsAutoPurge()
    {
      // Auto-purge has no warning, so only the text and width change.
      hplAutoPurge.Text = DeployAsAutoPurge ? rcSQLLabDeployBaseline.AutoPurged : rcSQLLabDeployBaseline.NotAutoPurged;
      SpacingForAlertIcon(hplAutoPurge);
    }
    
    private void AlertDeployAsFix(Boolean ShowAlert)
    {
      hplFix.Text = DeployAsFix ? rcSQLLabDeployBaseline.Fixed : rcSQLLabDeployBaseline.NonFixed;
      // With alerts on: fixed with an existing fixed baseline warns, and not fixed warns when any
      // baseline exists, with separate text for the any-fixed and all-non-fixed cases. Fixed with
      // no fixed baseline, or no baselines at all, shows no icon.
      if (ShowAlert)
      {
        if (DeployAsFix && HasExistingBaselineAndAnyFixed())
        {
          picEdtFix.Visible = true;
          picEdtFix.ToolTip = rcSQLLabDeployBaseline.DeployAsFix_HasExistingBaselineAndAnyFixed;
        }
        else if (!DeployAsFix && HasExistingBaselineAndAnyFixed())
        {
          picEdtFix.Visible = true;
          picEdtFix.ToolTip = rcSQLLabDeployBaseline.HasExistingBaselineAndAnyFixed;
        }
        else if (!DeployAsFix && HasExistingBaselineAndAllNonFixed())
        {
          picEdtFix.Visible = true;
          picEdtFix.ToolTip = rcSQLLabDeployBaseline.HasExistingBaselineAndAllNonFixed;
        }
        else
        {
          picEdtFix.Visible = false;
        }
      }
      else
      {
        picEdtFix.Visible = false;
      }
      SpacingForAlertIcon(hplFix);
    }

    private Boolean HasExistingBaseline()
    {
      // Counts baselines of any kind, not only fixed ones.
      return ExistingBaselinedPlans.Count > 0;
    }

    private Boolean HasExistingBaselineAndAnyFixed()
    {
      // An empty map returns false.
      foreach (Boolean f in ExistingBaselinedPlans.Values)
        if (f==true) 
          return true;
      return false;
    }

    private Boolean HasExistingBaselineAndAllNonFixed()
    {
      // True only when at least one baseline exists and none counts as fixed.
      return HasExistingBaseline() && !HasExistingBaselineAndAnyFixed();
    }

    #endregion DeployAsEnable, DeployAsFix, DeployAsAutoPurge

    #region Deploy Baseline Function below this
    public void Requery()
    {
      // Refreshes baseline status before reloading the deploy result of the selected scenario.
      GetSQLHandleToQueryAllBaselineStatus();

      Scenario s = cbePlan.EditValue as Scenario;
      if (s!=null)
        LoadDeployResultFromEngineToUI(s);
    }

    /// <summary>1st time: Called after right click to visit GUI, 2nd-Last: Called when scenario changes</summary>    
    public void LoadAll()
    {
      // Without a selection, selecting the first item triggers the load through the combo's change
      // event; otherwise the current scenario is reloaded directly.
      GetSQLHandleToQueryAllBaselineStatus();
      if (cbePlan.EditValue == null && cbePlan.Properties.Items.Count > 0)
        NavigatorShowFirstScenario();
      else
        LoadCurrentScenarioFromEngineToUI();     
    }

    private void EnsureHaveDBAccessHelper()
    {
      // An empty profile creates no entry; callers then index the dictionary by profile, so they
      // need a non-empty one.
      if (!String.IsNullOrEmpty(FCurrentSession.ConnectionProfile) && !FCurrentBaselineSessions.ContainsKey(FCurrentSession.ConnectionProfile))
        FCurrentBaselineSessions[FCurrentSession.ConnectionProfile] = new BaselineSession(FCurrentSession.ConnectionProfile);
    }

    private Boolean ColumnIsYES(DataRow dr, String columnName)
    {
      // The value must be a string; it is compared with the resource's YES text.
      return (string)dr[columnName] == rcSQLLabDeployBaseline.YES;
    }

    public void Return_SQLHandleUpdate(TuningSession incomingSession, Boolean aQueryForDeployResult)
    {
      // Cleared up front, so a guard failure or an empty handle leaves no existing baselines and
      // no fix warnings.
      ExistingBaselinedPlans.Clear();
      //SQL Handle May be empty incomingSession.SQLHandle, ex. Query proc SQL, GetBaselineFixedColumn() returns empty result
      if (incomingSession != null && !String.IsNullOrEmpty(incomingSession.SQLHandle) && IsConnectionOK()
        && this.IsShown())
      {
        try
        {
          // The current session's profile chooses the database, while the incoming session
          // supplies the SQL handle.
          EnsureHaveDBAccessHelper();

          DataTable dt = FCurrentBaselineSessions[FCurrentSession.ConnectionProfile].DBAccessHelper.GetBaselineFixedColumn(incomingSession.SQLHandle);
          foreach (DataRow dr in dt.Rows)
          {
            // Rows with the same plan name overwrite one another, so the last row decides.
            ExistingBaselinedPlans[(string)dr["PLAN_NAME"]] = ColumnIsYES(dr, "ENABLED")
              && ColumnIsYES(dr, "ACCEPTED") && ColumnIsYES(dr, "FIXED");
          }
        }
        catch (OracleException ex)
        {
          // An Oracle error is logged and swallowed; rows already read stay in the map, and the
          // alerts below still refresh.
          TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.ueExceptionOccurred, "Return_SQLHandleUpdate - ucSQLLabDeployUI - OracleException caught:");
          TLogMessage.SendException(Quest.Tuning.Common.Business.DebugLog.LogCategory.ueExceptionOccurred, ex);
        }
        if (aQueryForDeployResult)
        {
          Scenario s = cbePlan.EditValue as Scenario;
          if (s != null)
          {
            // The session's current instance is used so its stored deploy result is the latest
            // one.
            s = FCurrentSession.GetScenario(s);
            if (s != null)
              PopulateDeployResult(s);
          }
        }
        // The alerts are redrawn after the map is filled, so the fix warning reflects the
        // baselines just read.
        AlertDeployAsEnable(true);
        AlertDeployAsFix(true);
        AlertDeployAsAutoPurge();
      }
    }

    /// <summary>Called when: (1) GUI visits, (2) scenario changes</summary>
    public void GetSQLHandleToQueryAllBaselineStatus()
    {
      // The flags are reset before the connection check, so a lost connection falls back to the
      // defaults.
      FOptUseSQLPlanBLs = true;
      FBefore11gR2 = false;
      ExistingBaselinedPlans.Clear();
      if (IsConnectionOK())
      {
        DatabaseSpecialCheck(ref FOptUseSQLPlanBLs, ref FBefore11gR2);
        // The database check runs before the handle request, so the flags are ready when the
        // handle reply arrives.
        OnAction(TAction.GetSQLHandle, null);
      }
    }

    private Boolean HasPlanXML()
    {
      // The handler must return a boxed Boolean, or the unboxing throws.
      return (Boolean)OnAction(TAction.HasPlan, null);
    }

    private Boolean IsShown()
    {
      return (Boolean)OnAction(TAction.IsShown, null);
    }

    private Boolean IsConnectionOK()
    {
      // The connection is checked on every call, but support is looked up only once per profile
      // and cached in the shared static map.
      if (FCurrentSession != null && TLabConnectionTablesInfos.Instance.IsConnected(FCurrentSession.ConnectionProfile))
      {
        if (!OKConnection.ContainsKey(FCurrentSession.ConnectionProfile))
        {
          OKConnection[FCurrentSession.ConnectionProfile] = LabCommon.SupportBaseline(FCurrentSession, true);
        }
        return OKConnection[FCurrentSession.ConnectionProfile];
      }
      return false;
    }

    /// <summary>Special case only for the CURRENT DATABASE.
    /// Reads whether SQL plan baselines are used by the optimizer and whether the version is 11g before release 2.
    /// </summary>    
    private void DatabaseSpecialCheck(ref Boolean aOptUseSQLPlanBLs, ref Boolean aBefore11gR2)
    {
      // The defaults are restored first, so a null privilege reply leaves baselines marked as used
      // and the version not flagged.
      aOptUseSQLPlanBLs = true;
      aBefore11gR2 = false;
      EnsureHaveDBAccessHelper();
      Object OracleSpecialFeature = FCurrentBaselineSessions[FCurrentSession.ConnectionProfile].DBAccessHelper.GetDatabasePrivilege();
      if (OracleSpecialFeature == null)
        return;
      ConnectionPrivilege oHolder = (ConnectionPrivilege)OracleSpecialFeature;
      aOptUseSQLPlanBLs = oHolder.PrivBaseline.OptUseSQLPlanBLs;
      // Example: version 11 with sub-version 1 gives true, while 11.2 or 12 gives false.
      aBefore11gR2 = oHolder.PrivAllModules.Version == 11 && oHolder.PrivAllModules.SubVersion < 2;
    }

    private static Boolean ValidCharacter(String s)
    {
      // A double quote anywhere in the name is rejected.
      return !s.Contains("\"");
    }
    private static Boolean ValidByteSize(String s, int max)
    {
      // Counts one byte for characters up to 127 and three for the rest. Example: "PLAN" plus two
      // non-ASCII characters is 4 + 6 = 10. The box limits characters to 30, so ten non-ASCII
      // characters pass and eleven fail here.
      int size = 0;
      foreach (char c in s)
        if (c <= 127)
          size++;
        else
          size += 3;
      return size <= max;
    }

    private void btnDeploy_Click(object sender, EventArgs e)
    {
      Scenario scen = cbePlan.EditValue as Scenario;
      if (scen != null)
      {
        // A locked name box sends an empty name, whatever text it shows.
        String PlanName = edtPlanName.Enabled ? edtPlanName.Text.Trim() : "";
        if (!ValidCharacter(PlanName))
          ShowMessage.Warning(rcSQLLabDeployBaseline.PlanNameMayNotContainsDoubleQuote, MessageBoxButtons.OK);
        else if (!ValidByteSize(PlanName, 30))
          ShowMessage.Warning(rcSQLLabDeployBaseline.PlanNameIsLimitedTo30Bytes, MessageBoxButtons.OK);
        else if (!ValidByteSize(mmeDesc.Text, 500))
          ShowMessage.Warning(rcSQLLabDeployBaseline.DescriptionIsLimitedTo500Bytes, MessageBoxButtons.OK);
        else
        {
          // The deploy arguments go on a clone, so the scenario held by the session and the combo
          // is not changed. The last argument is false here and true for the script.
          scen = scen.Clone();
          scen.DeployBaselineArgument = new DeployBaselineArgument(null, FDeployAsEnable, FDeployAsFix, FDeployAsAutoPurge, PlanName, mmeDesc.Text, false);
          OnAction(TAction.DeployBaseline, scen);
          // Only the cursor is reset here; the result arrives later through Return_DeployUpdate.
          Cursor.Current = Cursors.Default;
        }
      }
    }

    public void Return_DeployUpdate(TuningSession rtn)
    {
      // As with the load replies, only a single-scenario reply is used; ToggleUI(true) picks the
      // fresh-deploy message.
      if (rtn != null && rtn.ScenarioList.Count == 1)
      {
        Scenario s = rtn.ScenarioList[0];
        PopulateDeployResult(s);
        ToggleUI(true);
      }
    }

    private void PopulateDeployResult(Scenario aScen)
    {
      // The plan view is cleared first, so a result that fails the checks below leaves it empty.
      ucBaselinePlan1.CleanPlan();
      DeployBaselineResult x = null;
      if (aScen != null)
       x = aScen.GetDeployBaselineResult(FCurrentSession.ConnectionProfile);      
      // Read back only for successful or warning deploys, on a working connection, and for the SQL
      // handle currently shown; any other case clears the latest table.
      if (x != null && (x.Status == DeployBaselineStatus.OK || x.Status == DeployBaselineStatus.Warning_AlterPlanBaselineFailed || x.Status == DeployBaselineStatus.Warning_NotAccepted)
        && IsConnectionOK() && FCurrentSession.SQLHandle == x.SQLHandle)
      {
        EnsureHaveDBAccessHelper();
        DataTable dt = FCurrentBaselineSessions[FCurrentSession.ConnectionProfile].DBAccessHelper.GetBaseline(x.SQLHandle, x.PlanName);
        // Exactly one row must come back; zero or several rows mean the baseline cannot be
        // identified.
        if (dt != null && dt.Rows.Count == 1)
        {
          // The per-profile table is reused and cleared, so its earlier contents are replaced by
          // this row.
          LatestBaselinedPlanFromDeployResult = FCurrentBaselineSessions[FCurrentSession.ConnectionProfile].BaselineTable;
          LatestBaselinedPlanFromDeployResult.Clear();
          BaselineSession.FillBaselineDataTable(ref LatestBaselinedPlanFromDeployResult, ref dt, 0);            
          ucBaselinePlan1.UpdatePlan(FCurrentBaselineSessions[FCurrentSession.ConnectionProfile].DBAccessHelper.GetXPlan(x.SQLHandle, x.PlanName));
          ucBaselineStatisticsTreeList1.UpdateStatistics(LatestBaselinedPlanFromDeployResult.Rows[0]);
          ucBaselineStatisticsTreeList2.UpdateStatistics(LatestBaselinedPlanFromDeployResult.Rows[0]);
          // The plan just deployed is recorded as fixed only when its baseline row is enabled,
          // accepted and fixed. This mirrors the rule used for rows read from the database.
          ExistingBaselinedPlans[x.PlanName] = ColumnIsYES(dt.Rows[0], "ENABLED")
            && ColumnIsYES(dt.Rows[0], "ACCEPTED") && ColumnIsYES(dt.Rows[0], "FIXED");
        }
        else
          LatestBaselinedPlanFromDeployResult = null;
      }
      else
        LatestBaselinedPlanFromDeployResult = null;
    }

    private void SetHyperlinkPopup(HyperLinkEdit hpl, String strYES, String strNO)
    {
      // One combo serves all three links: its items are rebuilt as yes then no, it is placed under
      // the clicked link, and Tag records which link opened it.
      cbeEnDisable.Text = "";
      cbeEnDisable.Properties.Items.Clear();
      cbeEnDisable.Properties.Items.Add(strYES);
      cbeEnDisable.Properties.Items.Add(strNO);
      cbeEnDisable.Width = hpl.Width;
      // The link's bottom-left corner is converted through screen coordinates, because the link
      // and the combo have different parents.
      cbeEnDisable.Location =cbeEnDisable.Parent.PointToClient( hpl.Parent.PointToScreen(new Point(hpl.Left, hpl.Top + hpl.Height)));
      cbeEnDisable.Tag = hpl;
      cbeEnDisable.BringToFront();
      cbeEnDisable.ShowPopup();
      cbeEnDisable.Focus();
    }
    #endregion Deploy Baseline Function below this

    #region cbeEnDisable.QueryClosue cbeEnDisable.Eidt cbeEnDisable.SelectedIndex
    /// <summary>Fires when changed without closing, e.g. press px up/down, but not pressing Enabled</summary>
    private void cbeEnDisable_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index 0 is the yes item and 1 the no item; any other index, such as -1 after clearing,
      // changes nothing. Tag decides which property is set.
      if (cbeEnDisable.SelectedIndex == 0 || cbeEnDisable.SelectedIndex == 1)
        if (cbeEnDisable.Tag == hplEnable)
          DeployAsEnable = cbeEnDisable.SelectedIndex == 0;
        else if (cbeEnDisable.Tag == hplFix)
          DeployAsFix = cbeEnDisable.SelectedIndex == 0;
        else if (cbeEnDisable.Tag == hplAutoPurge)
          DeployAsAutoPurge = cbeEnDisable.SelectedIndex == 0;
    }
    #endregion cbeEnDisable.QueryClosue cbeEnDisable.Eidt cbeEnDisable.SelectedIndex

    #region Misc Event Handlers
    private void ucSQLLabDeployUI_KeyDown(object sender, KeyEventArgs e)
    {
      // F1 opens this screen's help topic.
      if (e.KeyCode == Keys.F1)
        TOracleCommon.ShowOracleHelpTopic(this, 450902);
    }
    private void cbeEnDisable_QueryCloseUp(object sender, CancelEventArgs e)
    {
      // Sent back on close so the combo no longer covers the links, and focus returns to the link
      // that opened it.
      cbeEnDisable.SendToBack();
      if ((cbeEnDisable.Tag as HyperLinkEdit) != null)
       (cbeEnDisable.Tag as HyperLinkEdit).Focus();
    }

    private void dvExprssRchTxtEdtTopHint_LinkClicked(object sender, LinkClickedEventArgs e)
    {
     // Only the custom event arguments carry a LinkID; plain link clicks are ignored.
     QLinkClickedEventArgs qe = e as QLinkClickedEventArgs;
     if (qe != null)
     {
      switch (qe.LinkID)
      {
        case "LinkID_GetPlan":
          OnAction(TAction.GetOriginalPlan, null);
          break;
        case "LinkID_GoManagePlan":
          // The current SQL handle is passed so the manage-plans screen opens on this statement.
          OnAction(TAction.SendSQLHandleToManagePlan, FCurrentSession.SQLHandle);
          break;
      }
     }
    }

    private void dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs_KeyDown(object sender, KeyEventArgs e)
    {
      // Tab moves focus to the next control instead of staying inside the read-only rich text.
      if (e.KeyData == Keys.Tab)
        dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs.SelectNextControl(dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs, true, true, true, true);
    }
    private void dvExprssRchTxtEdtTopHint_TextChanged(object sender, EventArgs e)
    {

    }

    private void dvExprssRchTxtEdtTopHint_KeyDown(object sender, KeyEventArgs e)
    {
      // Same Tab handling as the other hint box.
      if (e.KeyData == Keys.Tab)
        dvExprssRchTxtEdtTopHint.SelectNextControl(dvExprssRchTxtEdtTopHint, true, true, true, true);
    }
    private void pictureEdit1_EditValueChanged(object sender, EventArgs e)
    {

    }

    #endregion Misc Event Handlers

    #region Show Script
    private void btnDeployScript_Click(object sender, EventArgs e)
    {
    }

    private void btnShowScript_Click(object sender, EventArgs e)
    {
      // With no scenario selected, the viewer still opens with empty text.
      String TempScriptText = "";
      Scenario scen = cbePlan.EditValue as Scenario;
      if (scen != null)
      {
        String PlanName = edtPlanName.Enabled ? edtPlanName.Text.Trim() : "";
        // The same checks as Deploy run, and each failure returns before any script is built.
        if (!ValidCharacter(PlanName))
        {
          ShowMessage.Warning(rcSQLLabDeployBaseline.PlanNameMayNotContainsDoubleQuote, MessageBoxButtons.OK);
          return;
        }
        else if (!ValidByteSize(PlanName, 30))
        {
          ShowMessage.Warning(rcSQLLabDeployBaseline.PlanNameIsLimitedTo30Bytes, MessageBoxButtons.OK);
          return;
        }
        else if (!ValidByteSize(mmeDesc.Text, 500))
        {
          ShowMessage.Warning(rcSQLLabDeployBaseline.DescriptionIsLimitedTo500Bytes, MessageBoxButtons.OK);
          return;
        }
        else
        {          
          scen = scen.Clone();
          // The final true asks for a script instead of a deploy; the clone keeps the arguments
          // off the shared scenario.
          scen.DeployBaselineArgument = new DeployBaselineArgument(null, FDeployAsEnable, FDeployAsFix, FDeployAsAutoPurge, PlanName, mmeDesc.Text, true);
          TempScriptText = OnAction(TAction.BaselineScript, scen).ToString(); 
          Cursor.Current = Cursors.Default;
        }
      } 
      // The dialog is modal and disposed by the using block when it closes.
      using (frmDeployScriptViewer frmDsv = new frmDeployScriptViewer(TempScriptText, FCurrentSession.DBAccessHelper))
      {
        frmDsv.ShowDialog(this);        
      }
    }
    #endregion Show Script
  }
}
