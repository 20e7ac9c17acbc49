/*
 * Keeps the latest alert messages, classification, optimization, index and baseline details for
 * one view and turns each kind into an XML page that is handed to OnUpdateHtml subscribers. Each
 * setter first compares the incoming value with what is held, then stores it, and only when they
 * differ calls the matching builder. That builder's page goes through ToHtml, which wraps it in a
 * one-item list and raises the event with the SingleOptimizer prefix. The alert, optimization,
 * index and baseline builders write XML with a block of localized labels, or "<NO_DATA />" when
 * nothing is held, while the classification page comes from TSQL.SQLInfoToXMLs.
 * ForceUpdateClassification and the Refresh methods rebuild a page without the comparison.
 */
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
  using System;
  using Quest.Tuning.SQLWorkload.Preferences;
  using System.Collections.Generic;
  using System.Text;
  using System.Xml;
  using System.Collections;
  using System.Resources;
  using Quest.Tuning.Common;
  using Quest.Tuning.Oracle.Common;
  using Quest.Tuning.Oracle.Queue.TuningLab;

  /// <summary>
  /// This class is used for items be displayed in Single Lab Optimizer - HTML view
  /// </summary>
  public class HTMLInfo
  {
    #region Declaration
    
    /// <summary>
    /// Held detail objects. The setters reuse an existing instance and call Copy on it rather than
    /// replacing it, so a reference taken from a getter keeps pointing at the object later sets
    /// fill in, until a null set, ClearData or ClearSessionData drops it.
    /// </summary>
    private TOptimizationDetail FOptimizationDetail;
    private TIndexRecomDetail FIndexRecomDetail;
    private TBaselineDetail FBaselineDetail;
    /// <summary>
    /// Unlike the other details, the classification is stored by reference as given, so later
    /// changes the caller makes to that object are seen here without a new set and without an
    /// event.
    /// </summary>
    private TClassification FClassificationDetail = null;
    /// <summary>
    /// Alert messages in display order. Init sets this to an empty list, and only a null assignment
    /// through Alert makes it null.
    /// </summary>
    private List <string> FAlert;

    /// <summary>
    /// Each flag is set by its setter to the result of the comparison and cleared by the matching
    /// builder, which runs before the event fires. So after a setter returns, the flag reads false
    /// whether or not a page was built, unless the builder threw; it is true only while that
    /// builder runs.
    /// </summary>
    private bool FIsAlertUpdated;
    private bool FIsClassificationUpdated;
    private bool FIsIndexDetailsUpdated;
    private bool FIsOptimizationDetailsUpdated;
    private bool FIsBaselineDetailsUpdated;      
    
    /// <summary>
    /// Handlers receive the page name prefix and the pages just built. ToHtml always passes exactly
    /// one page and empties the list as soon as the handlers return.
    /// </summary>
    public delegate void delegate_UpdateHtml(string pageFilenamePrefix, List<THtmlPage> aNewPages);
    public event delegate_UpdateHtml OnUpdateHtml;
    #endregion

    #region IsDataDifferent
    /// <summary>
    /// This is used to check wether the existing data is same with the new data
    /// Avaliable data: Alert
    /// </summary>
    /// <param name="aCompared"></param>
    /// <returns></returns>
    private bool IsAlertDifferent(List <string> aCompared)
    {
      // Two nulls count as equal and a null against a list as different. Otherwise the lists
      // differ on any change in count or in any string at the same position, so ["a","b"] against
      // ["a","c"] stops at index 1 with true, and the same strings in another order also give
      // true.
      bool lResult = false;
      if (FAlert == null || aCompared == null)
        lResult = FAlert != aCompared;
      else if (FAlert.Count != aCompared.Count)
        lResult = true;
      else
      {
        for (int i = 0; i < FAlert.Count; i++)
        {
          // String inequality compares contents ordinally, not references, so an equal message
          // held in a different string object is not a change.
          if (FAlert[i] != aCompared[i])
          {
            lResult = true;
            break;
          }
        }
      }
      return lResult;
    }
    /// <summary>
    /// This is used to check wether the existing data is same with the new data
    /// Avaliable data:FOptimizationDetail
    /// </summary>
    /// <param name="aCompared"></param>
    /// <returns></returns>
    private bool IsOptimizationDetailsDifferent(TOptimizationDetail aCompared)
    {
      // Returns true when nothing is held and a value arrives, and false when both are null. In
      // every other case, including a null argument, the decision is left to IsSameData on the
      // held object.
      bool lResult = false;
      if ((FOptimizationDetail == null && aCompared != null) || 
         (FOptimizationDetail != null && !FOptimizationDetail.IsSameData(aCompared)))
        lResult = true;
      return lResult;
    }
    
    /// <summary>
    /// This is used to check wether the existing data is same with the new data
    /// Avaliable data: FIndexRecomDetail
    /// </summary>
    /// <param name="aCompared"></param>
    /// <returns></returns>
    private bool IsIndexDetailsDifferent(TIndexRecomDetail aCompared)
    {
      // Same rule as for the optimization detail: true when nothing is held and a value arrives,
      // false for two nulls, otherwise whatever IsSameData on the held object says.
      bool lResult = false;
      if ((FIndexRecomDetail == null && aCompared != null) || 
         (FIndexRecomDetail != null && !FIndexRecomDetail.IsSameData(aCompared)))
        lResult = true;
      return lResult;
    }

    /// <summary>
    /// This is used to check wether the existing data is same with the new data
    /// Avaliable data: TClassification
    /// </summary>
    /// <param name="aCompared"></param>
    /// <returns></returns>
    private bool IsClassificationDetailsDifferent(TClassification aCompared)
    {
      // Reports no change only when both sides are null, or both are set and IsSameData agrees;
      // exactly one null always counts as a change. The held value is read through the
      // ClassificationDetail getter, which returns the same field.
      if (((FClassificationDetail == null) && (aCompared == null)) || (ClassificationDetail != null && aCompared != null && ClassificationDetail.IsSameData(aCompared)))
        return false;
      else
        return true;
    }

    /// <summary>
    /// This is used to check wether the existing data is same with the new data
    /// Avaliable data:FBaselineDetail
    /// </summary>
    /// <param name="aCompared"></param>
    /// <returns></returns>
    private bool IsBaselineDetailsDifferent(TBaselineDetail aCompared)
    {
      // Same rule as the optimization and index comparisons, applied to the held baseline detail.
      bool lResult = false;
      if ((FBaselineDetail == null && aCompared != null) || 
         (FBaselineDetail != null && !FBaselineDetail.IsSameData(aCompared)))
        lResult = true;
      return lResult;
    }
    #endregion // IsDataDifferent

    #region IsClassLifeTime
    /// <summary>
    /// Basic constructor
    /// </summary>
    public HTMLInfo() 
    {
      // Init sets every detail to null, the alert list to empty and each flag to false; no page is
      // built and no event is raised.
      Init();
    }
    /// <summary>
    /// To initialize this class
    /// </summary>
    private void Init()
    {
      FOptimizationDetail = null;
      FIndexRecomDetail = null;
      FClassificationDetail = null;
      FBaselineDetail = null;

      // Starting with an empty list rather than null means a first set of another empty list is no
      // change and builds nothing. A first set of null counts as a change and builds the "<NO_DATA
      // />" alert page.
      FAlert = new List<string>(0);

      FIsAlertUpdated = false;
      FIsClassificationUpdated = false;
      FIsIndexDetailsUpdated = false;
      FIsOptimizationDetailsUpdated = false;
      FIsBaselineDetailsUpdated = false;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Optimization Detail Property : object of TOptimizationDetail 
    /// This change will also update FIsOptimizationDetailsUpdated 
    /// </summary>
    public TOptimizationDetail OptimizationDetail
    {
      get { return FOptimizationDetail; }
      set
      {
        // The comparison must run before the copy below. Afterwards the held value already matches
        // the argument, and the result would always be no change.
        this.FIsOptimizationDetailsUpdated = this.IsOptimizationDetailsDifferent(value);
        // A non-null value is copied through Copy into the held instance, which is created on
        // first use. A null drops the held instance, so the builder writes "<NO_DATA />".
        if (value != null)
        {
          if (FOptimizationDetail == null)
            FOptimizationDetail = new TOptimizationDetail();
          FOptimizationDetail.Copy(value);
        }
        else
          FOptimizationDetail = value;
        

        // Example: setting an equal detail twice builds a page on the first set and none on the
        // second, because the second comparison returns false.
        if (this.IsOptimizationDetailsUpdated)
        {
          this.ToHtml(this.OptimizationDetailToHtml());
        }
      }
    }

    /// <summary>
    /// Index Recommendation Detail Property: object of TIndexRecomDetail
    /// This change will also update FIsIndexDetailsUpdated 
    /// </summary>
    public TIndexRecomDetail IndexRecomDetail
    {
      get { return FIndexRecomDetail; }
      set
      {
        // As for OptimizationDetail: compare first, then copy into the held instance or drop it on
        // null, and build the index page only on a change.
        this.FIsIndexDetailsUpdated = this.IsIndexDetailsDifferent(value);
        if (value != null)
        {
          if (FIndexRecomDetail == null)
            FIndexRecomDetail = new TIndexRecomDetail();
          FIndexRecomDetail.Copy(value);
        }
        else
          FIndexRecomDetail = value;
        
        
        if (this.IsIndexDetailsUpdated)
        {
          this.ToHtml(this.IndexDetailToHtml());
        }
      }
    }

    /// <summary>
    /// Classification Detail Property : object of TClassification 
    /// This change will also update FIsClassificationUpdated
    /// </summary>
    public TClassification ClassificationDetail
    {
      get { return this.FClassificationDetail; }
      set
      {
        // Compared before the assignment for the same reason as in the other setters. The value is
        // then stored by reference, without Copy.
        this.FIsClassificationUpdated = this.IsClassificationDetailsDifferent(value);
        this.FClassificationDetail = value;
        if (this.IsClassificationUpdated)
          this.ToHtml(this.ClassificationInfoToHtml());
      }
    }

    /// <summary>
    /// Alert Details Property: Alert message List
    /// This change will also update FIsAlertUpdated 
    /// </summary>
    public List<string> Alert
    {
      get { return FAlert; }
      set
      {
        // Compared before the copy, while the old and new lists are still apart.
        this.FIsAlertUpdated = this.IsAlertDifferent(value);
        // A new list is made from an array copy of the value, so later additions or removals on
        // the caller's list neither change the held messages nor raise an event.
        if (value != null)
          FAlert = new List<string>(value.ToArray());
        else
          FAlert = value;

        if (this.IsAlertUpdated)
          this.ToHtml(this.ConstructAlertInfoToHtml());
      }
    }

    /// <summary>
    /// Baseline Detail Property : object of TBaselineDetail 
    /// This change will also update FIsBaselineDetailsUpdated 
    /// </summary>
    public TBaselineDetail BaselineDetail
    {
      get { return FBaselineDetail; }
      set
      {
        // Same order as for the optimization detail: compare, then copy or drop, then build the
        // baseline page only on a change.
        this.FIsBaselineDetailsUpdated = this.IsBaselineDetailsDifferent(value);
        if (value != null)
        {
          if (FBaselineDetail == null)
            FBaselineDetail = new TBaselineDetail();
          FBaselineDetail.Copy(value);
        }
        else
          FBaselineDetail = value;
        

        if (this.IsBaselineDetailsUpdated)
        {
          this.ToHtml(this.BaselineDetailToHtml());
        }
      }
    }

    /// <summary>
    /// These read the flags set by the setters and cleared by the builders; see the field comment
    /// for when they can be true.
    /// </summary>
    public bool IsAlertUpdated
    {
      get { return FIsAlertUpdated; }
    }
    public bool IsClassificationUpdated
    {
      get { return FIsClassificationUpdated; }
    }
    public bool IsIndexDetailsUpdated
    {
      get { return FIsIndexDetailsUpdated; }
    }
    public bool IsOptimizationDetailsUpdated
    {
      get { return FIsOptimizationDetailsUpdated; }
    }
    public bool IsBaselineDetailsUpdated
    {
      get { return FIsBaselineDetailsUpdated; }
    }
    #endregion

    #region Method

    #region 1. PageType: Classification
    /// <summary>
    /// Converting the Classification Information into Html Pages and put that on global Classification html Pages
    /// </summary>
    protected THtmlPage ClassificationInfoToHtml()
    {
        THtmlPage lResult = null;
        // Passes the held classification, page index 0 and the EmbedLocalizableText method to
        // TSQL.SQLInfoToXMLs, which returns a list of pages; only one of them is used here.
        List<THtmlPage> lPages = TSQL.SQLInfoToXMLs(HTMLFilePrefix.SingleOptimizer, 0, FClassificationDetail, null, null, null, EmbedLocalizableText);

        //For Classification Information Page only
        int lOptimizationInformationPageIndex = lPages.FindIndex(delegate (THtmlPage page) { return page.PageId == HTMLFilePrefix.SingleOptimizer + ucHtmlSQLInfo.HtmlPageID.SQLInformation.ToString(); });
        // FindIndex gives -1 when no page matches. The result then stays null, and ToHtml raises
        // no event.
        if (lOptimizationInformationPageIndex != -1)
            lResult = lPages[lOptimizationInformationPageIndex];

        // The flag is cleared even when no page was found.
        FIsClassificationUpdated = false;

        return lResult;
    }

    /// <summary>
    /// Converting the Classification Information into Html Pages and put that on global Classification html Pages
    /// Not Singleton !
    /// </summary>
    public void ForceUpdateClassification()
    {
      // Builds and publishes the classification page whether or not the data changed, for example
      // after the held object was changed in place, which the setter cannot see.
      this.ToHtml(this.ClassificationInfoToHtml());
    }
    #endregion

    #region 2. PageType: Alert
    /// <summary>
    /// Converting the Alert Details Information into Html Pages and put that on global Alert Details html Pages
    /// </summary>
    protected THtmlPage ConstructAlertInfoToHtml()
    {
      StringBuilder lResultDoc = null;

      lResultDoc = new StringBuilder();

      // A null or empty list gives the "<NO_DATA />" page rather than an empty Alert element.
      if (this.Alert != null && this.Alert.Count > 0)
      {
        // Writes into the StringBuilder with the shared TXMLOperator.InterWriteSettings. The using
        // block disposes the writer, which flushes the remaining output into lResultDoc before
        // ToString is called below.
        using (XmlWriter xw = XmlWriter.Create(lResultDoc, TXMLOperator.InterWriteSettings))
        {
          xw.WriteStartDocument();
          // Output shape: Alert holds NoteList with one Note per message, each wrapping a Desc,
          // followed by the XSL_Text label block.
          xw.WriteStartElement("Alert");
          {
            xw.WriteStartElement("NoteList");
            {
              // Iterates the held field, which the check above read through the Alert getter that
              // returns the same list.
              foreach (string msg in FAlert)
              {
                xw.WriteStartElement("Note");
                {
                  xw.WriteStartElement("Desc");
                  {
                    // CDATA keeps characters such as < and & in a message from being read as
                    // markup.
                    xw.WriteCData(msg);
                  }
                  xw.WriteEndElement();
                }
                xw.WriteEndElement();
              }
            }
            xw.WriteEndElement();
            // Labels are written inside Alert after NoteList closes, so the stylesheet finds
            // XSL_Text as a sibling of NoteList.
            EmbedLocalizableText(xw);
          }
          xw.WriteEndElement();
          xw.WriteEndDocument();
        }
      }
      else
        lResultDoc = new StringBuilder("<NO_DATA />");

      // The page name is the SingleOptimizer prefix joined to the Alert name from
      // ucHtmlLabInfo.HtmlPageID; subscribers tell pages apart by this id.
      THtmlPage lResult = new THtmlPage(HTMLFilePrefix.SingleOptimizer + ucHtmlLabInfo.HtmlPageID.Alert.ToString());
      lResult.XmlDoc = lResultDoc.ToString();

      // Cleared here, so the flag is false again before ToHtml raises the event.
      FIsAlertUpdated = false;

      return lResult;
    }
    #endregion

    #region Localizable Text
    /// <summary>
    /// Writes the localized labels used by the XSL transformation of the html pages
    /// </summary>
    public static void EmbedLocalizableText(XmlWriter xw)
    {
      // Writes TSQL's shared labels first, then one XSL_Text element with this view's labels as
      // children. The caller must therefore have an element open, and must have written all of
      // that element's attributes before calling this. It is public and static so it can be passed
      // to TSQL.SQLInfoToXMLs as well as called by each builder here.
      TSQL.EmbedLocalizableText(xw);
      xw.WriteStartElement("XSL_Text");
      {
        // Each element name on the left is the key the stylesheet reads, and the rcHTML resource
        // on the right supplies the text. A key and its resource need not share a name, as
        // XSL_SemanticallyequivalentSQLstatements with TotalNumberOfAlternativesEvaluated shows.
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_SQLInformation", rcHTML.SQLInformation);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Classification", rcHTML.Classification);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_ErrorDetails", rcHTML.ErrorDetails);

        // Optimization
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_OptimizationSummary", rcHTML.OptimizationSummary);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_OptimizationDetails", rcHTML.OptimizationDetails);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Intelligencelevel", rcHTML.IntelligenceLevel);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_SemanticallyequivalentSQLstatements", rcHTML.TotalNumberOfAlternativesEvaluated);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_SemanticallyequivalentSQLstatementsSplitRule", rcHTML.SyntaxTransformationQuotaUsed);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_SemanticallyequivalentSQLstatementsHint", rcHTML.HinsQuotaUsed);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Alternativeexecutionplansproduced", rcHTML.NumberOfAlternativesWithDistinctPlanGenerated);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_SQLstatementseliminatedduetoidenticalexecutionplan", rcHTML.NumberOfAlternativesEliminatedBecauseOfIdenticalPlan);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Optimizationstatus", rcHTML.OptimizationStatus);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Warning", rcHTML.Warning);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_WarningDetails", rcHTML.WarningDetails);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_MaximumSyntaxTransformationQuotareached", rcHTML.MaximumSyntaxTransformationQuotaReached);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_MaximumTableJoinPermutationQuotareached", rcHTML.MaximumTableJoinPermutationQuotaReached);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_MaximumTotalHintsQuotareached", rcHTML.MaximumTotalHintsQuotaReached);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_MAXDOPQuotareached", rcHTML.MAXDOPQuotaReached);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_OptimizationTime", rcHTML.OptimizationTime);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_OptimizationTimeDetails", rcHTML.OptimizationTimeDetails);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Optimizationstartedat", rcHTML.OptimizationStartedAt);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Optimizationfinishedat", rcHTML.OptimizationFinishedAt);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Totaloptimizationtime", rcHTML.TotalOptimizationTime);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Averageoptimizationtime", rcHTML.AverageOptimizationTime);

        // Plan generation
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_PlanGenerationSummary", rcHTML.PlanGenerationSummary);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_PlanGenerationDetails", rcHTML.PlanGenerationDetails);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_SemanticallyequivalentSQLstatementsBaseline", rcHTML.QuotaUsedToGenerateAlternatives);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_PlanGenerationStatus", rcHTML.PlanGenerationStatus);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_PlanGenerationTime", rcHTML.PlanGenerationTime);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_PlanGenerationTimeDetails", rcHTML.PlanGenerationTimeDetails);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Plangenerationstartedat", rcHTML.PlanGenerationStartedAt);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Plangenerationfinishedat", rcHTML.PlanGenerationFinishedAt);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Totalplangenerationtime", rcHTML.TotalPlanGenerationTime);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Averageplangenerationtime", rcHTML.AveragePlanGenerationTime);

        // Index
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_IndexSummary", rcHTML.IndexSummary);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_IndexDetails", rcHTML.IndexDetails);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Intelligencelevel", rcHTML.IntelligenceLevel);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Indexeshavebeengenerated", rcHTML.IndexesHaveBeenGenerated);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_IndexSetshavebeengenerated", rcHTML.IndexSetsHaveBeenGenerated);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Indexsetswerecomposedtogeneratedifferentexecutionplans", rcHTML.NumberOfAlternativesWithDistinctPlanGenerated);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Indexsetseliminatedduetoidenticalexecutionplan", rcHTML.NumberOfAlternativesEliminatedBecauseOfIdenticalPlan);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Indexeshavebeenusedinindexsets", rcHTML.IndexesHaveBeenUsedInIndexSets);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Indexesstatus", rcHTML.IndexesStatus);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_MaximumIndexgenerationquotareached", rcHTML.MaximumIndexGenerationQuotaReached);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_MaximumIndexsetgenerationquotareached", rcHTML.MaximumIndexSetGenerationQuotaReached);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_IndexTime", rcHTML.IndexTime);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_IndexTimeDetails", rcHTML.IndexTimeDetails);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Indexstartedat", rcHTML.IndexStartedAt);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Indexfinishedat", rcHTML.IndexFinishedAt);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Totalindextime", rcHTML.TotalIndexTime);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Averageindextime", rcHTML.AverageIndexTime);

        // Alert and page errors
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Notes", rcHTML.Notes);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_AlertDetails", rcHTML.AlertDetails);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_PageErrorInformation", rcHTML.PageErrorInformation);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_ErrorDetails", rcHTML.ErrorDetails);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Title", rcHTML.Title);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Description", rcHTML.Description);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Content", rcHTML.Content);
        LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xw, "XSL_Doesnothaveanypageerrorinformation", rcHTML.DoesNotHaveAnyPageErrorInformation);
      }
      // Closes XSL_Text only; the caller's element stays open, and the caller closes it.
      xw.WriteEndElement();
    }
    #endregion

    #region 3. PageType: Optimization Details
    /// <summary>
    /// Converting the Optimization Details Information into Html Pages and put that on global Optimization Details html Pages
    /// </summary>
    protected THtmlPage OptimizationDetailToHtml()
    {
      StringBuilder lResultDoc = null;
      Hashtable lContent = null;
      IDictionaryEnumerator lContentPair = null;

      lResultDoc = new StringBuilder();

      // Only a held detail is written; otherwise the page holds "<NO_DATA />".
      if (this.OptimizationDetail != null)
      {
        // Values are gathered into a Hashtable and written in one pass as attributes of
        // OptimizationDetails, before the label elements, because XmlWriter rejects attributes
        // once child content exists. Each key may be added once only, since Hashtable.Add throws
        // on a duplicate; the if/else chains below keep that.
        lContent = new Hashtable();

        using (XmlWriter xw = XmlWriter.Create(lResultDoc, TXMLOperator.InterWriteSettings))
        {
          xw.WriteStartDocument();
          xw.WriteStartElement("OptimizationDetails");

          lContent.Add("intelligenceLevel", this.OptimizationDetail.OptIntelligenceLvString);
          // Dates have three cases. LabXML.DefaultClearDateTime shows the N/A text,
          // LabXML.DefaultDateTime leaves the attribute out, and any other value is stored as the
          // DateTime itself. That DateTime is later turned into text by ToString, so its format
          // follows the current culture.
          if (this.OptimizationDetail.StartOptimize == LabXML.DefaultClearDateTime)
            lContent.Add("startOptimize", rcTuningLab.NAStatusStringForSQLDetail);
          else if (this.OptimizationDetail.StartOptimize != LabXML.DefaultDateTime)
            lContent.Add("startOptimize", this.OptimizationDetail.StartOptimize);

          if (this.OptimizationDetail.EndOptimize == LabXML.DefaultClearDateTime)
            lContent.Add("endOptimize", rcTuningLab.NAStatusStringForSQLDetail);
          else if (this.OptimizationDetail.EndOptimize != LabXML.DefaultDateTime)
            lContent.Add("endOptimize", this.OptimizationDetail.EndOptimize);

          // The total time uses the stored duration when it is positive, and otherwise falls back
          // to end minus start when the end is set. For example, a start of 10:00:00 and an end of 10:01:30 show as 1
          // minute 30 seconds in the HMSMS format.
          if (this.OptimizationDetail.StartOptimize != LabXML.DefaultDateTime)
          {
            // Edge case: with a real start, a zero stored duration and an end still at
            // LabXML.DefaultDateTime, no branch matches and no totalOptimizationTime attribute is
            // written.
            if (this.OptimizationDetail.StartOptimize == LabXML.DefaultClearDateTime)
              lContent.Add("totalOptimizationTime", rcTuningLab.NAStatusStringForSQLDetail);
            else if (this.FOptimizationDetail.TotalOptimizationTime.TotalSeconds > 0)
              lContent.Add("totalOptimizationTime", DisplayFormat.ToDisplayHMSMS(this.FOptimizationDetail.TotalOptimizationTime));
            else if (this.OptimizationDetail.EndOptimize == LabXML.DefaultClearDateTime)
              lContent.Add("totalOptimizationTime", rcTuningLab.NAStatusStringForSQLDetail);
            else if (this.OptimizationDetail.EndOptimize != LabXML.DefaultDateTime)
              lContent.Add("totalOptimizationTime", DisplayFormat.ToDisplayHMSMS(this.OptimizationDetail.EndOptimize - this.OptimizationDetail.StartOptimize));
          }
          // A count of -1 leaves the attribute out and -2 shows N/A. The total is also N/A when
          // the status text differs from rcTuningLab.CompleteStatusStringForSQLDetail, so a count
          // of 12 with any other status still shows N/A.
          if (this.OptimizationDetail.TotalSQLGenerated != -1)
          {
            if (this.OptimizationDetail.TotalSQLGenerated == -2 ||
                this.OptimizationDetail.OptimizationStatus != rcTuningLab.CompleteStatusStringForSQLDetail)
              lContent.Add("totalSQLGenerated", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("totalSQLGenerated", TOracleCommon.ChangeNumericFormat(this.FOptimizationDetail.TotalSQLGenerated, false));
          }
          // The split rule count checks only for -2, not the status.
          if (this.OptimizationDetail.SplitRuleSQLGenerated != -1)
          {
            if (this.OptimizationDetail.SplitRuleSQLGenerated == -2)
              lContent.Add("splitRuleSQLGenerated", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("splitRuleSQLGenerated", TOracleCommon.ChangeNumericFormat(this.FOptimizationDetail.SplitRuleSQLGenerated, false));
          }
          // Here -1 and -2 both give N/A, so hintSQLGenerated is always present, unlike the other
          // counts.
          if (this.OptimizationDetail.HintSQLGenerated == -1 ||
              this.OptimizationDetail.HintSQLGenerated == -2)
            lContent.Add("hintSQLGenerated", rcTuningLab.NAStatusStringForSQLDetail);
          else
            lContent.Add("hintSQLGenerated", TOracleCommon.ChangeNumericFormat(this.FOptimizationDetail.HintSQLGenerated, false));
          if (this.OptimizationDetail.TotalSQLRemain != -1)
          {
            if (this.FOptimizationDetail.TotalSQLRemain == -2)
              lContent.Add("totalSQLRemain", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("totalSQLRemain", TOracleCommon.ChangeNumericFormat(this.FOptimizationDetail.TotalSQLRemain, false));
          }
          // Written only when both the total and the remaining count are present. It is N/A if
          // either is -2 or the status is not complete; the number shown is TotalSQLEliminated
          // from the detail, not computed here.
          if (this.OptimizationDetail.TotalSQLGenerated != -1 &&
              this.FOptimizationDetail.TotalSQLRemain != -1)
          {
            if (this.OptimizationDetail.TotalSQLGenerated == -2 ||
                this.FOptimizationDetail.TotalSQLRemain == -2 ||
                this.OptimizationDetail.OptimizationStatus != rcTuningLab.CompleteStatusStringForSQLDetail)
              lContent.Add("totalSQLDifferentPlan", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("totalSQLDifferentPlan", TOracleCommon.ChangeNumericFormat(this.FOptimizationDetail.TotalSQLEliminated, false));
          }

          // True when any of the four quota flags is set. Like every value here, it becomes "True"
          // or "False" through ToString when written.
          lContent.Add("showWarning", this.FOptimizationDetail.JoinPathQuota ||
                                           this.FOptimizationDetail.ParallelQuota ||
                                           this.FOptimizationDetail.HintsQuota ||
                                           this.FOptimizationDetail.SQLRulesQuota);
          lContent.Add("SQLRulesQuota", this.FOptimizationDetail.SQLRulesQuota);
          lContent.Add("totalSQLRulesQuota", this.FOptimizationDetail.intTotalSQLRulesQuota);
          // JoinPathQuota and HintsQuota are stored as strings and the other flags as booleans.
          // All of them reach the attribute through ToString, so the text is the same.
          lContent.Add("joinPathQuota", this.FOptimizationDetail.JoinPathQuota.ToString());
          lContent.Add("totalJoinPathQuota", this.FOptimizationDetail.intTotalJoinPathQuota);
          lContent.Add("hintsQuota", this.FOptimizationDetail.HintsQuota.ToString());
          lContent.Add("totalHintsQuota", this.FOptimizationDetail.intTotalHintsQuota);
          lContent.Add("parallelQuota", this.FOptimizationDetail.ParallelQuota);
          lContent.Add("totalParallelQuota", this.FOptimizationDetail.intTotalParallelQuota);
          // A missing status is shown as the N/A text. A null value in the table would throw at
          // Value.ToString below.
          if (this.FOptimizationDetail.OptimizationStatus != null)
            lContent.Add("optimizationStatus", this.FOptimizationDetail.OptimizationStatus);
          else
            lContent.Add("optimizationStatus", rcTuningLab.NAStatusStringForSQLDetail);


          // Hashtable enumeration order is not defined, so attribute order can vary; the
          // stylesheet has to read attributes by name.
          lContentPair = lContent.GetEnumerator();
          while (lContentPair.MoveNext())
          {
            xw.WriteAttributeString(lContentPair.Key.ToString(), lContentPair.Value.ToString());
          }
          // Labels follow the attributes inside OptimizationDetails.
          EmbedLocalizableText(xw);
          xw.WriteEndElement();
          xw.WriteEndDocument();
        }
      }
      else
        lResultDoc = new StringBuilder("<NO_DATA />");
      // Page name is the SingleOptimizer prefix joined to the OptimizationDetails name from
      // ucHtmlLabInfo.HtmlPageID.
      THtmlPage lResult = new THtmlPage(HTMLFilePrefix.SingleOptimizer + ucHtmlLabInfo.HtmlPageID.OptimizationDetails.ToString());
      lResult.XmlDoc = lResultDoc.ToString();

      // Cleared before ToHtml raises the event, as in the other builders.
      FIsOptimizationDetailsUpdated = false;

      if (lContent != null)
        lContent.Clear();
      lContent = null;
      return lResult;
    }
    #endregion

    #region 4. PageType: IndexDetails
    /// <summary>
    /// Converting the Index Details Information into Html Pages and put that on global Index Details html Pages
    /// </summary>
    protected THtmlPage IndexDetailToHtml()
    {
      StringBuilder lResultDoc = null;
      Hashtable lContent = null;
      IDictionaryEnumerator lContentPair = null;

      lResultDoc = new StringBuilder();

      // Only a held detail is written; otherwise the page holds "<NO_DATA />".
      if (this.IndexRecomDetail != null)
      {
        lContent = new Hashtable();
        using (XmlWriter xw = XmlWriter.Create(lResultDoc, TXMLOperator.InterWriteSettings))
        {
          xw.WriteStartDocument();
          xw.WriteStartElement("IndexDetails");

          // Follows the optimization page's pattern: values go into a Hashtable and become
          // attributes of IndexDetails before the label block. LabXML.DefaultClearDateTime shows
          // N/A, and LabXML.DefaultDateTime leaves a date out.
          lContent.Add("intelligenceLevel", this.FIndexRecomDetail.IdxIntelligenceLvString);
          if (this.FIndexRecomDetail.StartIndexing == LabXML.DefaultClearDateTime)
            lContent.Add("startIndex", rcTuningLab.NAStatusStringForSQLDetail);
          else if (this.FIndexRecomDetail.StartIndexing != LabXML.DefaultDateTime)
            lContent.Add("startIndex", this.FIndexRecomDetail.StartIndexing);

          if (this.FIndexRecomDetail.EndIndexing == LabXML.DefaultClearDateTime)
            lContent.Add("endIndex", rcTuningLab.NAStatusStringForSQLDetail);
          else if (this.FIndexRecomDetail.EndIndexing != LabXML.DefaultDateTime)
            lContent.Add("endIndex", this.FIndexRecomDetail.EndIndexing);
          // As on the optimization page, the index total time needs both start and end to be set,
          // and shows N/A if either one is cleared.
          if (this.FIndexRecomDetail.StartIndexing != LabXML.DefaultDateTime &&
              this.FIndexRecomDetail.EndIndexing != LabXML.DefaultDateTime)
          {
            if (this.FIndexRecomDetail.StartIndexing == LabXML.DefaultClearDateTime ||
                this.FIndexRecomDetail.EndIndexing == LabXML.DefaultClearDateTime)
              lContent.Add("totalIndexTime", rcTuningLab.NAStatusStringForSQLDetail);
            else if (this.FIndexRecomDetail.TotalIndexTime.TotalSeconds > 0)
              lContent.Add("totalIndexTime", DisplayFormat.ToDisplayHMSMS(this.FIndexRecomDetail.TotalIndexTime));
            else
              lContent.Add("totalIndexTime", DisplayFormat.ToDisplayHMSMS(this.FIndexRecomDetail.EndIndexing - this.FIndexRecomDetail.StartIndexing));
          }
          // -1 leaves the attribute out and -2 shows N/A; this count does not depend on the
          // status.
          if (this.FIndexRecomDetail.NoofIdxInvestigate != -1)
          {
            if (this.FIndexRecomDetail.NoofIdxInvestigate == -2)
              lContent.Add("noofIdxInvestigate", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("noofIdxInvestigate", TOracleCommon.ChangeNumericFormat(this.FIndexRecomDetail.NoofIdxInvestigate, false));
          }
          // The NoofIdxSetwithAltPlan count is written under the key noofIdxSetInvestigate, and
          // only -2 turns it into N/A.
          if (this.FIndexRecomDetail.NoofIdxSetwithAltPlan != -1)
          {
            if (this.FIndexRecomDetail.NoofIdxSetwithAltPlan == -2)
              lContent.Add("noofIdxSetInvestigate", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("noofIdxSetInvestigate", TOracleCommon.ChangeNumericFormat(this.FIndexRecomDetail.NoofIdxSetwithAltPlan, false));
          }

          // Also N/A when IndexStatus differs from the complete status text, so a finished count
          // under any other status is not shown.
          if (this.FIndexRecomDetail.NoofIdxSetUniquePlan != -1)
          {
            if (this.FIndexRecomDetail.NoofIdxSetUniquePlan == -2 ||
                this.FIndexRecomDetail.IndexStatus != rcTuningLab.CompleteStatusStringForSQLDetail)
              lContent.Add("noofIdxSetUniquePlan", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("noofIdxSetUniquePlan", TOracleCommon.ChangeNumericFormat(this.FIndexRecomDetail.NoofIdxSetUniquePlan, false));
          }
          // This attribute is present when NoofIdxSetwithAltPlan is not -1. Its N/A test reads
          // NoofIdxSetUniquePlan and the status, and the number written is
          // CorrectNoofIdxSetwithAltPlan.
          if (this.FIndexRecomDetail.NoofIdxSetwithAltPlan != -1)
          {
            if (this.FIndexRecomDetail.NoofIdxSetUniquePlan == -2 ||
                this.FIndexRecomDetail.IndexStatus != rcTuningLab.CompleteStatusStringForSQLDetail)
              lContent.Add("noofIdxSetwithAltPlan", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("noofIdxSetwithAltPlan", TOracleCommon.ChangeNumericFormat(this.FIndexRecomDetail.CorrectNoofIdxSetwithAltPlan, false));
          }
          // Same -1, -2 and status rules as the unique plan count.
          if (this.FIndexRecomDetail.NoofIdxUsedforAltPlan != -1)
          {
            if (this.FIndexRecomDetail.NoofIdxUsedforAltPlan == -2 ||
                this.FIndexRecomDetail.IndexStatus != rcTuningLab.CompleteStatusStringForSQLDetail)
              lContent.Add("noofIdxUsedforAltPlan", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("noofIdxUsedforAltPlan", TOracleCommon.ChangeNumericFormat(this.FIndexRecomDetail.NoofIdxUsedforAltPlan, false));
          }
          // A missing status is shown as the N/A text, keeping nulls out of the table.
          if (this.FIndexRecomDetail.IndexStatus != null)
            lContent.Add("indexStatus", this.FIndexRecomDetail.IndexStatus);
          else
            lContent.Add("indexStatus", rcTuningLab.NAStatusStringForSQLDetail);

          // True when either of the two investigation quota flags is set.
          lContent.Add("showWarning", this.FIndexRecomDetail.IdxInvestageQuota ||
                                 this.FIndexRecomDetail.IdxSetInvestageQuota);
          lContent.Add("idxInvestageQuota", this.FIndexRecomDetail.IdxInvestageQuota);
          lContent.Add("totalIdxInvestageQuota", this.FIndexRecomDetail.TotalIdxInvestageQuota);
          lContent.Add("idxSetInvestageQuota", this.FIndexRecomDetail.IdxSetInvestageQuota);
          lContent.Add("totalIdxSetInvestageQuota", this.FIndexRecomDetail.TotalIdxSetInvestageQuota);

          // Attribute order follows the Hashtable and is not fixed.
          lContentPair = lContent.GetEnumerator();
          while (lContentPair.MoveNext())
          {
            xw.WriteAttributeString(lContentPair.Key.ToString(), lContentPair.Value.ToString());
          }
          EmbedLocalizableText(xw);
          xw.WriteEndElement();
          xw.WriteEndDocument();
        }
      }
      else
        lResultDoc = new StringBuilder("<NO_DATA />");

      // Page name is the SingleOptimizer prefix joined to the IndexDetails name from
      // ucHtmlLabInfo.HtmlPageID.
      THtmlPage lResult = new THtmlPage(HTMLFilePrefix.SingleOptimizer + ucHtmlLabInfo.HtmlPageID.IndexDetails.ToString());
      lResult.XmlDoc = lResultDoc.ToString();

      // Cleared before the event fires.
      FIsIndexDetailsUpdated = false;

      return lResult;
    }
    #endregion

    #region 5. PageType: Baseline Details
    /// <summary>
    /// Converting the Baseline Details Information into Html Pages and put that on global Baseline Details html Pages
    /// </summary>
    protected THtmlPage BaselineDetailToHtml()
    {
      StringBuilder lResultDoc = null;
      Hashtable lContent = null;
      IDictionaryEnumerator lContentPair = null;

      lResultDoc = new StringBuilder();

      // Only a held detail is written; otherwise the page holds "<NO_DATA />".
      if (this.BaselineDetail != null)
      {
        lContent = new Hashtable();
        using (XmlWriter xw = XmlWriter.Create(lResultDoc, TXMLOperator.InterWriteSettings))
        {
          xw.WriteStartDocument();
          xw.WriteStartElement("BaselineDetails");

          // Built like the optimization page, with two differences. The total time needs both
          // start and end to differ from LabXML.DefaultDateTime, and there are no split rule or
          // hint counts.
          lContent.Add("intelligenceLevel", this.FBaselineDetail.OptIntelligenceLvString);
          if (this.BaselineDetail.StartBaseline == LabXML.DefaultClearDateTime)
            lContent.Add("startBaseline", rcTuningLab.NAStatusStringForSQLDetail);
          else if (this.BaselineDetail.StartBaseline != LabXML.DefaultDateTime)
            lContent.Add("startBaseline", this.BaselineDetail.StartBaseline);

          if (this.FBaselineDetail.EndBaseline == LabXML.DefaultClearDateTime)
            lContent.Add("endBaseline", rcTuningLab.NAStatusStringForSQLDetail);
          else if (this.FBaselineDetail.EndBaseline != LabXML.DefaultDateTime)
            lContent.Add("endBaseline", this.FBaselineDetail.EndBaseline);
          if (this.FBaselineDetail.StartBaseline != LabXML.DefaultDateTime &&
              this.FBaselineDetail.EndBaseline != LabXML.DefaultDateTime)
          {
            // Either date cleared gives N/A. Otherwise a positive stored TotalBaselineTime wins;
            // with zero stored, a start of 10:00:00 and an end of 10:02:15 show the 2 minutes 15
            // seconds difference in the HMSMS format.
            if (this.FBaselineDetail.StartBaseline == LabXML.DefaultClearDateTime ||
                this.FBaselineDetail.EndBaseline == LabXML.DefaultClearDateTime)
              lContent.Add("totalBaselineTime", rcTuningLab.NAStatusStringForSQLDetail);
            else if (this.FBaselineDetail.TotalBaselineTime.TotalSeconds > 0)
              lContent.Add("totalBaselineTime", DisplayFormat.ToDisplayHMSMS(this.FBaselineDetail.TotalBaselineTime));
            else
              lContent.Add("totalBaselineTime", DisplayFormat.ToDisplayHMSMS(this.FBaselineDetail.EndBaseline - this.FBaselineDetail.StartBaseline));
          }

          // N/A for -2, or when BaselineStatus is not the complete status text.
          if (this.BaselineDetail.TotalSQLGenerated != -1)
          {
            if (this.BaselineDetail.TotalSQLGenerated == -2 ||
                this.BaselineDetail.BaselineStatus != rcTuningLab.CompleteStatusStringForSQLDetail)
              lContent.Add("totalSQLGenerated", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("totalSQLGenerated", TOracleCommon.ChangeNumericFormat(this.FBaselineDetail.TotalSQLGenerated, false));
          }
          // The remaining count checks only for -2, not the status.
          if (this.BaselineDetail.TotalSQLRemain != -1)
          {
            if (this.BaselineDetail.TotalSQLRemain == -2)
              lContent.Add("totalSQLRemain", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("totalSQLRemain", TOracleCommon.ChangeNumericFormat(this.FBaselineDetail.TotalSQLRemain, false));
          }
          // Needs both the total and the remaining count present. It is N/A if either is -2 or the
          // status is not complete; otherwise it shows TotalSQLEliminated.
          if (this.BaselineDetail.TotalSQLGenerated != -1 &&
              this.FBaselineDetail.TotalSQLRemain != -1)
          {
            if (this.BaselineDetail.TotalSQLGenerated == -2 ||
                this.FBaselineDetail.TotalSQLRemain == -2 ||
                this.FBaselineDetail.BaselineStatus != rcTuningLab.CompleteStatusStringForSQLDetail)
              lContent.Add("totalSQLDifferentPlan", rcTuningLab.NAStatusStringForSQLDetail);
            else
              lContent.Add("totalSQLDifferentPlan", TOracleCommon.ChangeNumericFormat(this.FBaselineDetail.TotalSQLEliminated, false));
          }

          // A missing status is shown as the N/A text.
          if (this.FBaselineDetail.BaselineStatus != null)
            lContent.Add("baselineStatus", this.FBaselineDetail.BaselineStatus);
          else
            lContent.Add("baselineStatus", rcTuningLab.NAStatusStringForSQLDetail);

          // True when any of the four quota flags is set; written as "True" or "False".
          lContent.Add("showWarning", this.FBaselineDetail.JoinPathQuota ||
                                          this.FBaselineDetail.ParallelQuota ||
                                          this.FBaselineDetail.HintsQuota ||
                                          this.FBaselineDetail.SQLRulesQuota);
          lContent.Add("SQLRulesQuota", this.FBaselineDetail.SQLRulesQuota);
          lContent.Add("totalSQLRulesQuota", this.FBaselineDetail.intTotalSQLRulesQuota);
          lContent.Add("joinPathQuota", this.FBaselineDetail.JoinPathQuota.ToString());
          lContent.Add("totalJoinPathQuota", this.FBaselineDetail.intTotalJoinPathQuota);
          lContent.Add("hintsQuota", this.FBaselineDetail.HintsQuota.ToString());
          lContent.Add("totalHintsQuota", this.FBaselineDetail.intTotalHintsQuota);
          lContent.Add("parallelQuota", this.FBaselineDetail.ParallelQuota);
          lContent.Add("totalParallelQuota", this.FBaselineDetail.intTotalParallelQuota);

          // Attribute order follows the Hashtable and is not fixed.
          lContentPair = lContent.GetEnumerator();
          while (lContentPair.MoveNext())
          {
            xw.WriteAttributeString(lContentPair.Key.ToString(), lContentPair.Value.ToString());
          }
          EmbedLocalizableText(xw);
          xw.WriteEndElement();
          xw.WriteEndDocument();
        }
      }
      else
        lResultDoc = new StringBuilder("<NO_DATA />");


      // Page name is the SingleOptimizer prefix joined to the BaselineDetails name from
      // ucHtmlLabInfo.HtmlPageID.
      THtmlPage lResult = new THtmlPage(HTMLFilePrefix.SingleOptimizer + ucHtmlLabInfo.HtmlPageID.BaselineDetails.ToString());
      lResult.XmlDoc = lResultDoc.ToString();

      // Cleared before the event fires.
      FIsBaselineDetailsUpdated = false;

      if (lContent != null)
        lContent.Clear();
      lContent = null;
      return lResult;
    }
    #endregion

    #region Common
    /// <summary>
    /// Common operation after finish updateing html pages
    /// Calling form internal and external methods
    /// </summary>
    protected void ToHtml(THtmlPage aPage)
    {
      // A null page, as from a classification build that found no matching page, raises nothing.
      if (aPage != null)
      {
          List<THtmlPage> lPages = new List<THtmlPage>();
          lPages.Add(aPage);
          // Fires only when there is a subscriber. The list is emptied once the handlers return,
          // so a handler that keeps pages must copy them out of the list.
          if (lPages.Count > 0 && OnUpdateHtml != null)
            OnUpdateHtml(HTMLFilePrefix.SingleOptimizer, lPages);
          lPages.Clear();
          lPages = null;
      }
    }
    #endregion

    #endregion

    #region PublicProc
    /// <summary>
    /// To clear all data instance information
    /// </summary>
    public void ClearData()
    {
      // Resets everything, with the alert list back to empty, and raises no event. Pages already
      // shown stay until a later set or refresh.
      Init();
    }

    public void ClearSessionData()
    {
      // Drops the three detail objects and their flags but keeps the alert list and the
      // classification, and raises no event. After this, setting a non-null detail always counts
      // as a change, since nothing is held.
      FOptimizationDetail = null;
      FIndexRecomDetail = null;
      FBaselineDetail = null;

      FIsIndexDetailsUpdated = false;
      FIsOptimizationDetailsUpdated = false;
      FIsBaselineDetailsUpdated = false;

    }

    public void RefreshOptimizationDetail()
    {
      // Builds and publishes the optimization page without comparing; it holds "<NO_DATA />" if
      // nothing is held, for instance after ClearSessionData.
      ToHtml(OptimizationDetailToHtml());
    }
    public void RefreshIndexDetail()
    {
      // Same as RefreshOptimizationDetail, for the index page.
      ToHtml(IndexDetailToHtml());
    }
    public void RefreshBaselineDetail()
    {
      // Same as RefreshOptimizationDetail, for the baseline page.
      ToHtml(BaselineDetailToHtml());
    }
    #endregion
 }
}
