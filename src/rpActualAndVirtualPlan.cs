/*
 * Fills the report's plan section with up to three plans (SGA, explain and virtual), each shown as
 * text or as stacked images depending on the plan image mode. PassPlan hides every plan group,
 * sets the note text, and then fills the groups that the session mode calls for through
 * FillExplainToPanel. The BeforePrint handlers of the note and the three outer panels all call
 * ArrangePlanLayout. That method stacks the controls top to bottom once, guarded by
 * IsSetPlanLayout, and PassPlan resets that flag. Detail_BeforePrint hides the whole band when the
 * queue setting for execution plans is off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Tuple=System.Tuple;


namespace Quest.Tuning.Oracle.Queue
{
	public partial class rpActualAndVirtualPlan : OraReport
	{
		/// <summary>
		/// These titles are static and shared by every instance. Each constructor overwrites them
		/// with the resource text in the report's culture.
		/// </summary>
		public static string C_ExplainPlan;
		public static string C_VirtualPlan;
		public static string C_SGAPlan;
		private const int C_VerticalSpaceSeparation = 10;
		private const string C_PlanImagePanelTag = "PlanImagePanel";
		/// <summary>
		/// False after each PassPlan; ArrangePlanLayout sets it to true, so the layout is computed
		/// only once per filled plan set.
		/// </summary>
		private bool IsSetPlanLayout = false;

		public rpActualAndVirtualPlan(): base()
		{
			InitializeComponent();

			// The resource culture is switched to the report culture only while the three titles
			// are read, then restored. Reading them outside this window would give system-language
			// titles.
			TuningLab.rcTuningLab.Culture = this.ReportCurrentUICulture; 

			C_ExplainPlan = TuningLab.rcTuningLab.ExplainPlan;
			C_VirtualPlan = TuningLab.rcTuningLab.VirtualPlan;
			C_SGAPlan = TuningLab.rcTuningLab.SGAPlan;

			TuningLab.rcTuningLab.Culture = this.SystemCurrentUICulture;

			CustomFontUtil.Subscribe(CustomFontUserType.Content, this);
		}

		public void Clear()
		{
			// Only the titles and inner panels are hidden, and only when all six exist; the text
			// and notes labels keep their state.
			if(lblSGAPlan != null &&
				lblExplainPlan != null &&
				lblVirtualPlan != null &&
				panSGAPlan != null &&
				panExplainPlan != null &&
				panVirtualPlan != null)
			{
				bool tDisable = false;
				lblVirtualPlan.Visible = lblExplainPlan.Visible = lblSGAPlan.Visible = tDisable;
				panExplainPlan.Visible = panSGAPlan.Visible = panVirtualPlan.Visible = tDisable;
			}

			if(lblNote != null)
			{
				lblNote.Rtf = null;
			}
		}


		public void PassPlan(TuningSession aSession, Scenario aScenario, string aSamePlanScens, TPlanImageMode aMode)
		{			
			// Each tuple holds the title label, inner panel, text label and notes label in this
			// order, which SetVisible and FillExplainToPanel rely on.
			Tuple<XRLabel, XRPanel, XRLabel, XRLabel> tSPAData = new Tuple<XRLabel, XRPanel, XRLabel, XRLabel>(lblSGAPlan, panSGAPlan, lblSGAPlanText, lblSGAPlanNotes);
			Tuple<XRLabel, XRPanel, XRLabel, XRLabel> tExplainData = new Tuple<XRLabel, XRPanel, XRLabel, XRLabel>(lblExplainPlan, panExplainPlan, lblExplainPlanText, lblExplainPlanNotes);
			Tuple<XRLabel, XRPanel, XRLabel, XRLabel> tVirtualData = new Tuple<XRLabel, XRPanel, XRLabel, XRLabel>(lblVirtualPlan, panVirtualPlan, lblVirtualPlanText, lblVirtualPlanNotes);

			// Clearing the flag lets the next BeforePrint run ArrangePlanLayout again for the new
			// content.
			IsSetPlanLayout = false;

			this.SetVisible(tSPAData, false);
			this.SetVisible(tExplainData, false);
			this.SetVisible(tVirtualData, false);

			//设置note
			switch(aSession.Mode)
			{
				case LabMode.ComparePlan:
				case LabMode.CompareAll:
					{
						if(!string.IsNullOrEmpty(aSamePlanScens))
						{
							this.lblNote.Text = string.Format(TuningLab.rcTuningLab_TempForReport.rpActualAndVirtualPlan_lblNote, aSamePlanScens);
						}
						else
						{
							this.lblNote.Rtf = null;
						}

						this.FillExplainToPanel(tSPAData, C_SGAPlan, aScenario.SGAPlan,aScenario.SGADBMSXPlan, aMode);
						this.FillExplainToPanel(tExplainData, C_ExplainPlan, aScenario.ExplainPlan,aScenario.ExplainDBMSXPlan, aMode);
						
						// Without index references the virtual group stays hidden, and
						// ArrangePlanLayout then leaves the virtual panel's position alone.
						if(aScenario.IndexReferences.Count>0)
						{
							this.FillExplainToPanel(tVirtualData, C_VirtualPlan, aScenario.VirtualPlan,aScenario.VirtualDBMSXPlan, aMode);
						}
					}
					break;
				case LabMode.Review:
					{
						this.lblNote.Rtf = null;
						this.lblExecutionPlanTitle.Text = rcPlan.ExecutionPlan;
						// Review mode shows the explain plan inside the SGA group with an empty
						// title, so the title only appears when the no-plan text is appended.
						this.FillExplainToPanel(tSPAData, String.Empty, aScenario.ExplainPlan, aScenario.ExplainDBMSXPlan, aMode);
					}
					break;
				default:
					break;
			}

		}

		private void SetVisible(Tuple<XRLabel, XRPanel, XRLabel, XRLabel> tuple, bool aVisible)
		{
			tuple.Item1.Visible = aVisible;
			tuple.Item2.Visible = aVisible;
			tuple.Item3.Visible = aVisible;
			tuple.Item4.Visible = aVisible;
		}

		private void FillExplainToPanel(Tuple<XRLabel, XRPanel, XRLabel, XRLabel> tuple, string title, string aPlanXML, string aDBMSXPlan, TPlanImageMode aMode)
		{
			XRLabel tTitleLabel = tuple.Item1;
			XRPanel tPanel = tuple.Item2;
			XRLabel tTextLabel = tuple.Item3;
			XRLabel tNotesLabel = tuple.Item4;

			tTitleLabel.Text = title;
			if(string.IsNullOrEmpty(aPlanXML))			
			{		
				tTitleLabel.Text += rcQueueCommon_TempForReport.NoPlan;				
			}

			// With an empty title and empty plan XML, the title becomes just the no-plan text and
			// stays visible.
			tTitleLabel.Visible = !string.IsNullOrWhiteSpace(tTitleLabel.Text);
			bool tIsText = false;

			if(aMode==TPlanImageMode.Text)
			{
				tTextLabel.Text = PlanImageArrayHelper.GetTextPlan(aPlanXML, tTextLabel.Font, 6, TParaComm.Instance.LanguageName);
				tTextLabel.Visible = true;
			}
			else if(aMode >= TPlanImageMode.DBMSXPlan && aMode <= TPlanImageMode.TreeText)
			{
				tTextLabel.Visible = true;

				// When the formatted text is missing but the plan XML has real content, a
				// not-available message is shown instead of formatting nothing.
				if(string.IsNullOrEmpty(aDBMSXPlan) && !String.IsNullOrEmpty(aPlanXML) && !PlanImageArrayHelper.IsEmptyPlanXml(aPlanXML))
				{
					tTextLabel.Text = rcCommon_TempForReport.DBMSXPlanNotAvailable;
				}
				else
				{
					tTextLabel.Font = CustomFontUtil.GetFont(CustomFontUserType.HTML).ToSize(tTextLabel.Font.Size);
					tTextLabel.Text = PlanImageArrayHelper.GetDBMSXPlanText(aMode, aDBMSXPlan, tTextLabel.Font, TParaComm.Instance.LanguageName);
				}

				// Marks the text modes whose notes label is hidden below. Plain Text mode leaves
				// this false, so its notes can still show.
				tIsText = true;
			}			
			else
			{
				tTextLabel.Visible = false;

				Image[] tImageArray = null;
				XRPanel tImagePanel = new XRPanel();
				tImagePanel.Tag = C_PlanImagePanelTag;
				tImagePanel.Height = 0;
				//清除
				tPanel.Height = 0;
				// The loop walks backwards because it removes items. Image panels from earlier
				// calls are removed and disposed, while every other child, including the text
				// label, is collapsed and hidden.
				for(int j = tPanel.Controls.Count - 1; j >= 0; j--)
				{
					XRControl tChildControl = tPanel.Controls[j];
					if(C_PlanImagePanelTag.Equals(tChildControl.Tag))
					{
						tPanel.Controls.Remove(tChildControl);
						tChildControl.Dispose();
						continue;
					}
					tChildControl.Height = 0;
					tChildControl.Visible = false;
				}

				if(!string.IsNullOrEmpty(aPlanXML))
				{
					tImageArray = PlanImageArrayHelper.GetPlanImageArray(tPanel.Width, aPlanXML,aMode == TPlanImageMode.Image,TParaComm.Instance.LanguageName);

						// Pictures are stacked at the running height. For example, images 100 and
						// 150 high get tops 0 and 100, and the panel reaches 250, then 270 after
						// the 20 padding.
						for(int i = 0; i < tImageArray.Length; i++)
						{
							XRPictureBox tPicBox = null;
							tPicBox = new XRPictureBox();
							tImagePanel.Controls.Add(tPicBox);
							tPicBox.Image = tImageArray[i];
							tPicBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
							tPicBox.Top = tImagePanel.Height;
							tPicBox.Left = 0;
							tImagePanel.Height += tPicBox.Height;
							tPicBox.Visible = true;
						}
					
				}
				//处理大小
				tImagePanel.Height+=20;
				tPanel.Controls.Add(tImagePanel);
				tImagePanel.Location=new System.Drawing.Point(0,0);
				tImagePanel.Width=tPanel.Width;
				tImagePanel.BringToFront();
				// The inner panel takes the image panel's height, so the notes label placed below
				// it follows the images.
				tPanel.Height = tImagePanel.Height;
			}
			tPanel.Visible=true;

			string tNotes = PlanImageArrayHelper.GetPlanNotes(aPlanXML, TParaComm.Instance.LanguageName);
			tNotesLabel.Text = tNotes;
			tNotesLabel.Visible = tNotes != String.Empty && !tIsText;
			// The notes label is positioned directly under the inner panel using its final height.
			tNotesLabel.LocationF=new System.Drawing.PointF(tPanel.LocationF.X,tPanel.LocationF.Y+tPanel.HeightF);			
		}

		private void PanelExplainPlan_BeforePrint(object sender, PrintEventArgs e)
		{
			if(pnlActualPlan != null)
			{
				pnlExplainPlan.Top = pnlActualPlan.Bottom + C_VerticalSpaceSeparation;
			}
		}

		private void Detail_BeforePrint(object sender, PrintEventArgs e)
		{
			// A false setting hides the entire detail band, so no plan content prints.
			if(TParaQueue.Instance.ResolutionReportExecutionPlan.Value == false &&
				this.DetailBand != null)
			{
				this.DetailBand.Visible = false;
			}
		}

		private void ArrangePlanLayout()
		{
			// Tops are assigned top-down: the note under the title, the actual panel under the
			// note (or the title when there is no RTF), the explain panel under the actual panel,
			// and the virtual panel under the explain panel.
			if(!IsSetPlanLayout)
			{
				SizeF tSize;
				if(lblNote != null && lblExecutionPlanTitle != null && lblNote.Rtf != null)
				{
					tSize = CustomFontUtil.GetSizeOftheFontText(lblExecutionPlanTitle.Font, lblExecutionPlanTitle.Text);
					lblNote.Top = lblExecutionPlanTitle.Top + (int)tSize.Height + C_VerticalSpaceSeparation;
				}

				if(lblNote.Rtf != null)
				{
					tSize = CustomFontUtil.GetSizeOftheFontText(lblNote.Font, lblNote.Text);

					if(tSize.Width > this.PageWidth)
					{
						// This estimates the wrapped lines of the note. A text width of 1500 on a
						// 600 page gives ceil(2.5)=3 rows, and this branch adds no separation.
						int tRows = (int)Math.Ceiling(tSize.Width / this.PageWidth);
						pnlActualPlan.Top = lblNote.Top + tRows * (int)tSize.Height;
					}
					else
					{
						pnlActualPlan.Top = lblNote.Top + (int)tSize.Height + C_VerticalSpaceSeparation;
					}
				}
				else
				{
					tSize = CustomFontUtil.GetSizeOftheFontText(lblExecutionPlanTitle.Font, lblExecutionPlanTitle.Text);
					pnlActualPlan.Top = lblExecutionPlanTitle.Top + (int)tSize.Height + C_VerticalSpaceSeparation;
				}

				if(pnlActualPlan != null)
				{
					pnlExplainPlan.Top = pnlActualPlan.Bottom + C_VerticalSpaceSeparation;
				}

				if(lblVirtualPlan != null &&
					panVirtualPlan != null &&
					pnlExplainPlan != null &&
					lblVirtualPlan.Visible &&
					panVirtualPlan.Visible)
				{
					// The virtual panel is moved only when its title and inner panel are visible.
					pnlVirtualPlan.Top = pnlExplainPlan.Bottom + C_VerticalSpaceSeparation;
				}

				IsSetPlanLayout = true;
			}
		}

		private void PnlExplainPlan_BeforePrint(object sender, PrintEventArgs e)
		{
			// Whichever of the four handlers prints first triggers the layout; the others then
			// skip it.
			if(!IsSetPlanLayout)
			{
				ArrangePlanLayout();
			}
		}

		private void pnlVirtualPlan_BeforePrint(object sender, PrintEventArgs e)
		{
			if(!IsSetPlanLayout)
			{
				ArrangePlanLayout();
			}
		}

		private void pnlActualPlan_BeforePrint(object sender, PrintEventArgs e)
		{
			if(!IsSetPlanLayout)
			{
				ArrangePlanLayout();
			}
		}

		private void lblNote_BeforePrint(object sender, PrintEventArgs e)
		{
			if(!IsSetPlanLayout)
			{
				ArrangePlanLayout();
			}
		}

	}
}
