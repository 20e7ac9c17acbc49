// Stand-in for the benchmark program's reading of the command file the lab's scalability test
// hands it (TBMFProcessor.OpeningBMF): a Command element (Name SQLScalability with a
// CallingProgram in the newer form, CapacityTest in the older) holding the Connection, the Binds
// and the Sqls, each statement's text HTML-encoded in CDATA.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;

namespace BMF
{
    /// <summary>A command file that is missing or is not a scalability-test command.</summary>
    public sealed class BMFCommandException : Exception
    {
        public BMFCommandException(string aMessage) : base(aMessage) { }
    }

    /// <summary>One statement to test: its name and its SQL text.</summary>
    public sealed class BMFStatement
    {
        public string Name;
        public string Text;
    }

    /// <summary>One bind variable: its id, data type, value and whether it is null.</summary>
    public sealed class BMFBind
    {
        public string Id;
        public string DataType;
        public string Value;
        public bool IsNull;
    }

    /// <summary>What the command file says: the test asked for, the connection, the binds and the statements.</summary>
    public sealed class BMFCommand
    {
        public string Name;
        public string DatabaseType;
        public string CallingProgram;
        public string Server;
        public string User;
        public string Mode;
        public readonly List<BMFBind> Binds = new List<BMFBind>();
        public readonly List<BMFStatement> Statements = new List<BMFStatement>();

        /// <summary>True for the newer format (SQLScalability), false for the older (CapacityTest).</summary>
        public bool IsNewerFormat
        {
            get { return Name == "SQLScalability"; }
        }

        /// <summary>Reads the command file; a missing file or one that is not the command throws BMFCommandException.</summary>
        public static BMFCommand Load(string aPath)
        {
            if (string.IsNullOrWhiteSpace(aPath))
                throw new BMFCommandException("No command file was given.");
            if (!File.Exists(aPath))
                throw new BMFCommandException("The command file \"" + aPath + "\" does not exist.");
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            try
            {
                doc.Load(aPath);
            }
            catch (XmlException e)
            {
                throw new BMFCommandException("The command file \"" + aPath + "\" is not XML: " + e.Message);
            }
            XmlElement root = doc.DocumentElement;
            string name = root.GetAttribute("Name");
            XmlElement sqls = root["Sqls"];
            if (root.Name != "Command" || (name != "SQLScalability" && name != "CapacityTest") || sqls == null)
                throw new BMFCommandException("The command file \"" + aPath + "\" is not a scalability-test command.");

            BMFCommand command = new BMFCommand
            {
                Name = name,
                DatabaseType = root.GetAttribute("Type"),
                CallingProgram = root.GetAttribute("CallingProgram"),
            };
            XmlElement connection = root["Connection"];
            if (connection != null)
            {
                command.Server = connection.GetAttribute("Server");
                command.User = connection.GetAttribute("User");
                command.Mode = connection.GetAttribute("Mode");
            }
            XmlElement binds = root["Binds"];
            if (binds != null)
            {
                foreach (XmlElement bind in binds.GetElementsByTagName("Bind"))
                {
                    command.Binds.Add(new BMFBind
                    {
                        Id = bind.GetAttribute("id"),
                        IsNull = string.Equals(bind.GetAttribute("null"), "True", StringComparison.OrdinalIgnoreCase),
                        DataType = bind["Datatype"] == null ? string.Empty : bind["Datatype"].InnerText,
                        Value = bind["Value"] == null ? string.Empty : bind["Value"].InnerText,
                    });
                }
            }
            foreach (XmlElement sql in sqls.GetElementsByTagName("Sql"))
                command.Statements.Add(new BMFStatement { Name = sql.GetAttribute("SQLName"), Text = WebUtility.HtmlDecode(sql.InnerText) });
            return command;
        }
    }
}
