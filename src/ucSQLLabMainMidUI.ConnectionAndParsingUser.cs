/*
 * Keeps the connection button, the parsing-schema combo and their tooltips in step with the
 * current tuning lab session, and maps tab header clicks onto the content tab control. It also
 * lays out the top bar on resize, runs a session's queued next actions, and reloads scenario
 * details so the visible page can show outdated flags. RefreshConnectionStatus records the last
 * profile in FPrievConnectionProfile and sets FConnectionChanged when it changes. The full schema
 * list is then fetched from the database only when the combo pops up or its editor is shown, and
 * the flag is cleared afterwards. Reloaded sessions are written back into TuningLabList before a
 * page is updated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Linq;
using DevExpress.XtraTab;
using Quest.Tuning.Business.Agents;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Entity;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.SQLWorkload.SQLAdvice;
using System.ComponentModel;
using Quest.Tuning.Common.Business.RuleSystem;

namespace Quest.Tuning.Oracle.Queue
{
  public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable
  {
    #region Property

    /// <summary>
    /// Yields false, and never throws, when either the current lab session or ts is null; otherwise
    /// the two SessionID values decide.
    /// </summary>
    private bool IsCurrentSessionID(TuningSession ts)
    {
      return (CurrentLabSession != null) && (ts != null) && (CurrentLabSession.SessionID == ts.SessionID);
    }

    #endregion Property

    #region Event Handler

    private void btnConnect_Click(object sender, EventArgs e)
    {
      // Any search result other than No_Active means another operation is active for this
      // session's key, so the user is warned and nothing else happens.
      if (ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRestartLab) != Quest.Tuning.Common.Business.Concurrent.ConcurrentSearchingRtn.No_Active)
      {
        ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
        return;
      }
      // Connection changes are also gated by CTRCheckAllowChanges for GetPlan.
      // GetLabConnectionAndSchema takes FCurrentSession by ref and so may replace it, which is why
      // UpdateActions runs afterwards with whatever session the field then holds.
      if (CTRCheckAllowChanges(null, CTRConcernedChanges.GetPlan, null, null, null)) 
      {
        GetLabConnectionAndSchema(ref FCurrentSession, false);
        UpdateActions(FCurrentSession);
      }
    }

    private void btn_TextChanged(object sender, EventArgs e)
    {
      // Button widths set the bounds of barLeft, and the tab header starts at its right edge, so
      // the whole top row is laid out again.
      BarButtonsResize();
      ucSQLLabMainMidUI_Resize(this, new EventArgs());
    }

    private void BarButtonsResize()
    {
      // Width is the measured text width plus 28 pixels of padding; text measuring 100.6 gives
      // (int)128.6 = 128.
      btnConnect.Width = (int)(btnConnect.Text.MeasureString(btnConnect.Font).Width + 28);
      btnIntellLvRewrite.Width = (int)(btnIntellLvRewrite.Text.MeasureString(btnIntellLvRewrite.Font).Width + 28);
      btnIntellLvIndex.Width = (int)(btnIntellLvIndex.Text.MeasureString(btnIntellLvIndex.Font).Width + 28);
    }

    private void tabHeaderControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
    {
      // Focus is read before the content page switches so it can be handed back to the header
      // strip afterwards.
      bool focused = tabHeaderControl.Focused;
      if (e.Page == tabHeaderSQLDetails)
      {
        tabController.SelectedTabPage = tabpageSQLDetails;
      }
      else if (e.Page == tabHeaderCompare)
      {
        tabController.SelectedTabPage = tabpageCompareScenario;
      }
      else if (e.Page == tabHeaderReport)
      {
        tabController.SelectedTabPage = tabpageResolution;
      }
      else if (e.Page == tabHeaderBestPractices)
      {
        tabController.SelectedTabPage = tabpageBestPractices;
      }
      else if (e.Page == tabHeaderDeploy || e.Page == tabHeaderFixPlan)
      {
        tabController.SelectedTabPage = tabpageDeploy;
      }
      else if (e.Page == tabHeaderCTR)
      {
          tabController.SelectedTabPage = tabpageCTR;
      }
      if (focused)
      {
          tabHeaderControl.Focus();
      }
      // The indexer adds or overwrites, so the dictionary holds only the latest header for each
      // session ID.
      if (CurrentLabSession != null) 
      {
        DictTabHeader[CurrentLabSession.SessionID] = e.Page;
      }
    }

    private void tabHeaderControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
    {
      if (e.Page == tabHeaderDeploy || e.Page == tabHeaderFixPlan)
      {
        // Cancelling here keeps the previous header selected, so the Deploy and Fix Plan pages
        // open only when connection and baseline support pass.
        e.Cancel = !CanEnterDeployBaselineTab(FCurrentSession, true);
      }
    }

    private bool CanEnterDeployBaselineTab(TuningSession ts, bool prompt)
    {
      // With prompt, GetLabConnectionAndSchema may get a connection and reassign ts; the ref
      // reaches only this local parameter, not the caller's field. The support check is then
      // called with false.
      if (prompt)
      {
        return GetLabConnectionAndSchema(ref ts, true) && LabCommon.SupportBaseline(ts, !prompt);
      }
      // Without prompt nothing is asked: IsConnected must return 0 for the profile, and the
      // support check gets true.
      return TConnectionManager.IsConnected(ts.ConnectionProfile) == 0 && LabCommon.SupportBaseline(ts, !prompt);
    }

    #endregion Event Handler

    #region Public Function

    private void RefreshConnectionStatus(object aTunLab)
    {
      // The argument is typed object; anything that is not a TuningSession is ignored.
      TuningSession ts = aTunLab as TuningSession;
      if (ts == null)
      {
        return;
      }
      // On a new profile the list shrinks to the single Default entry and FConnectionChanged is
      // set, so the real schema list is queried on the next popup and not on every refresh.
      if (FPrievConnectionProfile != ts.ConnectionProfile)
      {       
        InitParsingUserDropDownList_Default(!string.IsNullOrWhiteSpace(ts.ParsingSchema) ? ts.ParsingSchema : rcSQLLabMidUI.Default);
        FPrievConnectionProfile = ts.ConnectionProfile;
        FConnectionChanged = true;
      }

      // The schema combo is usable only once a connection profile exists.
      if (string.IsNullOrEmpty(ts.ConnectionProfile))
      {
        comboBoxEditSchema.Enabled = false;
      }
      else
      {
        comboBoxEditSchema.Enabled = true;
      }

      // ParsingSchema may be empty here; comboBoxEditSchema_CustomDisplayText then shows the
      // Default text in gray.
      comboBoxEditSchema.EditValue = ts.ParsingSchema;
      RefreshConnectionToolTips(ts);
      RefreshSchemaComboxHints(ts);
    }

    private void RefreshConnectionToolTips(object aTunLab)
    {
      TuningSession ts = aTunLab as TuningSession;
      if (ts == null)
      {
        return;
      }
      string superToolTipContent = string.Empty;
      if (!string.IsNullOrEmpty(ts.ConnectionProfile))
      {
        // With a profile, the button caption becomes the readable form from
        // ReverseConnectionString. The tooltip shows that text together with the schema, and an
        // empty schema is shown as Default.
        string normalString = LabCommon.ReverseConnectionString(ts.ConnectionProfile);
        string tmpSchema = string.IsNullOrEmpty(ts.ParsingSchema) ? rcSQLLabMidUI.Default : ts.ParsingSchema;
        btnConnect.Text = normalString;
        superToolTipContent = string.Format(ResourceStringConvert(rcTuningLab.Main_Connection_Hint), normalString, tmpSchema);
      }
      else
      {
        // Without a profile, the caption and tooltip go back to the plain connect prompt.
        btnConnect.Text = rcSQLLabMidUI.Connect;
        superToolTipContent = rcSQLLabMidUI.SetOrChangeTheDatabaseConnection;
      }
      btnConnect.SuperTip = RefreshSuperToolTip(btnConnect.SuperTip, rcSQLLabMidUI.Connect, superToolTipContent);
    }

    #endregion Public Function

    #region Common Function

    /// <summary>
    /// Resets the combo to the single Default item and gray text. The edit value is applied last,
    /// after the list is rebuilt.
    /// </summary>
    private void InitParsingUserDropDownList_Default(string schema)
    {
      comboBoxEditSchema.Properties.Appearance.ForeColor = Color.Gray;
      comboBoxEditSchema.Properties.Items.Clear();
      comboBoxEditSchema.Properties.Items.Add(rcSQLLabMidUI.Default);
      comboBoxEditSchema.Refresh();
      comboBoxEditSchema.EditValue = schema;
    }

    /// <summary>
    /// Appends every ParsingUser name from the database's schema table to the combo and then
    /// restores the earlier selection. The list is not cleared here. The callers in this file run
    /// it only while FConnectionChanged is set, right after InitParsingUserDropDownList_Default has
    /// reset the list for the new profile.
    /// </summary>
    public void InitParsingUserDropDownList()
    {
      string sSelectedText = string.Empty;
      if ((!string.IsNullOrEmpty((string)comboBoxEditSchema.EditValue)) || (!object.Equals(comboBoxEditSchema.EditValue, rcSQLLabMidUI.Default)))
      {
        sSelectedText = (string)comboBoxEditSchema.EditValue;
      }
      // Schemas are queried only after GetLabConnectionAndSchema succeeds and the helper's
      // CheckConnection passes. The helper is disposed by the using block.
      if (GetLabConnectionAndSchema(ref FCurrentSession, true))
      {              
        using (TDBAccessHelper dbAccess = new TDBAccessHelper(FCurrentSession.ConnectionProfile))
        {
          if (dbAccess != null && dbAccess.CheckConnection())
          {
            DataTable schemas = dbAccess.Schemas;
            if (schemas != null)
            {
              for (int i = 0; i < schemas.Rows.Count; i++)
              {
                comboBoxEditSchema.Properties.Items.Add(schemas.Rows[i]["ParsingUser"].ToString());
              }
            }
          }
        }
      }
      // Reapplied after the items are added, so the selection made before the refresh survives.
      comboBoxEditSchema.EditValue = sSelectedText;
    }

    /// <summary>
    /// Fills a lookup editor from a two-column table. The first row has an empty value displayed as
    /// Default, so an empty EditValue means the default schema. Unlike InitParsingUserDropDownList,
    /// this does not call GetLabConnectionAndSchema first and uses FCurrentSession's profile
    /// directly.
    /// </summary>
    public void InitParsingUserEXEDropDownList_LookUpEdit(ref LookUpEdit aLookUpEdit)
    {
      string sSelectedText = string.Empty;
      if (aLookUpEdit.EditValue != null)
      {
        sSelectedText = (string)aLookUpEdit.EditValue;
      }

      DataTable dtSource = new DataTable();
      dtSource.Columns.Add("ParsingUser");
      dtSource.Columns.Add("ParsingUser_Display");
      // The table is bound before any rows are added; rows added later still belong to this same
      // bound table.
      aLookUpEdit.Properties.DataSource = dtSource;
      DataRow dr = dtSource.NewRow();
      dr["ParsingUser"] = string.Empty;
      dr["ParsingUser_Display"] = rcSQLLabMidUI.Default;
      dtSource.Rows.Add(dr);
      using (TDBAccessHelper dbAccess = new TDBAccessHelper(FCurrentSession.ConnectionProfile))
      {
        if (dbAccess != null && dbAccess.CheckConnection())
        {
          DataTable aParsingSchemaList = dbAccess.Schemas;
          if (aParsingSchemaList != null)
          {
            for (int i = 0; i < aParsingSchemaList.Rows.Count; i++)
            {
              dr = dtSource.NewRow();
              // Both columns hold the same schema name, so for real schemas the shown text equals
              // the stored value.
              dr["ParsingUser"] = aParsingSchemaList.Rows[i]["ParsingUser"].ToString();
              dr["ParsingUser_Display"] = aParsingSchemaList.Rows[i]["ParsingUser"].ToString();
              dtSource.Rows.Add(dr);
            }
          }
        }
      }

      // Only the display column is visible; selection stores the ParsingUser value and shows
      // ParsingUser_Display.
      aLookUpEdit.Properties.Columns["ParsingUser"].Visible = false;
      aLookUpEdit.Properties.DisplayMember = aLookUpEdit.Properties.Columns["ParsingUser_Display"].FieldName;
      aLookUpEdit.Properties.ValueMember = aLookUpEdit.Properties.Columns["ParsingUser"].FieldName;

      aLookUpEdit.EditValue = sSelectedText;
      // When the earlier value is missing from the new list the editor shows no text, so the value
      // falls back to empty, which is the Default row.
      if (aLookUpEdit.Text == string.Empty)
      {
        aLookUpEdit.EditValue = string.Empty;
      }

      // An empty value (Default) is drawn in gray and a chosen schema in black, the same rule the
      // schema combo uses.
      if ((string)aLookUpEdit.EditValue == string.Empty)
      {
        aLookUpEdit.Properties.Appearance.ForeColor = Color.Gray;
      }
      else
      {
        aLookUpEdit.Properties.Appearance.ForeColor = Color.Black;
      }
    }

    private void RefreshSchemaComboxHints(object aTunLab)
    {
      TuningSession ts = aTunLab as TuningSession;
      if (ts == null)
      {
        return;
      }
      string superToolTipContent = string.Empty;
      // With a profile, the hint names the schema, or Default when none is set; without one, it
      // asks the user to set a schema.
      if (!string.IsNullOrEmpty(ts.ConnectionProfile))
      {
        if (!string.IsNullOrEmpty((ts.ParsingSchema)))
        {
          superToolTipContent = string.Format(ResourceStringConvert(rcTuningLab.Main_Schema_Hints), (ts.ParsingSchema));
        }
        else
        {
          superToolTipContent = string.Format(ResourceStringConvert(rcTuningLab.Main_Schema_Hints), rcSQLLabMidUI.Default);
        }
      }
      else
      {
        superToolTipContent = rcSQLLabMidUI.SetSchemaToUseForOptimization;
      }
      comboBoxEditSchema.SuperTip = RefreshSuperToolTip(comboBoxEditSchema.SuperTip, rcSQLLabMidUI.DefineSchema, superToolTipContent);
    }

    #endregion Common Function

    private void ucSQLLabSessionTabMidUI1_SizeChanged(object sender, EventArgs e)
    {
      // Keeps pnlTop 6 pixels, scaled for DPI, shorter than the session tab control.
      pnlTop.Height = ucSQLLabSessionTabMidUI1.Height - Quest.Tuning.MessageBox.DPI.Scale(6, QAutoScaleFactor);
    }

    private void ucSQLLabMainMidUI_Resize(object sender, EventArgs e)
    {
      // Layout is suspended so the chain of height, position and width changes is applied in one
      // pass.
      SuspendLayout();
      barLeft.Reset();
      // The top row height is whichever is taller, the left bar or the bottom of the schema combo,
      // plus 3. For example, a bar of 30 and a combo bottom of 28 give 33.
      int topTabMinimumHeight = Math.Max(barLeft.Bounds.Height, comboBoxEditSchema.Top + comboBoxEditSchema.Height) + 3;
      dockControl.Height = topTabMinimumHeight;
      // A client size of 1 by 0 makes the calculation return only the height of the header strip.
      tabHeaderControl.Height = tabHeaderControl.CalcSizeByPageClient(new Size(1, 0)).Height;
      pnlTabHeader.Height = Math.Max(tabHeaderControl.Height, topTabMinimumHeight);
      int startX;
      if (barLeft.ItemLinks.Count == 0)
      {
        startX = 0;
      }
      else
      {
        startX = barLeft.Bounds.Right;
      }
      // The header is aligned to the panel's bottom edge and shifted 3 pixels down; a 40-pixel
      // panel with a 30-pixel header gives y = 13.
      int startY = pnlTabHeader.Height - tabHeaderControl.Height + 3;
      tabHeaderControl.Location = new Point(startX, startY);

      // The header fills the width between the left bar (or x = 0 when the bar has no links) and
      // pnlBar on the right.
      int dockWidth = ClientSize.Width - startX - pnlBar.Bounds.Width;

      tabHeaderControl.Width = dockWidth;
      // The fixed-width static item is sized to the header's minimum width.
      barStaticItemForFixWidth.Width = tabHeaderControl.MinimumSize.Width;
      ResumeLayout();
    }

    private void dockControl_Layout(object sender, LayoutEventArgs e)
    {
      // Only a change to Bounds triggers the full relayout; other layout events are ignored.
      if(e.AffectedProperty == "Bounds")
      {
        ucSQLLabMainMidUI_Resize(this, new EventArgs());
      }
    }

    private void edtParsingUser_ShowingEditor(object sender, ItemCancelEventArgs e)
    {
      // Same lazy schema load as the combo popup: the database is queried once after each profile
      // change.
      if (FConnectionChanged)
      {
        InitParsingUserDropDownList();
        FConnectionChanged = false;
      }
    }

    internal void AllowSetConnection(bool aBool)
    {
      bool isFromScenarioCompare = false;
      if (FCurrentSession != null)
      {
        // Sessions from the CompareScenario module always lock both controls, whatever aBool is.
        isFromScenarioCompare = FCurrentSession.FromProductModule == TBaseCommon.ProductModule.CompareScenario;
      }
      btnConnect.Enabled = aBool && (!isFromScenarioCompare);
      comboBoxEditSchema.Enabled = aBool && (!isFromScenarioCompare);
    }

    private void HandleNextAction(TuningSession incomingSession)
    {
      // The stored session is looked up by ID, and its queue is used instead of the incoming
      // object's. Nothing runs unless it is the current session and has at least one queued
      // action.
      var aSession = TuningLabList.GetSession(incomingSession.SessionID);
      if ((aSession != null) && IsCurrentSessionID(aSession) 
          && aSession.NextActions != null && aSession.NextActions.Count > 0)
      {
        // Exactly one action runs per call. Only the four handled actions are dequeued, so any
        // other value stays at the head and is peeked again on the next call.
        switch (aSession.NextActions.Peek())
        {
          case TLabNextAction.GetPlan:
            ucSQLDetails.AutoStartGetPlan(aSession);
            aSession.NextActions.Dequeue();
            break;
          case TLabNextAction.GenerateIndex:
            ucSQLDetails.AutoStartIndexing(aSession);
            aSession.NextActions.Dequeue();
            break;
          case TLabNextAction.Rewrite:
            ucSQLDetails.AutoStartRewrite(aSession);
            aSession.NextActions.Dequeue();
            break;
          case TLabNextAction.AutoOptimize:
            ucSQLDetails.AutoStartAutoOptimize(aSession);
            aSession.NextActions.Dequeue();
            break;
        }

        // An emptied queue is replaced by null, so later checks see no pending actions.
        if (aSession.NextActions.Count == 0)
        {
          aSession.NextActions = null;
        }

        // Actions are refreshed even when the peeked action was not one of the handled ones.
        UpdateActions(incomingSession);
      }
    }

    private void ManageAvailableIndex(TuningSession aSession)
    {
      // A null or empty index list changes nothing. Otherwise SQL details always receives it, and
      // the compare and CTR pages receive it only if they have been created.
      if (aSession.AvailableIndex != null && aSession.AvailableIndex.Count > 0)
      {
        ucSQLDetails.ManageAvailableIndex(aSession.AvailableIndex);
        if (ucCompareScenario != null)
        {
          ucCompareScenario.ManageAvailableIndex(aSession.AvailableIndex);
        }
        if (ucCTRMain != null)
        {
          ucCTRMain.SetupSQLPage.ManageAvailableIndex(aSession.AvailableIndex);
        }
      }
    }

    private void LoadOutdatedFlag(TLabControllerActions action, TuningSession session)
    {
      if (IsCurrentSessionID(session))
      {
        switch (action)
        {
          case TLabControllerActions.LabExecuteSQL_Complete:
          case TLabControllerActions.LabExecuteSpecialSQL_Complete:
          case TLabControllerActions.LabBatchExecuteSQL_Complete:
            // Execute completions reload only the session's first scenario, so ScenarioList must
            // hold at least one entry. The reload is skipped while that scenario is in the
            // ignore-outdated-flag process.
            if (!DuringIgnoreOutdatedFlagProcess(session.ScenarioList[0].ScenarioID))
            {
              LoadOutdatedFlag(session, session.ScenarioList[0].ScenarioID);
            }
            break;
          case TLabControllerActions.LabGetScenarioPlan_Complete:
          case TLabControllerActions.LabRefreshAllPlan_Complete:
          case TLabControllerActions.LabFillMissingPlan_Complete:
          case TLabControllerActions.LabOptimize_Complete:
          case TLabControllerActions.LabGenBaseline_Complete:
          case TLabControllerActions.LabGetBindVarList_Complete:
          case TLabControllerActions.LabBatchRunAuto_Complete:
          case TLabControllerActions.LabAutoOptimize_Complete:
          case TLabControllerActions.LabAutoBaseline_Complete:
          case TLabControllerActions.LabIndexAdvice_Complete:
          case TLabControllerActions.LabRequestTablespace_Complete:
          case TLabControllerActions.LabOptimizeAndIndexOptimizeStage_Complete:
          case TLabControllerActions.LabCTRFillPlan_Complete:
            // Plan-changing completions reload every scenario the visible page shows, skipping
            // those in the ignore process.
            LoadOutdatedFlag(session, true);
            break;
          case TLabControllerActions.LabDeleteScenario_Complete:
          case TLabControllerActions.LabLoadLab_Complete:
            // After a delete or a lab load, the reload happens only if the stored original
            // scenario has same-plan scenarios.
            TuningSession oriSession = TuningLabList.GetSession(session);
            if (oriSession != null)
            {
              Scenario oriScenario = oriSession.OriginalScenario;
              if (oriScenario != null && oriScenario.SamePlanScenarios.HasElement())
              {
                LoadOutdatedFlag(session, true);
              }
            }
            break;
        }
      }
    }

    private void LoadOutdatedFlag(TuningSession aSession, bool CheckConcurrentToSkip)
    {
      //load from xml, not from TuningLab.Binary
      aSession.OmitScenarioInXML = false;
      // Scenario IDs act as dictionary keys, so a scenario is loaded once even if shown twice.
      // Only one page's branch runs, so there are at most two entries, which matches the capacity.
      Dictionary<int, TuningSession> LoadedScenarioDetail = new Dictionary<int, TuningSession>(2);
      int iSQLDetailScenID = ucSQLDetails.ScenarioID;
      // -1 marks a page that does not exist or shows no scenario; such IDs are never added.
      int iCompareLeftScenID = ucCompareScenario != null ? ucCompareScenario.ScenarioIDLeft : -1;
      int iCompareRightScenID = ucCompareScenario != null ? ucCompareScenario.ScenarioIDRight : -1;
      int iDeployScenID = ucSQLLabDeployPage1 != null ? ucSQLLabDeployPage1.ScenarioID : -1;
      int iCTRScenID = ucCTRMain != null ? ucCTRMain.ScenarioID : -1;
      if (tabController.SelectedTabPage == tabpageSQLDetails)
      {
        // When CheckConcurrentToSkip is false every shown scenario is queued; when true, scenarios
        // in the ignore process are left out.
        if ((!CheckConcurrentToSkip || !DuringIgnoreOutdatedFlagProcess(iSQLDetailScenID)) && (iSQLDetailScenID != -1))
        {
          LoadedScenarioDetail[iSQLDetailScenID] = null;
        }
      }
      else if (tabController.SelectedTabPage == tabpageCompareScenario)
      {
        if ((!CheckConcurrentToSkip || !DuringIgnoreOutdatedFlagProcess(iCompareLeftScenID)) && (iCompareLeftScenID != -1))
        {
          LoadedScenarioDetail[iCompareLeftScenID] = null;
        }
        if ((iCompareLeftScenID != iCompareRightScenID) && (!CheckConcurrentToSkip || !DuringIgnoreOutdatedFlagProcess(iCompareRightScenID)) && (iCompareRightScenID != -1))
        {
          LoadedScenarioDetail[iCompareRightScenID] = null;
        }
      }
      else if (tabController.SelectedTabPage == tabpageDeploy)
      {
        if ((!CheckConcurrentToSkip || !DuringIgnoreOutdatedFlagProcess(iDeployScenID)) && (iDeployScenID != -1))
        {
          LoadedScenarioDetail[iDeployScenID] = null;
        }
      }
      else if (tabController.SelectedTabPage == tabpageCTR)
      {
        if ((!CheckConcurrentToSkip || !DuringIgnoreOutdatedFlagProcess(iCTRScenID)) && (iCTRScenID != -1))
        {
          LoadedScenarioDetail[iCTRScenID] = null;
        }
      }


      // The loop walks a copy because it assigns values into the dictionary, and changing a
      // dictionary can invalidate an enumerator over it.
      foreach (KeyValuePair<int, TuningSession> aDetail in new List<KeyValuePair<int, TuningSession>>(LoadedScenarioDetail))
      {
        // Each scenario is loaded through the controller from a clone of the session that holds
        // only that scenario ID, and the result is stored back into TuningLabList.
        LoadedScenarioDetail[aDetail.Key] =
          BaseUserControlObj.ExecuteInController(TLabUIActions.LabLoadScenarioDetail,
                                          aSession.CloneWithoutScenario(new Scenario(aDetail.Key))) as
          TuningSession;
        TuningLabList.UpdateOrAddSession(LoadedScenarioDetail[aDetail.Key]);
      }
      // The same visible-page test chooses the receiver. HasLoadedDetail skips IDs that were never
      // queued or whose load came back null or with no scenarios.
      if (tabController.SelectedTabPage == tabpageSQLDetails)
      {
        if (HasLoadedDetail(LoadedScenarioDetail, iSQLDetailScenID))
        {
            ucSQLDetails.Return_IsSQLModifiedUpdated(LoadedScenarioDetail[iSQLDetailScenID].ScenarioList[0],false);
        }
      }
      else if (tabController.SelectedTabPage == tabpageCompareScenario)
      {
        if (ucCompareScenario != null)
        {
          if (HasLoadedDetail(LoadedScenarioDetail, iCompareLeftScenID))
          {
            ucCompareScenario.Return_IsSQLModified(LoadedScenarioDetail[iCompareLeftScenID]);
          }
          if (HasLoadedDetail(LoadedScenarioDetail, iCompareRightScenID))
          {
            ucCompareScenario.Return_IsSQLModified(LoadedScenarioDetail[iCompareRightScenID]);
          }
        }
      }
      else if (tabController.SelectedTabPage == tabpageDeploy)
      {
        if (HasLoadedDetail(LoadedScenarioDetail, iDeployScenID))
        {
          if (ucSQLLabDeployPage1 != null)
          {
              ucSQLLabDeployPage1.Return_OutdateFlag(LoadedScenarioDetail[iDeployScenID].ScenarioList[0],false);
          }
        }
      }
      else if (tabController.SelectedTabPage == tabpageCTR)
      {
        if (HasLoadedDetail(LoadedScenarioDetail, iCTRScenID))
        {
          if (ucCTRMain != null)
          {
            ucCTRMain.SetupSQLPage.Return_OutdateFlag(LoadedScenarioDetail[iCTRScenID].ScenarioList[0]);
            // The CTR grid is redrawn after the flag changes so the new value appears.
            ucCTRMain.SetupSQLPage.RefreshGrid();
          }
        }
      }
    }

    private bool HasLoadedDetail(Dictionary<int, TuningSession> LoadedScenarioDetail, int id)
    {
      // True only when the ID was queued and its load returned a session with at least one
      // scenario.
      return LoadedScenarioDetail.ContainsKey(id) && (LoadedScenarioDetail[id] != null) &&
          (LoadedScenarioDetail[id].ScenarioList.Count > 0);
    }

    private void LoadOutdatedFlag(TuningSession aSession, int ScenID)
    {
      // Loads only if ScenID is shown on the visible SQL details, compare or deploy page; the CTR
      // page is not part of this test.
      if ((tabController.SelectedTabPage == tabpageSQLDetails && (ScenID == ucSQLDetails.ScenarioID)) ||
          (tabController.SelectedTabPage == tabpageCompareScenario && ucCompareScenario != null &&
          (ScenID == ucCompareScenario.ScenarioIDLeft || ScenID == ucCompareScenario.ScenarioIDRight)) ||
          (tabController.SelectedTabPage == tabpageDeploy && ucSQLLabDeployPage1 != null &&
          (ScenID == ucSQLLabDeployPage1.ScenarioID)))
      {
        //load from xml, not from TuningLab.Binary
        aSession.OmitScenarioInXML = false;
        TuningSession tmpSession =
            BaseUserControlObj.ExecuteInController(TLabUIActions.LabLoadScenarioDetail, aSession.CloneWithoutScenario(new Scenario(ScenID))) as TuningSession;
        if (tmpSession != null && tmpSession.ScenarioList.Count > 0)
        {
          TuningLabList.UpdateOrAddSession(tmpSession);
          if (tabController.SelectedTabPage == tabpageSQLDetails)
          {
              ucSQLDetails.Return_IsSQLModifiedUpdated(tmpSession.ScenarioList[0],false);
          }
          else if (tabController.SelectedTabPage == tabpageCompareScenario)
          {
            if (ucCompareScenario != null)
            {
              ucCompareScenario.Return_IsSQLModified(tmpSession);
            }
          }
          else if (tabController.SelectedTabPage == tabpageDeploy)
          {
            if (ucSQLLabDeployPage1 != null)
            {
                ucSQLLabDeployPage1.Return_OutdateFlag(tmpSession.ScenarioList[0],false);
            }
          }
        }
      }
    }

    private void LoadPlanOutdatedFlagAfterUserIndexChange(TuningSession aSession, int aScenarioID)
    {
      if (aSession != null)
      {
        //load from xml, not from TuningLab.Binary
        aSession.OmitScenarioInXML = false;
        // Reloads the scenario whatever tab is visible, then pushes the plan-outdated state to SQL
        // details and, if it exists, the CTR setup page.
        TuningSession tmpSession =
            BaseUserControlObj.ExecuteInController(TLabUIActions.LabLoadScenarioDetail,
                                   aSession.CloneWithoutScenario(new Scenario(aScenarioID))) as TuningSession;
        if (tmpSession != null && tmpSession.ScenarioList.Count > 0)
        {
          TuningLabList.UpdateOrAddSession(tmpSession);
          ucSQLDetails.ReturnPlanOutdated(tmpSession);
          if (ucCTRMain != null)
          {
            ucCTRMain.SetupSQLPage.Return_OutdateFlag(tmpSession.ScenarioList[0]);
            ucCTRMain.SetupSQLPage.RefreshGrid();
          }
        }
      }
    }

    private void comboBoxEditSchema_QueryPopUp(object sender, CancelEventArgs e)
    {
      // The popup is suppressed when CTR does not allow GetPlan changes, and in that case no
      // schema query runs either.
      e.Cancel = !CTRCheckAllowChanges(null, CTRConcernedChanges.GetPlan, null, null, null);
      if (!e.Cancel)
      {
        if (FConnectionChanged)
        {
          InitParsingUserDropDownList();
          FConnectionChanged = false;
        }
      }
    }

    private void comboBoxEditSchema_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
    {
      // The text falls back first to the raw value and then to Default, so a null or empty value
      // shows the Default text.
      if (string.IsNullOrEmpty(e.DisplayText))
      {
        e.DisplayText = Convert.ToString(e.Value);
      }
      if (string.IsNullOrEmpty(e.DisplayText))
      {
        e.DisplayText = rcSQLLabMidUI.Default;
      }

      // Gray marks the default schema (null, empty or the Default text itself); any chosen schema
      // is drawn in black.
      if ((comboBoxEditSchema.EditValue == null) || string.IsNullOrEmpty(comboBoxEditSchema.EditValue.ToString())
          || (Equals(comboBoxEditSchema.EditValue, rcSQLLabMidUI.Default)))
      {
        comboBoxEditSchema.Properties.Appearance.ForeColor = Color.Gray;
      }
      else
      {
        comboBoxEditSchema.Properties.Appearance.ForeColor = Color.Black;
      }
    }
  }
}
