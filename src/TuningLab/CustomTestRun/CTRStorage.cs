/*
 * Stores test run results as sparse field bags: each result scenario and bind set keeps its values
 * in a dictionary keyed by field identifiers, so only fields that were set are present and readers
 * get a per-property default otherwise. The two binding lists find items by ID and merge another
 * list into themselves, creating missing items and copying fields over. A bind set routes
 * optimization-goal keys to a separate statistics object instead of the dictionary, so every
 * SetData, GetData and HasData call on it checks the key type first.
 */
namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun {
  using Quest.Tuning.Oracle.Common;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;

  public class UnboundData {
    /// <summary>
    /// Keys are usually enum members; an absent key means no value, which differs from a stored
    /// null.
    /// </summary>
    public Dictionary<object, object> Values = new Dictionary<object, object>();
    public virtual void SetData(object field, object value) {
      if (field == null) {
        return;
      }
      Values[field] = value;
    }
    public virtual object GetData(object field) {
      if (field == null) {
        return null;
      }
      object o = null;
      Values.TryGetValue(field, out o);
      return o;
    }
    /// <summary>
    /// The stored object is cast straight to T, so it must already be a T, or null for a reference
    /// or nullable T; the default is returned only when the key is missing.
    /// </summary>
    public virtual T GetData<T>(object field, T defaultvalue = default(T)) {
      object o = null;
      if (field != null && Values.TryGetValue(field, out o)) {
        return (T)o;
      }
      return defaultvalue;
    }
    public virtual bool HasData(object field) {
      if (field == null) {
        return false;
      }
      return Values.ContainsKey(field);
    }
    /// <summary>
    /// Matches by runtime type, including derived types, over the keys held in Values.
    /// </summary>
    internal bool HasKeyType(Type type) {
      foreach (var k in Values.Keys) {
        if (type.IsAssignableFrom(k.GetType())) {
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Copies through the virtual SetData so overrides see every entry; keys missing from arg are
    /// kept, and object values are shared rather than cloned.
    /// </summary>
    public virtual void AssignData(UnboundData arg) {
      foreach (var kvp in arg.Values) {
        SetData(kvp.Key, kvp.Value);
      }
    }
    public virtual void RemoveData(object field) {
      if (field != null) {
        Values.Remove(field);
      }
    }
    /// <summary>
    /// True only when the field is present and checkreal accepts its value, e.g. a stored time span
    /// that differs from the default.
    /// </summary>
    internal bool HasRealData<T>(object field, Func<T, bool> checkreal) {
      if (HasData(field)) {
        var data = GetData<T>(field);
        return checkreal(data);
      }
      return false;
    }
  }

  public class CTRResultScenarios : BindingList<CTRResultScenario> {
    /// <summary>
    /// Linear scan returning the first scenario with that ID, or null; any later item with the same
    /// ID is unreachable.
    /// </summary>
    internal CTRResultScenario Find(int id) {
      foreach (var s in this) {
        if (Equals(s.ID, id)) {
          return s;
        }
      }
      return null;
    }
    /// <summary>
    /// A scenario without a match is added first and filled afterwards, so list-change listeners
    /// see it with ID -1. Expanded and ChartInvisible are not copied, as they live outside Values.
    /// </summary>
    internal void AssignData(CTRResultScenarios from) {
      foreach (var s in from) {
        CTRResultScenario news = Find(s.ID);
        if (news == null) {
          news = new CTRResultScenario();
          Add(news);
        }
        news.AssignData(s);
        news.ResultBindSets = news.ResultBindSets ?? new CTRResultBindSets();
        news.ResultBindSets.AssignData(s.ResultBindSets);
      }
    }
  }

  public class CTRResultScenario : UnboundData {
    public bool Expanded { get; set; }
    public bool ChartInvisible { get; set; }
    public CTRResultBindSets ResultBindSets { get; set; }
    /// <summary>
    /// ID, Status and Selected read the field bag with fallbacks -1, None and false; Status has no
    /// setter and is written through SetData.
    /// </summary>
    public int ID { get { return GetData(CTRResultScenarioOtherField.ID, -1); } set { SetData(CTRResultScenarioOtherField.ID, value); } }
    public CTRResultScenarioStatus Status { get { return GetData(CTRResultScenarioOtherField.Status, CTRResultScenarioStatus.None); } }
    public bool? Selected { get { return GetData<bool?>(CTRResultScenarioOtherField.Selected, false); } set { SetData(CTRResultScenarioOtherField.Selected, value); } }

  }

  public class CTRResultBindSets : BindingList<CTRResultBindSet> {
    internal CTRResultBindSet Find(int id) {
      foreach (var s in this) {
        if (Equals(s.ID, id)) {
          return s;
        }
      }
      return null;
    }
    /// <summary>
    /// Same merge by ID as for scenarios: existing bind sets are updated, new ones appended, none
    /// removed.
    /// </summary>
    internal void AssignData(CTRResultBindSets from) {
      foreach (var s in from) {
        CTRResultBindSet news = Find(s.ID);
        if (news == null) {
          news = new CTRResultBindSet();
          Add(news);
        }
        news.AssignData(s);
      }
    }
  }

  public class CTRResultBindSet : UnboundData {
    /// <summary>
    /// Holds the per-goal execution figures; created lazily when a TOptimizationGoal key is set.
    /// </summary>
    public TExecSQLResults Stat { get; set; }
    public string Plan { get { return GetData<string>(CTRResultBindSetOtherField.Plan); } }
    public string Error { get { return GetData<string>(CTRResultBindSetOtherField.Error); } }
    public string DBMSXPlan { get { return GetData<string>(CTRResultBindSetOtherField.DBMSXPlan); } }
    public List<int> SamePlanScenarios { get { return GetData<List<int>>(CTRResultBindSetOtherField.SamePlanScenarios); } }
    public string SGAPlanBaselineInUse { get { return GetData<string>(CTRResultBindSetOtherField.SGAPlanBaselineInUse); } }
    public int RunNum { get { return GetData(CTRResultBindSetOtherField.RunNum, -1); } }
    public int TotalToRun { get { return GetData(CTRResultBindSetOtherField.TotalToRun, -1); } }
    public string TestRunSettings { get { return GetData<string>(CTRResultBindSetOtherField.TestRunSettings); } }
    public DateTime StartedAt { get { return GetData(CTRResultBindSetOtherField.StartedAt, LabXML.DefaultDateTime); } }
    public DateTime AbortedAt { get { return GetData(CTRResultBindSetOtherField.AbortedAt, LabXML.DefaultDateTime); } }

    public TLabSessionAndScenarioUIAction UIAction { get { return GetData(CTRResultBindSetOtherField.UIAction, TLabSessionAndScenarioUIAction.None); } }
    public ClearData ClearData { get { return GetData(CTRResultBindSetOtherField.ClearData, Quest.Tuning.Oracle.Queue.ClearData.None); } }
    public TExceedTimeCriteria ExceedTimeCriteria { get { return GetData(CTRResultBindSetOtherField.ExceedTimeCriteria, TExceedTimeCriteria.None); } }
    public TimeSpan ExceedTime { get { return GetData(CTRResultBindSetOtherField.ExceedTime, LabXML.DefaultTimeSpan); } }
    public int SmartScan { get { return GetData(CTRResultBindSetOtherField.SmartScan, -1); } }
    public int BloomFilter { get { return GetData(CTRResultBindSetOtherField.BloomFilter, -1); } }
    public int ID { get { return GetData(CTRResultBindSetOtherField.ID, -1); } set { SetData(CTRResultBindSetOtherField.ID, value); } }
    public bool Selected { get { return GetData(CTRResultBindSetOtherField.Selected, false); } set { SetData(CTRResultBindSetOtherField.Selected, value); } }
    public TLabScenarioStatus Status { get { return GetData(CTRResultBindSetOtherField.Status, TLabScenarioStatus.None); } set { SetData(CTRResultBindSetOtherField.Status, value); } }

    public TPlanFlag ExplainPlanFlag { get { return GetData(CTRResultBindSetOtherField.ExplainPlanFlag, TPlanFlag.None); } set { SetData(CTRResultBindSetOtherField.ExplainPlanFlag, value); } }
    public TPlanFlag SGAPlanFlag { get { return GetData(CTRResultBindSetOtherField.SGAPlanFlag, TPlanFlag.None); } set { SetData(CTRResultBindSetOtherField.SGAPlanFlag, value); } }
    public TPlanFlag VirtualPlanFlag { get { return GetData(CTRResultBindSetOtherField.VirtualPlanFlag, TPlanFlag.None); } set { SetData(CTRResultBindSetOtherField.VirtualPlanFlag, value); } }

    public override void SetData(object field, object value) {
      if (field == null) {
        return;
      }
      // Goal-keyed values go into Stat, created on first write, and never into Values.
      if (field is TOptimizationGoal) {
        Stat = Stat ?? new TExecSQLResults();
        Stat.SetValueByGoal((TOptimizationGoal)field, value);
      }
      else {
        base.SetData(field, value);
      }
    }
    public override object GetData(object field) {
      if (field == null) {
        return null;
      }
      if (field is TOptimizationGoal) {
        object o = null;
        if (Stat != null) {
          Stat.GetValueByGoal((TOptimizationGoal)field, out o);
        }
        return o;
      }
      else {
        return base.GetData(field);
      }
    }
    /// <summary>
    /// Unlike the base version, a goal value of the wrong type yields the default instead of being
    /// cast.
    /// </summary>
    public override T GetData<T>(object field, T defaultvalue = default(T)) {
      if (field != null && field is TOptimizationGoal) {
        object o = null;
        if (Stat != null) {
          Stat.GetValueByGoal((TOptimizationGoal)field, out o);
        }
        return o is T ? (T)o : defaultvalue;
      }
      return base.GetData<T>(field, defaultvalue);
    }
    public override bool HasData(object field) {
      if (field == null) {
        return false;
      }
      if (field is TOptimizationGoal) {
        object o = null;
        // A goal counts as present when Stat exists and its lookup result is not -1.
        return Stat != null && Stat.GetValueByGoal((TOptimizationGoal)field, out o) != -1;
      }
      return base.HasData(field);
    }
    /// <summary>
    /// Stat is replaced by a shallow copy of the source's; if the source has none, the current Stat
    /// is kept.
    /// </summary>
    public override void AssignData(UnboundData arg) {
      base.AssignData(arg);
      var binding = arg as CTRResultBindSet;
      if (binding != null && binding.Stat != null) {
        Stat = binding.Stat.ShallowCopy();
      }
    }
    /// <summary>
    /// Resumable when stopped, or when neither in error nor aborted and no total elapsed time other
    /// than the default was recorded; &amp;&amp; binds tighter than ||, so a stopped set is
    /// resumable regardless of elapsed time.
    /// </summary>
    internal bool CanResumeExecute() {
      return StatusUtil.IsStop(Status) || !(StatusUtil.IsError(Status) || StatusUtil.IsAbort(Status)) && !HasRealData<TimeSpan>(TOptimizationGoal.TotalElapsedTime, x => x != LabXML.DefaultTimeSpan);
    }
  }
}
