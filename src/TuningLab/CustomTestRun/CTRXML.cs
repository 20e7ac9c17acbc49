/*
 * Converts custom test run session data and chart preferences to and from XML. On the write side,
 * one CustomTestRun element is produced, and the UI command decides which children it holds. On
 * the read side, FromXML walks a forward-only reader and passes each recognised start element to a
 * Read helper, most often through a subtree reader so that the helper's own do/while loop stops at
 * that element's end. The helpers keep a "current" scenario, bind set or bind var that later child
 * elements fill in, so a parent must come before its children. Bind values are positional: slot j
 * of a bind set's Values belongs to slot j of BindVars. The CTRPref pair turns chart settings into
 * a standalone XML string and reads them back.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// Static holder of the extension methods and the private readers and writers they call; it
    /// keeps no state of its own between calls.
    /// </summary>
    public static class CTRXML
    {
        /// <summary>
        /// The caller owns the writer, which must be at a point where an element may start. Each if
        /// block adds children for one command. A command that matches no block still yields an
        /// empty CustomTestRun element, which is closed at the end.
        /// </summary>
        public static void ToXML(this CTRSessionData sd, XmlWriter _Writer, TLabUIActions aCommand)
        {
            _Writer.WriteStartElement("CustomTestRun");

            if (TLabUIActions.LabCTRSetupSQLSaveSelection == aCommand)
            {
                // The attribute has to be written while the CustomTestRun start tag is still open,
                // that is, before the child element starts. It carries Boolean.ToString text,
                // "True" or "False".
                _Writer.WriteAttributeString("ctr_editmode", CTRStageUtil.Is(sd.Stage, CTRMode.Edit).ToString());
                _Writer.WriteStartElement("SetupSQLSelection");
                // Every id is followed by a comma, so the list [3, 7] becomes "3,7,". FromXML
                // splits with RemoveEmptyEntries, so the trailing comma is dropped again.
                // SetupSQLSelection must not be null here.
                var selectedIds = new System.Text.StringBuilder();
                foreach (var id in sd.SetupSQLSelection)
                {
                    selectedIds.Append(id);
                    selectedIds.Append(',');
                }
                // WriteRaw does no escaping, which works only because the text holds nothing but
                // digits, minus signs and commas.
                _Writer.WriteRaw(selectedIds.ToString());
                _Writer.WriteEndElement();
            }

            if (TLabUIActions.LabCTRSetupBindSaveBindSets == aCommand)
            {
                // Same edit mode flag as for the SQL selection, again written before any child
                // element opens.
                _Writer.WriteAttributeString("ctr_editmode", CTRStageUtil.Is(sd.Stage, CTRMode.Edit).ToString());
                // Writes the whole bind variable and bind set tree, in the shape that
                // ReadBindVarSets expects.
                WriteBindVarSets(_Writer, sd);
            }

            if (TLabUIActions.LabCTRSetupWizardSaveSettings == aCommand)
            {
                // Only the WhatsNext choice is saved for the wizard.
                WriteWizardSettings(_Writer, sd);
            }

            // A run and a change of bind set status name the scenarios and the bind sets of each.
            if (sd.HasTestRunArguments() && (aCommand == TLabUIActions.LabCTRTestRun || aCommand == TLabUIActions.LabMultiBindSetExecuteScenarios
                || aCommand == TLabUIActions.LabMultiBindSetExecuteSpecialScenarios || aCommand == TLabUIActions.LabCTRChangeBindSetStatus))
            {
                // Calls the overload that writes a Scenarios element with one Scenario per key of
                // IDList, with the bind set status applied to every value set when it is given.
                ToXML(_Writer, sd.CommandArguments.IDList, sd.CommandArguments.BindSetStatus);
            }

            if (TLabUIActions.LabCTRSaveUserData == aCommand)
            {
                _Writer.WriteStartElement("UserData");
                // The user text is HTML-encoded and then wrapped in CDATA. FromXML reads it back
                // with readNodeValue into UserData.
                _Writer.WriteCData(TXMLOperator.HtmlEncode(sd.UserData));
                _Writer.WriteEndElement();
            }
            // Closes CustomTestRun whichever branches ran.
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Writes the wizard settings element with a single WhatsNext attribute; ReadWizardSettings
        /// reads that same attribute back.
        /// </summary>
        static void WriteWizardSettings(XmlWriter _Writer, CTRSessionData sd)
        {
            _Writer.WriteStartElement(ConstLabCommon.XML_WizardSettings);
            _Writer.WriteAttributeString(ConstLabCommon.XML_WhatsNext, CTRString.StringFrom(sd.WizardSettings.WhatsNext));

            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Layout: MultiBindVarSets holds Binds with one Bind per variable, then the value sets
        /// with name, flag, modify flag and values for each set, then the stored engine scenarios
        /// markup. ReadBindVarSets needs Binds to come before the value sets, and this order meets
        /// that need.
        /// </summary>
        static void WriteBindVarSets(XmlWriter _Writer, CTRSessionData sd)
        {
            _Writer.WriteStartElement("MultiBindVarSets");

            _Writer.WriteStartElement("Binds");
            foreach (CTRBindVar bindvar in sd.BindVarSets.BindVars)
            {
                _Writer.WriteStartElement("Bind");
                {
                    // ReadBindVars parses id and refcount with Int32.Parse, so both must stay
                    // plain integers.
                    _Writer.WriteAttributeString(ConstOraCommon.XML_bid, bindvar.ID.ToString());
                    _Writer.WriteAttributeString(ConstOraCommon.XML_refcount, bindvar.RefCount.ToString());

                    // Name and datatype are HTML-encoded inside CDATA, the same treatment user
                    // data gets.
                    _Writer.WriteStartElement("Name");
                    _Writer.WriteCData(TXMLOperator.HtmlEncode(bindvar.Name));
                    _Writer.WriteEndElement();
                    _Writer.WriteStartElement("Datatype");
                    _Writer.WriteCData(TXMLOperator.HtmlEncode(bindvar.DataType));
                    _Writer.WriteEndElement();
                }
                _Writer.WriteEndElement();
            }
            _Writer.WriteEndElement();

            _Writer.WriteStartElement(ConstOraCommon.XML_ValueSets);
            // The last set index round-trips into LastSerial through ReadBindSets.
            _Writer.WriteAttributeString(ConstOraCommon.XML_LastSetIndex, sd.BindVarSets.LastSerial.ToString());

            foreach (CTRBindSet bindset in sd.BindVarSets.BindSets)
            {
                _Writer.WriteStartElement(ConstOraCommon.XML_ValueSet);
                // bsid is the key ReadBindSets sorts on after reading.
                _Writer.WriteAttributeString(ConstOraCommon.XML_bsid, bindset.ID.ToString());

                _Writer.WriteStartElement(ConstOraCommon.XML_BindSetName);
                _Writer.WriteCData(TXMLOperator.HtmlEncode(bindset.Name));
                _Writer.WriteEndElement();

                _Writer.WriteStartElement(ConstOraCommon.XML_BindSetFlag);
                // The flag is written as its integer text. On reading, text that is not an integer
                // turns the flag into -1.
                _Writer.WriteCData(TXMLOperator.HtmlEncode(bindset.Flag.ToString()));
                _Writer.WriteEndElement();

                _Writer.WriteStartElement(ConstOraCommon.XML_BindSetModifyFlag);
                // Modified becomes "1" or "0". ReadBindSets treats only 1 as true, so any other
                // number reads back as unmodified.
                if (bindset.Modified)
                {
                    _Writer.WriteCData(TXMLOperator.HtmlEncode(1.ToString()));
                }
                else
                {
                    _Writer.WriteCData(TXMLOperator.HtmlEncode(0.ToString()));
                }
                _Writer.WriteEndElement();

                _Writer.WriteStartElement(ConstOraCommon.XML_BindValues);

                // The engine hash rides on the values element and is read back into EngineHash.
                _Writer.WriteAttributeString(ConstOraCommon.XML_hashvalue, bindset.EngineHash.ToString());
                // The loop runs over the set's Values but takes the variable from BindVars[j],
                // because values are positional. BindVars must therefore have at least as many
                // entries as Values.
                for (int j = 0; j < bindset.Values.Count; j++)
                {
                    _Writer.WriteStartElement("BindValue");

                    CTRBindVar bindvar = sd.BindVarSets.BindVars[j];

                    _Writer.WriteAttributeString(ConstOraCommon.XML_bid, bindvar.ID.ToString());
                    string value = bindset.Values[j];
                    // nullable is "True" for both null and "". On reading, True stores
                    // string.Empty whatever the CDATA holds, so a null value comes back as "".
                    _Writer.WriteAttributeString(ConstOraCommon.XML_nullable, string.IsNullOrEmpty(value).ToString());


                    _Writer.WriteCData(TXMLOperator.HtmlEncode(value));

                    _Writer.WriteEndElement();
                }
                _Writer.WriteEndElement();

                _Writer.WriteEndElement();
            }
            _Writer.WriteEndElement();

            // The stored Scenarios markup is written back unescaped, exactly as ReadBindVarSets
            // captured it with ReadOuterXml. It must be well-formed XML or it would break the
            // document.
            _Writer.WriteRaw(sd.BindVarSets.EngineScenariosNode);

            _Writer.WriteEndElement();
        }


        /// <summary>
        /// The do/while checks the current node before the first Read, so the element the reader
        /// starts on is handled too. MoveToContent skips whitespace, comments and processing
        /// instructions. Elements with no matching branch are simply stepped into, so their
        /// children are still visited. rawXML is passed through for plan parsing.
        /// </summary>
        public static void FromXML(this CTRSessionData sd, XmlReader reader, string rawXML)
        {
            do
            {
                reader.MoveToContent();

                if (reader.IsStartElement("SetupSQLSelection"))
                {
                    string s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        // An existing list is reused, so ids are appended and duplicates are kept.
                        // Example: "3, 7," splits to "3" and " 7", which are trimmed and parsed to
                        // 3 and 7. Int32.Parse throws on any token that is not an integer.
                        sd.SetupSQLSelection = sd.SetupSQLSelection ?? new List<int>();
                        foreach (string idstr in s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            sd.SetupSQLSelection.Add(Int32.Parse(idstr.Trim()));
                        }
                    }
                }
                else if (reader.IsStartElement("MultiBindVarSets"))
                {
                    // A subtree reader limits ReadBindVarSets to the MultiBindVarSets element and
                    // its children.
                    ReadBindVarSets(reader.ReadSubtree(), sd);
                }
                else if (reader.IsStartElement(ConstLabCommon.XML_WizardSettings))
                {
                    ReadWizardSettings(reader.ReadSubtree(), sd);
                }
                else if (reader.IsStartElement("Scenarios"))
                {
                    // Result scenarios are rebuilt from scratch by ReadResultScenarios, replacing
                    // any ResultScenarios already on sd.
                    ReadResultScenarios(reader.ReadSubtree(), rawXML, sd);
                }
                else if (reader.IsStartElement("OptimizationGoal"))
                {
                    XmlReader subreader = reader.ReadSubtree();
                    // The TEveryOptGoalExtremeValues constructor reads from the subreader, so the
                    // subreader is first moved onto the OptimizationGoal element itself.
                    TXMLOperator.gotoNode(subreader, "OptimizationGoal");
                    sd.OptGoalFigures = new TEveryOptGoalExtremeValues(subreader);
                }
                else if (reader.IsStartElement("OptGoal"))
                {
                    // The goal's text is converted by LabXML.ToTOptimizationGoal.
                    sd.Goal = LabXML.ToTOptimizationGoal(TXMLOperator.readNodeValue(reader));
                }
                else if (reader.IsStartElement("SetupWizardChangeInfo"))
                {
                    // ReadSetupWizardChangeInfo starts a new RWizardSettingsDataChange, so change
                    // info from an earlier call is discarded.
                    ReadSetupWizardChangeInfo(reader.ReadSubtree(), rawXML, sd);
                }

                else if (reader.IsStartElement("UserData"))
                {
                    // Plain text values; user data is not HTML-decoded anywhere in this method.
                    sd.UserData = TXMLOperator.readNodeValue(reader);
                }
                else if (reader.IsStartElement("ConnectionProfile"))
                {
                    sd.ConnectionProfile = TXMLOperator.readNodeValue(reader);
                }
                else if (reader.IsStartElement("ParsingSchema"))
                {
                    sd.Schema = TXMLOperator.readNodeValue(reader);
                }

            } while (reader.Read());
        }

        /// <summary>
        /// A Scenario start tag creates the current scenario, and the Average and value sets
        /// elements that follow attach to the most recent one. Either of those before any Scenario
        /// would pass a null scenario on. The list is created anew on every call.
        /// </summary>
        static void ReadResultScenarios(XmlReader reader, string rawXML, CTRSessionData sd)
        {
            CTRResultScenario currscen = null;
            sd.ResultScenarios = new CTRResultScenarios();

            do
            {
                reader.MoveToContent();
                string s = null;

                if (reader.IsStartElement("Scenario"))
                {
                    currscen = new CTRResultScenario();

                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == "id")
                        {
                            s = reader.Value;
                            if (!string.IsNullOrEmpty(s))
                            {
                                // int.TryParse sets its out value to 0 when it fails, so "abc"
                                // gives id 0 and the -1 start value never survives. An empty id
                                // leaves the ID field unset.
                                int id = -1;
                                int.TryParse(s, out id);
                                currscen.SetData(CTRResultScenarioOtherField.ID, id);
                            }
                        }
                        else if (reader.Name == ConstLabCommon.XML_status)
                        {
                            CTRResultScenarioStatus status = CTRResultScenarioStatus.None;
                            // Enum.TryParse also accepts numeric text. On failure it sets the
                            // enum's zero value, not the None given as the start value.
                            Enum.TryParse(reader.Value, out status);
                            currscen.SetData(CTRResultScenarioOtherField.Status, status);
                        }
                    }

                    // The scenario is added as soon as its start tag is seen; Average and value
                    // set children then change it in place.
                    sd.ResultScenarios.Add(currscen);
                }
                else if (reader.IsStartElement(ConstLabCommon.XML_Average))
                {
                    ReadAverage(reader.ReadSubtree(), currscen);
                }
                else if (reader.IsStartElement(ConstOraCommon.XML_ValueSets))
                {
                    // The subtree begins on the value sets element itself, which is where
                    // ReadResultBindSet creates the scenario's ResultBindSets list.
                    ReadResultBindSet(reader.ReadSubtree(), rawXML, currscen);
                }
            } while (reader.Read());
        }

        /// <summary>
        /// Appends the text of every ValueSetDelName element to SetupBindSetDelName, creating the
        /// list only if it is still null. Names are kept as strings, not parsed as ids.
        /// </summary>
        private static void ReadSetupWizardChangeInfoDeleteBindSetName(XmlReader reader, string rawXML, CTRSessionData sd)
        {
            sd.RWizardSettingsDataChange.SetupBindSetDelName = sd.RWizardSettingsDataChange.SetupBindSetDelName ?? new List<string>();

            do
            {
                reader.MoveToContent();
                if (reader.IsStartElement("ValueSetDelName"))
                {
                    sd.RWizardSettingsDataChange.SetupBindSetDelName.Add(TXMLOperator.readNodeValue(reader));
                }
            } while (reader.Read());
        }

        /// <summary>
        /// Each id list is created only when its element has a non-empty value, so a missing or
        /// empty element leaves that list null. Ids are appended with duplicates kept. Int32.Parse
        /// throws on a token that is not an integer.
        /// </summary>
        static void ReadSetupWizardChangeInfo(XmlReader reader, string rawXML, CTRSessionData sd)
        {
            sd.RWizardSettingsDataChange = new CTRWizardSettingsDataChange();

            do
            {
                reader.MoveToContent();
                if (reader.IsStartElement("TestRunSettings"))
                {
                    // Keeps the whole TestRunSettings element as an XML string rather than parsing
                    // it.
                    sd.RWizardSettingsDataChange.LastTestRunMethod = LabXML.ReadOuterNodeAsXML(reader);
                }
                else if (reader.IsStartElement("ScenarioAdd"))
                {
                    // Example: "12,15," fills SetupSQLSelectionAdd with 12 and 15. The value set
                    // add, delete, modify and rename branches below follow the same steps for
                    // their own lists.
                    string s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        sd.RWizardSettingsDataChange.SetupSQLSelectionAdd = sd.RWizardSettingsDataChange.SetupSQLSelectionAdd ?? new List<int>();
                        foreach (string idstr in s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            sd.RWizardSettingsDataChange.SetupSQLSelectionAdd.Add(Int32.Parse(idstr.Trim()));
                        }
                    }
                }
                else if (reader.IsStartElement("ScenarioDel"))
                {
                    string s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        sd.RWizardSettingsDataChange.SetupSQLSelectionDel = sd.RWizardSettingsDataChange.SetupSQLSelectionDel ?? new List<int>();
                        foreach (string idstr in s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            sd.RWizardSettingsDataChange.SetupSQLSelectionDel.Add(Int32.Parse(idstr.Trim()));
                        }
                    }
                }
                else if (reader.IsStartElement("BindVarAdd"))
                {
                    string s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        sd.RWizardSettingsDataChange.SetupBindVarAdd = sd.RWizardSettingsDataChange.SetupBindVarAdd ?? new List<int>();
                        foreach (string idstr in s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            sd.RWizardSettingsDataChange.SetupBindVarAdd.Add(Int32.Parse(idstr.Trim()));
                        }
                    }
                }
                else if (reader.IsStartElement("ValueSetAdd"))
                {
                    string s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        sd.RWizardSettingsDataChange.SetupBindSetAdd = sd.RWizardSettingsDataChange.SetupBindSetAdd ?? new List<int>();
                        foreach (string idstr in s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            sd.RWizardSettingsDataChange.SetupBindSetAdd.Add(Int32.Parse(idstr.Trim()));
                        }
                    }
                }
                else if (reader.IsStartElement("ValueSetDel"))
                {
                    string s = TXMLOperator.readNodeValue(reader);

                    if (!string.IsNullOrEmpty(s))
                    {
                        sd.RWizardSettingsDataChange.SetupBindSetDel = sd.RWizardSettingsDataChange.SetupBindSetDel ?? new List<int>();
                        foreach (string idstr in s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            sd.RWizardSettingsDataChange.SetupBindSetDel.Add(Int32.Parse(idstr.Trim()));
                        }
                    }
                }
                else if (reader.IsStartElement("ValueSetMod"))
                {
                    string s = TXMLOperator.readNodeValue(reader);

                    if (!string.IsNullOrEmpty(s))
                    {
                        sd.RWizardSettingsDataChange.SetupBindSetMod = sd.RWizardSettingsDataChange.SetupBindSetMod ?? new List<int>();
                        foreach (string idstr in s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            sd.RWizardSettingsDataChange.SetupBindSetMod.Add(Int32.Parse(idstr.Trim()));
                        }
                    }
                }
                else if (reader.IsStartElement("ValueSetNameMod"))
                {
                    string s = TXMLOperator.readNodeValue(reader);

                    if (!string.IsNullOrEmpty(s))
                    {
                        sd.RWizardSettingsDataChange.SetupBindSetNameMod = sd.RWizardSettingsDataChange.SetupBindSetNameMod ?? new List<int>();
                        foreach (string idstr in s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            sd.RWizardSettingsDataChange.SetupBindSetNameMod.Add(Int32.Parse(idstr.Trim()));
                        }
                    }
                }
                else if (reader.IsStartElement("ValueSetDelNames"))
                {
                    // Deleted bind set names get their own subtree so that the helper's loop stops
                    // at the end of ValueSetDelNames.
                    ReadSetupWizardChangeInfoDeleteBindSetName(reader.ReadSubtree(), rawXML, sd);
                }
            } while (reader.Read());
        }

        /// <summary>
        /// The value sets element creates the scenario's list. Each value set element creates a
        /// current bind set, which its attributes and the following child elements fill in. Result
        /// elements before the first value set would write to a null bind set.
        /// </summary>
        static void ReadResultBindSet(XmlReader reader, string rawXML, CTRResultScenario currscen)
        {
            CTRResultBindSet currbindset = null;

            do
            {
                reader.MoveToContent();
                string s = null;

                if (reader.IsStartElement(ConstOraCommon.XML_ValueSets))
                {
                    currscen.ResultBindSets = new CTRResultBindSets();
                }
                else if (reader.IsStartElement(ConstOraCommon.XML_ValueSet))
                {
                    string ThisValueSetStatus = null;
                    string CurrentProcess = null;

                    currbindset = new CTRResultBindSet();

                    while (reader.MoveToNextAttribute())
                    {
                        // Raw status and Process are captured apart from the chain below, so they
                        // can be combined once all attributes are read, in any order.
                        if (reader.Name == "status")
                        {
                            ThisValueSetStatus = reader.Value;
                        }
                        if (reader.Name == "Process")
                        {
                            CurrentProcess = reader.Value;
                        }
                        if (reader.Name == ConstOraCommon.XML_bsid)
                        {
                            string id = reader.Value;
                            if (!string.IsNullOrEmpty(id))
                            {
                                // As with the scenario id, a failed TryParse leaves 0, not -1.
                                int i = -1;
                                int.TryParse(id, out i);
                                currbindset.SetData(CTRResultBindSetOtherField.ID, i);
                            }
                        }
                        else if (reader.Name == "status")
                        {
                            s = reader.Value;
                            currbindset.SetData(CTRResultBindSetOtherField.Status, LabXML.ToTLabScenarioStatus(s));
                        }
                        else if (reader.Name == "RunNumber")
                        {
                            string runnum = reader.Value;
                            if (!string.IsNullOrEmpty(runnum))
                            {
                                int i = -1;
                                int.TryParse(runnum, out i);
                                currbindset.SetData(CTRResultBindSetOtherField.RunNum, i);
                            }

                        }
                        else if (reader.Name == "TotalToRun")
                        {
                            string torun = reader.Value;
                            if (!string.IsNullOrEmpty(torun))
                            {
                                int i = -1;
                                int.TryParse(torun, out i);
                                currbindset.SetData(CTRResultBindSetOtherField.TotalToRun, i);
                            }
                        }
                        else if (reader.Name == "StartTime")
                        {
                            // The text "-1" stands for no start time and maps to
                            // LabXML.DefaultDateTime; the conversion still runs on it first. A
                            // later StartedAt child element overwrites this value.
                            DateTime runstart = TCommon.StrToDateTimeWithConversion(reader.Value);
                            currbindset.SetData(CTRResultBindSetOtherField.StartedAt, string.Equals(reader.Value, (-1).ToString()) ? LabXML.DefaultDateTime : runstart);
                        }
                        else if (reader.Name == "UIaction")
                        {
                            // UIAction is set from the attribute before any child element; the
                            // RunTime branch depends on that.
                            currbindset.SetData(CTRResultBindSetOtherField.UIAction, LabXML.ToTLabSessionAndScenarioUIAction(reader.Value));
                        }
                        else if (reader.Name == "ClearData")
                        {
                            currbindset.SetData(CTRResultBindSetOtherField.ClearData, LabXML.ParseClearData(reader.Value));
                        }
                    }

                    // When a value set has both status and Process, the sub status from
                    // MapExecuteSubStatus replaces the attribute-based status. A None result
                    // leaves the attribute-based status as it was.
                    if (ThisValueSetStatus != null && CurrentProcess != null)
                    {
                        TLabScenarioStatus currRunStatus = Scenario.MapExecuteSubStatus(ThisValueSetStatus, CurrentProcess);

                        if (currRunStatus != TLabScenarioStatus.None)
                        {
                            currbindset.SetData(CTRResultBindSetOtherField.Status, currRunStatus);
                        }
                    }

                    // The bind set is added right away, and child elements fill it in afterwards.
                    currscen.ResultBindSets.Add(currbindset);
                }
                else if (reader.IsStartElement("SGAPlanCost"))
                {
                    s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        // A numeric cost that fails to parse is stored as 0, because TryParse
                        // overwrites the -1. Empty text stores nothing. SmartScan and BloomFilter
                        // below follow the same rule.
                        int value = -1;
                        int.TryParse(s, out value);
                        currbindset.SetData(CTRResultBindSetOtherField.PlanCost, value);
                    }
                }
                else if (reader.IsStartElement("SGAExpPlanSmartScan"))
                {
                    s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        int value = -1;
                        int.TryParse(s, out value);
                        currbindset.SetData(CTRResultBindSetOtherField.SmartScan, value);
                    }
                }
                else if (reader.IsStartElement("SGAExpPlanBloomFilter"))
                {
                    s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        int value = -1;
                        int.TryParse(s, out value);
                        currbindset.SetData(CTRResultBindSetOtherField.BloomFilter, value);
                    }
                }
                else if (reader.IsStartElement("RunTime"))
                {
                    currbindset.Stat = new TExecSQLResults();

                    // The second argument is true only for LabTest runs, which is why UIAction
                    // must already be known. Afterwards RowCount is copied out of the loaded
                    // statistics.
                    currbindset.Stat.LoadFromXML(reader.ReadSubtree(), currbindset.UIAction == TLabSessionAndScenarioUIAction.LabTest);
                    currbindset.SetData(CTRResultBindSetOtherField.RowCount, currbindset.Stat.RowCount);
                }
                else if (reader.IsStartElement("TestRunSettings"))
                {
                    currbindset.SetData(CTRResultBindSetOtherField.TestRunSettings, LabXML.ReadOuterNodeAsXML(reader));
                }
                else if (reader.IsStartElement("SGAPlan"))
                {
                    string sourcetxt = null;
                    // ParsePlanXML gets the full rawXML as well as the reader and returns the plan
                    // text through the ref argument.
                    Scenario.ParsePlanXML(reader, rawXML, "SGAPlan", ref sourcetxt);
                    currbindset.SetData(CTRResultBindSetOtherField.Plan, sourcetxt);
                }
                else if (reader.IsStartElement("SGADBMSXPlan"))
                {
                    // Moves down to the Plan element inside SGADBMSXPlan and stores its tree as a
                    // string.
                    TXMLOperator.gotoNode(reader, "Plan");
                    currbindset.SetData(CTRResultBindSetOtherField.DBMSXPlan, TXMLOperator.readNodeTreeString(reader));
                }
                else if (reader.IsStartElement("ExceedTime"))
                {
                    // The criteria attribute is read first, because reading the node's value moves
                    // the reader past its attributes. The DateTime's ticks then become a TimeSpan
                    // of the same tick count.
                    currbindset.SetData(CTRResultBindSetOtherField.ExceedTimeCriteria, LabXML.ParseTExceedTimeCriteria(reader.GetAttribute("criteria")));
                    currbindset.SetData(CTRResultBindSetOtherField.ExceedTime, new TimeSpan(LabXML.readDateLessNodeValueToDateTime(reader).Ticks));
                }

                else if (reader.IsStartElement("AbortedAt"))
                {
                    currbindset.SetData(CTRResultBindSetOtherField.AbortedAt, LabXML.readNodeValueToDateTime(reader));
                }
                else if (reader.IsStartElement("StartedAt"))
                {
                    // The child element comes after the StartTime attribute, so when both are
                    // present this value wins.
                    currbindset.SetData(CTRResultBindSetOtherField.StartedAt, LabXML.readNodeValueToDateTime(reader));
                }
                else if (reader.IsStartElement("ErrorDetails"))
                {
                    currbindset.SetData(CTRResultBindSetOtherField.Error, LabXML.ReadErrorDetails(reader));
                }
                else if (reader.IsStartElement("SGAPlanFlag"))
                {
                    // The SGA, actual and virtual plan flags all pass through
                    // ParsePlanOutdateIndicator.
                    currbindset.SetData(CTRResultBindSetOtherField.SGAPlanFlag, LabXML.ParsePlanOutdateIndicator(TXMLOperator.readNodeValue(reader)));
                }
                else if (reader.IsStartElement("ActualPlanFlag"))
                {
                    currbindset.SetData(CTRResultBindSetOtherField.ExplainPlanFlag, LabXML.ParsePlanOutdateIndicator(TXMLOperator.readNodeValue(reader)));
                }
                else if (reader.IsStartElement("VirtualPlanFlag"))
                {
                    currbindset.SetData(CTRResultBindSetOtherField.VirtualPlanFlag, LabXML.ParsePlanOutdateIndicator(TXMLOperator.readNodeValue(reader)));
                }
                else if (reader.IsStartElement("SGAPlanBaselineInUse"))
                {
                    // The baseline in use is kept as raw text.
                    currbindset.SetData(CTRResultBindSetOtherField.SGAPlanBaselineInUse, TXMLOperator.readNodeValue(reader));
                }
            } while (reader.Read());
        }

        /// <summary>
        /// ResponseTime and ElapsedTime are numbers of days. Example: "0.5" becomes
        /// TimeSpan.FromDays(0.5), which is 12 hours. They are stored even when the text is empty,
        /// while the read and CPU counts are skipped on empty text and stored as doubles.
        /// </summary>
        static void ReadAverage(XmlReader reader, CTRResultScenario currscen)
        {
            do
            {
                reader.MoveToContent();
                string s = null;

                if (reader.IsStartElement("ResponseTime"))
                {
                    var val = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(TXMLOperator.readNodeValue(reader)));
                    currscen.SetData(TOptimizationGoal.FirstRowElapsed, val);
                }
                else if (reader.IsStartElement("ElapsedTime"))
                {
                    var val = TimeSpan.FromDays(TCommon.TryParseDoubleWithConversion(TXMLOperator.readNodeValue(reader)));
                    currscen.SetData(TOptimizationGoal.TotalElapsedTime, val);
                }
                else if (reader.IsStartElement("PhysicalReads"))
                {
                    s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        currscen.SetData(TOptimizationGoal.PhysicalRead, TCommon.TryParseDoubleWithConversion(s));
                    }
                }
                else if (reader.IsStartElement("LogicalReads"))
                {
                    s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        currscen.SetData(TOptimizationGoal.LogicalRead, TCommon.TryParseDoubleWithConversion(s));
                    }
                }
                else if (reader.IsStartElement("CPUTotal"))
                {
                    s = TXMLOperator.readNodeValue(reader);
                    if (!string.IsNullOrEmpty(s))
                    {
                        currscen.SetData(TOptimizationGoal.TotalCPU, TCommon.TryParseDoubleWithConversion(s));
                    }
                }

            } while (reader.Read());
        }


        /// <summary>
        /// The new settings object is attached to sd before its attributes are read, so sd holds it
        /// even when WhatsNext is missing.
        /// </summary>
        static void ReadWizardSettings(XmlReader reader, CTRSessionData sd)
        {
            CTRWizardSettings settings = null;

            do
            {
                reader.MoveToContent();

                if (reader.IsStartElement(ConstLabCommon.XML_WizardSettings))
                {
                    // A second wizard settings element in the same subtree would replace the
                    // first.
                    sd.WizardSettings = settings = new CTRWizardSettings();

                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == ConstLabCommon.XML_WhatsNext)
                        {
                            settings.WhatsNext = CTRString.CTRWhatsNextFrom(reader.Value);
                        }
                    }
                }

            } while (reader.Read());
        }

        /// <summary>
        /// The container is created on MultiBindVarSets. Binds must come before the value sets,
        /// because ReadBindSets sizes Values by BindVars.Count and looks each bid up in BindVars.
        /// </summary>
        static void ReadBindVarSets(XmlReader reader, CTRSessionData sd)
        {
            CTRBindVarSets bindvarsets = null;

            do
            {
                reader.MoveToContent();

                if (reader.IsStartElement("MultiBindVarSets"))
                {
                    sd.BindVarSets = bindvarsets = new CTRBindVarSets();
                }
                else if (reader.IsStartElement("Binds"))
                {
                    ReadBindVars(reader.ReadSubtree(), bindvarsets);
                }
                else if (reader.IsStartElement(ConstOraCommon.XML_ValueSets))
                {
                    ReadBindSets(reader.ReadSubtree(), bindvarsets);
                }
                else if (reader.IsStartElement("Scenarios"))
                {
                    // ReadOuterXml keeps the Scenarios element verbatim so WriteBindVarSets can
                    // write it back, and it also moves the reader past the element. A separate
                    // reader over that copy then builds Usage.
                    bindvarsets.EngineScenariosNode = reader.ReadOuterXml();
                    using (StringReader stringreader = new StringReader(bindvarsets.EngineScenariosNode))
                    {
                        using (XmlReader innerreader = XmlReader.Create(stringreader))
                        {
                            ReadBindVarUsage(innerreader, bindvarsets);
                        }
                    }
                }

            } while (reader.Read());
        }

        /// <summary>
        /// Builds Usage as scenario id mapped to (bind id mapped to the BindId text). Example: a
        /// Scenario with id 4 holding a bind var element with bid 2 whose BindId reads "x" gives
        /// Usage[4][2] = "x". A BindId with no Scenario seen before it throws KeyNotFoundException.
        /// </summary>
        static void ReadBindVarUsage(XmlReader reader, CTRBindVarSets bvs)
        {
            bvs.Usage = new Dictionary<int, Dictionary<int, string>>();

            int scenid = -1;
            int bindid = -1;

            do
            {
                reader.MoveToContent();

                if (reader.IsStartElement("Scenario"))
                {
                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == "id")
                        {
                            string id = reader.Value;
                            if (!string.IsNullOrEmpty(id))
                            {
                                // A failed TryParse sets scenid to 0. A repeated scenario id
                                // replaces its inner dictionary, so that scenario's earlier
                                // entries are lost.
                                Int32.TryParse(id, out scenid);
                                bvs.Usage[scenid] = new Dictionary<int, string>();
                            }
                        }
                    }
                }
                else if (reader.IsStartElement(ConstOraCommon.XML_BindVar))
                {
                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == ConstOraCommon.XML_bid)
                        {
                            // bindid is remembered until the next bind var element; any BindId
                            // elements in between are stored under it.
                            bindid = Int32.Parse(reader.Value);
                        }
                    }
                }
                else if (reader.IsStartElement("BindId"))
                {
                    bvs.Usage[scenid][bindid] = TXMLOperator.readNodeValue(reader);
                }
            } while (reader.Read());
        }

        /// <summary>
        /// A Bind start tag creates the current variable and appends it at once; the Name and
        /// Datatype that follow fill it in. Int32.Parse throws on an id or refcount that is not an
        /// integer.
        /// </summary>
        static void ReadBindVars(XmlReader reader, CTRBindVarSets bvs)
        {
            CTRBindVar curr = null;

            do
            {
                reader.MoveToContent();

                if (reader.IsStartElement("Binds"))
                {
                    bvs.BindVars = new List<CTRBindVar>();
                }
                else if (reader.IsStartElement("Bind"))
                {
                    curr = new CTRBindVar();
                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == ConstOraCommon.XML_bid)
                        {
                            curr.ID = Int32.Parse(reader.Value);
                        }
                        else if (reader.Name == ConstOraCommon.XML_refcount)
                        {
                            curr.RefCount = Int32.Parse(reader.Value);
                        }
                    }

                    bvs.BindVars.Add(curr);
                }
                else if (reader.IsStartElement("Name"))
                {
                    curr.Name = TXMLOperator.readNodeValue(reader);
                }
                else if (reader.IsStartElement("Datatype"))
                {
                    curr.DataType = TXMLOperator.readNodeValue(reader);
                }
            } while (reader.Read());
        }

        /// <summary>
        /// Each value set starts with flag -2, has its Values slots created by the values element,
        /// and gets each slot filled by its BindValue. After the loop the sets are sorted and
        /// handed over as a BindingList.
        /// </summary>
        static void ReadBindSets(XmlReader reader, CTRBindVarSets bvs)
        {
            CTRBindSet curr = null;
            List<CTRBindSet> bindsets = null;

            do
            {
                reader.MoveToContent();

                if (reader.IsStartElement(ConstOraCommon.XML_ValueSets))
                {
                    bindsets = new List<CTRBindSet>();

                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == ConstOraCommon.XML_LastSetIndex)
                        {
                            // Restores LastSerial from the attribute written by WriteBindVarSets;
                            // Int32.Parse throws on text that is not an integer.
                            bvs.LastSerial = Int32.Parse(reader.Value);
                        }
                    }
                }
                else if (reader.IsStartElement(ConstOraCommon.XML_ValueSet))
                {
                    curr = new CTRBindSet();
                    // -2 marks a set with no flag element, which keeps it apart from -1 for a flag
                    // that is not an integer.
                    curr.Flag = -2;

                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == ConstOraCommon.XML_bsid)
                        {
                            curr.ID = Int32.Parse(reader.Value);
                        }
                    }

                    bindsets.Add(curr);
                }
                else if (reader.IsStartElement(ConstOraCommon.XML_BindSetName))
                {
                    curr.Name = TXMLOperator.readNodeValue(reader);
                }
                else if (reader.IsStartElement(ConstOraCommon.XML_BindSetFlag))
                {
                    int flag = 0;
                    if (Int32.TryParse(TXMLOperator.readNodeValue(reader), out flag))
                    {
                        curr.Flag = flag;
                    }
                    else
                    {
                        curr.Flag = -1; //If not integer this value set was already marked as invalid.
                    }
                }
                else if (reader.IsStartElement(ConstOraCommon.XML_BindSetModifyFlag))
                {
                    int flag = 0;
                    if (Int32.TryParse(TXMLOperator.readNodeValue(reader), out flag))
                    {
                        // Only 1 counts as modified, so 2 and 0 both give false.
                        curr.Modified = flag == 1;
                    }
                    else
                    {
                        curr.Modified = false;
                    }
                }
                else if (reader.IsStartElement(ConstOraCommon.XML_BindValues))
                {
                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == ConstOraCommon.XML_hashvalue)
                        {
                            curr.EngineHash = reader.Value;
                        }
                    }

                    // One null slot per known bind variable. A variable with no BindValue keeps
                    // null, and an unmatched value cannot widen the list.
                    curr.Values = new List<string>();
                    for (int i = 0; i < bvs.BindVars.Count; i++)
                    {
                        curr.Values.Add(null);
                    }
                }
                else if (reader.IsStartElement("BindValue"))
                {
                    int offset = -1;
                    bool nullable = false;
                    while (reader.MoveToNextAttribute())
                    {
                        if (reader.Name == ConstOraCommon.XML_bid)
                        {
                            int bid = Int32.Parse(reader.Value);
                            // The bid is matched against BindVars ids; if several match, the last
                            // one wins. When none match, offset stays -1 and the indexing below
                            // throws ArgumentOutOfRangeException.
                            for (int i = 0; i < bvs.BindVars.Count; i++)
                            {
                                if (bid == bvs.BindVars[i].ID)
                                {
                                    offset = i;
                                }
                            }
                        }
                        else if (reader.Name == ConstOraCommon.XML_nullable)
                        {
                            TOracleCommon.VagueParseBool(reader.Value, out nullable);
                        }
                    }

                    // MoveToElement returns from the attributes to the element so that
                    // readNodeValue reads its content.
                    reader.MoveToElement();
                    string bindvalue = TXMLOperator.readNodeValue(reader);
                    CTRBindVar bindvar = bvs.BindVars[offset];
                    // nullable="True" stores "" and ignores the text. Otherwise the read text
                    // fills the variable's slot.
                    curr.Values[offset] = nullable ? string.Empty : bindvalue;
                }
            } while (reader.Read());

            // Sets come out in ascending ID order, so ids 5, 2 and 9 become 2, 5 and 9. List.Sort
            // does not keep the order of sets with equal IDs.
            bindsets.Sort((x, y) => (x.ID.CompareTo(y.ID)));
            bvs.BindSets = new BindingList<CTRBindSet>(bindsets);
        }

        /// <summary>
        /// Writes one Scenario with its id, an optional first_exe flag and a value sets element
        /// holding one value set per bsid listed for that id. An id missing from the dictionary
        /// gives an empty value sets element. outerNode wraps the result in its own Scenarios
        /// element.
        /// </summary>
        internal static void ToXML(XmlWriter _Writer, SortedDictionary<int, List<int>> sortedDictionary, int id, bool firstexe, bool outerNode,TLabScenarioStatus? status = null)
        {
            if (outerNode)
            {
                _Writer.WriteStartElement("Scenarios");
            }

            _Writer.WriteStartElement("Scenario");

            LabXML.WriteAttributeStringIfExist(_Writer, "id", id);
            if (firstexe)
            {
                LabXML.WriteAttributeStringIfExist(_Writer, "first_exe", LabXML.ToStringConversion(true));
            }


            _Writer.WriteStartElement(ConstOraCommon.XML_ValueSets);
            if (sortedDictionary.ContainsKey(id))
            {
                foreach (int bsid in sortedDictionary[id])
                {
                    _Writer.WriteStartElement(ConstOraCommon.XML_ValueSet);
                    _Writer.WriteAttributeString(ConstOraCommon.XML_bsid, bsid.ToString());
                    if(status != null)
                    {
                        // The same status goes on every value set of the scenario; without a
                        // status only bsid is written.
                        _Writer.WriteAttributeString("status", CTRString.StringFrom(status.Value));
                    }
                    _Writer.WriteEndElement();
                }
            }
            _Writer.WriteEndElement();

            _Writer.WriteEndElement();

            if (outerNode)
            {
                _Writer.WriteEndElement();
            }
        }

        /// <summary>
        /// A SortedDictionary is walked in ascending key order, so scenarios come out sorted by id.
        /// outerNode is false because this method writes Scenarios itself. An empty dictionary
        /// gives an empty Scenarios element.
        /// </summary>
        internal static void ToXML(XmlWriter _Writer, SortedDictionary<int, List<int>> dict,TLabScenarioStatus? status=null)
        {
            _Writer.WriteStartElement("Scenarios");

            foreach (KeyValuePair<int, List<int>> kvp in dict)
            {
                ToXML(_Writer, dict, kvp.Key, false, false,status);
            }
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Null or whitespace input leaves pref unchanged. The attribute parsers throw on malformed
        /// text. double.Parse uses the current culture, the same as ToString in ToXML, so a round
        /// trip works under one culture.
        /// </summary>
        public static void FromXML(this CTRPref pref, string xml)
        {
            if (!string.IsNullOrWhiteSpace(xml))
            {
                using (StringReader sr = new StringReader(xml))
                {
                    using (XmlReader reader = XmlReader.Create(sr))
                    {
                        do
                        {
                            reader.MoveToContent();

                            if (reader.IsStartElement(ConstLabCommon.XML_CTRPref))
                            {
                                while (reader.MoveToNextAttribute())
                                {
                                    if (reader.Name == ConstLabCommon.XML_ChartCountTopN)
                                    {
                                        pref.ChartCountTopN = int.Parse(reader.Value);
                                    }
                                    else if (reader.Name == ConstLabCommon.XML_ChartCountIncomplete)
                                    {
                                        pref.ChartCountIncomplete = int.Parse(reader.Value);
                                    }
                                    else if (reader.Name == ConstLabCommon.XML_ChartShowDistribution)
                                    {
                                        pref.ChartShowDistribution = bool.Parse(reader.Value);
                                    }
                                    else if (reader.Name == ConstLabCommon.XML_ChartZoom)
                                    {
                                        pref.ChartZoom = double.Parse(reader.Value);
                                    }
                                    else if (reader.Name == ConstLabCommon.XML_ChartShowMarker)
                                    {
                                        pref.ChartShowMarker = bool.Parse(reader.Value);
                                    }
                                    else if (reader.Name == ConstLabCommon.XML_ChartShowLabel)
                                    {
                                        pref.ChartShowLabel = bool.Parse(reader.Value);
                                    }
                                    else if (reader.Name == ConstLabCommon.XML_ChartView)
                                    {
                                        // Enum.Parse matches the enum names that ToXML writes with
                                        // ToString.
                                        pref.ChartView = (CTRChartView)Enum.Parse(typeof(CTRChartView), reader.Value);
                                    }
                                }


                            }
                            else if (reader.IsStartElement(ConstLabCommon.XML_ChartHiddenScenarios))
                            {
                                string s = TXMLOperator.readNodeValue(reader);
                                if (!string.IsNullOrEmpty(s))
                                {
                                    // Hidden scenario ids are appended to an existing list and not
                                    // replacing it, so duplicates remain.
                                    pref.ChartHiddenScenarios = pref.ChartHiddenScenarios ?? new List<int>();
                                    foreach (string idstr in s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        pref.ChartHiddenScenarios.Add(Int32.Parse(idstr.Trim()));
                                    }
                                }
                            }
                        } while (reader.Read());
                    }
                }
            }
        }

        /// <summary>
        /// ChartHiddenScenarios must not be null. Its ids are written with a trailing comma, "2,5,"
        /// for example, which FromXML drops as an empty entry.
        /// </summary>
        public static string ToXML(this CTRPref pref)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter _Writer = XmlWriter.Create(sb))
            {
                // When writing to a StringBuilder, the XML declaration reports UTF-16, the
                // encoding of .NET strings.
                _Writer.WriteStartDocument();

                {
                    _Writer.WriteStartElement(ConstLabCommon.XML_CTRPref);
                    {
                        _Writer.WriteAttributeString(ConstLabCommon.XML_ChartCountTopN, pref.ChartCountTopN.ToString());
                        _Writer.WriteAttributeString(ConstLabCommon.XML_ChartCountIncomplete, pref.ChartCountIncomplete.ToString());
                        _Writer.WriteAttributeString(ConstLabCommon.XML_ChartShowDistribution, pref.ChartShowDistribution.ToString());
                        _Writer.WriteAttributeString(ConstLabCommon.XML_ChartZoom, pref.ChartZoom.ToString());
                        _Writer.WriteAttributeString(ConstLabCommon.XML_ChartShowMarker, pref.ChartShowMarker.ToString());
                        _Writer.WriteAttributeString(ConstLabCommon.XML_ChartShowLabel, pref.ChartShowLabel.ToString());
                        _Writer.WriteAttributeString(ConstLabCommon.XML_ChartView, pref.ChartView.ToString());

                        var selectedScenarios = new System.Text.StringBuilder();
                        foreach (var id in pref.ChartHiddenScenarios)
                        {
                            selectedScenarios.Append(id);
                            selectedScenarios.Append(',');
                        }
                        _Writer.WriteStartElement(ConstLabCommon.XML_ChartHiddenScenarios);
                        _Writer.WriteRaw(selectedScenarios.ToString());
                        _Writer.WriteEndElement();
                    }
                    _Writer.WriteEndElement();
                }
                _Writer.WriteEndDocument();
            }

            // The using block disposes the writer first, which flushes everything into sb, so the
            // returned string holds the complete document.
            return sb.ToString();
        }
    }
}
