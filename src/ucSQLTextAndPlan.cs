/*
 * A composite control stacks a SQL text editor (ucSQLLabTextEditor) over an explain-plan viewer
 * (ucExplainPlan) in a DevExpress split container, with a navigator combo box in a panel beside
 * the plan. Events raised by the plan and the editor are re-raised through this control's own
 * events; string-returning ones yield string.Empty when nobody subscribes. The navigator combo
 * mirrors the editor's own navigator combo: items are copied when the editor's scenario list
 * changes, and edit values are pushed in both directions, each side comparing first so the update
 * does not bounce forever. The constructor must run InitializeComponent before wiring further plan
 * events, and Load initializes the plan for Oracle and the help provider only outside design mode
 * when IsLoaded is false.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;
using Quest.Tuning.Oracle.Queue.TuningLab;
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
	public class ucSQLTextAndPlan : AsyncOnSizeChangedBaseXtraUserControl
	{
		public delegate void voidvoid();

		public delegate void voidOnSelectedPageChanging();

		public delegate void voidOnSelectedPageChanged();

		/// <summary>
		/// Member order matches the order of the eight EditorButton objects added to
		/// icbSQLNavigator, so a member's numeric value is that button's index in
		/// Properties.Buttons.
		/// </summary>
		private enum TButtonIndex
		{
			NavgivateSQL,
			First,
			Previous,
			Next,
			Last,
			SQLInfo,
			Open,
			Restart
		}

		/// <summary>
		/// Holds the last value given to PlanNavigatorVisible; unlike pnlSQLNavigator.Visible it
		/// does not depend on whether a parent is shown, and it decides whether scenario items get
		/// copied into the navigator combo.
		/// </summary>
		private bool FPlanNavigationVisible;

		private TDisplaySQLType FPlanExplorer_SQLDisplayType;

		private IContainer components;

		private ucExplainPlan ucPlan;

		private ucSQLLabTextEditor ucSQLLabTextEditor1;

		public ImageComboBoxEdit icbSQLNavigator;

		public SplitContainerControl splitContainerControl1;

		public PanelControl pnlSQLNavigator;

		private ImageList iglSQLTextScenario;

		private HelpProvider hlpSQLAndPlan;

		public int SplitPosition
		{
			get
			{
				return this.splitContainerControl1.SplitterPosition;
			}
			set
			{
				this.splitContainerControl1.SplitterPosition = value;
			}
		}

		public ucSQLLabTextEditor TextEditor
		{
			get
			{
				return this.ucSQLLabTextEditor1;
			}
		}

		public ucExplainPlan Plan
		{
			get
			{
				return this.ucPlan;
			}
		}

		/// <summary>
		/// Raised both when the splitter is moved and when the split container is resized.
		/// </summary>
		public event EventHandler SplitPositionChangeHandler;

		public event voidvoid OnRefreshDescDetail;

		public event EventHandler OnGetPlan;

		public event EventHandler OnAutoAnalyze;

		public event EventHandler OnGetVirtualPlan;

		public event EventHandler OnExecute;

		public event ucExplainPlan.stringTPlanTypeWarning OnProvideWarningText;

		public event ucExplainPlan.stringTPlanType OnCustomNoPlanMessage;

		public event ucExplainPlan.stringTPlanType OnCustomNoDBMSXPlanMessage;

		public event voidOnSelectedPageChanged OnSelectedPageChanged;

		public event voidOnSelectedPageChanging OnSelectedPageChanging;

		/// <summary>
		/// InitializeComponent creates ucPlan and the editor, so it must come before these calls;
		/// the remaining plan and editor events are attached inside InitializeComponent.
		/// </summary>
		public ucSQLTextAndPlan()
		{
			this.InitializeComponent();
			this.ucSQLLabTextEditor1.SetPopupMenuItems();
			this.ucPlan.SetNoSQLMsgShowReferToSQLDetail(true);
			this.ucPlan.OnGetPlanDifferencePercentage += new ucExplainPlan.delegate_OnGetPlanDifferencePercentage(this.ucPlan_OnGetPlanDifferencePercentage);
			this.ucPlan.OnSelectedPageChanged += new ucExplainPlan.voidOnSelectedPageChanged(this.ucPlan_OnSelectedPageChanged);
			this.ucPlan.OnSelectedPageChanging += new ucExplainPlan.voidOnSelectedPageChanging(this.ucPlan_OnSelectedPageChanging);
		}

		/// <summary>
		/// The plan's warning, baseline and outdated flags are reset before ucPlan.Clear, then the
		/// editor's detail is cleared.
		/// </summary>
		public void Clear()
		{
			this.ucPlan.ExplainOtherWarning = false;
			this.ucPlan.SGAOtherWarning = false;
			this.ucPlan.VirtualOtherWarning = false;
			this.ucPlan.HasBaselinedPlan = false;
			this.ucPlan.SGAHasBaselinedPlan = false;
			this.ucPlan.ActualPlanOutdated = false;
			this.ucPlan.SGAPlanOutdated = false;
			this.ucPlan.VirtualPlanOutdated = false;
			this.ucPlan.Clear();
			this.ucSQLLabTextEditor1.ClearDetail();
		}

		/// <summary>
		/// Shows both panels again and centres the splitter along the current orientation: a
		/// horizontal split divides the width, otherwise the height, e.g. a width of 800 puts the
		/// splitter at 400.
		/// </summary>
		public void Rotate()
		{
			this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;
			if (this.splitContainerControl1.Horizontal)
			{
				this.splitContainerControl1.SplitterPosition = base.Width / 2;
			}
			else
			{
				this.splitContainerControl1.SplitterPosition = base.Height / 2;
			}
		}

		/// <summary>
		/// The getter reads the panel's live Visible, which WinForms reports false while any parent
		/// is hidden even after true was set; the setter always records the requested value in
		/// FPlanNavigationVisible.
		/// </summary>
		public bool PlanNavigatorVisible
		{
			get
			{
				return this.pnlSQLNavigator.Visible;
			}
			set
			{
				this.FPlanNavigationVisible = value;
				if (this.pnlSQLNavigator.Visible != value)
				{
					this.pnlSQLNavigator.Visible = value;
				}
			}
		}

		public bool SQLNavigatorVisible
		{
			get
			{
				return this.ucSQLLabTextEditor1.SetSQLNavigatorVisible;
			}
			set
			{
				// Layout is only suspended and resumed when the value actually changes.
				if (this.ucSQLLabTextEditor1.SetSQLNavigatorVisible != value)
				{
					base.SuspendLayout();
					this.ucSQLLabTextEditor1.SetSQLNavigatorVisible = value;
					base.ResumeLayout();
				}
			}
		}

		public void VisibleTab()
		{
			this.ucSQLLabTextEditor1.VisibleTab();
		}

		/// <summary>
		/// True places the panels side by side, which makes Rotate halve the width instead of the
		/// height.
		/// </summary>
		public bool SplitComtailnerHorizontal
		{
			get
			{
				return this.splitContainerControl1.Horizontal;
			}
			set
			{
				this.splitContainerControl1.Horizontal = value;
			}
		}

		/// <summary>
		/// Only false has an effect, leaving just the editor panel; setting true does nothing, and
		/// Rotate is what brings both panels back.
		/// </summary>
		public bool PlanVisible
		{
			set
			{
				if (!value)
				{
					this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
					this.ForceSQLTextAndPlanControlResize();
				}
			}
		}

		/// <summary>
		/// Only false has an effect, leaving just the plan panel; setting true does nothing.
		/// </summary>
		public bool SQLLabTextVisible
		{
			set
			{
				if (!value)
				{
					this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
					this.ForceSQLTextAndPlanControlResize();
				}
			}
		}

		public void FocusSelectedScenario(int aScenarioId)
		{
			this.ucSQLLabTextEditor1.FocusSelectedScenario(aScenarioId);
		}

		public void SetSelectScenarioBackColor(Color aColor)
		{
			this.ucSQLLabTextEditor1.SetBackColor(aColor);
		}

		public void initHelp()
		{
			this.hlpSQLAndPlan.HelpNamespace = TOracleCommon.GetOracleHelpFile();
			THelpFile.AssignHelpTopic(this.hlpSQLAndPlan, this.ucPlan, HelpTopics.Tuning_PlanExplorer);
		}

		private void splitContainerControl1_SplitterMoved(object sender, EventArgs e)
		{
			if (this.SplitPositionChangeHandler != null)
			{
				this.SplitPositionChangeHandler(sender, e);
			}
		}

		public void UpdateIndexScript()
		{
			this.ucSQLLabTextEditor1.UpdateIndexScript();
		}

		private void ucPlan_OnExecute(object sender, EventArgs e)
		{
			if (this.OnExecute != null)
			{
				this.OnExecute(sender, e);
			}
		}

		private void ucPlan_OnGetPlan(object sender, EventArgs e)
		{
			if (this.OnGetPlan != null)
			{
				this.OnGetPlan(sender, e);
			}
		}

		private void ucPlan_OnAutoAnalyze(object sender, EventArgs e)
		{
			if (this.OnAutoAnalyze != null)
			{
				this.OnAutoAnalyze(sender, e);
			}
		}

		private void ucPlan_OnGetVirtualPlan(object sender, EventArgs e)
		{
			if (this.OnGetVirtualPlan != null)
			{
				this.OnGetVirtualPlan(sender, e);
			}
		}

		private string ucPlan_OnCustomNoPlanMessage(TPlanType aPlanType)
		{
			if (this.OnCustomNoPlanMessage == null)
			{
				return string.Empty;
			}
			return this.OnCustomNoPlanMessage(aPlanType);
		}

		private string ucPlan_OnCustomNoDBMSXPlanMessage(TPlanType aPlanType)
		{
			if (this.OnCustomNoDBMSXPlanMessage == null)
			{
				return string.Empty;
			}
			return this.OnCustomNoDBMSXPlanMessage(aPlanType);
		}

		/// <summary>
		/// Both out parameters must be assigned on every path, so with no subscriber the caller
		/// receives empty text, an empty result and iswarningText set to true.
		/// </summary>
		private string ucPlan_OnProvideWarningText(TPlanType planType, out string warningText, out bool iswarningText)
		{
			warningText = string.Empty;
			iswarningText = true;
			if (this.OnProvideWarningText == null)
			{
				return string.Empty;
			}
			return this.OnProvideWarningText(planType, out warningText, out iswarningText);
		}

		private void icbSQLNavigator_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The editor processes the pressed button and returns the index this combo should
			// show; the button enabled states are then recomputed for that index.
			this.icbSQLNavigator.SelectedIndex = this.TextEditor.ButtonClick(e);
			this.UpdateSQLNavigatorButtons();
		}

		/// <summary>
		/// Buttons 1 and 2 (First, Previous) need a selection past the first item, and buttons 3
		/// and 4 (Next, Last) a selection before the last. With 3 items: index 0 disables First and
		/// Previous, index 2 disables Next and Last, and index -1 leaves only Next and Last
		/// enabled. With no items all four are disabled.
		/// </summary>
		private void UpdateSQLNavigatorButtons()
		{
			this.icbSQLNavigator.Properties.Buttons[1].Enabled = (this.icbSQLNavigator.Properties.Items.Count != 0 && this.icbSQLNavigator.SelectedIndex > 0);
			this.icbSQLNavigator.Properties.Buttons[2].Enabled = (this.icbSQLNavigator.Properties.Items.Count != 0 && this.icbSQLNavigator.SelectedIndex > 0);
			this.icbSQLNavigator.Properties.Buttons[4].Enabled = (this.icbSQLNavigator.Properties.Items.Count != 0 && this.icbSQLNavigator.SelectedIndex < this.icbSQLNavigator.Properties.Items.Count - 1);
			this.icbSQLNavigator.Properties.Buttons[3].Enabled = (this.icbSQLNavigator.Properties.Items.Count != 0 && this.icbSQLNavigator.SelectedIndex < this.icbSQLNavigator.Properties.Items.Count - 1);
		}

		/// <summary>
		/// Items are always cleared, but are refilled from the editor's navigator only while
		/// FPlanNavigationVisible is true, so a hidden navigator keeps an empty list.
		/// </summary>
		public void ucSQLLabTextEditor1_OnScenarioDropDownListItemChanged(object aObject)
		{
			this.icbSQLNavigator.Properties.Items.Clear();
			if (this.FPlanNavigationVisible)
			{
				this.icbSQLNavigator.Properties.Items.AddRange(this.TextEditor.icbSQLNavigator.Properties.Items);
			}
			this.UpdateSQLNavigatorButtons();
		}

		private void icbSQLNavigator_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
		}

		private void icbSQLNavigator_MouseMove(object sender, MouseEventArgs e)
		{
			this.TextEditor.PerformMouseMoveEvent(sender, e);
		}

		/// <summary>
		/// Setting the editor's value raises its change notification, which reaches
		/// ucSQLLabTextEditor1_OnEditorEditValueChanged; that handler finds both values equal and
		/// stops, which keeps the two handlers from calling each other endlessly.
		/// </summary>
		private void icbSQLNavigator_EditValueChanged(object sender, EventArgs e)
		{
			if (this.TextEditor.icbSQLNavigator.EditValue != this.icbSQLNavigator.EditValue)
			{
				this.TextEditor.icbSQLNavigator.EditValue = this.icbSQLNavigator.EditValue;
				this.UpdateSQLNavigatorButtons();
			}
		}

		/// <summary>
		/// The mirror of icbSQLNavigator_EditValueChanged: it copies in the other direction, with
		/// the same equality check ending the round trip.
		/// </summary>
		private void ucSQLLabTextEditor1_OnEditorEditValueChanged()
		{
			if (this.icbSQLNavigator.EditValue != this.TextEditor.icbSQLNavigator.EditValue)
			{
				this.icbSQLNavigator.EditValue = this.TextEditor.icbSQLNavigator.EditValue;
				this.UpdateSQLNavigatorButtons();
			}
		}

		private void ucSQLLabTextEditor1_OnRefreshDescDetail()
		{
			if (this.OnRefreshDescDetail != null)
			{
				this.OnRefreshDescDetail();
			}
		}

		private void ucSQLTextAndPlan_Load(object sender, EventArgs e)
		{
			// Skipped in the designer and when IsLoaded is already true, so the plan is not
			// initialized twice and the help handlers are not attached twice.
			if (!base.DesignMode && !this.IsLoaded)
			{
				this.ucPlan.Init(TDatabaseType.Oracle, TParaComm.Instance.LanguageName_ForApplication);
				this.ucPlan.ShowPlanStep += new ucExplainPlan.ShowPlanStepHandler(this.ucPlan_ShowPlanStep);
				this.ucPlan.ShowPlanHelp += new ucExplainPlan.ShowPlanHelpHandler(this.ucPlan_ShowPlanHelp);
				this.initHelp();
			}
		}

		private void ucPlan_ShowPlanStep(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		private void ucPlan_ShowPlanHelp(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		/// <summary>
		/// The plan asks for the threshold, and this handler supplies the application-wide
		/// comparison warning threshold converted to an int.
		/// </summary>
		private void ucPlan_OnGetPlanDifferencePercentage()
		{
			this.ucPlan.HighlightPlanDifferencePercentage(Convert.ToInt32(TParaComm.Instance.ComparisonWarningThreshold.Value));
		}

		private void ucPlan_OnSelectedPageChanging()
		{
			if (this.OnSelectedPageChanging != null)
			{
				this.OnSelectedPageChanging();
			}
		}

		private void ucPlan_OnSelectedPageChanged()
		{
			if (this.OnSelectedPageChanged != null)
			{
				this.OnSelectedPageChanged();
			}
		}

		/// <summary>
		/// Both the forwarded event and the forced relayout run on every resize of the split
		/// container.
		/// </summary>
		private void splitContainerControl1_Resize(object sender, EventArgs e)
		{
			if (this.SplitPositionChangeHandler != null)
			{
				this.SplitPositionChangeHandler(sender, e);
			}
			this.ForceSQLTextAndPlanControlResize();
		}

		/// <summary>
		/// Growing panel 2 by one pixel each way and restoring its size makes its child controls
		/// see a size change and lay themselves out again, while the final size stays unchanged.
		/// </summary>
		private void ForceSQLTextAndPlanControlResize()
		{
			Size size = this.splitContainerControl1.Panel2.Size;
			this.splitContainerControl1.Panel2.Size = this.splitContainerControl1.Panel2.Size + new Size(1, 1);
			this.splitContainerControl1.Panel2.Size = size;
		}

		/// <summary>
		/// Only objects registered in components are disposed here, such as the image list created
		/// with that container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The EditorButton array order fixes the button indexes that UpdateSQLNavigatorButtons and
		/// TButtonIndex rely on. Most other property values come from the resource file, and layout
		/// is suspended until every child control has been configured.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucSQLTextAndPlan));
			this.splitContainerControl1 = new SplitContainerControl();
			this.ucSQLLabTextEditor1 = new ucSQLLabTextEditor();
			this.ucPlan = new ucExplainPlan();
			this.pnlSQLNavigator = new PanelControl();
			this.icbSQLNavigator = new ImageComboBoxEdit();
			this.components = new System.ComponentModel.Container();
			this.iglSQLTextScenario = new ImageList(this.components);
			this.hlpSQLAndPlan = new HelpProvider();
			((ISupportInitialize)this.splitContainerControl1).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((ISupportInitialize)this.pnlSQLNavigator).BeginInit();
			this.pnlSQLNavigator.SuspendLayout();
			((ISupportInitialize)this.icbSQLNavigator.Properties).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
			this.splitContainerControl1.Horizontal = false;
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.Panel1.Controls.Add(this.ucSQLLabTextEditor1);
			resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
			this.splitContainerControl1.Panel2.Controls.Add(this.ucPlan);
			this.splitContainerControl1.Panel2.Controls.Add(this.pnlSQLNavigator);
			resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
			this.hlpSQLAndPlan.SetShowHelp(this.splitContainerControl1, (bool)resources.GetObject("splitContainerControl1.ShowHelp"));
			this.splitContainerControl1.SplitterPosition = 203;
			this.splitContainerControl1.SplitterMoved += new EventHandler(this.splitContainerControl1_SplitterMoved);
			this.splitContainerControl1.Resize += new EventHandler(this.splitContainerControl1_Resize);
			resources.ApplyResources(this.ucSQLLabTextEditor1, "ucSQLLabTextEditor1");
			this.ucSQLLabTextEditor1.EditorReadOnly = true;
			this.ucSQLLabTextEditor1.Name = "ucSQLLabTextEditor1";
			this.ucSQLLabTextEditor1.OriginalSQLText = "";
			this.ucSQLLabTextEditor1.SelectedScenarioIndex = -1;
			this.ucSQLLabTextEditor1.SetBaselineOptionsPanelVisible = false;
			this.ucSQLLabTextEditor1.SetBtnOpenAndClassVisible = false;
			this.ucSQLLabTextEditor1.SGASQLText = "";
			this.hlpSQLAndPlan.SetShowHelp(this.ucSQLLabTextEditor1, (bool)resources.GetObject("ucSQLLabTextEditor1.ShowHelp"));
			this.ucSQLLabTextEditor1.ShowOnlySQLTextEditor = false;
			this.ucSQLLabTextEditor1.ShowTabHeader = true;
			this.ucSQLLabTextEditor1.OnScenarioDropDownListItemChanged += new delegate_GeneralProcWithObjPara(this.ucSQLLabTextEditor1_OnScenarioDropDownListItemChanged);
			this.ucSQLLabTextEditor1.OnRefreshDescDetail += new ucSQLLabTextEditor.voidvoid(this.ucSQLLabTextEditor1_OnRefreshDescDetail);
			this.ucSQLLabTextEditor1.OnEditorEditValueChanged += new ucSQLLabTextEditor.voidvoid(this.ucSQLLabTextEditor1_OnEditorEditValueChanged);
			this.ucPlan.Appearance.BackColor = (Color)resources.GetObject("ucPlan.Appearance.BackColor");
			this.ucPlan.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.ucPlan, "ucPlan");
			this.ucPlan.ForceShowActualStatComparisonButton = false;
			this.ucPlan.Name = "ucPlan";
			this.ucPlan.ShowAllPlanTablesButton = false;
			this.ucPlan.ShowAllPlanTablesChecked = false;
			this.hlpSQLAndPlan.SetShowHelp(this.ucPlan, (bool)resources.GetObject("ucPlan.ShowHelp"));
			this.ucPlan.ShowNoPlanMessage = true;
			this.ucPlan.OnCustomNoPlanMessage += new ucExplainPlan.stringTPlanType(this.ucPlan_OnCustomNoPlanMessage);
			this.ucPlan.OnProvideWarningText += new ucExplainPlan.stringTPlanTypeWarning(this.ucPlan_OnProvideWarningText);
			this.ucPlan.OnGetPlan += new EventHandler(this.ucPlan_OnGetPlan);
			this.ucPlan.OnAutoAnalyze += new EventHandler(this.ucPlan_OnAutoAnalyze);
			this.ucPlan.OnGetVirtualPlan += new EventHandler(this.ucPlan_OnGetVirtualPlan);
			this.ucPlan.OnExecute += new EventHandler(this.ucPlan_OnExecute);
			this.pnlSQLNavigator.BorderStyle = BorderStyles.NoBorder;
			this.pnlSQLNavigator.Controls.Add(this.icbSQLNavigator);
			resources.ApplyResources(this.pnlSQLNavigator, "pnlSQLNavigator");
			this.pnlSQLNavigator.Name = "pnlSQLNavigator";
			this.hlpSQLAndPlan.SetShowHelp(this.pnlSQLNavigator, (bool)resources.GetObject("pnlSQLNavigator.ShowHelp"));
			resources.ApplyResources(this.icbSQLNavigator, "icbSQLNavigator");
			this.icbSQLNavigator.Name = "icbSQLNavigator";
			this.icbSQLNavigator.Properties.BorderStyle = BorderStyles.NoBorder;
			EditorButton[] buttons = new EditorButton[]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("icbSQLNavigator.Properties.Buttons"), resources.GetString("icbSQLNavigator.Properties.Buttons1"), (int)resources.GetObject("icbSQLNavigator.Properties.Buttons2"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons3"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons4"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons5"), (ImageLocation)resources.GetObject("icbSQLNavigator.Properties.Buttons6"), (Image)resources.GetObject("icbSQLNavigator.Properties.Buttons7"), new KeyShortcut(Keys.None), new SerializableAppearanceObject(), rcTuningLab.TLabStatus_AutoOptExecEndRunSQL, resources.GetObject("icbSQLNavigator.Properties.Buttons8"), (SuperToolTip)resources.GetObject("icbSQLNavigator.Properties.Buttons9"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons10")),
				new EditorButton((ButtonPredefines)resources.GetObject("icbSQLNavigator.Properties.Buttons11"), resources.GetString("icbSQLNavigator.Properties.Buttons12"), (int)resources.GetObject("icbSQLNavigator.Properties.Buttons13"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons14"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons15"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons16"), (ImageLocation)resources.GetObject("icbSQLNavigator.Properties.Buttons17"), rcQueueImage.qso_SQLNav_First, new KeyShortcut(Keys.None), new SerializableAppearanceObject(), resources.GetString("icbSQLNavigator.Properties.Buttons18"), resources.GetObject("icbSQLNavigator.Properties.Buttons19"), (SuperToolTip)resources.GetObject("icbSQLNavigator.Properties.Buttons20"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons21")),
				new EditorButton((ButtonPredefines)resources.GetObject("icbSQLNavigator.Properties.Buttons22"), resources.GetString("icbSQLNavigator.Properties.Buttons23"), (int)resources.GetObject("icbSQLNavigator.Properties.Buttons24"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons25"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons26"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons27"), (ImageLocation)resources.GetObject("icbSQLNavigator.Properties.Buttons28"), rcQueueImage.qso_SQLNav_Priev, new KeyShortcut(Keys.None), new SerializableAppearanceObject(), resources.GetString("icbSQLNavigator.Properties.Buttons29"), resources.GetObject("icbSQLNavigator.Properties.Buttons30"), (SuperToolTip)resources.GetObject("icbSQLNavigator.Properties.Buttons31"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons32")),
				new EditorButton((ButtonPredefines)resources.GetObject("icbSQLNavigator.Properties.Buttons33"), resources.GetString("icbSQLNavigator.Properties.Buttons34"), (int)resources.GetObject("icbSQLNavigator.Properties.Buttons35"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons36"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons37"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons38"), (ImageLocation)resources.GetObject("icbSQLNavigator.Properties.Buttons39"), rcQueueImage.qso_SQLNav_Next, new KeyShortcut(Keys.None), new SerializableAppearanceObject(), resources.GetString("icbSQLNavigator.Properties.Buttons40"), resources.GetObject("icbSQLNavigator.Properties.Buttons41"), (SuperToolTip)resources.GetObject("icbSQLNavigator.Properties.Buttons42"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons43")),
				new EditorButton((ButtonPredefines)resources.GetObject("icbSQLNavigator.Properties.Buttons44"), resources.GetString("icbSQLNavigator.Properties.Buttons45"), (int)resources.GetObject("icbSQLNavigator.Properties.Buttons46"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons47"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons48"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons49"), (ImageLocation)resources.GetObject("icbSQLNavigator.Properties.Buttons50"), rcQueueImage.qso_SQLNav_Last, new KeyShortcut(Keys.None), new SerializableAppearanceObject(), resources.GetString("icbSQLNavigator.Properties.Buttons51"), resources.GetObject("icbSQLNavigator.Properties.Buttons52"), (SuperToolTip)resources.GetObject("icbSQLNavigator.Properties.Buttons53"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons54")),
				new EditorButton((ButtonPredefines)resources.GetObject("icbSQLNavigator.Properties.Buttons55"), resources.GetString("icbSQLNavigator.Properties.Buttons56"), (int)resources.GetObject("icbSQLNavigator.Properties.Buttons57"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons58"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons59"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons60"), (ImageLocation)resources.GetObject("icbSQLNavigator.Properties.Buttons61"), rcQueueImage.qso_SQLInfo, new KeyShortcut(Keys.None), new SerializableAppearanceObject(), resources.GetString("icbSQLNavigator.Properties.Buttons62"), resources.GetObject("icbSQLNavigator.Properties.Buttons63"), (SuperToolTip)resources.GetObject("icbSQLNavigator.Properties.Buttons64"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons65")),
				new EditorButton((ButtonPredefines)resources.GetObject("icbSQLNavigator.Properties.Buttons66"), resources.GetString("icbSQLNavigator.Properties.Buttons67"), (int)resources.GetObject("icbSQLNavigator.Properties.Buttons68"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons69"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons70"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons71"), (ImageLocation)resources.GetObject("icbSQLNavigator.Properties.Buttons72"), rcQueueImage.qso_open, new KeyShortcut(Keys.None), new SerializableAppearanceObject(), resources.GetString("icbSQLNavigator.Properties.Buttons73"), resources.GetObject("icbSQLNavigator.Properties.Buttons74"), (SuperToolTip)resources.GetObject("icbSQLNavigator.Properties.Buttons75"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons76")),
				new EditorButton((ButtonPredefines)resources.GetObject("icbSQLNavigator.Properties.Buttons77"), resources.GetString("icbSQLNavigator.Properties.Buttons78"), (int)resources.GetObject("icbSQLNavigator.Properties.Buttons79"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons80"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons81"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons82"), (ImageLocation)resources.GetObject("icbSQLNavigator.Properties.Buttons83"), rcQueueImage.qso_Restart, new KeyShortcut(Keys.None), new SerializableAppearanceObject(), resources.GetString("icbSQLNavigator.Properties.Buttons84"), resources.GetObject("icbSQLNavigator.Properties.Buttons85"), (SuperToolTip)resources.GetObject("icbSQLNavigator.Properties.Buttons86"), (bool)resources.GetObject("icbSQLNavigator.Properties.Buttons87"))
			};
			this.icbSQLNavigator.Properties.Buttons.AddRange(buttons);
			this.icbSQLNavigator.Properties.ButtonsStyle = BorderStyles.Office2003;
			this.icbSQLNavigator.Properties.SmallImages = this.iglSQLTextScenario;
			this.icbSQLNavigator.Properties.ButtonClick += new ButtonPressedEventHandler(this.icbSQLNavigator_Properties_ButtonClick);
			this.hlpSQLAndPlan.SetShowHelp(this.icbSQLNavigator, (bool)resources.GetObject("icbSQLNavigator.ShowHelp"));
			this.icbSQLNavigator.ButtonClick += new ButtonPressedEventHandler(this.icbSQLNavigator_ButtonClick);
			this.icbSQLNavigator.EditValueChanged += new EventHandler(this.icbSQLNavigator_EditValueChanged);
			this.icbSQLNavigator.MouseMove += new MouseEventHandler(this.icbSQLNavigator_MouseMove);
			this.iglSQLTextScenario.ImageStream = (ImageListStreamer)resources.GetObject("iglSQLTextScenario.ImageStream");
			this.iglSQLTextScenario.TransparentColor = Color.Transparent;
			this.iglSQLTextScenario.Images.SetKeyName(0, "first2.png");
			this.iglSQLTextScenario.Images.SetKeyName(1, "last2.png");
			this.iglSQLTextScenario.Images.SetKeyName(2, "next2.png");
			this.iglSQLTextScenario.Images.SetKeyName(3, "prev2.png");
			this.iglSQLTextScenario.Images.SetKeyName(4, "Original.png");
			this.iglSQLTextScenario.Images.SetKeyName(5, "qso_trophy_16.png");
			this.iglSQLTextScenario.Images.SetKeyName(6, "qso_Alternatives.png");
			this.iglSQLTextScenario.Images.SetKeyName(7, "qso_UserDefine.png");
			this.iglSQLTextScenario.Images.SetKeyName(8, "IndexGenerate.png");
			this.iglSQLTextScenario.Images.SetKeyName(9, "qso_SQLClassificationSimple.png");
			this.iglSQLTextScenario.Images.SetKeyName(10, "qso_SQLClassificationComplex.png");
			this.iglSQLTextScenario.Images.SetKeyName(11, "qso_SQLClassificationInvalid.png");
			this.iglSQLTextScenario.Images.SetKeyName(12, "qso_SQLClassificationProblematic.png");
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.splitContainerControl1);
			base.Name = "ucSQLTextAndPlan";
			this.hlpSQLAndPlan.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
			base.Load += new EventHandler(this.ucSQLTextAndPlan_Load);
			((ISupportInitialize)this.splitContainerControl1).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((ISupportInitialize)this.pnlSQLNavigator).EndInit();
			this.pnlSQLNavigator.ResumeLayout(false);
			((ISupportInitialize)this.icbSQLNavigator.Properties).EndInit();
			base.ResumeLayout(false);
		}
	}
}
