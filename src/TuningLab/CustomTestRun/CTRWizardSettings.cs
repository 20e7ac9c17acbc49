/*
 * Holds the custom test run wizard's choice of next step.
 */
namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun {
  public class CTRWizardSettings {
    public CTRWhatsNext WhatsNext { get; set; }

  }

}
