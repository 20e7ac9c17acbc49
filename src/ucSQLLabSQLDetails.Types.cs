/*
 * Holds the nested types and static data of the ucSQLLabSQLDetails partial class, and no methods.
 * It declares three enums of named constants, a callback delegate taking one flag, a static string
 * map and two static file-name strings. Because the fields are static, every instance of the
 * control in the process shares them.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using ActiproSoftware.Products.SyntaxEditor;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Foundation.Database;
using Quest.Tuning.Common.Foundation.DataAccess;
using Quest.Tuning.Common.Foundation.DataProvider;
using Quest.Tuning.Common.Foundation.QtrUtil;
using Quest.Tuning.Common.Foundation.SyntaxValidator;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Workload;
using Quest.Tuning.Common.Business.Domain;
using Quest.Tuning.Common.QtDGResource;

using Quest.Tuning.MessageBox;

using Quest.Tuning.Remote;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.DataAccess;
 
using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Static, so one map is shared by every instance for the life of the process, and nothing
        /// in this file adds to it or reads it. Keys use the default string comparer, which is
        /// ordinal and case-sensitive.
        /// </summary>
        static Dictionary<string, string> ConnectedAlready = new Dictionary<string, string>();

        /// <summary>
        /// Both XML file names are plain static fields, so assigning to either one changes it for
        /// every instance.
        /// </summary>
        static string QueuefrmAddSQLToTranslator_NoTranslatedSQL = "QueuefrmAddSQLToTranslator_NoTranslatedSQL.Xml";
        static string QueuefrmAddSQLToTranslator_WithTranslatedSQL = "QueuefrmAddSQLToTranslator_WithTranslatedSQL.Xml";


        #region Private Class Definition
        /// <summary>
        /// Values are implicit, counting from NotAssign as 0. The numbers noted beside
        /// AutoBaseline, SendToOutlineDataTab and AbortGetPlan are those positions (48, 51 and 63).
        /// Inserting or reordering a member shifts the value of every member after it and leaves
        /// those notes stale.
        /// </summary>
        internal enum TAction
        {
            NotAssign,
            Optimize,
            GenBaseline,
            GetPlan,
            GetPlan_FromComparer,
            GetVirtualPlan,
            GetVirtualPlan_FromComparer,
            RefreshAllPlan,
            FillMissingPlan,
            GenerateVirtualIndex,
            GetScenarioList,
            DeleteScenario,
            GetScenario,
            Execute,
            ExecuteSpecial,
            Execute_FromComparer,
            RunResult,
            BatchRun,
            AbortRequest,
            AutoOptimize,
            ExplorePlan,
            AbortBatchRunAuto,
            AbortAutoOptimize,
            CreateUserDefined,
            ModifyIndex,
            ModifyIndexStatus,
            NewIndex,
            AddIndex,
            DeleteIndex,
            UnlinkIndex,
            RestartLabKeepOriginal,
            RestartLabClearOriginal,
            GetSessionParameter,
            SetSessionParameter,
            GetOutlineCategory,
            FormatSQL,
            InitDeployOutline,
            DeployOutline,
            OptimizeAndIndex,
            SaveIndexScriptToAIM,
            TestForBMF,
            AbortOptimize,
            AbortBaseline,
            AbortIndex,
            AbortOptimizeAndIndex,
            SetBestAltForOptQ,
            RefreshDescDetail,
            RefreshDescDetail_FromComparer,
            AutoBaseline,// 48
            AbortAutoBaseline,
            SendToDeployTab,
            SendToOutlineDataTab,//51
            OptimizeAndBatch,
            GenBaselineAndBatch,
            RenameScenario,
            AbortAutoAnalyzing,
            CTRFillPlan,
            CTRTestRun,
            CTRTestRunCurrent,
            CTRTestRunCurrentSpecial,
            PauseSession,
            ResumeSession,
            AbortExecute,
            AbortGetPlan,//63
            /// <summary>
            /// The trailing comma after the last member is allowed by C# and has no effect. This
            /// member takes the value 64.
            /// </summary>
            Optimize_FromDataDictChanged,
        }

        /// <summary>
        /// Also implicitly numbered, with Optimize as 0 and OptThenTestRun as 4.
        /// </summary>
        internal enum TValidateMode
        {
            Optimize,
            AutoOptimize,
            GenerateIndex,
            OptIndex,
            OptThenTestRun
        } 

        #region Private Data Member Definition
        /// <summary>
        /// Private to the class, so only its own code can use these names. SelectedIndex is 0 and
        /// labStatisticText is 11.
        /// </summary>
        private enum UIMember
        {
            SelectedIndex,
            ExecSqlOption,
            ComparisonBarField,
            ComparisonBar2Field,
            ComparisonColumnField,
            StateLayout,
            SelectNodeID,
            IsValidConnecton,
            SavedList,
            StatisticStruct,
            RtfStatisticText,
            labStatisticText
        }      


        #endregion




        #endregion

        #region Public Method Definition
        /// <summary>
        /// A callback type that takes one boolean and returns nothing. Any method with that
        /// signature can be bound to it.
        /// </summary>
        public delegate void delegate_GeneralProcWithPara(bool IsWorking);

        #endregion



        
    }
}
