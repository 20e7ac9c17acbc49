/*
 * A user control that arranges three pairs of panes side by side through one dock manager, each
 * pair being an SQL text editor above an explain-plan view, for the original SQL, its replacement
 * and an existing replacement. Every pane is fixed in place: none can be closed or floated, and
 * each editor's toolbar and optimize, inspector and repository commands are hidden. Other code in
 * the assembly fills and reads the panes through the internal read-only properties, which return
 * the live instances built by InitializeComponent.
 */
using System.Windows.Forms;
using Quest.Tuning.Common;
using System.Collections.Generic;
using System.Drawing;

namespace Quest.Tuning.Oracle.Queue
{
  public class ucAddSQLToTranslator : UserControl
  {
    /// <summary>
    /// Owns the dock manager, which is created with this container, so disposing it in Dispose also
    /// disposes the dock manager.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private SQLTextEditorCtrl sqlTextEditorCtrl_FromText;
    private ucExplainPlan ucExplainPlan_FromText;
    /// <summary>
    /// The only editor set ReadOnly; the original and replacement editors stay editable.
    /// </summary>
    private SQLTextEditorCtrl sqlTextEditorCtrl_ExistSQL;
    private ucExplainPlan ucExplainPlan_ExistPlan;
    private SQLTextEditorCtrl sqlTextEditorCtrl_ToText;
    private ucExplainPlan ucExplainPlan_ToText;
    /// <summary>
    /// Hosted on this control with HideTabStrips document style, and every tool window, container
    /// and auto-hide panel registers with it.
    /// </summary>
    private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
    private ActiproSoftware.UIStudio.Dock.ToolWindow tlwOriginalPlan;
    private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer1;
    private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
    private ActiproSoftware.UIStudio.Dock.ToolWindow tlwTranslationSQL;
    private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer4;
    private ActiproSoftware.UIStudio.Dock.ToolWindow tlwTranslationPlan;
    private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer5;
    private ActiproSoftware.UIStudio.Dock.ToolWindow tlwExistingTranslationSQL;
    private ActiproSoftware.UIStudio.Dock.ToolWindow tlwExistingTranslationPlan;
    private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
    private ActiproSoftware.UIStudio.Dock.ToolWindow tlwOriginalSQL;
    /// <summary>
    /// Four auto-hide containers and tab strips are added to Controls, but InitializeComponent
    /// docks no tool window into any of them.
    /// </summary>
    private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
    private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
    private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
    private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
    private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
    private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
    private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
    private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;
    private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer3;
    private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer6;
    private ActiproSoftware.UIStudio.Dock.DockContainerContainer dockContainerContainer2;
    private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;



    public ucAddSQLToTranslator()
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();
    }

    /// <summary>
    /// The getters return the fields directly, so setting a value such as SQLText through them
    /// changes what the user sees.
    /// </summary>
    internal ActiproSoftware.UIStudio.Dock.DockManager DockManager
    {
      get { return this.dockManager1; }
    }

    internal ucExplainPlan ExplainPlan_FromText
    {
      get { return this.ucExplainPlan_FromText; }
    }

    internal ucExplainPlan ExplainPlan_ToText
    {
      get { return this.ucExplainPlan_ToText; }
    }

    internal ucExplainPlan ExplainPlan_ExistPlan
    {
      get { return this.ucExplainPlan_ExistPlan; }
    }

    internal SQLTextEditorCtrl SQLTextEditorCtrl_FromText
    {
      get { return this.sqlTextEditorCtrl_FromText; }
    }

    internal SQLTextEditorCtrl SQLTextEditorCtrl_ToText
    {
      get { return this.sqlTextEditorCtrl_ToText; }
    }

    internal SQLTextEditorCtrl SQLTextEditorCtrl_ExistSQL
    {
      get { return this.sqlTextEditorCtrl_ExistSQL; }
    }

    /// <summary>
    /// The replacement editor pane is docked 331 high, above a plan pane docked 200 high in the same
    /// vertical container, as the original and existing panes are.
    /// </summary>
    internal ActiproSoftware.UIStudio.Dock.ToolWindow ToolWindowTranslationSQL
    {
      get { return this.tlwTranslationSQL; }
    }

