/*
 * Declares nested helper types for the ucSchemaInfo control: delegate signatures taking schema
 * types, scenarios, grid views, data nodes or schema-info lists, a comparer that orders
 * schema-info items by schema name, and a private enum naming script kinds. None of these types
 * holds instance state.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Oracle.Connection;
using Quest.Tuning.Oracle.Connection.ViewModel;
using TuningApplication = Quest.Tuning.Oracle.TuningApplication;
using System.Collections;
using DevExpress.XtraBars;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Common.UserControls.NestedUserControls;
using Quest.Tuning.Oracle.Common.UserControls;
using DevExpress.XtraBars.Docking;
using Quest.Tuning.Oracle.Queue;
using System.Diagnostics.Eventing.Reader;

namespace Quest.Tuning.Oracle.Queue
{
  public partial class ucSchemaInfo : AsyncOnSizeChangedBaseXtraUserControl
  {
    #region delegates


    public delegate void delegate_ShowDescUI(bool aValue, string aDescText);

    public delegate void delegate_CheckAndGetConnection();

    private delegate void delegate_GeneralProc();
    
    private delegate void delegate_GeneralControlVisable(TSchemaType aType);
    
    public delegate void delegate_GeneralProcSendTune(Scenario aValue);
    
    private delegate void delegate_GetTableInfo(DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> dataNode);

    private delegate void delegate_RenameViewCaption(GridView aView);

    private delegate void delegate_SetDataSource(TSQLRelatedDBObjectSchemaInfoList aValue);

    #endregion

    #region TSQLRelatedDBObjectSchemaInfoCompare

    public sealed class TSQLRelatedDBObjectSchemaInfoCompare :
      System.Collections.Generic.IComparer<TSQLRelatedDBObjectSchemaInfo>
    {
      /// <summary>
      /// The comparer keeps no fields, so this one shared instance can serve every sort.
      /// </summary>
      public static TSQLRelatedDBObjectSchemaInfoCompare Instance = new TSQLRelatedDBObjectSchemaInfoCompare();

      public TSQLRelatedDBObjectSchemaInfoCompare()
      {
      }

      /// <summary>
      /// Neither argument may be null, because Schema is read from both without a check.
      /// </summary>
      public int Compare(TSQLRelatedDBObjectSchemaInfo aSource, TSQLRelatedDBObjectSchemaInfo aWith)
      {
        // string.Compare uses the current culture and is case-sensitive, and a null Schema sorts
        // before any string. For example, "HR" against "SCOTT" gives a negative result, so HR
        // comes first. Equal schemas return 0, so their relative order depends on the sort used.
        return string.Compare(aSource.Schema, aWith.Schema);
      }
    }

    #endregion

    /// <summary>
    /// Names the three script kinds that the control distinguishes between.
    /// </summary>
    private enum TExecuteScriptType
    {
      AnalyzeTable,
      AnalyzeAllTables,
      ReorgnaizeIndexes
    }
  }
}
