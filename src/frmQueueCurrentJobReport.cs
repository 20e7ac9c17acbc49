/*
 * Builds a printable report for the first job of a queue group. The constructor fills the header
 * tables once from the job and the group, then sets the job's scanned SQL list as the data source,
 * so the detail band repeats once per SQL and a group header splits the rows by SQLID. Each
 * per-SQL cell fills itself in its own BeforePrint handler by casting Report.GetCurrentRow() to
 * ScanedSQL, and the detail band's handler draws the original and best-alternative plans as text
 * or as stacked images. SetVisibilityAndLocation runs once at construction: it hides the sections
 * turned off in the queue settings, moves the remaining controls up to close the gaps and removes
 * the hidden ones from the band. Several BeforePrint handlers switch the thread UI culture and a
 * resource class culture to ReportCurrentUICulture, and a matching AfterPrint handler switches
 * them back to SystemCurrentUICulture, so each pair must stay wired together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport;
using Quest.Tuning.Common.Foundation.Dump;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;


namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Summary description for frmQueueCurrentJobReport.
    /// </summary>
    public partial class frmQueueCurrentJobReport : OraReport
    {
        /// <summary>
        /// The job whose header fields and SQL list the report shows. The constructor takes the
        /// group's first job, and the band handlers read its ScanSQL count to hide sections when
        /// the job has no SQL.
        /// </summary>
        private JobInfo ReportInfo;
        /// <summary>
        /// Vertical gap, in report units, that AddTopBeforePrint leaves between the bottom of a
        /// plan or SQL block and the next section heading.
        /// </summary>
        private const int PlanSpaceSeparate = 30;
        /// <summary>
        /// Vertical gap that AddTopBeforePrint leaves between a section heading and the content
        /// control under it.
        /// </summary>
        private const int RegionSpaceSeparate = 10;

        /// <summary>
        /// Assigned as the report's Name in the constructor.
        /// </summary>
        private string C_ExportFileName = "Batch Optimize SQL Job Report";

        /// <summary>
        /// Holds the raw connection profile last passed to the ConnectionString setter, before it
        /// is split into the user, host and connect-mode cells.
        /// </summary>
        private string FConnString = string.Empty;

        System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;

        /// <summary>
        /// The plan rendering mode is read once, when the instance is created. Detail_BeforePrint
        /// switches on it for both plans, so a later change to the queue setting only affects
        /// reports created after that change.
        /// </summary>
        TPlanImageMode ImgMode = TParaQueue.Instance.JobSQLImageModeSelectedValue.Value;

        /// <summary>
        /// When the group has no jobs, InitializeComponent is skipped, so the report is left with
        /// no designer controls, no bands and no data source.
        /// </summary>
        public frmQueueCurrentJobReport(QueueGroup QueueGroupForReport)
        {
            #region Set report language
            // Set before any header text is built, so the lookups in this resource class made
            // while the header is filled use the report culture.
            Quest.Tuning.Common.rcCommon_TempForReport.Culture = ReportCurrentUICulture;
            #endregion
            if (QueueGroupForReport.GroupJobs.AllJobInfos.Count > 0)
            {
                InitializeComponent();

                // Only the first job is reported. Any other jobs in GroupJobs.AllJobInfos are not
                // read here.
                ReportInfo = QueueGroupForReport.GroupJobs.AllJobInfos[0];

                // SetReportInfo and SetGroupInfo write into designer-created cells, so they must
                // run after InitializeComponent.
                SetReportInfo();
                SetGroupInfo(QueueGroupForReport);

                this.Name = C_ExportFileName;
                // Each list element becomes one detail row. Every per-row handler casts
                // GetCurrentRow() to ScanedSQL, so the list is expected to hold ScanedSQL items.
                this.DataSource = ReportInfo.getScanSLQList();

                this.PaperKind = PrintingSystem.PageSettings.PaperKind;

                // Must follow InitializeComponent because it moves and removes designer controls
                // in DetailBand. It also runs before printing, so every row uses the reduced
                // layout.
                SetVisibilityAndLocation();

                SetComponentFont();

                // A margin of 65 on every side, set last so it replaces whatever margins
                // ApplyResources gave the report.
                this.Margins = new System.Drawing.Printing.Margins(65, 65, 65, 65);
            }
        }

        /// <summary>
        /// Fills the list of control names that the shared custom-font handling should skip, then
        /// subscribes the report as a queue font user. After that it applies the configured SQL
        /// font, scaled to each label's current font, to the three SQL text labels.
        /// </summary>
        private void SetComponentFont()
        {
            // Cleared first so a repeated call does not add each name twice.
            ReportUIComponent_NoCustomFontNeeded.Clear();
            ReportUIComponent_NoCustomFontNeeded.Add("picSQLOptimizer");
            ReportUIComponent_NoCustomFontNeeded.Add("lblSQLOptimizer");
            ReportUIComponent_NoCustomFontNeeded.Add("lblForOracle");
            ReportUIComponent_NoCustomFontNeeded.Add("xrLabel2");
            ReportUIComponent_NoCustomFontNeeded.Add("xrPageInfo1");
            ReportUIComponent_NoCustomFontNeeded.Add("lblOriSQLTextValue");
            ReportUIComponent_NoCustomFontNeeded.Add("lblBestAltSQLTextValue");
            ReportUIComponent_NoCustomFontNeeded.Add("lblConvertedSQLTextValue");

            CustomFontUtil.Subscribe(CustomFontUserType.Queue, this);
            System.Drawing.Font f = CustomFontUtil.GetFont(CustomFontUserType.SQL);

            // When no SQL font is configured, the three SQL text labels keep the fonts they got
            // from the designer resources.
            if (f != null)
            {
                // tmpFont is reset to f before each call because AdjustFontSizeByScale takes it by
                // ref. Starting from f each time keeps one label's scaled result from becoming the
                // input for the next label.
                System.Drawing.Font tmpFont = f;
                CustomFontUtil.AdjustFontSizeByScale(CustomFontUserType.SQL, lblOriSQLTextValue.Font, ref tmpFont);
                lblOriSQLTextValue.Font = tmpFont;

                tmpFont = f;
                CustomFontUtil.AdjustFontSizeByScale(CustomFontUserType.SQL, lblBestAltSQLTextValue.Font, ref tmpFont);
                lblBestAltSQLTextValue.Font = tmpFont;

                tmpFont = f;
                CustomFontUtil.AdjustFontSizeByScale(CustomFontUserType.SQL, lblConvertedSQLTextValue.Font, ref tmpFont);
                lblConvertedSQLTextValue.Font = tmpFont;
            }
        }

        /// <summary>
        /// Copies the job-level fields into the header cells through the write-only properties
        /// below. Each of those properties does its own formatting or fallback for its value.
        /// </summary>
        private void SetReportInfo()
        {
            //Header
            this.JobType = ReportInfo.ScanObjectType;
            // The setter splits this profile into the user name, host string and connect-mode
            // cells.
            this.ConnectionString = ReportInfo.ConnectionProfile;
            this.UserComment = ReportInfo.UserComment;

            // Records when the report object was built, not when it is printed or exported.
            this.GeneratedAt = DisplayFormat.ToDisplay(System.DateTime.Now);
            this.DateModified = DisplayFormat.ToDisplay(ReportInfo.LastModifiedDate);
            this.SubmittedBy = ReportInfo.SubmittedBy;

            this.SetSchema = ReportInfo.ParsingSchema;
            this.PathOrOwner = ReportInfo.ScanSchemaPath;
            this.NameOfFile = ReportInfo.ScanObjectName;

            // A negative total leaves the cell empty; see the TimesOfImprovement setter.
            this.TimesOfImprovement = ReportInfo.TotalImprovment;
        }

        /// <summary>
        /// Fills the group section of the report header from the queue group: its name, origin
        /// module, creation and modification times, and its description used as the user comment.
        /// </summary>
        private void SetGroupInfo(QueueGroup aQueueGroupForReport)
        {
            this.GroupName = aQueueGroupForReport.GroupName;
            // The stored Origin value is cast to ProductModule so that it can be turned into the
            // module's display text.
            this.Origin = TProductModule_ToString_TempForReport.Text((TBaseCommon.ProductModule)aQueueGroupForReport.Origin);
            this.CreateDT = DisplayFormat.ToDisplay(aQueueGroupForReport.CreateDT);
            this.GroupDateModified = DisplayFormat.ToDisplay(aQueueGroupForReport.ModifyDT);
            this.GroupUserComments = aQueueGroupForReport.Description;
        }

        /// <summary>
        /// This and the similar setters below are write-only properties. Each pushes one value into
        /// one cell or label, so SetReportInfo and SetGroupInfo can assign plain values.
        /// </summary>
        private string GroupName
        {
            set
            {
                this.tbcGroupNameValue.Text = value;
            }
        }

        private string Origin
        {
            set
            {
                this.tbcOriginValue.Text = value;
            }
        }

        private string CreateDT
        {
            set
            {
                this.tbcCreateDTValue.Text = value;
            }
        }

        private string GroupDateModified
        {
            set
            {
                this.tblDateModifiedValue.Text = value;
            }
        }

        private string GroupUserComments
        {
            set
            {
                this.lblGroupUserCommentContent.Text = value;
            }
        }

        private string ConnectionString
        {
            set
            {
                // ReverseConnectionString fills the three locals by ref. The defaults set just
                // above, empty strings and Normal mode, are what the cells show if the call leaves
                // a local unchanged.
                this.FConnString = value;
                string lHost = string.Empty;
                OraConnectMode lNetMode = OraConnectMode.Normal;
                string lUserName = string.Empty;
                TConnectionManager.ReverseConnectionString(FConnString, ref lUserName, ref lHost, ref lNetMode);

                this.tbcHostStringValue.Text = lHost;
                // The connect mode is shown by its enum member name, not as localized text.
                this.tbcConnectAsValue.Text = lNetMode.ToString();
                this.tbcUserNameValue.Text = lUserName;
            }
        }

        private string PathOrOwner
        {
            set
            {
                this.tbcPathOrOwnerValue.Text = value;
            }
        }

        private string NameOfFile
        {
            set
            {
                this.tbcNameOfFileValue.Text = value;
            }
        }

        private string UserComment
        {
            set
            {
                this.lblUserCommentContent.Text = value;
            }
        }

        private float TimesOfImprovement
        {
            set
            {
                // The float is turned into text and parsed back as a double through DisplayFormat.
                // Any negative result empties the cell: 2.5 is shown through
                // DisplayFormat.ToDisplay, while -1 gives an empty cell.
                double lTimesOfImprovement = -1;

                DisplayFormat.TryParse(value.ToString(), out lTimesOfImprovement);

                if (lTimesOfImprovement < 0)
                {
                    this.tbcTimesOfImprovementValue.Text = string.Empty;
                    return;
                }

                this.tbcTimesOfImprovementValue.Text = DisplayFormat.ToDisplay(lTimesOfImprovement);
            }
        }

        private TScanObjectType JobType
        {
            set
            {
                // File job types are shown as the localized File text, then "->", then the job
                // type text. Object job types use the Object text in the same way, and the unknown
                // and None types show the job type text alone. For example, FileCobol shows the
                // File text followed by "->" and the Cobol job type text. Any other value leaves
                // the cell with its designer text.
                switch (value)
                {
                    case TScanObjectType.FileBinary:
                    case TScanObjectType.FileCobol:
                    case TScanObjectType.FileSQLPlus:
                    case TScanObjectType.FileBuffer:
                        this.tbcTypeOfJobValue.Text = rcWorkflowCommon_TempForReport.TCommonScanJobType_File + "->" + TQueueJobType_ToString_TempForReport.Text(value);
                        break;

                    case TScanObjectType.InspectorUnknown:
                        this.tbcTypeOfJobValue.Text = TQueueJobType_ToString.Text(value);
                        break;

                    case TScanObjectType.ObjectProcedure:
                    case TScanObjectType.ObjectPackage:
                    case TScanObjectType.ObjectFunction:
                    case TScanObjectType.ObjectMView:
                    case TScanObjectType.ObjectTrigger:
                    case TScanObjectType.ObjectView:
                        this.tbcTypeOfJobValue.Text = rcWorkflowCommon_TempForReport.TCommonScanJobType_Object + "->" + TQueueJobType_ToString.Text(value);
                        break;

                    case TScanObjectType.ScannerUnknown:
                    case TScanObjectType.ObjectUnknown:
                    case TScanObjectType.FileUnknown:
                    case TScanObjectType.PARepository:
                    case TScanObjectType.None:
                        this.tbcTypeOfJobValue.Text = TQueueJobType_ToString_TempForReport.Text(value);
                        break;

                    default:
                        break;
                }
            }
        }


        private string GeneratedAt
        {
            set
            {
                this.tbcGeneratedAtValue.Text = value;
            }
        }

        private TBaseCommon.ProductModule SubmittedBy
        {
            set
            {
                TBaseCommon.ProductModule lModuleValue = (TBaseCommon.ProductModule)(-1);

                lModuleValue = (TBaseCommon.ProductModule)value;
                // Shows the display text of the module that submitted the job.
                this.tbcSubmittedByValue.Text = TProductModule_ToString.Text(lModuleValue);
            }
        }

        private string DateModified
        {
            set
            {
                this.tbcDateModifiedValue.Text = value;
            }
        }

        private string SetSchema
        {
            set
            {
                // Only the empty string is replaced by the localized default-schema text. Any
                // other value, null included, is assigned as it is.
                if (value == string.Empty)
                {
                    this.tbcSetSchemaValue.Text = rsOracleCommon_TempForReport.DefaultSchema;
                    return;
                }
                this.tbcSetSchemaValue.Text = value;
            }
        }

        /// <summary>
        /// Places aFront PlanSpaceSeparate below aCheckControl when aCheckControl is visible, or at
        /// aDefaultTop when it is not. It then puts aBehind RegionSpaceSeparate below aFront.
        /// Example: check control at Top 100 with Height 200 and visible gives aFront.Top 330; if
        /// aFront is 20 high, aBehind.Top becomes 360.
        /// </summary>
        private void AddTopBeforePrint(XRControl aCheckControl, XRControl aFront, XRControl aBehind, int aDefaultTop)
        {
            int lTopOfCurrent = aDefaultTop;
            if (aCheckControl.Visible == true)
                lTopOfCurrent = aCheckControl.Top + aCheckControl.Height + PlanSpaceSeparate;

            aFront.Top = lTopOfCurrent;
            aBehind.Top = aFront.Top + aFront.Height + RegionSpaceSeparate;
        }

        /// <summary>
        /// Adds the difference aFront.Top - aBehind.Top to every visible control in the list and
        /// skips the hidden ones. Example: aFront at Top 10 and aBehind at Top 200 move each
        /// visible control up by 190.
        /// </summary>
        private void AddTop(List<XRControl> aControls, XRControl aFront, XRControl aBehind)
        {
            int lTop = aFront.Top - aBehind.Top;
            foreach (XRControl lControl in aControls)
            {
                if (lControl.Visible == true)
                    lControl.Top += lTop;
            }
        }

        /// <summary>
        /// Works through the detail sections from the bottom of the band to the top:
        /// best-alternative plan, best-alternative text, converted text, original plan, original
        /// text, user comment and SQL information. Each section's controls join lControls before
        /// its setting is checked. When a section is off, its controls are hidden and AddTop moves
        /// every visible control already in the list, which are the sections below it, up by the
        /// gap between this section's top and the top of the section under it. Example: tblSQLInfo
        /// at Top 10 and lblSQLUserCommentLabel at Top 200 move everything visible below up by 190.
        /// </summary>
        private void SetVisibilityAndLocation()
        {
            List<XRControl> lControls = new List<XRControl>();
            //Execute plan
            lControls.Add(this.panBestAltExePlan);
            lControls.Add(this.lblBestAltExePlan);
            if (TParaQueue.Instance.JobBestAlternativeSQLPlan.Value == false)
            {
                this.lblBestAltExePlan.Visible = this.panBestAltExePlan.Visible = false;
                // This is the lowest section, so front and behind are the same control and the
                // shift is zero.
                AddTop(lControls, this.lblBestAltExePlan, this.lblBestAltExePlan);
            }

            //best alt text
            lControls.Add(this.lblBestAltSQLTextValue);
            lControls.Add(this.lblBestAltSQLText);
            if (TParaQueue.Instance.JobBestAlternativeSQLText.Value == false)
            {
                this.lblBestAltSQLText.Visible = this.lblBestAltSQLTextValue.Visible = false;
                AddTop(lControls, this.lblBestAltSQLText, this.lblBestAltExePlan);
            }

            //converted text
            lControls.Add(this.lblConvertedSQLTextValue);
            lControls.Add(this.lblConvertedSQLText);
            if (TParaQueue.Instance.JobOriginalSQLConverted.Value == false)
            {
                this.lblConvertedSQLText.Visible = this.lblConvertedSQLTextValue.Visible = false;
                AddTop(lControls, this.lblConvertedSQLText, this.lblBestAltSQLText);
            }

            //original plan xml
            lControls.Add(this.panOriExePlan);
            lControls.Add(this.lblOriExePlan);
            if (TParaQueue.Instance.JobOriginalSQLPlan.Value == false)
            {
                this.lblOriExePlan.Visible = this.panOriExePlan.Visible = false;
                AddTop(lControls, this.lblOriExePlan, this.lblConvertedSQLText);
            }

            //ori sql
            lControls.Add(this.lblOriSQLTextValue);
            lControls.Add(this.lblOriSQLText);
            if (TParaQueue.Instance.JobOriginalSQLText.Value == false)
            {
                this.lblOriSQLText.Visible = this.lblOriSQLTextValue.Visible = false;
                AddTop(lControls, this.lblOriSQLText, this.lblOriExePlan);
            }

            //user comment
            lControls.Add(this.lblSQLUserCommentValue);
            lControls.Add(this.lblSQLUserCommentLabel);
            if (TParaQueue.Instance.JobSQLUserComment.Value == false)
            {
                this.lblSQLUserCommentLabel.Visible = this.lblSQLUserCommentValue.Visible = false;
                AddTop(lControls, this.lblSQLUserCommentLabel, this.lblOriSQLText);
            }

            //SQL information
            lControls.Add(this.tblSQLInfo);
            if (TParaQueue.Instance.JobSQLInformation.Value == false)
            {
                this.tblSQLInfo.Visible = false;
                AddTop(lControls, this.tblSQLInfo, this.lblSQLUserCommentLabel);
            }
            // Removal happens only after all shifts are done, because AddTop measures from the
            // hidden controls' original tops. Once removed, these controls are gone from every
            // detail row of this report instance.
            foreach (XRControl lCtrl in lControls)
            {
                if (lCtrl.Visible == false)
                    this.DetailBand.Controls.Remove(lCtrl);
            }


            this.DetailBand.Height = 0;
        }

        /// <summary>
        /// Draws the plans for the current ScanedSQL row. The original plan goes into
        /// lblOrgPlanText or panOriExePlan and, when the row has a first optimized SQL, the
        /// best-alternative plan goes into lblBestPlanText or panBestAltExePlan. ImgMode chooses
        /// between plain text, DBMS_XPLAN text and images. The notes labels are then placed under
        /// the panels. It is reached through Detail_BeforePrint_1.
        /// </summary>
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            #region Set report language
            // Switched only when a language name is configured. Detail_AfterPrint restores the
            // system culture under the same condition.
            if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
                Quest.Tuning.Common.rcCommon_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
            #endregion

            Image[] lImgs = null;

            TSQL lTQsql;
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }
            // Hides the detail band when the job has no scanned SQL.
            this.DetailBand.Visible = ReportInfo.ScanSQL.Count > 0;

            lTQsql = new TSQL();

            // Set to true by either DBMS_XPLAN branch. It hides the notes labels for both plans
            // when such a mode is used.
            bool h = false;
            
            switch (ImgMode)
            {
                case TPlanImageMode.Text:
                    lblOrgPlanText.Visible = true;
                    {
                        
                        lblOrgPlanText.Text = PlanImageArrayHelper.GetTextPlan(lSQL.PlanXML, lblOrgPlanText.Font, 6, Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName);
                    }
                    break;

                case TPlanImageMode.DBMSXPlan:
                case TPlanImageMode.DBMSXPlanBand1:
                case TPlanImageMode.DBMSXPlanBand2:
                case TPlanImageMode.DBMSXPlanBand3:
                case TPlanImageMode.DBMSXPlanBand4:
                case TPlanImageMode.DBMSXPlanBand5:
                    lblOrgPlanText.Visible = true;
                    // When the row has no DBMS_XPLAN XML but does have a non-empty ordinary plan,
                    // the label shows the localized not-available message instead of an empty
                    // plan.
                    if (string.IsNullOrEmpty(lSQL.DBMSXPlanXML) && !string.IsNullOrEmpty(lSQL.PlanXML) && !PlanImageArrayHelper.IsEmptyPlanXml(lSQL.PlanXML))
                    {
                        lblOrgPlanText.Text = Quest.Tuning.Common.rcCommon_TempForReport.DBMSXPlanNotAvailable;
                    }
                    else
                    {
                        // The plan label takes the original SQL label's font family but keeps its
                        // own size.
                        if (lblOrgPlanText.Font.Name != lblOriSQLTextValue.Font.Name)
                            lblOrgPlanText.Font = new Font(lblOriSQLTextValue.Font.Name, lblOrgPlanText.Font.Size);
                        lblOrgPlanText.Text = Quest.Tuning.Common.PlanImageArrayHelper.GetDBMSXPlanText(ImgMode, lSQL.DBMSXPlanXML, lblOrgPlanText.Font, Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName);
                    }
                    h = true;
                    break;

                // Image modes: a new panel sp is built that stacks one AutoSize picture box per
                // returned image, each placed at the running height. Example: images 300 and 150
                // high get Tops 0 and 300, sp ends 450 high, the 20 padding makes it 470, and
                // panOriExePlan takes that height.
                default:
                    lblOrgPlanText.Visible = false;

                    XRPanel sp = new XRPanel();
                    sp.Height = 0;

                    // The old children are collapsed and hidden and the panel height is set to
                    // zero, so a row without a plan does not inherit the previous row's height
                    // before the panel is cleared.
                    panOriExePlan.Height = 0;
                    foreach (XRControl ctrl in panOriExePlan.Controls)
                    {
                        ctrl.Height = 0;
                        ctrl.Visible = false;
                    }

                    // No images are built when PlanXML is empty or the row's classification is
                    // NoPlan. In that case lTQsql.PlanXML stays null, and the check below leaves
                    // the panel empty at height 0.
                    if (!string.IsNullOrEmpty(lSQL.PlanXML) && lSQL.Classification != TSQLClassification.NoPlan)
                    {
                        lTQsql.PlanXML = lSQL.PlanXML;
                        lImgs = PlanImageArrayHelper.GetPlanImageArray(panOriExePlan.Width, lSQL.PlanXML, ImgMode == TPlanImageMode.Image, Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName);

                        for (int i = 0; i < lImgs.Length; i++)
                        {
                            XRPictureBox imgTmp = null;
                            imgTmp = new XRPictureBox();
                            sp.Controls.Add(imgTmp);
                            imgTmp.Image = lImgs[i];

                            imgTmp.Sizing = ImageSizeMode.AutoSize;
                            imgTmp.Top = sp.Height;
                            imgTmp.Left = 0;
                            sp.Height += imgTmp.Height;
                            imgTmp.Visible = true;
                        }
                    }

                    // The previous row's controls are disposed and then removed, so after this
                    // step the panel holds at most the new sp.
                    DisposeXRControlCollection(panOriExePlan.Controls);

                    panOriExePlan.Controls.Clear();

                    if (lTQsql.PlanXML != null)
                    {
                        sp.Height += 20;
                        panOriExePlan.Controls.Add(sp);
                        sp.Location = new Point(0, 0);
                        sp.Width = panOriExePlan.Width;
                        sp.BringToFront();
                        panOriExePlan.Height = sp.Height;
                    }

                    break;
            }
            // The notes are computed from PlanXML in every mode but shown only when the text is
            // non-empty, the panel is visible and no DBMS_XPLAN mode was used. The label is placed
            // directly under the panel's current bottom.
            string s = PlanImageArrayHelper.GetPlanNotes(lSQL.PlanXML, Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName);
            lblOrgPlanNotes.Text = s;
            lblOrgPlanNotes.Visible = (s != string.Empty && panOriExePlan.Visible && !h);
            lblOrgPlanNotes.LocationF = new PointF(panOriExePlan.LocationF.X, panOriExePlan.LocationF.Y + panOriExePlan.HeightF);
            panOriExePlan.PerformLayout();
            lblOrgPlanNotes.PerformLayout();

            // A fresh TSQL makes the PlanXML null test further down reflect only the
            // best-alternative plan.
            lTQsql = null;
            // Cleared before the optimized-SQL check, so the text label starts empty for each row.
            lblBestPlanText.Text = string.Empty;
            lTQsql = new TSQL();

            if (lSQL.getFirstOptSQL() != null)
            {
                switch (ImgMode)
                {
                    case TPlanImageMode.Text:
                        lblBestPlanText.Visible = true;
                        lblBestPlanText.Text = Quest.Tuning.Common.PlanImageArrayHelper.GetTextPlan(lSQL.getFirstOptSQL().PlanXML, lblBestPlanText.Font, 6, Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName);
                        break;

                    case TPlanImageMode.DBMSXPlan:
                    case TPlanImageMode.DBMSXPlanBand1:
                    case TPlanImageMode.DBMSXPlanBand2:
                    case TPlanImageMode.DBMSXPlanBand3:
                    case TPlanImageMode.DBMSXPlanBand4:
                    case TPlanImageMode.DBMSXPlanBand5:
                        
                        lblBestPlanText.Visible = true;
                        if (string.IsNullOrEmpty(lSQL.getFirstOptSQL().DBMSXPlanXML) && !string.IsNullOrEmpty(lSQL.getFirstOptSQL().PlanXML) && !PlanImageArrayHelper.IsEmptyPlanXml(lSQL.getFirstOptSQL().PlanXML))
                        {
                            lblBestPlanText.Text = Quest.Tuning.Common.rcCommon_TempForReport.DBMSXPlanNotAvailable;
                        }
                        else
                        {
                            if (lblBestPlanText.Font.Name != lblBestAltSQLTextValue.Font.Name)
                                lblBestPlanText.Font = new Font(lblBestAltSQLTextValue.Font.Name, lblBestPlanText.Font.Size);
                            lblBestPlanText.Text = Quest.Tuning.Common.PlanImageArrayHelper.GetDBMSXPlanText(ImgMode, lSQL.getFirstOptSQL().DBMSXPlanXML, lblBestPlanText.Font, Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName);
                        }
                        h = true;
                        break;

                    default:
                        lblBestPlanText.Visible = false;
                        XRPanel spp = new XRPanel();
                        spp.Height = 0;

                        panBestAltExePlan.Height = 0;
                        foreach (XRControl ctrl in panBestAltExePlan.Controls)
                        {
                            ctrl.Height = 0;
                            ctrl.Visible = false;
                        }

                        // The NoPlan test uses the original row's Classification, not a value
                        // taken from the optimized SQL.
                        if (!string.IsNullOrEmpty(lSQL.getFirstOptSQL().PlanXML) && lSQL.Classification != TSQLClassification.NoPlan)
                        {
                            lTQsql.PlanXML = lSQL.getFirstOptSQL().PlanXML;
                            lImgs = PlanImageArrayHelper.GetPlanImageArray(panBestAltExePlan.Width, lTQsql.PlanXML, ImgMode == TPlanImageMode.Image, Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName);

                            for (int i = 0; i < lImgs.Length; i++)
                            {
                                XRPictureBox imgTmp = null;
                                imgTmp = new XRPictureBox();
                                spp.Controls.Add(imgTmp);
                                imgTmp.Image = lImgs[i];

                                imgTmp.Sizing = ImageSizeMode.AutoSize;
                                imgTmp.Top = spp.Height;
                                imgTmp.Left = 0;
                                spp.Height += imgTmp.Height;
                                imgTmp.Visible = true;
                            }
                        }

                        DisposeXRControlCollection(panBestAltExePlan.Controls);

                        panBestAltExePlan.Controls.Clear();
                        if (lTQsql.PlanXML != null)
                        {
                            spp.Height += 20;
                            panBestAltExePlan.Controls.Add(spp);
                            spp.Location = new Point(0, 0);
                            spp.Width = panBestAltExePlan.Width;
                            spp.BringToFront();
                            panBestAltExePlan.Height = spp.Height;
                        }

                        break;
                }
            panBestAltExePlan.PerformLayout();
            this.PerformLayout();
            // h may already be true from the original plan's switch. Both switches test the same
            // ImgMode, so they agree on it.
            string dd = PlanImageArrayHelper.GetPlanNotes(lSQL.getFirstOptSQL().PlanXML, Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName);
            lblBestPlanNotes.Text = dd;
            lblBestPlanNotes.Visible = (dd != string.Empty && panBestAltExePlan.Visible && !h);
            // The Y position adds the best panel's top and height, the height of the
            // best-alternative SQL heading and the original plan panel's height.
            lblBestPlanNotes.LocationF = new PointF(panBestAltExePlan.LocationF.X, panBestAltExePlan.LocationF.Y + panBestAltExePlan.HeightF + lblBestAltSQLText.HeightF + panOriExePlan.HeightF);
            }
        }

        /// <summary>
        /// Restores the system UI culture after each detail row, pairing with the switch made in
        /// Detail_BeforePrint.
        /// </summary>
        private void Detail_AfterPrint(object sender, System.EventArgs e)
        {
            
            #region Set report language
            if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
                Quest.Tuning.Common.rcCommon_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
            #endregion
        }

        /// <summary>
        /// Hides the SQL information heading when the job has no scanned SQL.
        /// </summary>
        private void lblSQLInformation_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            this.lblSQLInformation.Visible = ReportInfo.ScanSQL.Count > 0;
        }

        /// <summary>
        /// Shows the row's classification as display text, in red when it maps to Failed and in
        /// black otherwise. The colour is set on every row because the same cell is reused; without
        /// the else branch, one failed row would leave every later row red.
        /// </summary>
        private void tbcSQLClassificationValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            #region Set report language
            // tbcSQLClassificationValue_AfterPrint switches this culture back under the same
            // language-name condition.
            if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
                Quest.Tuning.Oracle.Common.rcSQL_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
            #endregion

            TClassificationType ltemp = TClassificationType_ToString_TempForReport.ToClassificationType(lSQL.Classification);


            if (ltemp == TClassificationType.Failed)
            {
                this.tbcSQLClassificationValue.ForeColor = Color.Red;
            }
            else
            {
                this.tbcSQLClassificationValue.ForeColor = Color.Black;
            }

            this.tbcSQLClassificationValue.Text = TClassificationType_ToString_TempForReport.Text(ltemp);
        }

        /// <summary>
        /// Shows the improvement factor for the row's best-alternative criterion: ImprovementElap,
        /// ImprovementResp, ImprovementPlan or the ImprovementUD text. A Default criterion, a
        /// negative value or a null user-defined value leaves the cell empty. Example: ElapseTime
        /// with ImprovementElap 3.2 shows 3.2 through DisplayFormat.ToDisplay.
        /// </summary>
        private void tbcSQLTimesOfImprovementValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            // Cleared first because the cell is reused across rows and several paths below return
            // without writing to it.
            this.tbcSQLTimesOfImprovementValue.Text = string.Empty;

            if (lSQL.BestOptCriterion == TBestAltCriteria.Default)
                return;

            double lImprovementValue = -1;
            switch (lSQL.BestOptCriterion)
            {
                case TBestAltCriteria.ElapseTime:
                    if (lSQL.ImprovementElap < 0)
                    {
                        this.tbcSQLTimesOfImprovementValue.Text = string.Empty;
                        return;
                    }
                    DisplayFormat.TryParse(lSQL.ImprovementElap.ToString(), out lImprovementValue);

                    this.tbcSQLTimesOfImprovementValue.Text = DisplayFormat.ToDisplay(lImprovementValue);
                    break;

                case TBestAltCriteria.ResponseTime:
                    if (lSQL.ImprovementResp < 0)
                    {
                        this.tbcSQLTimesOfImprovementValue.Text = string.Empty;
                        return;
                    }
                    DisplayFormat.TryParse(lSQL.ImprovementResp.ToString(), out lImprovementValue);

                    this.tbcSQLTimesOfImprovementValue.Text = DisplayFormat.ToDisplay(lImprovementValue);
                    break;

                case TBestAltCriteria.PlanCost:
                    if (lSQL.ImprovementPlan < 0)
                    {
                        this.tbcSQLTimesOfImprovementValue.Text = string.Empty;
                        return;
                    }
                    DisplayFormat.TryParse(lSQL.ImprovementPlan.ToString(), out lImprovementValue);

                    this.tbcSQLTimesOfImprovementValue.Text = DisplayFormat.ToDisplay(lImprovementValue);
                    break;

                case TBestAltCriteria.UserSelected:
                    // ImprovementUD is text. It is parsed once to test for null or a negative
                    // value, then parsed again for display.
                    DisplayFormat.TryParse(lSQL.ImprovementUD, out lImprovementValue);

                    if (lSQL.ImprovementUD == null || lImprovementValue < 0)
                    {
                        this.tbcSQLTimesOfImprovementValue.Text = string.Empty;
                        return;
                    }
                    DisplayFormat.TryParse(lSQL.ImprovementUD.ToString(), out lImprovementValue);

                    this.tbcSQLTimesOfImprovementValue.Text = DisplayFormat.ToDisplay(lImprovementValue);
                    break;
            }
        }

        /// <summary>
        /// Shows the row's parsing schema. Null leaves the cell empty, the empty string shows the
        /// localized default-schema text, and any other value is shown as it is.
        /// </summary>
        private void tbcSQLSetSchemaValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            this.tbcSQLSchemaValue.Text = string.Empty;

            if (lSQL.ParsingSchema == null)
                return;

            if (lSQL.ParsingSchema == string.Empty)
            {
                this.tbcSQLSchemaValue.Text = rsOracleCommon_TempForReport.DefaultSchema;
                return;
            }

            this.tbcSQLSchemaValue.Text = lSQL.ParsingSchema;
        }

        /// <summary>
        /// Shows the localized name of the best-alternative criterion, or nothing when the
        /// criterion is Default.
        /// </summary>
        private void tbcBestAltCriteriaValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            if (lSQL.BestOptCriterion == TBestAltCriteria.Default)
            {
                this.tbcBestAltCriteriaValue.Text = string.Empty;
                return;
            }

            this.tbcBestAltCriteriaValue.Text = TBestAltCriteria_ToString_TempForReport.Text(lSQL.BestOptCriterion);
        }

        /// <summary>
        /// Picks the stored best-alternative identifier that matches the criterion and passes it
        /// through OptSQL.GetOptSQLName for display. A Default criterion or a null identifier
        /// leaves the cell empty.
        /// </summary>
        private void tbcBestAltValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            string lBestAltName = string.Empty;
            this.tbcBestAltValue.Text = string.Empty;

            switch (lSQL.BestOptCriterion)
            {
                case TBestAltCriteria.ElapseTime:
                    if (lSQL.BestOptAltElap != null)
                    {
                        lBestAltName = lSQL.BestOptAltElap;
                    }
                    break;

                case TBestAltCriteria.ResponseTime:
                    if (lSQL.BestOptAltResp != null)
                    {
                        lBestAltName = lSQL.BestOptAltResp;
                    }
                    break;

                case TBestAltCriteria.PlanCost:
                    if (lSQL.BestOptAltPlan != null)
                    {
                        lBestAltName = lSQL.BestOptAltPlan;
                    }
                    break;

                case TBestAltCriteria.UserSelected:
                    if (lSQL.UserDefinedAlt != null)
                    {
                        lBestAltName = lSQL.UserDefinedAlt;
                    }
                    break;
            }

            if (lBestAltName != string.Empty)
                this.tbcBestAltValue.Text = OptSQL.GetOptSQLName(lBestAltName);
            else
                this.tbcBestAltValue.Text = string.Empty;
        }

        /// <summary>
        /// Shows the row's intelligence level text, or nothing when it is null.
        /// </summary>
        private void tbcIntelligenceLevelValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            this.tbcIntelligenceLevelValue.Text = string.Empty;
            if (lSQL.IntelligeceLevel != null)
            {
                this.tbcIntelligenceLevelValue.Text = lSQL.IntelligeceLevel;
            }
        }

        /// <summary>
        /// Shows the localized statement type of the row.
        /// </summary>
        private void tbcSQLTypeValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            this.tbcSQLTypeValue.Text = TSQLStatementType_ToString_TempForReport.Text(lSQL.SQLStatementType);
        }

        /// <summary>
        /// Shows the original plan cost through DisplayFormat.ToDisplayFloatOptional, or nothing
        /// when it is negative.
        /// </summary>
        private void tbcOriPlanCostValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            if (lSQL.OriginalPlanCost < 0)
            {
                this.tbcOriPlanCostValue.Text = string.Empty;
                return;
            }

            this.tbcOriPlanCostValue.Text = DisplayFormat.ToDisplayFloatOptional(lSQL.OriginalPlanCost);
        }

        /// <summary>
        /// Shows the plan cost of the best alternative for the ElapseTime, ResponseTime or
        /// UserSelected criterion. PlanCost and Default fall to the default branch, keep -1 and
        /// leave the cell empty.
        /// </summary>
        private void tbcBestAltPlanCostValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            this.tbcBestAltPlanCostValue.Text = string.Empty;

            double lplanCost = -1;

            switch (lSQL.BestOptCriterion)
            {
                case TBestAltCriteria.ElapseTime:
                    lplanCost = lSQL.BestAltElapPlanCost;
                    break;

                case TBestAltCriteria.ResponseTime:
                    lplanCost = lSQL.BestAltRespPlanCost;
                    break;

                case TBestAltCriteria.UserSelected:
                    lplanCost = lSQL.BestAltUDPlanCost;
                    break;

                default: break;
            }

            if (lplanCost >= 0)
            {
                this.tbcBestAltPlanCostValue.Text = DisplayFormat.ToDisplayFloatOptional(lplanCost);
                return;
            }

            this.tbcBestAltPlanCostValue.Text = string.Empty;
        }

        /// <summary>
        /// Shows the plan-cost improvement for the ElapseTime, ResponseTime or UserSelected
        /// criterion. Any other criterion keeps -1 and leaves the cell empty, as does a negative
        /// stored value.
        /// </summary>
        private void tbcTimesOfImprovementInCostValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            this.tbcTimesOfImprovementInCostValue.Text = string.Empty;

            TBestAltCriteria CriteriaType = lSQL.BestOptCriterion;

            float lImprovementInCost = -1;

            switch (lSQL.BestOptCriterion)
            {
                case TBestAltCriteria.ElapseTime:
                    lImprovementInCost = lSQL.PlanCostImpElap;
                    break;

                case TBestAltCriteria.ResponseTime:
                    lImprovementInCost = lSQL.PlanCostImpResp;
                    break;

                case TBestAltCriteria.UserSelected:
                    lImprovementInCost = lSQL.PlanCostImpUD;
                    break;

                default: break;
            }

            if (lImprovementInCost >= 0)
            {
                this.tbcTimesOfImprovementInCostValue.Text = DisplayFormat.ToDisplay(lImprovementInCost);
                return;
            }

            this.tbcTimesOfImprovementInCostValue.Text = string.Empty;
        }

        /// <summary>
        /// Shows the original SQL's time in hours, minutes, seconds and milliseconds: the response
        /// time for ResponseTime, and the elapsed time for ElapseTime and UserSelected. The test
        /// reads only the millisecond component: 1.250 s gives 250 and is shown, -1.5 s gives -500
        /// and empties the cell, and -2 s gives 0 and is shown.
        /// </summary>
        private void tbcTimeOfOriSQLValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            TBestAltCriteria lCriteriaType = lSQL.BestOptCriterion;

            this.tbcTimeOfOriSQLValue.Text = string.Empty;

            switch (lSQL.BestOptCriterion)
            {
                case TBestAltCriteria.ElapseTime:
                    TimeSpan lTSOriSQL = lSQL.OriginalSQLElapsedTime;
                    if (lSQL.OriginalSQLElapsedTime.Milliseconds >= 0)
                    {
                        this.tbcTimeOfOriSQLValue.Text = DisplayFormat.ToDisplayHMSMS(lSQL.OriginalSQLElapsedTime);
                        return;
                    }

                    this.tbcTimeOfOriSQLValue.Text = string.Empty;
                    break;

                case TBestAltCriteria.ResponseTime:
                    TimeSpan lTOriSQLRESTR = lSQL.OriginalSQLResponsedTime;
                    if (lSQL.OriginalSQLResponsedTime.Milliseconds >= 0)
                    {
                        this.tbcTimeOfOriSQLValue.Text = DisplayFormat.ToDisplayHMSMS(lSQL.OriginalSQLResponsedTime);
                        return;
                    }

                    this.tbcTimeOfOriSQLValue.Text = string.Empty;
                    break;

                case TBestAltCriteria.UserSelected:
                    TimeSpan lOriSQLUD = lSQL.OriginalSQLElapsedTime;
                    if (lSQL.OriginalSQLElapsedTime.Milliseconds >= 0)
                    {
                        this.tbcTimeOfOriSQLValue.Text = DisplayFormat.ToDisplayHMSMS(lSQL.OriginalSQLElapsedTime);
                        return;
                    }

                    this.tbcTimeOfOriSQLValue.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Shows the row count, or nothing when it is negative.
        /// </summary>
        private void tbcRecordCountValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            if (lSQL.RowCount < 0)
            {
                this.tbcRecordCountValue.Text = string.Empty;
                return;
            }

            this.tbcRecordCountValue.Text = DisplayFormat.ToDisplay(lSQL.RowCount);
        }

        /// <summary>
        /// Shows the row's user comment, or nothing when it is null.
        /// </summary>
        private void lblSQLUserCommentValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            this.lblSQLUserCommentValue.Text = string.Empty;
            if (lSQL.Comment != null)
            {
                this.lblSQLUserCommentValue.Text = lSQL.Comment;
            }
        }

        private void lblSQLText_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            // The two trailing line breaks add blank space under the SQL inside the multiline
            // bordered label.
            this.lblOriSQLTextValue.Text = lSQL.SQLText + "\r\n\r\n";
        }

        private void panOriExePlan_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }
        }

        /// <summary>
        /// Shows the first optimized SQL's text with the same trailing blank lines, or nothing when
        /// the row has no optimized SQL.
        /// </summary>
        private void lblBestAltSQL_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            if (lSQL.getFirstOptSQL() != null)
            { 
                lblBestAltSQLTextValue.Text = lSQL.getFirstOptSQL().SQLText + "\r\n\r\n";
            }
            else
            {
                lblBestAltSQLTextValue.Text = string.Empty;
            }
        }

        private void panBestAltExePlan_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }
        }

        private void lblSQLNameValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The position (0, 8) and size 967 by 25 are reset on every print, before the null-row
            // check.
            this.lblSQLNameValue.LocationF = new PointF(0, 8);
            this.lblSQLNameValue.SizeF = new SizeF(967, 25);

            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            #region Set report language
            // lblSQLNameValue_AfterPrint restores this culture under the same condition.
            if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
                rcFrmQueueCurrentJobReport_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
            #endregion

            // The SQL name is inserted into the localized pattern. When the name is null, the
            // label text is not changed.
            if (lSQL.SQLName != null)
            {
                this.lblSQLNameValue.Text = string.Format(rcFrmQueueCurrentJobReport_TempForReport.lblSQLNameValue, lSQL.SQLName);
            }
        }

        /// <summary>
        /// Shows the converted SQL with two trailing line breaks, or nothing when there is no
        /// converted SQL.
        /// </summary>
        private void lblConvertedSQLText_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            if (lSQL.ConvertedSQL != null)
            {
                this.lblConvertedSQLTextValue.Text = lSQL.ConvertedSQL + "\r\n\r\n";
            }
            else
            {
                this.lblConvertedSQLTextValue.Text = string.Empty;
            }
        }

        private void lblDateValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The label's current text serves as the format pattern, and the formatted result
            // replaces it.
            this.lblDateValue.Text = string.Format(this.lblDateValue.Text, DateTime.Now.ToLongDateString());
        }

        private void GroupHeader1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Hides the SQL-name group header when the job has no scanned SQL.
            this.GroupHeader1.Visible = ReportInfo.ScanSQL.Count > 0;
        }

        /// <summary>
        /// Same rules as the parsing-schema cell, applied to ExeParsingSchema: null leaves the cell
        /// empty, the empty string shows the default-schema text, and any other value is shown as
        /// it is.
        /// </summary>
        private void tbcExeSchemaValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            this.tbcSQLExeSchemaValue.Text = string.Empty;

            if (lSQL.ExeParsingSchema == null)
                return;

            if (lSQL.ExeParsingSchema == string.Empty)
            {
                this.tbcSQLExeSchemaValue.Text = rsOracleCommon_TempForReport.DefaultSchema;
                return;
            }

            this.tbcSQLExeSchemaValue.Text = lSQL.ExeParsingSchema;
        }

        /// <summary>
        /// Shows the best alternative's time for the criterion: elapsed for ElapseTime, response
        /// for ResponseTime and UDElapsedTime for UserSelected. It uses the same
        /// millisecond-component test as the original time cell.
        /// </summary>
        private void tbcTimeOfBestAltValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            ScanedSQL lSQL = (ScanedSQL)Report.GetCurrentRow();
            if (lSQL == null)
            {
                return;
            }

            TBestAltCriteria lCriteriaType = lSQL.BestOptCriterion;

            this.tbcTimeOfBestAltValue.Text = string.Empty;

            switch (lSQL.BestOptCriterion)
            {
                case TBestAltCriteria.ElapseTime:
                    TimeSpan lTSOriSQL = lSQL.BestAltElapElapsedTime;

                    if (lSQL.BestAltElapElapsedTime.Milliseconds >= 0)
                    {
                        this.tbcTimeOfBestAltValue.Text = DisplayFormat.ToDisplayHMSMS(lSQL.BestAltElapElapsedTime);
                        return;
                    }

                    this.tbcTimeOfBestAltValue.Text = string.Empty;
                    break;

                case TBestAltCriteria.ResponseTime:
                    TimeSpan lTOriSQLRESTR = lSQL.BestAltRespResponsedTime;

                    if (lSQL.BestAltRespResponsedTime.Milliseconds >= 0)
                    {
                        this.tbcTimeOfBestAltValue.Text = DisplayFormat.ToDisplayHMSMS(lSQL.BestAltRespResponsedTime);
                        return;
                    }

                    this.tbcTimeOfBestAltValue.Text = string.Empty;
                    break;

                case TBestAltCriteria.UserSelected:
                    TimeSpan lOriSQLUD = lSQL.UDElapsedTime;
                    if (lSQL.UDElapsedTime.Milliseconds >= 0)
                    {
                        this.tbcTimeOfBestAltValue.Text = DisplayFormat.ToDisplayHMSMS(lSQL.UDElapsedTime);
                        return;
                    }

                    this.tbcTimeOfBestAltValue.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// After the original plan panel prints at its row-specific height, this stacks the
        /// sections under it again. The converted heading and value go below the panel, the
        /// best-alternative SQL heading and value go below the converted value, or below the panel
        /// if that value is hidden, and the best-alternative plan heading and panel go below the
        /// best-alternative SQL value. Example: panel at Top 500 with Height 300 puts the converted
        /// heading at 830 and its value 10 below the heading's bottom.
        /// </summary>
        private void panOriExePlan_AfterPrint(object sender, System.EventArgs e)
        {
            if (this.panOriExePlan.Visible)
            { 
                int lTop;

                lTop = lblOriSQLTextValue.Top + lblOriSQLTextValue.Height + PlanSpaceSeparate;

                AddTopBeforePrint(panOriExePlan, lblConvertedSQLText, lblConvertedSQLTextValue, lTop);


                lTop = panOriExePlan.Top + panOriExePlan.Height + PlanSpaceSeparate;
                AddTopBeforePrint(lblConvertedSQLTextValue, lblBestAltSQLText, lblBestAltSQLTextValue, lTop);



                if (this.lblBestAltSQLTextValue.Visible)
                {
                    lTop = lblBestAltSQLTextValue.Top + lblBestAltSQLTextValue.Height + PlanSpaceSeparate;
                }

                AddTopBeforePrint(lblBestAltSQLTextValue, lblBestAltExePlan, panBestAltExePlan, lTop);
            }
        }

        #region Remove dispose
        /// <summary>
        /// Remove Dispose
        /// </summary>
        void DisposeXRControlCollection(XRControlCollection xrcc)
        {
            // Both loops read index 0 until the count reaches zero, so they end only as disposed
            // controls leave their collection. A panel's children are disposed before the panel
            // itself.
            while (xrcc.Count > 0)
            {
                XRControl xrc = xrcc[0];
                if (xrc != null)
                {
                    if (xrc is XRPanel)
                    {
                        while (((XRPanel)xrc).Controls.Count > 0)
                        {
                            XRControl xrcPanel = ((XRPanel)xrc).Controls[0];
                            if (xrcPanel != null)
                            {
                                xrcPanel.Dispose();
                            }
                        }
                    }
                    xrc.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Wired to the detail band's BeforePrint in the designer; it forwards to
        /// Detail_BeforePrint.
        /// </summary>
        private void Detail_BeforePrint_1(object sender, PrintEventArgs e)
        {
            this.Detail_BeforePrint(sender, e);

        }

        private void frmQueueCurrentJobReport_OnBeforePrint()
        {

        }

        /// <summary>
        /// At the end of the whole report, the common resource class and the thread go back to the
        /// system UI culture when a language name is configured.
        /// </summary>
        private void frmQueueCurrentJobReport_OnAfterPrint()
        {
            #region Set report language
            if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
                Quest.Tuning.Common.rcCommon_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
            #endregion
        }

        /// <summary>
        /// Wired to the detail band's AfterPrint in the designer; it forwards to Detail_AfterPrint.
        /// </summary>
        private void Detail_AfterPrint_1(object sender, EventArgs e)
        {
            this.Detail_AfterPrint(sender, e);
        }

        /// <summary>
        /// Restores the system culture that tbcSQLClassificationValue_BeforePrint switched for
        /// rcSQL_TempForReport.
        /// </summary>
        private void tbcSQLClassificationValue_AfterPrint(object sender, EventArgs e)
        {
            #region Set report language
            if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
                Quest.Tuning.Oracle.Common.rcSQL_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
            #endregion
        }

        /// <summary>
        /// Restores the system culture that lblSQLNameValue_BeforePrint switched for this report's
        /// resource class.
        /// </summary>
        private void lblSQLNameValue_AfterPrint(object sender, EventArgs e)
        {
            #region Set report language
            if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
                rcFrmQueueCurrentJobReport_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
            #endregion
        }
    }
}
