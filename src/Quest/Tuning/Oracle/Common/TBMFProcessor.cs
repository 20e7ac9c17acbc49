using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Hands work to the benchmark program (scalability tests of SQL and its alternatives): finds
    /// it, tells its version, and starts it with the command XML in a file. The program is looked
    /// for at the path in the environment variable BMF_EXE, else at BMF\BMF.exe beside this program.
    /// </summary>
    public static partial class TBMFProcessor
    {
        public const string ExecutableVariable = "BMF_EXE";

        /// <summary>Where the benchmark program is expected.</summary>
        public static string ExecutablePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(ExecutableVariable);
                if (!string.IsNullOrWhiteSpace(path))
                    return path.Trim();
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BMF", "BMF.exe");
            }
        }

        /// <summary>True when the benchmark program is there.</summary>
        public static bool BMFInstalled()
        {
            return File.Exists(ExecutablePath);
        }

        /// <summary>The installed program's file version; null when it is not installed or tells none.</summary>
        public static Version InstalledVersion()
        {
            if (!BMFInstalled()) return null;
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(ExecutablePath);
            return new Version(Math.Max(info.FileMajorPart, 0), Math.Max(info.FileMinorPart, 0), Math.Max(info.FileBuildPart, 0));
        }

        /// <summary>True when the installed program is newer than version 5.7 (it takes the newer command format and the options dialog).</summary>
        public static bool IsBMFNewerThan57()
        {
            Version v = InstalledVersion();
            return v != null && v > new Version(5, 7, int.MaxValue);
        }

        /// <summary>
        /// The server the benchmark program connects to: aConnectionString (the server part of the
        /// profile) when given, else the part of aProfile after its '@' (user/password@server),
        /// else the whole profile.
        /// </summary>
        public static string ConvertConnectionString(string aProfile, string aConnectionString)
        {
            if (!string.IsNullOrWhiteSpace(aConnectionString))
                return aConnectionString.Trim();
            if (string.IsNullOrEmpty(aProfile))
                return string.Empty;
            string profile = aProfile.Trim();
            int asPos = profile.LastIndexOf(" AS ", StringComparison.OrdinalIgnoreCase);
            if (asPos > 0) profile = profile.Substring(0, asPos);
            int at = profile.LastIndexOf('@');
            return at >= 0 ? profile.Substring(at + 1).Trim() : profile;
        }

        /// <summary>
        /// The command the benchmark program reads, from a workflow message (WFSSQLToBMF.ToXML):
        /// the command XML the message carries, or the message itself when it carries none.
        /// </summary>
        public static string ConstructBMFXml(string aWorkflowXml)
        {
            if (string.IsNullOrEmpty(aWorkflowXml)) return string.Empty;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(aWorkflowXml);
                XmlNode context = doc.SelectSingleNode("//" + WFSSQLToBMF.XML_Context);
                if (context != null && !string.IsNullOrWhiteSpace(context.InnerText))
                    return context.InnerText;
            }
            catch (XmlException)
            {
                // Not a workflow message: it is the command as it is.
            }
            return aWorkflowXml;
        }

        /// <summary>
        /// Starts the benchmark program with the command: the XML goes into a file in the temporary
        /// folder, whose path is the program's argument. False when the program is not installed
        /// or cannot be started.
        /// </summary>
        public static bool OpeningBMF(string aCommandXml)
        {
            if (!BMFInstalled()) return false;
            string file = Path.Combine(Path.GetTempPath(), "BMFCommand_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, aCommandXml ?? string.Empty, Encoding.UTF8);
            try
            {
                ProcessStartInfo start = new ProcessStartInfo(ExecutablePath, "\"" + file + "\"");
                start.UseShellExecute = false;
                using (Process.Start(start))
                {
                }
                return true;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false;
            }
        }
    }
}
