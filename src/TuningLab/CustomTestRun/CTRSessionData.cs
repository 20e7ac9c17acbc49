/*
 * Carries the state of one custom test run session: stage, setup selections, bind variable sets,
 * wizard changes, result scenarios and optimization-goal figures. Assign merges a partial session
 * into this one, overwriting only what the incoming object actually sets. SetStatus pushes status
 * changes onto result scenarios and bind sets already held here, matched by ID. SetStatus never
 * adds items, whereas Assign adds result scenarios and bind sets it does not find.
 */
namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun {
  using Quest.Tuning.Common;
  using Quest.Tuning.Oracle.Common;
  using System;
  using System.Collections.Generic;

  public class CTRSessionData {
    public CTRStage Stage { get; set; }
    public CTRResultPage UserResultPage { get; set; }
    public List<int> SetupSQLSelection { get; set; }
    public CTRBindVarSets BindVarSets { get; set; }
    public CTRBindVarSets PrevBindVarSets { get; set; }
    public CTRWizardSettings WizardSettings { get; set; }
    public CTRWizardSettingsDataChange RWizardSettingsDataChange { get; set; }
    public string TestRunCriteriaXML { get; set; }
    public CTRCommandArguments CommandArguments { get; set; }
    public CTRResultScenarios ResultScenarios { get; set; }
    public TOptimizationGoal Goal { get; set; }
    public TEveryOptGoalExtremeValues OptGoalFigures { get; set; }
    public Tuple<CTRResultScenario, CTRResultBindSet> CurrentExecuting { get; set; }
    public string UserData { get; set; }
    public string ConnectionProfile { get; set; }
    public string Schema { get; set; }
    /// <summary>
    /// Goal starts at None, which Assign treats as not set and GetBestAltID passes on to the goal
    /// figures.
    /// </summary>
    public CTRSessionData() {
      Goal = TOptimizationGoal.None;
    }
    /// <summary>
    /// Lists and settings objects are taken by reference, not copied, so later edits through either
    /// session show in both. CommandArguments, UserResultPage, PrevBindVarSets, TestRunCriteriaXML
    /// and CurrentExecuting are never taken over.
    /// </summary>
    public void Assign(CTRSessionData ctr) {
      if (ctr.Stage != CTRStage.None) {
        Stage = ctr.Stage;
      }
      if (ctr.SetupSQLSelection != null) {
        SetupSQLSelection = ctr.SetupSQLSelection;
      }
      if (ctr.RWizardSettingsDataChange != null) {
        RWizardSettingsDataChange = ctr.RWizardSettingsDataChange;
      }
      if (ctr.BindVarSets != null) {
        BindVarSets = ctr.BindVarSets;
      }
      if (ctr.WizardSettings != null) {
        WizardSettings = ctr.WizardSettings;
      }
      if (ctr.ResultScenarios != null) {
        // Result scenarios are merged by ID into the existing list instead of being replaced, so
        // scenarios absent from ctr remain.
        ResultScenarios = ResultScenarios ?? new CTRResultScenarios();
        ResultScenarios.AssignData(ctr.ResultScenarios);
      }
      if (ctr.OptGoalFigures != null) {
        OptGoalFigures = ctr.OptGoalFigures;
      }
      if (ctr.Goal != TOptimizationGoal.None) {
        Goal = ctr.Goal;
      }
      if (ctr.UserData != null) {
        UserData = ctr.UserData;
      }
      if (ctr.ConnectionProfile != null) {
        ConnectionProfile = ctr.ConnectionProfile;
      }
      if (ctr.Schema != null) {
        Schema = ctr.Schema;
      }
    }
    /// <summary>
    /// Yields -1 when no goal figures are loaded; otherwise the ID the figures report as best for
    /// the current Goal.
    /// </summary>
    public int GetBestAltID() {
      int goodAltId = -1;
      if (OptGoalFigures != null) {
        OptGoalFigures.GetScenarioIDWithBest(Goal, out goodAltId);
      }
      return goodAltId;
    }
    internal bool HasTestRunArguments() {
      return CommandArguments != null && TCommon.HasElement(CommandArguments.IDList);
    }
    internal void SetStatus(CTRSessionData arg) {
      if (arg == null) {
        return;
      }
      // Command-argument mode: IDList maps a scenario ID to bind set IDs, and one BindSetStatus is
      // applied to each; e.g. {3: [1, 2]} sets bind sets 1 and 2 of scenario 3. IDs with no match
      // here are skipped.
      if (arg.HasTestRunArguments() && arg.CommandArguments.BindSetStatus != null) {
        foreach (var scenarioset in arg.CommandArguments.IDList) {
          if (ResultScenarios != null) {
            CTRResultScenario resultscenario = ResultScenarios.Find(scenarioset.Key);
            if (resultscenario != null) {
              foreach (int setid in scenarioset.Value) {
                if (resultscenario.ResultBindSets != null) {
                  CTRResultBindSet resultbindset = resultscenario.ResultBindSets.Find(setid);
                  if (resultbindset != null) {
                    resultbindset.Status = arg.CommandArguments.BindSetStatus ?? default;
                  }
                }
              }
            }
          }
        }
      } else {
        // Otherwise statuses are copied from arg's result scenarios and their bind sets to those
        // here with the same ID, only where arg actually holds a status value.
        if (TCommon.HasElement(arg.ResultScenarios) && ResultScenarios != null) {
          foreach (CTRResultScenario s in arg.ResultScenarios) {
            CTRResultScenario news = ResultScenarios.Find(s.ID);
            if (news != null) {
              if (s.HasData(CTRResultScenarioOtherField.Status)) {
                news.SetData(CTRResultScenarioOtherField.Status, s.Status);
              }
              if (s.ResultBindSets != null) {
                foreach (CTRResultBindSet sbs in s.ResultBindSets) {
                  if (news.ResultBindSets != null) {
                    CTRResultBindSet newsbs = news.ResultBindSets.Find(sbs.ID);
                    if ((newsbs != null) && (sbs.HasData(CTRResultBindSetOtherField.Status))) {
                      newsbs.SetData(CTRResultBindSetOtherField.Status, sbs.Status);
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
  }
}
