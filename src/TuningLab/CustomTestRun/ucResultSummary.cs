/*
 * Shows a summary of a custom test run: a status row with an icon, a message and a link to the
 * best alternative, the counts of alternatives and bind sets, the test run method and the last
 * connection, plus a progress panel while SQL executes. UpdateMainStatus is the main entry: it
 * caches the session data, calls EndisableMainStatus to set visibility, enabled state and the
 * timer, and then fills the status texts. The 400 ms timer redraws the elapsed time from the run
 * number, total and start time cached by the last update. Links and buttons only raise OnNavigate,
 * OnCTRChangeFocusedAlternative, OnAbortAll or OnAbortCurrent for the host to handle.
 * SetBarAbortButton must be called before any update, because EndisableMainStatus reads that
 * button's caption, hint and image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.BusinessEntity;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Tables;
using Quest.Tuning.VarSets;
using Quest.Tuning.Oracle.Queue.TuningLab.Lab.NewLab;
using DevExpress.XtraBars;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
  public partial class ucResultSummary : ucCTRBase, IUseCustomFont
  {
    /// <summary>
    /// Toolbar button whose caption, hint and image are copied onto btnAbortAll; it stays null
    /// until SetBarAbortButton is called.
    /// </summary>
    private BarButtonItem BarAbortButton;
    /// <summary>
    /// Data from the last UpdateMainStatus call; the link handlers read it without a null check, so
    /// they rely on an update having run first.
    /// </summary>
    private CTRSessionData CurrentCTRSessionData;
    /// <summary>
    /// Keys of the form "sessionID|alternativeID|bindSetID"; when the current pair's key is listed,
    /// the abort-current button is disabled.
    /// </summary>
    public List<String> AbortedList; 

    public ucResultSummary()
    {
      InitializeComponent();
      // Registers the control for PPView custom-font changes, which arrive through UseCustomFont.
      CustomFontUtil.Subscribe(CustomFontUserType.PPView, this);
      AbortedList = new List<String>(); 
    }

    public override void UseCustomFont(CustomFontUserType type, Font font)
    {
      // The best-alternative link gets the font without underline; the connection label takes it
      // unchanged.
      lnkBestAltName.Font = font.ToUnderline(false);
      lblLastConnValue.Font = font;
    }

    private void hypEditSQL_OpenLink(object sender, OpenLinkEventArgs e)
    {
      // The nested ifs act as one AND: navigation to the read-only alternatives stage happens only
      // with a loaded session and a subscriber.
      if (CurrentSession != null)
      if(OnNavigate != null)
      {
        OnNavigate(CTRStage.Readonly_SelectAlternatives);
      }
    }

    private void hypEditBind_OpenLink(object sender, OpenLinkEventArgs e)
    {
      if (CurrentSession != null)
      if (OnNavigate != null)
      {
        OnNavigate(CTRStage.Readonly_DefineBindValues);
      }
    }

    public static ucSQLLabMainMidUI LabMain { get; set; }

    String FBestAltName = String.Empty;
    /// <summary>
    /// Write-only; UpdateMainStatus sets lnkBestAltName.Text directly, so FBestAltName can differ
    /// from what is shown.
    /// </summary>
    internal String BestAltName
    {
      set 
      {
        FBestAltName = value;
        lnkBestAltName.Text = FBestAltName; }
    }

    /// <summary>
    /// -1 means unknown and shows a blank label; setting 3 shows "3".
    /// </summary>
    int FNumOfAlt = -1;
    internal int NumOfAlt
    {
      set
      {
        FNumOfAlt = value;
        if (FNumOfAlt == -1)
        {
          lblNumberOfAltValue.Text = String.Empty;
        }
        else
          lblNumberOfAltValue.Text = FNumOfAlt.ToString();
      }
    }

    int FNumOfBindSets = -1;
    internal int NumOfBindSets
    {
      set 
      {
        FNumOfBindSets = value;
        if (FNumOfBindSets == -1)
        {
          lblNumberOfBindSetsValue.Text = String.Empty;
        }
        else
          lblNumberOfBindSetsValue.Text = FNumOfBindSets.ToString();
      }
    }

    String FLatestTestRunMethod = String.Empty;
    internal String LatestTestRunMethod
    {
      set 
      {
        FLatestTestRunMethod = value;
        lblTestRunMethodValue.Text = value; 
      }
    }

    /// <summary>
    /// Cached progress of the current run; -1 and LabXML.DefaultDateTime mean not known, and
    /// timer1_Tick draws nothing until all three are set.
    /// </summary>
    int FLastRunNum = -1;
    int FLastTotalRun = -1;
    DateTime FLastStartAt = LabXML.DefaultDateTime;
    internal void UpdateMainStatus(CTRSessionData aSessionData, int aExecutingCount)
    {
      if (CurrentSession != null && CurrentSession.CustomTestRun != null)
      {
        // Layout of the whole tree is held while many texts change, so there is one relayout at
        // the end.
        TCommon.SuspendLayoutCascade(this);
        CurrentCTRSessionData = aSessionData; 
        if (aSessionData != null)
        {

          // Visibility and enabled state are settled before the texts are filled.
          EndisableMainStatus(aSessionData, aExecutingCount);

          // Status is chosen in order: a best alternative gives the trophy and its name; otherwise
          // a positive executing count gives the working icon; otherwise the no-best-found
          // message.
          if (aSessionData.GetBestAltID() != -1)
          {
            imgStatus.EditValue = rcQueueImage.qso_Trophy24;
            lblMainStatus.Text = DevExpressRichTextEdit.RtfFormat(rcCTR.SummaryResult_BestAltFound, String.Empty);
            int bestid = aSessionData.GetBestAltID();
            lnkBestAltName.Text = GetScenarioName(bestid);
          }
          else
          {
            if (aExecutingCount > 0)
            {
              imgStatus.EditValue = rcQueueImage.qso_Working24;
              lblMainStatus.Text = rcCTR.SummaryResult_Executing;
              lnkBestAltName.Text = String.Empty;
            }
            else
            {
              lblMainStatus.Text = rcCTR.SummaryResult_NoBestAltFound;
              imgStatus.EditValue = rcQueueImage.qso_Information_24;
              lnkBestAltName.Text = String.Empty;
            }
          }

          // Progress details are written only while something runs and the current alternative
          // (Item1) and bind-set result (Item2) are known.
          if (aExecutingCount > 0)
          if (aSessionData.CurrentExecuting != null)
          {
                // Placeholder 0 receives the count, so 5 executing items show 5 more SQL to run.
                String rtf1 = RTF.WrapInHeaderBlackBlue(rcCTR.SummaryResult_RTF_XMoreSQLToRun, new int[] { 0 });
                rtf1 = DevExpressRichTextEdit.RtfFormat(rtf1, aExecutingCount);
                edtRemainingSQL.Rtf = rtf1; 
                lnkCurrentAlt.Text = GetScenarioName(aSessionData.CurrentExecuting.Item1.ID);
                CTRResultBindSet cbs = aSessionData.CurrentExecuting.Item2;
                CTRBindSet b = CurrentSession.CustomTestRun.BindVarSets.GetBindSet(cbs.ID);
                // A bind-set ID not found in the session's sets leaves the link blank.
                lnkCurrentBindSet.Text = b != null ? b.Name : String.Empty;
                // All three values must be known before they are cached; otherwise the old values
                // stay and the timer keeps showing them. RunNum 2, TotalToRun 5, started 90
                // seconds ago shows 2, 5 and 90 seconds formatted by GetFormatDateTimeStr.
                if (cbs.RunNum != -1)
                if (cbs.TotalToRun != -1)
                if (cbs.StartedAt != LabXML.DefaultDateTime)
                {
                  FLastRunNum = cbs.RunNum;
                  FLastTotalRun = cbs.TotalToRun;
                  FLastStartAt = cbs.StartedAt;
                  String rtf2 = RTF.WrapInHeaderBlackBlue(rcCTR.SummaryResult_RTF_XofYofZ, new int[] { 0, 1, 2 });
                  rtf2 = DevExpressRichTextEdit.RtfFormat(rtf2, FLastRunNum.ToString(), FLastTotalRun.ToString(), LabCommon.GetFormatDateTimeStr(DateTime.Now - FLastStartAt));
                  edtCurrentExecutingStageAndTime.Rtf = rtf2;
                }
          }
        }
        TCommon.ResumeLayoutCascade(this);
      }
    }

    /// <summary>
    /// Uses the loaded scenario's name when it is set; otherwise asks the main UI through
    /// Lab_GetScenario with a session clone holding only that scenario ID, and takes the first
    /// returned name. The result is empty when there is no session or no match.
    /// </summary>
    String GetScenarioName(int bestid)
    {
      if (CurrentSession != null)
      {
        Scenario s = CurrentSession.GetScenarioById(bestid);
        if (s != null)
        if (!String.IsNullOrEmpty(s.ScenarioName))
        {
          return s.ScenarioName;
        }
        TuningSession aSession = CurrentSession.CloneWithoutScenario(new Scenario(bestid));
        TuningSession result = CallMain(TLabUItoUIActions.Lab_GetScenario, aSession) as TuningSession;
        if (result != null)
        {
          if (result.ScenarioList.Count > 0)
          {
            return result.ScenarioList[0].ScenarioName;
          }
        }
      }
      return String.Empty;
    }

    private void EndisableMainStatus(CTRSessionData aSessionData, int aExecutingCount)
    {
      if (CurrentSession != null)
      {

        // The abort-current button is hidden only when both ConcurrentNoHit checks are false and
        // the run criteria XML terminates by original run-time percent.
        Boolean aBtnAboutCurrentVisible = true;
        if (!ConcurrentNoHit(CurrentSession.ToKey(), TLabProcessing.CheckCTRTestRun))
        if (!ConcurrentNoHit(CurrentSession.ToKey(), TLabProcessing.CTRTestRun))
        if (aSessionData != null)
        if (!String.IsNullOrEmpty(aSessionData.TestRunCriteriaXML))
        {
          TestRunSettings st = new TestRunSettings();
          st.FillDataFromXML(aSessionData.TestRunCriteriaXML);
          if (st.TestRunCriteriaObject.CriteriaDetailsObject.OrderAndTerminationObject.TerminationCriteria ==
            TerminationCriterias.ByOriginalRunTimePercent)
          {
            aBtnAboutCurrentVisible = false;
          }
        }
        // When the button goes from hidden to shown, earlier aborted keys are cleared so they no
        // longer disable it.
        if (!btnAboutCurrent.Visible)
        {
          if(aBtnAboutCurrentVisible)
            AbortedList.Clear();  
        }
        btnAboutCurrent.Visible = aBtnAboutCurrentVisible; 
        
        btnAbortAll.ToolTipTitle = BarAbortButton.Caption;
        btnAbortAll.ToolTip = BarAbortButton.Hint;
        // Needs the bar manager's Images to be an ImageCollection for the cast to succeed.
        btnAbortAll.Image = ((ImageCollection)BarAbortButton.Manager.Images).Images[BarAbortButton.ImageIndex];
        btnAbortAll.Enabled = CanAbortAll();


        // The key comes from the session's own CustomTestRun, not aSessionData, e.g. "12|7|3";
        // short-circuiting builds it only when the button is visible and CanAbortCurrent is true.
        btnAboutCurrent.Enabled = aBtnAboutCurrentVisible && CanAbortCurrent() && 
          AbortedList.IndexOf(CurrentSession.SessionID.ToString() + "|" +
            CurrentSession.CustomTestRun.CurrentExecuting.Item1.ID.ToString() + "|" +
            CurrentSession.CustomTestRun.CurrentExecuting.Item2.ID.ToString()
          ) == -1; 

        lnkBestAltName.Visible = (aSessionData != null) && (aSessionData.GetBestAltID() != -1);

        // A hidden panel appears only once the current pair is known, so it is never shown empty;
        // once shown it stays while the count is positive.
        if (!flpExecutingInfo.Visible)
          flpExecutingInfo.Visible = (aExecutingCount > 0) && (aSessionData != null) && (aSessionData.CurrentExecuting != null);
        else
          flpExecutingInfo.Visible = (aExecutingCount > 0);
        // The elapsed-time timer runs only while something executes.
        timer1.Enabled = aExecutingCount > 0;
        if (aExecutingCount > 0)
        {
          timer1.Start(); 
        }
        else
          timer1.Stop(); 

        // With profile P and schema S the label reads the reversed P followed by " (S)"; an empty
        // profile leaves the previous text.
        CTRSessionData G = CurrentSession.CustomTestRun;
        if (G != null)
        if (!String.IsNullOrWhiteSpace(G.ConnectionProfile))
        {
          String S = TConnUtil.ReverseConnectionString(G.ConnectionProfile);
          if (!String.IsNullOrWhiteSpace(G.Schema))
          {
            S += " " + '(' + G.Schema + ")";
          }
          lblLastConnValue.Text = S; 
        }

        // The caption and value are hidden together when there is no connection text.
        lblLastConn.Visible = lblLastConnValue.Visible = !String.IsNullOrWhiteSpace(lblLastConnValue.Text);

      }
    }

    /// <summary>
    /// Only RunM uses aNumberOfTime, formatted into its text; an unlisted method gives an empty
    /// string.
    /// </summary>
    private String TestRunMethodDisplayText(TestRunMethods aTestRunMethod, int aNumberOfTime)
    {
      switch (aTestRunMethod)
      {
        case TestRunMethods.RunOrg2AndOther1:
          return rcCTR.TestRunMethod_CTR_RunOrg2AndOther1;
        case TestRunMethods.RunAll2UseSecondRunTime:
          return rcCTR.TestRunMethod_CTR_RunAll2UseSecondRunTime;
        case TestRunMethods.Run1:
          return rcCTR.TestRunMethod_CTR_Run1;
        case TestRunMethods.RunM:
          return String.Format(rcCTR.TestRunMethod_CTR_RunM, aNumberOfTime);
        case TestRunMethods.Run1AndFlush:
          return rcCTR.TestRunMethod_CTR_Run1AndFlush;
      }
      return String.Empty;
    }

    public delegate void void_CTRStage(CTRStage stage);
    /// <summary>
    /// Raised by the count links with the stage to open.
    /// </summary>
    public event void_CTRStage OnNavigate;
    /// <summary>
    /// Forwards the click, with the original sender, to OnAbortCurrent subscribers.
    /// </summary>
    private void btnAboutCurrent_Click(object sender, EventArgs e)
    { 
      if (OnAbortCurrent != null)
        OnAbortCurrent(sender, e); 
    }

    public event EventHandler OnAbortAll;
    public event EventHandler OnAbortCurrent;

    public event void_CTRChangeFocusedAlternative OnCTRChangeFocusedAlternative; 

    private void btnAbortAll_Click(object sender, EventArgs e)
    {
      if (OnAbortAll != null)
        OnAbortAll(sender, e); 
    }

    /// <summary>
    /// Refreshes visibility and enabled state from the session's own data and CountExecuting,
    /// leaving the status texts unchanged.
    /// </summary>
    internal override void Endisable()
    {
      if (CurrentSession != null)
      {
        EndisableMainStatus(CurrentSession.CustomTestRun, CountExecuting());
      }
    }

    public delegate void void_CTRChangeFocusedAlternative(int aScenarioID, int BindSetID);
    /// <summary>
    /// Passes -1 as the bind-set ID; only the bind-set link passes a real one.
    /// </summary>
    private void lnkBestAltName_OpenLink(object sender, OpenLinkEventArgs e)
    {
      if (OnCTRChangeFocusedAlternative != null)
        OnCTRChangeFocusedAlternative(CurrentCTRSessionData.GetBestAltID(),-1);
    }

    private void lnkCurrentAlt_OpenLink(object sender, OpenLinkEventArgs e)
    {
      if(OnCTRChangeFocusedAlternative != null)
      if (CurrentCTRSessionData.CurrentExecuting != null)
        OnCTRChangeFocusedAlternative(CurrentCTRSessionData.CurrentExecuting.Item1.ID,-1);
    }

    private void lnkCurrentBindSet_OpenLink(object sender, OpenLinkEventArgs e)
    {
      if (OnCTRChangeFocusedAlternative != null)
      if (CurrentCTRSessionData.CurrentExecuting != null)
        OnCTRChangeFocusedAlternative(
          CurrentCTRSessionData.CurrentExecuting.Item1.ID, CurrentCTRSessionData.CurrentExecuting.Item2.ID);
    }

    /// <summary>
    /// Forces a pending repaint of both containers when the rich text editor changes size.
    /// </summary>
    private void edtCurrentExecutingStageAndTime_Resize(object sender, EventArgs e)
    {
      tlpCurrentProgress.Update();
      flpExecutingInfo.Update(); 
    }

    /// <summary>
    /// Uses the current clock, so the elapsed time advances between UpdateMainStatus calls.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      if (FLastRunNum == -1 || FLastTotalRun == -1 || FLastStartAt == LabXML.DefaultDateTime)
        return;
      String rtf2 = RTF.WrapInHeaderBlackBlue(rcCTR.SummaryResult_RTF_XofYofZ, new int[] { 0, 1, 2 });
      rtf2 = DevExpressRichTextEdit.RtfFormat(rtf2, FLastRunNum.ToString(), FLastTotalRun.ToString(), LabCommon.GetFormatDateTimeStr(DateTime.Now - FLastStartAt));
      edtCurrentExecutingStageAndTime.Rtf = rtf2; 
    }

    private void imgStatus_EditValueChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Must be called before Endisable or UpdateMainStatus, which read the button.
    /// </summary>
    internal void SetBarAbortButton(BarButtonItem btnAbort)
    {
      BarAbortButton = btnAbort; 
    }
  }
}
