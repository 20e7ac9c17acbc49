/*
 * Tracks what the setup wizard changed: SQL selections added or removed, bind variables added,
 * bind sets added, deleted, modified or renamed, and the last test run method.
 */
namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun {
  using System.Collections.Generic;
  public class CTRWizardSettingsDataChange {
    public List<int> SetupSQLSelectionAdd { get; set; }
    public List<int> SetupSQLSelectionDel { get; set; }
    public List<int> SetupBindVarAdd { get; set; }
    public List<int> SetupBindSetAdd { get; set; }
    public List<int> SetupBindSetDel { get; set; }
    public List<string> SetupBindSetDelName { get; set; }
    public List<int> SetupBindSetMod { get; set; }
    public List<int> SetupBindSetNameMod { get; set; }

    public string LastTestRunMethod { get; set; }
    /// <summary>
    /// Every list starts null, so readers must check before use; only the method string starts
    /// non-null, as empty.
    /// </summary>
    public CTRWizardSettingsDataChange() {
      SetupSQLSelectionAdd = null;
      SetupSQLSelectionDel = null;
      SetupBindVarAdd = null;
      SetupBindSetAdd = null;
      SetupBindSetDel = null;
      SetupBindSetMod = null;
      SetupBindSetNameMod = null;
      SetupBindSetDelName = null;
      LastTestRunMethod = string.Empty;
    }
    /// <summary>
    /// Empties existing lists in place and leaves null ones null; anything else holding the same
    /// list objects sees them emptied too.
    /// </summary>
    public void ClearChanges() {
      if (SetupSQLSelectionAdd != null) {
        SetupSQLSelectionAdd.Clear();
      }
      if (SetupSQLSelectionDel != null) {
        SetupSQLSelectionDel.Clear();
      }
      if (SetupBindVarAdd != null) {
        SetupBindVarAdd.Clear();
      }
      if (SetupBindSetAdd != null) {
        SetupBindSetAdd.Clear();
      }
      if (SetupBindSetDel != null) {
        SetupBindSetDel.Clear();
      }
      if (SetupBindSetMod != null) {
        SetupBindSetMod.Clear();
      }
      if (SetupBindSetNameMod != null) {
        SetupBindSetNameMod.Clear();
      }
      if (SetupBindSetDelName != null) {
        SetupBindSetDelName.Clear();
      }
      LastTestRunMethod = string.Empty;
    }
  }
}
