/*
 * Saves and restores the scenario explorer's run state as XML, and can rewrite a pasted copy of
 * that XML in place. The StateLayout getter writes the state fields, the progress percentage and
 * the currently executing scenario as child elements of one root element. Its setter reads them
 * back inside a Suspend/Resume pair and then refreshes the UI. BeginUpdateStateLayout loads XML
 * into FStateLayoutXML, which makes ClearState edit that document instead of the fields.
 * EndUpdateStateLayout returns the document and drops it, so the calls go Begin, then ClearState,
 * then End. The remaining methods drive grid layout, the show-faster toggle, hover hints and
 * related UI events.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;
using System.Linq;

// UI controls
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;


namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucScenarioExplorerMode : BaseXtraUserControl
	{
		#region Public Methods

		/// <summary>
		/// True when the original scenario has no execution result but a best alternative has been
		/// chosen, meaning BestAlternativeID is not -1.
		/// </summary>
		private bool IsShowOriginalNotTestedDesc()
		{
			return !this.CurrentTuning.OriginalScenario.HasExeResult
				   && this.CurrentTuning.BestAlternativeID != -1;
		}
		/// <summary>
		/// Turns the Just* states (aborted, error, complete) into their *Before forms and always
		/// clears the rewrite-and-index flag. Each of the three groups is an if/else-if chain, so
		/// each group demotes at most one state per call, and the check order picks which one. For
		/// example, if both AutoOptimize and Optimize are JustAborted, only AutoOptimize becomes
		/// AbortedBefore; Optimize stays JustAborted until a later call.
		/// </summary>
		public void ClearState()
		{
			// Need to treat [Error], [Aborted] and [Just Complete] States till the next Clear State call
			// Suspended is so that we don't fire the changing states several times,
			// all changes will be part of one massive settings object type update

			Suspend();

			// Local Variable
			var RunRewriteAndAnalyze = this.AutoOptimizeState;
			var RunAnalyze = this.OptimizeState;
			var RunIndex = this.IndexState;
			var RunBatchRun = this.BatchRunState;
			var RunExecute = this.ExecuteState;
			var RunAutoBaseline = this.AutoBaselineState;
			var RunGenBaseline = this.GenBaselineState;
			var IsRunningRewriteAndIndex = FIsRunningRewriteAndIndex;

			// Copied from XML if paste
			if (IsUpdatingStateLayout)
			{
				// While a layout update is open, the values come from the pasted XML. GetNodeValue
				// returns an empty string for a missing element, and Enum.Parse throws on that, so
				// every one of these seven elements must be present.
				RunRewriteAndAnalyze = (SEAutoOptimizeState)Enum.Parse(typeof(SEAutoOptimizeState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoOptimizeState));
				RunAnalyze = (SEOptimizeState)Enum.Parse(typeof(SEOptimizeState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_OptimizeState));
				RunIndex = (SEIndexState)Enum.Parse(typeof(SEIndexState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_IndexState));
				RunBatchRun = (SEBatchRunState)Enum.Parse(typeof(SEBatchRunState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_BatchRunState));
				RunExecute = (SEExecuteState)Enum.Parse(typeof(SEExecuteState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteState));
				RunAutoBaseline = (SEAutoBaselineState)Enum.Parse(typeof(SEAutoBaselineState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoBaselineState));
				RunGenBaseline = (SEGenBaselineState)Enum.Parse(typeof(SEGenBaselineState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_GenBaselineState));
				// TryParse sets the local to false when the element is missing or is not a valid
				// boolean.
				bool.TryParse(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_IsRunningRewriteAndIndex), out IsRunningRewriteAndIndex);

			}

			// Aborted
			if (RunRewriteAndAnalyze == SEAutoOptimizeState.JustAborted)
			{
				RunRewriteAndAnalyze = SEAutoOptimizeState.AbortedBefore;
			}
			else if (RunAnalyze == SEOptimizeState.JustAborted)
			{
				RunAnalyze = SEOptimizeState.AbortedBefore;
			}
			else if (RunIndex == SEIndexState.JustAborted)
			{
				RunIndex = SEIndexState.AbortedBefore;
			}
			else if (RunBatchRun == SEBatchRunState.JustAborted)
			{
				RunBatchRun = SEBatchRunState.AbortedBefore;
			}
			else if (RunExecute == SEExecuteState.JustAborted)
			{
				RunExecute = SEExecuteState.AbortedBefore;
			}
			else if (RunAutoBaseline == SEAutoBaselineState.JustAborted)
			{
				RunAutoBaseline = SEAutoBaselineState.AbortedBefore;
			}
			else if (RunGenBaseline == SEGenBaselineState.JustAborted)
			{
				RunGenBaseline = SEGenBaselineState.AbortedBefore;
			}

			// Error
			if (RunRewriteAndAnalyze == SEAutoOptimizeState.JustError)
			{
				RunRewriteAndAnalyze = SEAutoOptimizeState.ErrorBefore;
			}
			else if (RunAnalyze == SEOptimizeState.JustError)
			{
				RunAnalyze = SEOptimizeState.ErrorBefore;
			}
			else if (RunIndex == SEIndexState.JustError)
			{
				RunIndex = SEIndexState.ErrorBefore;
			}
			else if (RunBatchRun == SEBatchRunState.JustError)
			{
				RunBatchRun = SEBatchRunState.ErrorBefore;
			}
			else if (RunExecute == SEExecuteState.JustError)
			{
				RunExecute = SEExecuteState.ErrorBefore;
			}
			else if (RunAutoBaseline == SEAutoBaselineState.JustError)
			{
				RunAutoBaseline = SEAutoBaselineState.ErrorBefore;
			}
			else if (RunGenBaseline == SEGenBaselineState.JustError)
			{
				RunGenBaseline = SEGenBaselineState.ErrorBefore;
			}

			// Complete
			if (RunRewriteAndAnalyze == SEAutoOptimizeState.JustComplete)
			{
				RunRewriteAndAnalyze = SEAutoOptimizeState.CompleteBefore;
			}
			else if (RunAnalyze == SEOptimizeState.JustComplete)
			{
				RunAnalyze = SEOptimizeState.CompleteBefore;
			}
			else if (RunIndex == SEIndexState.JustComplete)
			{
				RunIndex = SEIndexState.CompleteBefore;
			}
			else if (RunBatchRun == SEBatchRunState.JustComplete)
			{
				RunBatchRun = SEBatchRunState.CompleteBefore;
			}
			else if (RunExecute == SEExecuteState.JustComplete)
			{
				RunExecute = SEExecuteState.CompleteBefore;
			}
			else if (RunAutoBaseline == SEAutoBaselineState.JustComplete)
			{
				RunAutoBaseline = SEAutoBaselineState.CompleteBefore;
			}
			else if (RunGenBaseline == SEGenBaselineState.JustComplete)
			{
				RunGenBaseline = SEGenBaselineState.CompleteBefore;
			}

			// Cleared whatever it was before, whether it came from the field or from the XML.
			IsRunningRewriteAndIndex = false;

			// Set back to scenario explorer or update our state trackers
			if (!IsUpdatingStateLayout)
			{
				// Normal path: the demoted values replace the live state fields.
				FAutoOptimizeState = RunRewriteAndAnalyze;
				FOptimizeState = RunAnalyze;
				FIndexState = RunIndex;
				FBatchRunState = RunBatchRun;
				FExecuteState = RunExecute;
				FAutoBaselineState = RunAutoBaseline;
				FGenBaselineState = RunGenBaseline;
				FIsRunningRewriteAndIndex = IsRunningRewriteAndIndex;
			}
			else
			{
				// Update path: the demoted values are written back into the pasted document, and
				// the live fields are left untouched. Each element must already exist, because
				// UpdateStateLayoutXMLByNode does not create missing elements.
				UpdateStateLayoutXMLByNode(C_XML_AutoOptimizeState, RunRewriteAndAnalyze.ToString());
				UpdateStateLayoutXMLByNode(C_XML_OptimizeState, RunAnalyze.ToString());
				UpdateStateLayoutXMLByNode(C_XML_IndexState, RunIndex.ToString());
				UpdateStateLayoutXMLByNode(C_XML_BatchRunState, RunBatchRun.ToString());
				UpdateStateLayoutXMLByNode(C_XML_ExecuteState, RunExecute.ToString());
				UpdateStateLayoutXMLByNode(C_XML_AutoBaselineState, RunAutoBaseline.ToString());
				UpdateStateLayoutXMLByNode(C_XML_GenBaselineState, RunGenBaseline.ToString());
				UpdateStateLayoutXMLByNode(C_XML_IsRunningRewriteAndIndex, IsRunningRewriteAndIndex.ToString());
			}

			// Closes the Suspend opened at the start of ClearState, so all of the state changes
			// arrive as one update.
			Resume();
		}
		/// <summary>
		/// Redraws the left grid buttons inside a single Suspend/Resume pair.
		/// </summary>
		public void RefreshOptimizeGoal()
		{
			this.Suspend();
			this.UpdateGridLeftButtonScreen();
			this.Resume();
		}
		#endregion
		#region Persistency

		#region State Layout Properties
		/// <summary>
		/// The getter builds a fresh document on every read and returns an empty string in design
		/// mode. The setter ignores null or empty input.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string StateLayout
		{
			get
			{
				if (!this.DesignMode)
				{
					XmlElement XmlElem = null;
					SecurityXmlDocument LayoutXML = new SecurityXmlDocument();

					// Append with the root
					LayoutXML.AppendChild(LayoutXML.CreateElement(C_XML_ScenarioMode));

					// Original SQL State
					XmlElem = LayoutXML.CreateElement(C_XML_OriginalSQLState);
					XmlElem.InnerText = this.FOriginalSQLState.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);


					XmlElem = LayoutXML.CreateElement(C_XML_AutoOptimizeState);
					XmlElem.InnerText = this.FAutoOptimizeState.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);
					XmlElem = LayoutXML.CreateElement(C_XML_OptimizeState);
					XmlElem.InnerText = this.FOptimizeState.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);
					XmlElem = LayoutXML.CreateElement(C_XML_LastOptimizeState);
					XmlElem.InnerText = this.FLastOptimizeState.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);
					XmlElem = LayoutXML.CreateElement(C_XML_IndexState);
					XmlElem.InnerText = this.FIndexState.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);
					XmlElem = LayoutXML.CreateElement(C_XML_BatchRunState);
					XmlElem.InnerText = this.FBatchRunState.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);
					XmlElem = LayoutXML.CreateElement(C_XML_ExecuteState);
					XmlElem.InnerText = this.FExecuteState.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);
					XmlElem = LayoutXML.CreateElement(C_XML_AutoBaselineState);
					XmlElem.InnerText = this.FAutoBaselineState.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);
					XmlElem = LayoutXML.CreateElement(C_XML_GenBaselineState);
					XmlElem.InnerText = this.FGenBaselineState.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);
					XmlElem = LayoutXML.CreateElement(C_XML_LastGenBaselineState);
					XmlElem.InnerText = this.FLastGenBaselineState.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);

					// Progress Bar
					XmlElem = LayoutXML.CreateElement(C_XML_ProgressBarPercentage);
					XmlElem.InnerText = this.ProgressBarPercent.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);

					// Executing
					XmlElem = LayoutXML.CreateElement(C_XML_ExecuteCurrentScenarioID);
					// When nothing is executing, the ID is written as C_NoCurrenScenarioValue. The
					// setter checks for that value and then skips rebuilding a scenario. The name
					// and status are written as empty strings, and the run counts as "0".
					XmlElem.InnerText = this.CurrentlyExecutingSQL != null ? this.CurrentlyExecutingSQL.ScenarioID.ToString() : C_NoCurrenScenarioValue.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);

					XmlElem = LayoutXML.CreateElement(C_XML_ExecuteCurrentScenarioName);
					XmlElem.InnerText = this.CurrentlyExecutingSQL != null ? this.CurrentlyExecutingSQL.ScenarioName : string.Empty;
					LayoutXML.DocumentElement.AppendChild(XmlElem);

					XmlElem = LayoutXML.CreateElement(C_XML_ExecuteCurrentScenarioStatus);
					XmlElem.InnerText = this.CurrentlyExecutingSQL != null ? LabXML.TLabScenarioStatusToText(this.CurrentlyExecutingSQL.Status) : string.Empty;
					LayoutXML.DocumentElement.AppendChild(XmlElem);

					XmlElem = LayoutXML.CreateElement(C_XML_ExecuteCurrentScenarioRunCount);
					XmlElem.InnerText = this.CurrentlyExecutingSQL != null ? this.CurrentlyExecutingSQL.RunNumber.ToString() : "0";
					LayoutXML.DocumentElement.AppendChild(XmlElem);

					XmlElem = LayoutXML.CreateElement(C_XML_ExecuteCurrentScenarioTotalRun);
					XmlElem.InnerText = this.CurrentlyExecutingSQL != null ? this.CurrentlyExecutingSQL.TotalToRun.ToString() : "0";
					LayoutXML.DocumentElement.AppendChild(XmlElem);

					XmlElem = LayoutXML.CreateElement(C_XML_ExecuteCurrentScenarioStartTime);
					// Stored as raw ticks; the setter rebuilds the time with new DateTime(long).
					XmlElem.InnerText = this.FExecutingStart.Ticks.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);

					XmlElem = LayoutXML.CreateElement(C_XML_ExecuteReferenceCount);
					XmlElem.InnerText = this.FExecutingReferenceCount.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);

					XmlElem = LayoutXML.CreateElement(C_XML_IsRunningRewriteAndIndex);
					XmlElem.InnerText = this.FIsRunningRewriteAndIndex.ToString();
					LayoutXML.DocumentElement.AppendChild(XmlElem);

					// Reading the layout also turns off timerMain, so every read has that side
					// effect.
					this.timerMain.Enabled = false;
					return LayoutXML.OuterXml;
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				// Elements parsed with Enum.Parse or int.Parse without a check are required and
				// throw if missing. The Last*, AutoBaseline and GenBaseline states are optional:
				// when absent, the current field keeps its value.
				if (!string.IsNullOrEmpty(value))
				{
					this.Suspend();
                    string sNode = string.Empty;
                    SecurityXmlDocument XmlDoc = new SecurityXmlDocument();
					XmlDoc.LoadXml(value);

					// Original SQL State
					this.FOriginalSQLState = (SEOriginalSQLState)Enum.Parse(typeof(SEOriginalSQLState), GetNodeValue(XmlDoc.DocumentElement, C_XML_OriginalSQLState));

                    this.FAutoOptimizeState = (SEAutoOptimizeState)Enum.Parse(typeof(SEAutoOptimizeState), GetNodeValue(XmlDoc.DocumentElement, C_XML_AutoOptimizeState));
					this.FOptimizeState = (SEOptimizeState)Enum.Parse(typeof(SEOptimizeState), GetNodeValue(XmlDoc.DocumentElement, C_XML_OptimizeState));
					string sLastOptimizeState = GetNodeValue(XmlDoc.DocumentElement, C_XML_LastOptimizeState);
					if (!string.IsNullOrEmpty(sLastOptimizeState))
					{
						this.FLastOptimizeState = (SELastOptimizeState)Enum.Parse(typeof(SELastOptimizeState), sLastOptimizeState);
					}
					this.FIndexState = (SEIndexState)Enum.Parse(typeof(SEIndexState), GetNodeValue(XmlDoc.DocumentElement, C_XML_IndexState));
					this.FBatchRunState = (SEBatchRunState)Enum.Parse(typeof(SEBatchRunState), GetNodeValue(XmlDoc.DocumentElement, C_XML_BatchRunState));
					this.FExecuteState = (SEExecuteState)Enum.Parse(typeof(SEExecuteState), GetNodeValue(XmlDoc.DocumentElement, C_XML_ExecuteState));
					sNode = GetNodeValue(XmlDoc.DocumentElement, C_XML_AutoBaselineState);
					if (!string.IsNullOrEmpty(sNode))
					{
						this.FAutoBaselineState = (SEAutoBaselineState)Enum.Parse(typeof(SEAutoBaselineState), sNode);
					}
					sNode = GetNodeValue(XmlDoc.DocumentElement, C_XML_GenBaselineState);
					if (!string.IsNullOrEmpty(sNode))
					{
						this.FGenBaselineState = (SEGenBaselineState)Enum.Parse(typeof(SEGenBaselineState), sNode);
					}
					sNode = GetNodeValue(XmlDoc.DocumentElement, C_XML_LastGenBaselineState);
					if (!string.IsNullOrEmpty(sNode))
					{
						this.FLastGenBaselineState = (SELastGenBaselineState)Enum.Parse(typeof(SELastGenBaselineState), sNode);
					}
					// The result goes straight into the field, which becomes false when the
					// element is missing.
					bool.TryParse(GetNodeValue(XmlDoc.DocumentElement, C_XML_IsRunningRewriteAndIndex), out FIsRunningRewriteAndIndex);
					// Executing
					this.FCurrectlyExecutingSQL = null;

					int iScenarioID = 0;
					// A scenario is rebuilt only when the ID parses and differs from the
					// no-scenario value. In that case the run count and total-to-run elements must
					// parse, or int.Parse throws.
					if (int.TryParse(GetNodeValue(XmlDoc.DocumentElement, C_XML_ExecuteCurrentScenarioID), out iScenarioID) && iScenarioID != C_NoCurrenScenarioValue)
					{
						this.FCurrectlyExecutingSQL = new Scenario(iScenarioID);
						this.FCurrectlyExecutingSQL.ScenarioName = GetNodeValue(XmlDoc.DocumentElement, C_XML_ExecuteCurrentScenarioName);
						this.FCurrectlyExecutingSQL.Status = LabXML.ToTLabScenarioStatus(GetNodeValue(XmlDoc.DocumentElement, C_XML_ExecuteCurrentScenarioStatus));
						this.FCurrectlyExecutingSQL.RunNumber = int.Parse(GetNodeValue(XmlDoc.DocumentElement, C_XML_ExecuteCurrentScenarioRunCount));
						this.FCurrectlyExecutingSQL.TotalToRun = int.Parse(GetNodeValue(XmlDoc.DocumentElement, C_XML_ExecuteCurrentScenarioTotalRun));
					}
					sNode = GetNodeValue(XmlDoc.DocumentElement, C_XML_ExecuteCurrentScenarioStartTime);
					if (!string.IsNullOrEmpty(sNode))
					{
						// When the start-time element is missing, the fallbacks here and below are
						// DateTime.MinValue and a reference count of 0.
						this.FExecutingStart = new DateTime(long.Parse(sNode));
					}
					else
					{
						this.FExecutingStart = DateTime.MinValue;
					}
					sNode = GetNodeValue(XmlDoc.DocumentElement, C_XML_ExecuteReferenceCount);
					if (!string.IsNullOrEmpty(sNode))
					{
						this.FExecutingReferenceCount = int.Parse(sNode);
					}
					else
					{
						this.FExecutingReferenceCount = 0;
					}
					// Runs after the executing scenario and reference count are restored, since
					// the abort button depends on the current execution.
					this.EnableCurrentExecuteAbortButton();

					// Progress Bar
					this.ProgressBarPercent = int.Parse(GetNodeValue(XmlDoc.DocumentElement, C_XML_ProgressBarPercentage));

					// The executing bar is only touched when a scenario was restored.
					if (this.FCurrectlyExecutingSQL != null)
						EnDisableExecutingBar();

					// We need to do this at the end
					// Individual button enable / disables
					// execution toolbar and screen stuff
					this.RefreshUI();
					// RefreshUI runs before this Resume, so it falls inside the same suspended
					// batch as the field assignments.
					this.Resume();
				}
			}
		}

		/// <summary>
		/// True only between BeginUpdateStateLayout and EndUpdateStateLayout; ClearState uses it to
		/// choose its target.
		/// </summary>
		public bool IsUpdatingStateLayout => (this.FStateLayoutXML != null);

		public void BeginUpdateStateLayout(string aXML)
		{
			// The field is assigned before LoadXml runs. If aXML fails to load,
			// IsUpdatingStateLayout still reads true, holding an empty document.
			this.FStateLayoutXML = new SecurityXmlDocument();
			this.FStateLayoutXML.LoadXml(aXML);
		}

		/// <summary>
		/// Must follow BeginUpdateStateLayout, because it reads FStateLayoutXML without a null
		/// check. Clearing the field afterwards returns ClearState to working on the live fields.
		/// </summary>
		public string EndUpdateStateLayout()
		{
			var aXML = this.FStateLayoutXML.OuterXml;
			this.FStateLayoutXML = null;
			return aXML;
		}

		private void UpdateStateLayoutXMLByNode(string aNodeName, string aValue)
		{
			// SelectSingleNode returns null for a missing element, and setting InnerText on null
			// throws; existing elements are only edited, never created.
			FStateLayoutXML.DocumentElement.SelectSingleNode(string.Format(C_XML_FormatStr_GetNode, C_XML_ScenarioMode, aNodeName)).InnerText = aValue;
		}

		/// <summary>
		/// Returns the element's InnerText, or an empty string when the element is missing. The
		/// path is built with the literal root name "ScenarioMode".
		/// </summary>
		private string GetNodeValue(XmlNode aParentNode, string aNodeName)
		{
            string result = string.Empty;
            XmlNode node = aParentNode.SelectSingleNode(string.Format(ucScenarioExplorerMode.C_XML_FormatStr_GetNode, "ScenarioMode", aNodeName));
			if (node != null)
			{
                result = node.InnerText;
			}
			return result;
		}
		#endregion
		#endregion
		#region Private Methods

		/// <summary>
		/// Returns false as soon as any scenario is executing (its status is in
		/// ExecutingExecutingBarStatus) or waiting to start, including the auto-optimize wait. It
		/// returns true for an empty list.
		/// </summary>
		private bool NoMoreScenarioToRun()
		{
			foreach (Scenario scenario in this.CurrentTuning.ScenarioList)
			{
				if (Array.IndexOf<TLabScenarioStatus>(this.ExecutingExecutingBarStatus, scenario.Status) >= 0 || scenario.Status == TLabScenarioStatus.ExecWaitingToStart || scenario.Status == TLabScenarioStatus.AutoOptExecWaitingToStart)
				{
					return false;
				}
			}
			return true;
		}

		private void pnlExplorer_SizeChanged(object sender, EventArgs e)
		{
			// Skips relayout while the control is refreshing; otherwise it repositions the buttons
			// inside one Suspend/Resume pair.
			if (!IsControlRefreshing)
			{
				this.Suspend();
				this.RefreshButtonLacation();
				this.Resume();
			}
		}

		internal bool CanAbortCurrentlyExecutingSQL()
		{
			// Both conditions are required: the abort button must be enabled, and a scenario must
			// be executing.
			return this.btnAbortExecute.Enabled && this.CurrentlyExecutingSQL != null;
		}
		internal void AssignShowFastButton(BarButtonItem btnShowFast)
		{
			// The button is stored first so that UpdateShowAltervativeText can update its text.
			DetailShowFastButton = btnShowFast;
			this.UpdateShowAltervativeText();
        }

		private void tabScenarioExplorer_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			UpdateShowAltervativeText();
		}

		/// <summary>
		/// Flips the grid's faster-alternatives filter, then updates the button text to match, all
		/// within one Suspend/Resume pair.
		/// </summary>
		internal void ToggleShowFast()
		{
			Suspend();
			this.ScenarioExplorerGrid.JustShowFasterAlternative = !this.ScenarioExplorerGrid.JustShowFasterAlternative;
			
			UpdateShowAltervativeText();
			Resume();
		}

		private void lblPicDesc_MouseHover(object sender, EventArgs e)
		{
			// This handler and the two below each show their label's own current text as the hint.
			this.toolTipControllerMain.ShowHint(this.lblPicDesc.Text);
		}

		private void lblBarDesc_MouseHover(object sender, EventArgs e)
		{
			this.toolTipControllerMain.ShowHint(this.lblBarDesc.Text);
		}

		private void lblBarSubDesc_MouseHover(object sender, EventArgs e)
		{
			this.toolTipControllerMain.ShowHint(this.lblBarSubDesc.Text);
		}
		private void hplAutoAnalyze_PlanExplorerPage_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
		{
			// Marks the event as handled so the editor's default link-opening is skipped after the
			// auto-analyze action.
			this.TakeAction(ScenarioExplorerAction.AutoAnalyze, sender, null);
			e.Handled = true;
		}
		private void tlpTopBar_Paint(object sender, PaintEventArgs e)
		{

		}

		private void ucScenarioGrid_Load(object sender, EventArgs e)
		{

		}

		private void tlpPlanExplorerTopBar_Paint(object sender, PaintEventArgs e)
		{

		}

		private void chkAutoGridRowHeight_CheckedChanged(object sender, EventArgs e)
		{
            // Applies the new row-height setting right away, then saves the preference as "T" or
            // "F".
            UpdateGridLayout();
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AutoGridRowHeight, chkAutoGridRowHeight.Checked ? "T" : "F");
		}
		/// <summary>
		/// Does nothing when no tuning is loaded. Only ExplainPlan mode shows the top bar and
		/// follows the checkbox; every other mode hides the bar and forces row auto-height off.
		/// </summary>
		private void UpdateGridLayout()
		{
            if (this.CurrentTuning != null)
            {
                if (this.CurrentTuning.Mode == LabMode.ExplainPlan)
                {
                    tlpPlanExplorerTopBar.Visible = true;
                    ScenarioExplorerGrid.ScenarioExplorerGridView.OptionsView.RowAutoHeight = chkAutoGridRowHeight.Checked;
                }
                else
                {
                    tlpPlanExplorerTopBar.Visible = false;
                    ScenarioExplorerGrid.ScenarioExplorerGridView.OptionsView.RowAutoHeight = false;
                }
                ScenarioExplorerGrid.Refresh();
            }
        }
		#endregion
	}
}