    /// <summary>
    /// Exposes the plan pane below the replacement editor: 223 wide, like that editor, and 200
    /// high.
    /// </summary>
    internal ActiproSoftware.UIStudio.Dock.ToolWindow ToolWindowTranslationPlan
    {
      get { return this.tlwTranslationPlan; }
    }

    protected override void Dispose(bool disposing)
    {
      // On the finalizer path (disposing false) only the base class is called, so components and
      // the dock manager it owns are released only by an explicit Dispose.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAddSQLToTranslator));
      this.sqlTextEditorCtrl_FromText = new Quest.Tuning.Common.SQLTextEditorCtrl();
      this.ucExplainPlan_FromText = new Quest.Tuning.Common.ucExplainPlan();
      this.sqlTextEditorCtrl_ExistSQL = new Quest.Tuning.Common.SQLTextEditorCtrl();
      this.ucExplainPlan_ExistPlan = new Quest.Tuning.Common.ucExplainPlan();
      this.sqlTextEditorCtrl_ToText = new Quest.Tuning.Common.SQLTextEditorCtrl();
      this.ucExplainPlan_ToText = new Quest.Tuning.Common.ucExplainPlan();
      this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
      this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
      this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
      this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
      this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
      this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
      this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
      this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
      this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
      this.tlwOriginalSQL = new ActiproSoftware.UIStudio.Dock.ToolWindow();
      this.tlwOriginalPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
      this.tlwTranslationSQL = new ActiproSoftware.UIStudio.Dock.ToolWindow();
      this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
      this.tlwTranslationPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
      this.tlwExistingTranslationSQL = new ActiproSoftware.UIStudio.Dock.ToolWindow();
      this.toolWindowContainer5 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
      this.tlwExistingTranslationPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
      this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
      this.toolWindowContainer4 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
      this.dockContainerContainer1 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
      this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
      this.dockContainerContainer2 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
      this.toolWindowContainer6 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
      this.dockContainerContainer3 = new ActiproSoftware.UIStudio.Dock.DockContainerContainer();
      ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
      this.tlwOriginalSQL.SuspendLayout();
      this.tlwOriginalPlan.SuspendLayout();
      this.tlwTranslationSQL.SuspendLayout();
      this.toolWindowContainer3.SuspendLayout();
      this.tlwTranslationPlan.SuspendLayout();
      this.tlwExistingTranslationSQL.SuspendLayout();
      this.toolWindowContainer5.SuspendLayout();
      this.tlwExistingTranslationPlan.SuspendLayout();
      this.toolWindowContainer1.SuspendLayout();
      this.toolWindowContainer4.SuspendLayout();
      this.dockContainerContainer1.SuspendLayout();
      this.toolWindowContainer2.SuspendLayout();
      this.dockContainerContainer2.SuspendLayout();
      this.toolWindowContainer6.SuspendLayout();
      this.dockContainerContainer3.SuspendLayout();
      this.SuspendLayout();
      // 
      // sqlTextEditorCtrl_FromText
      // 
      resources.ApplyResources(this.sqlTextEditorCtrl_FromText, "sqlTextEditorCtrl_FromText");
      this.sqlTextEditorCtrl_FromText.Modified = false;
      this.sqlTextEditorCtrl_FromText.Name = "sqlTextEditorCtrl_FromText";
      this.sqlTextEditorCtrl_FromText.ReadOnly = false;
      this.sqlTextEditorCtrl_FromText.ShowOpenInSQLInspectorMenuItem = false;
      this.sqlTextEditorCtrl_FromText.ShowOptimizeBatchMenuItem = false;
      this.sqlTextEditorCtrl_FromText.ShowOptimizeGroupMenuItem = false;
      this.sqlTextEditorCtrl_FromText.ShowOptimizeInQueueBtn = false;
      this.sqlTextEditorCtrl_FromText.ShowOptimizeInSQLabBtn = false;
      this.sqlTextEditorCtrl_FromText.ShowSavetoRepositoryBtn = false;
      this.sqlTextEditorCtrl_FromText.ShowToolBar = false;
      this.sqlTextEditorCtrl_FromText.SQLText = "";
      // 
      // ucExplainPlan_FromText
      // 
      this.ucExplainPlan_FromText.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucExplainPlan_FromText.Appearance.BackColor")));
      this.ucExplainPlan_FromText.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.ucExplainPlan_FromText, "ucExplainPlan_FromText");
      this.ucExplainPlan_FromText.ForceShowActualStatComparisonButton = false;
      this.ucExplainPlan_FromText.Name = "ucExplainPlan_FromText";
      this.ucExplainPlan_FromText.ShowAllPlanTablesButton = false;
      this.ucExplainPlan_FromText.ShowAllPlanTablesChecked = false;
      // 
      // sqlTextEditorCtrl_ExistSQL
      // 
      resources.ApplyResources(this.sqlTextEditorCtrl_ExistSQL, "sqlTextEditorCtrl_ExistSQL");
      this.sqlTextEditorCtrl_ExistSQL.Modified = false;
      this.sqlTextEditorCtrl_ExistSQL.Name = "sqlTextEditorCtrl_ExistSQL";
      this.sqlTextEditorCtrl_ExistSQL.ReadOnly = true;
      this.sqlTextEditorCtrl_ExistSQL.ShowOpenInSQLInspectorMenuItem = false;
      this.sqlTextEditorCtrl_ExistSQL.ShowOptimizeBatchMenuItem = false;
      this.sqlTextEditorCtrl_ExistSQL.ShowOptimizeGroupMenuItem = false;
      this.sqlTextEditorCtrl_ExistSQL.ShowOptimizeInQueueBtn = false;
      this.sqlTextEditorCtrl_ExistSQL.ShowOptimizeInSQLabBtn = false;
      this.sqlTextEditorCtrl_ExistSQL.ShowSavetoRepositoryBtn = false;
      this.sqlTextEditorCtrl_ExistSQL.ShowToolBar = false;
      this.sqlTextEditorCtrl_ExistSQL.SQLText = "";
      // 
      // ucExplainPlan_ExistPlan
      // 
      this.ucExplainPlan_ExistPlan.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucExplainPlan_ExistPlan.Appearance.BackColor")));
      this.ucExplainPlan_ExistPlan.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.ucExplainPlan_ExistPlan, "ucExplainPlan_ExistPlan");
      this.ucExplainPlan_ExistPlan.ForceShowActualStatComparisonButton = false;
      this.ucExplainPlan_ExistPlan.Name = "ucExplainPlan_ExistPlan";
      this.ucExplainPlan_ExistPlan.ShowAllPlanTablesButton = false;
      this.ucExplainPlan_ExistPlan.ShowAllPlanTablesChecked = false;
      // 
      // sqlTextEditorCtrl_ToText
      // 
      resources.ApplyResources(this.sqlTextEditorCtrl_ToText, "sqlTextEditorCtrl_ToText");
      this.sqlTextEditorCtrl_ToText.Modified = false;
      this.sqlTextEditorCtrl_ToText.Name = "sqlTextEditorCtrl_ToText";
      this.sqlTextEditorCtrl_ToText.ReadOnly = false;
      this.sqlTextEditorCtrl_ToText.ShowOpenInSQLInspectorMenuItem = false;
      this.sqlTextEditorCtrl_ToText.ShowOptimizeBatchMenuItem = false;
      this.sqlTextEditorCtrl_ToText.ShowOptimizeGroupMenuItem = false;
      this.sqlTextEditorCtrl_ToText.ShowOptimizeInQueueBtn = false;
      this.sqlTextEditorCtrl_ToText.ShowOptimizeInSQLabBtn = false;
      this.sqlTextEditorCtrl_ToText.ShowSavetoRepositoryBtn = false;
      this.sqlTextEditorCtrl_ToText.ShowToolBar = false;
      this.sqlTextEditorCtrl_ToText.SQLText = "";
      // 
      // ucExplainPlan_ToText
      // 
      this.ucExplainPlan_ToText.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucExplainPlan_ToText.Appearance.BackColor")));
      this.ucExplainPlan_ToText.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.ucExplainPlan_ToText, "ucExplainPlan_ToText");
      this.ucExplainPlan_ToText.ForceShowActualStatComparisonButton = false;
      this.ucExplainPlan_ToText.Name = "ucExplainPlan_ToText";
      this.ucExplainPlan_ToText.ShowAllPlanTablesButton = false;
      this.ucExplainPlan_ToText.ShowAllPlanTablesChecked = false;
      // 
      // dockManager1
      //
      this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.HideTabStrips;
      this.dockManager1.HostContainerControl = this;
      // 
      // autoHideTabStripPanel1
      // 
      this.autoHideTabStripPanel1.AllowDrop = true;
      resources.ApplyResources(this.autoHideTabStripPanel1, "autoHideTabStripPanel1");
      this.autoHideTabStripPanel1.DockManager = this.dockManager1;
      this.autoHideTabStripPanel1.Name = "autoHideTabStripPanel1";
      // 
      // autoHideContainer1
      // 
      this.autoHideContainer1.AutoHideTabStripPanel = this.autoHideTabStripPanel1;
      this.autoHideContainer1.DockManager = this.dockManager1;
      resources.ApplyResources(this.autoHideContainer1, "autoHideContainer1");
      this.autoHideContainer1.Name = "autoHideContainer1";
      // 
      // autoHideTabStripPanel2
      // 
      this.autoHideTabStripPanel2.AllowDrop = true;
      resources.ApplyResources(this.autoHideTabStripPanel2, "autoHideTabStripPanel2");
      this.autoHideTabStripPanel2.DockManager = this.dockManager1;
      this.autoHideTabStripPanel2.Name = "autoHideTabStripPanel2";
      // 
      // autoHideContainer2
      // 
      this.autoHideContainer2.AutoHideTabStripPanel = this.autoHideTabStripPanel2;
      this.autoHideContainer2.DockManager = this.dockManager1;
      resources.ApplyResources(this.autoHideContainer2, "autoHideContainer2");
      this.autoHideContainer2.Name = "autoHideContainer2";
      // 
      // autoHideTabStripPanel3
      // 
      this.autoHideTabStripPanel3.AllowDrop = true;
      resources.ApplyResources(this.autoHideTabStripPanel3, "autoHideTabStripPanel3");
      this.autoHideTabStripPanel3.DockManager = this.dockManager1;
      this.autoHideTabStripPanel3.Name = "autoHideTabStripPanel3";
      // 
      // autoHideContainer3
      // 
      this.autoHideContainer3.AutoHideTabStripPanel = this.autoHideTabStripPanel3;
      this.autoHideContainer3.DockManager = this.dockManager1;
      resources.ApplyResources(this.autoHideContainer3, "autoHideContainer3");
      this.autoHideContainer3.Name = "autoHideContainer3";
      // 
      // autoHideTabStripPanel4
      // 
      this.autoHideTabStripPanel4.AllowDrop = true;
      resources.ApplyResources(this.autoHideTabStripPanel4, "autoHideTabStripPanel4");
      this.autoHideTabStripPanel4.DockManager = this.dockManager1;
      this.autoHideTabStripPanel4.Name = "autoHideTabStripPanel4";
      // 
      // autoHideContainer4
      // 
      this.autoHideContainer4.AutoHideTabStripPanel = this.autoHideTabStripPanel4;
      this.autoHideContainer4.DockManager = this.dockManager1;
      resources.ApplyResources(this.autoHideContainer4, "autoHideContainer4");
      this.autoHideContainer4.Name = "autoHideContainer4";
      // 
      // tlwOriginalSQL
      // 
      this.tlwOriginalSQL.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwOriginalSQL.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwOriginalSQL.Controls.Add(this.sqlTextEditorCtrl_FromText);
      resources.ApplyResources(this.tlwOriginalSQL, "tlwOriginalSQL");
      this.tlwOriginalSQL.DockedSize = new System.Drawing.Size(214, 331);
      this.tlwOriginalSQL.DockManager = this.dockManager1;
      this.tlwOriginalSQL.Key = "tlwOriginalSQL";
      this.tlwOriginalSQL.Name = "tlwOriginalSQL";
      // 
      // tlwOriginalPlan
      // 
      this.tlwOriginalPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwOriginalPlan.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwOriginalPlan.Controls.Add(this.ucExplainPlan_FromText);
      resources.ApplyResources(this.tlwOriginalPlan, "tlwOriginalPlan");
      this.tlwOriginalPlan.DockedSize = new System.Drawing.Size(214, 200);
      this.tlwOriginalPlan.DockManager = this.dockManager1;
      this.tlwOriginalPlan.Key = "tlwOriginalPlan";
      this.tlwOriginalPlan.Name = "tlwOriginalPlan";
      // 
      // tlwTranslationSQL
      //       
      this.tlwTranslationSQL.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwTranslationSQL.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwTranslationSQL.Controls.Add(this.sqlTextEditorCtrl_ToText);
      resources.ApplyResources(this.tlwTranslationSQL, "tlwTranslationSQL");
      this.tlwTranslationSQL.DockedSize = new System.Drawing.Size(223, 331);
      this.tlwTranslationSQL.DockManager = this.dockManager1;
      this.tlwTranslationSQL.Key = "tlwTranslationSQL";
      this.tlwTranslationSQL.Name = "tlwTranslationSQL";
      // 
      // toolWindowContainer3
      // 
      this.toolWindowContainer3.Controls.Add(this.tlwTranslationSQL);
      this.toolWindowContainer3.DockManager = this.dockManager1;
      resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
      this.toolWindowContainer3.Name = "toolWindowContainer3";
      // 
      // tlwTranslationPlan
      // 
      this.tlwTranslationPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwTranslationPlan.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwTranslationPlan.Controls.Add(this.ucExplainPlan_ToText);
      resources.ApplyResources(this.tlwTranslationPlan, "tlwTranslationPlan");
      this.tlwTranslationPlan.DockedSize = new System.Drawing.Size(223, 200);
      this.tlwTranslationPlan.DockManager = this.dockManager1;
      this.tlwTranslationPlan.Key = "tlwTranslationPlan";
      this.tlwTranslationPlan.Name = "tlwTranslationPlan";
      // 
      // tlwExistingTranslationSQL
      // 
      this.tlwExistingTranslationSQL.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwExistingTranslationSQL.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwExistingTranslationSQL.Controls.Add(this.sqlTextEditorCtrl_ExistSQL);
      resources.ApplyResources(this.tlwExistingTranslationSQL, "tlwExistingTranslationSQL");
      this.tlwExistingTranslationSQL.DockedSize = new System.Drawing.Size(227, 331);
      this.tlwExistingTranslationSQL.DockManager = this.dockManager1;
      this.tlwExistingTranslationSQL.Key = "tlwExistingTranslationSQL";
      this.tlwExistingTranslationSQL.Name = "tlwExistingTranslationSQL";
      // 
      // toolWindowContainer5
      // 
      this.toolWindowContainer5.Controls.Add(this.tlwExistingTranslationSQL);
      this.toolWindowContainer5.DockManager = this.dockManager1;
      resources.ApplyResources(this.toolWindowContainer5, "toolWindowContainer5");
      this.toolWindowContainer5.Name = "toolWindowContainer5";
      // 
      // tlwExistingTranslationPlan
      // 
      this.tlwExistingTranslationPlan.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwExistingTranslationPlan.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
      this.tlwExistingTranslationPlan.Controls.Add(this.ucExplainPlan_ExistPlan);
      resources.ApplyResources(this.tlwExistingTranslationPlan, "tlwExistingTranslationPlan");
      this.tlwExistingTranslationPlan.DockedSize = new System.Drawing.Size(227, 200);
      this.tlwExistingTranslationPlan.DockManager = this.dockManager1;
      this.tlwExistingTranslationPlan.Key = "tlwExistingTranslationPlan";
      this.tlwExistingTranslationPlan.Name = "tlwExistingTranslationPlan";
      // 
      // toolWindowContainer1
      // 
      this.toolWindowContainer1.Controls.Add(this.tlwOriginalSQL);
      this.toolWindowContainer1.DockManager = this.dockManager1;
      resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
      this.toolWindowContainer1.Name = "toolWindowContainer1";
      // 
      // toolWindowContainer4
      // 
      this.toolWindowContainer4.Controls.Add(this.tlwTranslationPlan);
      this.toolWindowContainer4.DockManager = this.dockManager1;
      resources.ApplyResources(this.toolWindowContainer4, "toolWindowContainer4");
      this.toolWindowContainer4.Name = "toolWindowContainer4";
      // 
      // dockContainerContainer1
      // 
      this.dockContainerContainer1.Controls.Add(this.toolWindowContainer3);
      this.dockContainerContainer1.Controls.Add(this.toolWindowContainer4);
      resources.ApplyResources(this.dockContainerContainer1, "dockContainerContainer1");
      this.dockContainerContainer1.DockManager = this.dockManager1;
      this.dockContainerContainer1.Name = "dockContainerContainer1";
      this.dockContainerContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.dockContainerContainer1.SelectedToolWindow = null;
      // 
      // toolWindowContainer2
      // 
      this.toolWindowContainer2.Controls.Add(this.tlwOriginalPlan);
      this.toolWindowContainer2.DockManager = this.dockManager1;
      resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
      this.toolWindowContainer2.Name = "toolWindowContainer2";
      // 
      // dockContainerContainer2
      // 
      this.dockContainerContainer2.Controls.Add(this.toolWindowContainer1);
      this.dockContainerContainer2.Controls.Add(this.toolWindowContainer2);
      resources.ApplyResources(this.dockContainerContainer2, "dockContainerContainer2");
      this.dockContainerContainer2.DockManager = this.dockManager1;
      this.dockContainerContainer2.Name = "dockContainerContainer2";
      this.dockContainerContainer2.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.dockContainerContainer2.SelectedToolWindow = null;
      //       
      // toolWindowContainer6
      //       
      this.toolWindowContainer6.Controls.Add(this.tlwExistingTranslationPlan);
      this.toolWindowContainer6.DockManager = this.dockManager1;
      resources.ApplyResources(this.toolWindowContainer6, "toolWindowContainer6");
      this.toolWindowContainer6.Name = "toolWindowContainer6";
      // 
      // dockContainerContainer3
      // 
      this.dockContainerContainer3.Controls.Add(this.toolWindowContainer5);
      this.dockContainerContainer3.Controls.Add(this.toolWindowContainer6);
      resources.ApplyResources(this.dockContainerContainer3, "dockContainerContainer3");
      this.dockContainerContainer3.DockManager = this.dockManager1;
      this.dockContainerContainer3.Name = "dockContainerContainer3";
      this.dockContainerContainer3.Orientation = Orientation.Vertical;
      this.dockContainerContainer3.SelectedToolWindow = null;

      // 
      // ucAddSQLToTranslator
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.dockContainerContainer1);
      this.Controls.Add(this.dockContainerContainer3);
      this.Controls.Add(this.dockContainerContainer2);
      this.Controls.Add(this.autoHideContainer1);
      this.Controls.Add(this.autoHideContainer2);
      this.Controls.Add(this.autoHideContainer3);
      this.Controls.Add(this.autoHideContainer4);
      this.Controls.Add(this.autoHideTabStripPanel2);
      this.Controls.Add(this.autoHideTabStripPanel4);
      this.Controls.Add(this.autoHideTabStripPanel3);
      this.Controls.Add(this.autoHideTabStripPanel1);
      this.Name = "ucAddSQLToTranslator";
      ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
      this.tlwOriginalSQL.ResumeLayout(false);
      this.tlwOriginalPlan.ResumeLayout(false);
      this.tlwTranslationSQL.ResumeLayout(false);
      this.toolWindowContainer3.ResumeLayout(false);
      this.tlwTranslationPlan.ResumeLayout(false);
      this.tlwExistingTranslationSQL.ResumeLayout(false);
      this.toolWindowContainer5.ResumeLayout(false);
      this.tlwExistingTranslationPlan.ResumeLayout(false);
      this.toolWindowContainer1.ResumeLayout(false);
      this.toolWindowContainer4.ResumeLayout(false);
      this.dockContainerContainer1.ResumeLayout(false);
      this.toolWindowContainer2.ResumeLayout(false);
      this.dockContainerContainer2.ResumeLayout(false);
      this.toolWindowContainer6.ResumeLayout(false);
      this.dockContainerContainer3.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
