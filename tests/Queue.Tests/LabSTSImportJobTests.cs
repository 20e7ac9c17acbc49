/*
 * Writes a rowset XML file into a temporary folder owned by this test instance, passes its path to
 * the session tabs' STS loader and checks the session that comes back. The test must create the
 * folder before the first Import, because Import only writes the file into it. Dispose closes the
 * form and deletes the folder with everything in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>Import from an STS file in the open-session dialog, through the session tabs as the dialog calls them.</summary>
    public class LabSTSImportJobTests : IDisposable
    {
        Form FForm;
        /// <summary>
        /// A GUID in its N format names the folder, so repeated or parallel runs never share files.
        /// </summary>
        readonly string FFolder = Path.Combine(Path.GetTempPath(), "sts-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
            Directory.Delete(FFolder, true);
        }

        TuningSession Import(ucSQLLabMainMidUI aMain, string aName, string aRows)
        {
            string path = Path.Combine(FFolder, aName + ".xml");
            // The rows go in unchanged, so entities such as &gt; reach the loader escaped. An
            // empty aRows gives a ROWSET with no ROW.
            File.WriteAllText(path, "<?xml version=\"1.0\"?><ROWSET>" + aRows + "</ROWSET>");
            return aMain.SQLLabSessionTabMideUI.LoadSessionFromSTS(new LabRebarData { STSFilePath = path }) as TuningSession;
        }

        [Fact]
        public void ImportFromSTS_MakesASessionOfItsStatement_AndNoneOfAnEmptySet()
        {
            Directory.CreateDirectory(FFolder);
            FForm = new Form();
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select 1 from dual");

            TuningSession one = Import(main, "week", "<ROW><SQL_TEXT>select ename from emp where sal &gt; 1500</SQL_TEXT><PARSING_SCHEMA_NAME>SCOTT</PARSING_SCHEMA_NAME></ROW>");
            Assert.Equal("week", one.Name);
            Assert.Equal("SCOTT", one.ParsingSchema);
            // The file held &gt;, and the session holds >, so the loader decodes the XML text.
            Assert.Equal("select ename from emp where sal > 1500", one.OriginalScenario.UnformattedSQLText);

            // Null here can come from the loader returning null or from the as cast when the
            // result is not a TuningSession.
            Assert.Null(Import(main, "empty", string.Empty));
        }
    }
}
