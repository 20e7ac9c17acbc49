// Stand-in for the custom-test-run part of the lab engine (behind TOptimizerEng): the bind
// variables the engine finds in a scenario's SQL, and the custom test run each session keeps (its
// stage, the alternatives chosen, the bind variables they share with their sets of values).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    internal sealed partial class LabStore
    {
        /// <summary>
        /// Gives a scenario the bind variables its SQL uses (a Binds element, as the lab reads it),
        /// when it has none yet: those sent keep their values.
        /// </summary>
        private static void FindBinds(XElement aScenario, string aSQL)
        {
            if (aScenario.Element("Binds") != null && aScenario.Element("Binds").HasElements)
                return;
            aScenario.Elements("Binds").Remove();
            int id = 0;
            aScenario.Add(new XElement("Binds", SqlText.BindVariables(aSQL).Select(name =>
                new XElement("Bind", new XAttribute("id", (++id).ToString(CultureInfo.InvariantCulture)), new XAttribute("clientid", name),
                    new XAttribute("name", name), new XAttribute("null", "false"), new XAttribute("refcount", "1"),
                    EngineXml.Node("Datatype", "VARCHAR2"), EngineXml.Node("Value", string.Empty)))));
        }

        /// <summary>Whether a command is one of the custom test run's (LabCTR*, LabMultiBindSet*) kept here.</summary>
        private static bool IsCTR(string aName)
        {
            return aName.StartsWith("LabCTR", System.StringComparison.Ordinal) || aName.StartsWith("LabMultiBindSet", System.StringComparison.Ordinal);
        }

        /// <summary>
        /// A custom test run command: the session takes what is sent, its custom test run the parts
        /// sent (each in place of the one it keeps), and answers with both. Loading the bind sets
        /// of alternatives chosen anew gives them the bind variables those alternatives use.
        /// </summary>
        private XElement CTR(EngineCommand aCommand)
        {
            List<XElement> answer = new List<XElement>();
            foreach (XElement sent in SentSessions(aCommand))
            {
                XElement copy = new XElement(sent);
                copy.Elements("CustomTestRun").Remove();
                XElement stored = Merge(Find(sent), copy);
                XElement ctr = stored.Element("CustomTestRun");
                if (ctr == null)
                    stored.Add(ctr = new XElement("CustomTestRun"));
                foreach (XElement part in sent.Elements("CustomTestRun").Elements())
                {
                    ctr.Elements(part.Name).Remove();
                    ctr.Add(new XElement(part));
                }
                if (aCommand.Name == "LabCTRSetupBindLoadBindSets" && ctr.Element("MultiBindVarSets") == null)
                    ctr.Add(BindVarSets(stored, ctr));
                answer.Add(stored);
            }
            return Sessions(answer);
        }

        /// <summary>
        /// The bind variables the chosen alternatives use (one each by name, with the number of
        /// alternatives using it), no sets of values yet, and which of them each alternative uses.
        /// </summary>
        private static XElement BindVarSets(XElement aSession, XElement aCTR)
        {
            HashSet<string> chosen = new HashSet<string>((EngineCommand.Value(aCTR.Element("SetupSQLSelection")) ?? string.Empty)
                .Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()));
            List<string> names = new List<string>();
            Dictionary<string, int> uses = new Dictionary<string, int>();
            XElement scenarios = new XElement("Scenarios");
            foreach (XElement scenario in aSession.Descendants("Scenario").Where(x => chosen.Contains((string)x.Attribute("id"))))
            {
                XElement usage = new XElement("Scenario", new XAttribute("id", (string)scenario.Attribute("id")));
                foreach (string name in SqlText.BindVariables(SqlOf(scenario) ?? string.Empty))
                {
                    if (!names.Contains(name))
                        names.Add(name);
                    uses[name] = (uses.ContainsKey(name) ? uses[name] : 0) + 1;
                    string bid = (names.IndexOf(name) + 1).ToString(CultureInfo.InvariantCulture);
                    usage.Add(new XElement("BindVar", new XAttribute("bid", bid), EngineXml.Node("BindId", name)));
                }
                scenarios.Add(usage);
            }
            return new XElement("MultiBindVarSets",
                new XElement("Binds", names.Select(n => new XElement("Bind", new XAttribute("bid", (names.IndexOf(n) + 1).ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("refcount", uses[n].ToString(CultureInfo.InvariantCulture)), EngineXml.Node("Name", n), EngineXml.Node("Datatype", "VARCHAR2")))),
                new XElement("ValueSets", new XAttribute("LastSetIndex", "0")),
                scenarios);
        }
    }
}
