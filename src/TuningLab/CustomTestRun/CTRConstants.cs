/*
 * Collects the fixed strings the custom test run screens share: keys that tag setup wizard summary
 * lines by kind of change (alternative added or deleted, bind set added, deleted, modified or
 * renamed), a UI skin name, and the file names of XML layout files for the setup and result
 * summary grids, docks and plan view. The wizard keys are compile-time constants, while the file
 * names are writable static fields.
 */
namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun {
  public class CTRConstants {
    public const string SetUpWizardSummaryLine_Alt_Add = "AltAdd";
    public const string SetUpWizardSummaryLine_Alt_Del = "AltDel";
    public const string SetUpWizardSummaryLine_BindSet_Add = "BindSetAdd";
    public const string SetUpWizardSummaryLine_BindSet_Del = "BindSetDel";
    public const string SetUpWizardSummaryLine_BindSet_Mod = "BindSetMod";
    public const string SetUpWizardSummaryLine_BindSetName_Mod = "BindSetNameMod";
    public const string SkinName_Office2013 = "Office 2013";
    public static string QueueTuningCTRSetupSQLGrid = "QueueTuningCTRSetupSQLGrid.xml";
    public static string QueueTuningCTRSetupSQLGridExaData = "QueueTuningCTRSetupSQLGridExaData.xml";
    public static string QueueTuningCTRSetupSQLDock = "QueueTuningCTRSetupSQLDock.xml";
    public static string QueueTuningCTRSetupSQLPlan = "QueueTuningCTRSetupSQLPlan.xml";
    public static string QueueTuningCTRSetupBindDock = "QueueTuningCTRSetupBindDock.xml";
    public static string QueueTuningCTRResultSummaryDock = "QueueTuningCTRResultSummaryDock.xml";
    public static string QueueTuningCTRResultSummaryGridScenario = "QueueTuningCTRResultSummaryGridScenario.xml";
    public static string QueueTuningCTRResultSummaryGridBindSet = "QueueTuningCTRResultSummaryGridBindSet.xml";
    /// <summary>
    /// Grids that show bind sets come in a plain and an Exadata variant, as does the setup SQL
    /// grid.
    /// </summary>
    public static string QueueTuningCTRResultSummaryGridBindSet_Exadata = "QueueTuningCTRResultSummaryGridBindSet_Exadata.xml";
    public static string QueueTuningCTRSetupWizardGridScenario = "QueueTuningCTRSetupWizardGridScenario.xml";
    public static string QueueTuningCTRSetupWizardGridBindSet = "QueueTuningCTRSetupWizardGridBindSet.xml";
    public static string QueueTuningCTRSetupWizardGridBindSet_Exadata = "QueueTuningCTRSetupWizardGridBindSet_Exadata.xml";
  }
}
