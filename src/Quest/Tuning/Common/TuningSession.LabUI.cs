using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// This part: what the tuning lab's screens keep on a session besides its XML data (follow-up
    /// actions, settings texts, details shown in the information pane), and the helpers they use
    /// on its scenarios and indexes.
    /// </summary>
    public partial class TuningSession
    {
        private TDBAccessHelper FDBAccessHelper;

        #region Data the lab screens keep
        /// <summary>Actions to run one after the other once the session is ready (a new session from another module); null when none.</summary>
        public Queue<TLabNextAction> NextActions { get; set; }

        /// <summary>The test run settings (XML) the session's runs use; null for the defaults.</summary>
        public string TestRunCriteriaXML { get; set; }

        /// <summary>The session's own rewrite/index settings (parameters XML, SessionBasedParam); empty for the global ones.</summary>
        public string RewriteSettings { get; set; }

        /// <summary>The module (and its caller) the session was sent from; the reply goes back there.</summary>
        public string ModuleID { get; set; }

        /// <summary>The connection profile object the sending module used.</summary>
        public ConnectionProfile OraProfile { get; set; }

        /// <summary>"True" when the sending module waits for the best SQL to be returned; empty otherwise.</summary>
        public string WithReturnHandle { get; set; } = string.Empty;

        /// <summary>The default bind variables (XML) new scenarios of the session take.</summary>
        public string DefaultBindVarsXML { get; set; }

        /// <summary>Rewrite (optimization) progress and result, shown in the information pane.</summary>
        public TOptimizationDetail OptimizationDetail { get; set; }

        /// <summary>Index generation progress and result, shown in the information pane.</summary>
        public TIndexRecomDetail IndexRecomDetail { get; set; }

        /// <summary>Baseline (plan) generation progress and result, shown in the information pane.</summary>
        public TBaselineDetail BaselineDetail { get; set; }

        /// <summary>The SQL translation registered for the session's SQL and the connection's translation profiles.</summary>
        public TSQLTranslations SQLTranslations { get; set; } = new TSQLTranslations();

        /// <summary>The outline categories of the session's database (deploying a stored outline).</summary>
        public List<string> OutlineCategories { get; set; } = new List<string>();

        /// <summary>The bind variable data types the database offers.</summary>
        public List<string> DataTypes { get; set; } = new List<string>();

        /// <summary>The tablespaces of the session's database (index generation).</summary>
        public List<string> Tablespaces { get; set; } = new List<string>();

        /// <summary>What the last validation of the session found (e.g. alternatives cleared since the data dictionary changed).</summary>
        public TValidateInfo ValidateInfo { get; set; }

        /// <summary>Progress (percent) of the session's running work.</summary>
        public int ProgressPercentage { get; set; }

        /// <summary>
        /// The kind of progress bar the session's running work shows (a screen's progress bar
        /// kind); null while nothing runs, when the editors may be enabled.
        /// </summary>
        public object ProgressType { get; set; }

        /// <summary>The request to create a user-defined alternative; null for any other request.</summary>
        public TLabCreateUserDefinedArgument CreateUserDefinedArgument { get; set; }

        /// <summary>
        /// Database access on the session's connection profile; made on first use and made anew
        /// when the profile has changed since.
        /// </summary>
        public TDBAccessHelper DBAccessHelper
        {
            get
            {
                string profile = ConnectionProfile ?? string.Empty;
                if (FDBAccessHelper == null || FDBAccessHelper.ConnProfileStr != profile)
                {
                    if (FDBAccessHelper != null)
                        FDBAccessHelper.Dispose();
                    FDBAccessHelper = new TDBAccessHelper(profile);
                }
                return FDBAccessHelper;
            }
        }
        #endregion

        #region User data
        /// <summary>
        /// The session's user data as the lab keeps it (TUserData: the scenario explorer's layout)
        /// from the text of its UserData element; empty user data for no text or text that is not
        /// its XML.
        /// </summary>
        public static TUserData ParseUserData(string aXML)
        {
            if (string.IsNullOrWhiteSpace(aXML)) return new TUserData();
            try
            {
                return new TUserData(aXML);
            }
            catch (System.Xml.XmlException)
            {
                return new TUserData();
            }
        }

        /// <summary>The text of the UserData element for aUserData (its XML); null for none.</summary>
        public static string UserDataToXML(TUserData aUserData)
        {
            if (aUserData == null) return null;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            using (System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(sb, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                aUserData.ToXML(w);
            }
            return sb.ToString();
        }
        #endregion

        #region Scenarios
        /// <summary>This session's scenario with the ID of aScenario; null when there is none.</summary>
        public Scenario GetScenario(Scenario aScenario)
        {
            return aScenario == null ? null : GetScenarioById(aScenario.ScenarioID);
        }

        /// <summary>Takes every scenario out of the session (the session's own data stays).</summary>
        public void ClearAllScenario()
        {
            ScenarioList.Clear();
        }

        /// <summary>Adds each scenario, or replaces the one with its ID (AddScenario).</summary>
        public void AddScenario(IEnumerable<Scenario> aScenarios)
        {
            if (aScenarios == null) return;
            foreach (Scenario s in aScenarios.ToList())
                AddScenario(s);
        }

        /// <summary>This session's scenarios with the IDs of the given ones, in their order; unknown IDs are left out.</summary>
        public List<Scenario> GetScenarios(IEnumerable<Scenario> aScenarios)
        {
            List<Scenario> result = new List<Scenario>();
            if (aScenarios == null) return result;
            foreach (Scenario s in aScenarios)
            {
                Scenario own = GetScenario(s);
                if (own != null) result.Add(own);
            }
            return result;
        }

        /// <summary>True when any scenario is in one of the statuses.</summary>
        public bool HasAnyScenarioWith(params TLabScenarioStatus[] aStatuses)
        {
            if (aStatuses == null || aStatuses.Length == 0) return false;
            return ScenarioList.Any(s => Array.IndexOf(aStatuses, s.Status) >= 0);
        }

        /// <summary>The scenarios of the type, one by one (over a copy of the list, so the caller may change the session).</summary>
        public IEnumerable<Scenario> YieldScenarioByType(TScenarioType aType)
        {
            foreach (Scenario s in ScenarioList.ToList())
            {
                if (s.GeneratedType == aType)
                    yield return s;
            }
        }

        private static double GoalFigure(Scenario aScenario, TOptimizationGoal aGoal)
        {
            object raw;
            object v = aScenario.GetValueByGoal(aGoal, out raw);
            if (v is BigInteger) return (double)(BigInteger)v;
            if (v is double) return (double)v;
            return -1;
        }

        /// <summary>
        /// True when aScenario (not the original) has a figure for the goal that is smaller than
        /// the original's, or has one where the original has none (the original did not finish).
        /// </summary>
        public bool IsBetterThanBenchmark(Scenario aScenario, TOptimizationGoal aGoal)
        {
            if (aScenario == null) return false;
            Scenario original = OriginalScenario;
            if (original == null || ReferenceEquals(original, aScenario) || original.ScenarioID == aScenario.ScenarioID)
                return false;
            double figure = GoalFigure(aScenario, aGoal);
            if (figure < 0) return false;
            double benchmark = GoalFigure(original, aGoal);
            return benchmark < 0 || figure < benchmark;
        }

        /// <summary>How many scenarios are better than the original for the session's optimization goal.</summary>
        public int CountFasterScenarios()
        {
            return ScenarioList.Count(s => IsBetterThanBenchmark(s, OptimizationGoal));
        }

        /// <summary>True when the session's best scenario is an alternative that beats the original.</summary>
        public bool HasEngineBest()
        {
            Scenario best = BestScenario;
            return best != null && IsBetterThanBenchmark(best, OptimizationGoal);
        }

        /// <summary>Merges aScenario with all its detail (plans, texts) into the one with its ID, or adds it.</summary>
        public void UpdateScenarioWithDetail(Scenario aScenario)
        {
            if (aScenario == null) return;
            Scenario own = GetScenario(aScenario);
            if (own == null) ScenarioList.Add(aScenario);
            else own.AssignWithDetail(aScenario);
        }

        /// <summary>Merges the scenarios of aSession, with all their detail, into this session's.</summary>
        public void UpdateTunSessionWithScenarioDetail(TuningSession aSession)
        {
            if (aSession == null || ReferenceEquals(aSession, this)) return;
            foreach (Scenario s in aSession.ScenarioList)
                UpdateScenarioWithDetail(s);
        }

        /// <summary>
        /// Takes the connection, schema and SQL translation of aSession (the answer to a change of
        /// connection), leaving the scenarios as they are.
        /// </summary>
        public void UpdateTunSessionWithSQLTranslation(TuningSession aSession)
        {
            if (aSession == null || ReferenceEquals(aSession, this)) return;
            if (!string.IsNullOrEmpty(aSession.ConnectionProfile)) ConnectionProfile = aSession.ConnectionProfile;
            if (!string.IsNullOrEmpty(aSession.ParsingSchema)) ParsingSchema = aSession.ParsingSchema;
            SQLTranslations = aSession.SQLTranslations == null ? new TSQLTranslations() : aSession.SQLTranslations.Clone();
        }

        /// <summary>Empties the bind variables of every scenario.</summary>
        public void DiscardBindVar()
        {
            foreach (Scenario s in ScenarioList)
                s.DiscardBindVar();
        }

        /// <summary>Empties the bind variables of this session's scenarios that aSession carries.</summary>
        public void DiscardBindVar(TuningSession aSession)
        {
            if (aSession == null) return;
            foreach (Scenario s in aSession.ScenarioList)
            {
                Scenario own = GetScenario(s);
                if (own != null && !ReferenceEquals(own, s))
                    own.DiscardBindVar();
            }
        }

        /// <summary>
        /// Starts the session over, as the restart commands do: every alternative goes, with the
        /// indexes, details and the chosen best; LabRestartLabClearOriginal* (the answer to
        /// the clear-original restart) also clears the original's run results, the keep-original restart keeps them.
        /// </summary>
        public void Restart(TLabControllerActions aAction)
        {
            Scenario original = OriginalScenario;
            for (int i = ScenarioList.Count - 1; i >= 0; i--)
            {
                if (!ReferenceEquals(ScenarioList[i], original))
                    ScenarioList.RemoveAt(i);
            }
            AvailableIndex.Clear();
            UserDefinedBestAltID = -1;
            OptimizationDetail = null;
            IndexRecomDetail = null;
            BaselineDetail = null;
            NextActions = null;
            ProgressPercentage = 0;
            bool clearOriginal = aAction == TLabControllerActions.LabRestartLabClearOriginal_Complete;
            if (original != null)
            {
                if (original.IndexReferences != null) original.IndexReferences.Clear();
                if (clearOriginal)
                {
                    original.InitExecSQLResults();
                    original.Tested = false;
                    original.Status = TLabScenarioStatus.None;
                }
            }
        }

        /// <summary>The session's key in the lab's concurrency register.</summary>
        public List<string> ToKey()
        {
            return LabCommon.ToKey(this);
        }

        /// <summary>A copy with copies of the scenarios, the indexes and the lab screens' data.</summary>
        public TuningSession CloneEverything()
        {
            TuningSession t = Clone();
            t.AvailableIndex = AvailableIndex.Select(i => i.Clone()).ToList();
            t.NextActions = NextActions == null ? null : new Queue<TLabNextAction>(NextActions);
            t.SQLTranslations = SQLTranslations == null ? new TSQLTranslations() : SQLTranslations.Clone();
            t.OutlineCategories = new List<string>(OutlineCategories);
            t.DataTypes = new List<string>(DataTypes);
            t.Tablespaces = new List<string>(Tablespaces);
            t.FDBAccessHelper = null;
            return t;
        }
        #endregion

        #region Indexes
        /// <summary>True when the session has generated or entered indexes.</summary>
        public bool HasIndex()
        {
            return AvailableIndex != null && AvailableIndex.Count > 0;
        }

        /// <summary>True when the scenario with the ID refers to indexes.</summary>
        public bool HasIndex(int aScenarioID)
        {
            Scenario s = GetScenarioById(aScenarioID);
            return s != null && s.IndexReferences != null && s.IndexReferences.Count > 0;
        }

        /// <summary>Takes aIndex into the session's indexes: it replaces the index with its ID, or is added.</summary>
        public void Assign(TIndexObject aIndex)
        {
            if (aIndex == null) return;
            int at = AvailableIndex.FindIndex(x => x.ID == aIndex.ID);
            if (at >= 0) AvailableIndex[at] = aIndex;
            else AvailableIndex.Add(aIndex);
        }

        /// <summary>Removes the index with the ID of aIndex; true when there was one.</summary>
        public bool Remove(TIndexObject aIndex)
        {
            if (aIndex == null) return false;
            return AvailableIndex.RemoveAll(x => x.ID == aIndex.ID) > 0;
        }
        #endregion
    }
}
