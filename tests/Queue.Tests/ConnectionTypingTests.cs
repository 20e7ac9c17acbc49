using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// A profile typed into an empty connection box (the lab's Connect dialog), through the lab container as the
    /// program joins it.
    /// </summary>
    public class ConnectionTypingTests : IDisposable
    {
        Form FForm;
        string FStored;

        public ConnectionTypingTests()
        {
            // no profile stored: the connection boxes open with no value
            FStored = TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Connection_Profiles, null);
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Connection_Profiles, null);
        }

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Connection_Profiles, FStored);
        }

        /// <summary>
        /// Each tick does the user's next step on the open form: the box is clicked into, the profile typed after what
        /// the box holds, the next box clicked; answers what the box held before the typing and the value it took.
        /// </summary>
        static Tuple<string, object> TypeProfile<T>(Func<T, LookUpEdit> aBox, Func<T, Control> aNext, Action<T> aClose, Action aOpen) where T : Form
        {
            string boxText = null;
            object chosen = null;
            int step = 0;
            using (Timer user = new Timer { Interval = 300 })
            {
                user.Tick += (s, e) =>
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (form == null)
                        return;
                    LookUpEdit box = aBox(form);
                    switch (step++)
                    {
                        case 0: box.Focus(); break;
                        case 1: boxText = box.MaskBox.Text; box.MaskBox.AppendText("scott/tiger@orcl"); break;
                        case 2: aNext(form).Focus(); break;
                        default: chosen = box.EditValue; aClose(form); user.Stop(); break;
                    }
                };
                user.Start();
                aOpen();
                WaitUntil(() => step > 3);
            }
            return Tuple.Create(boxText, chosen);
        }

        [Fact]
        public void AProfileTypedIntoTheLabsEmptyConnectionBox_IsChosen()
        {
            FForm = new Form();
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select ename from emp where sal > 2500");
            main.CurrentLabSession.ConnectionProfile = string.Empty;   // a new session, not connected yet
            Tuple<string, object> typed = TypeProfile<frmLabSelectConnectionSchema>(
                f => Within(f).OfType<ucChooseConnection>().Single().lkpConnection,
                f => Find<Control>(f, "edtPassword"),
                f => f.DialogResult = DialogResult.Cancel,
                () => Click(main, "btnConnect_Click"));
            Assert.Equal(string.Empty, typed.Item1);
            Assert.Equal("scott/tiger@orcl", typed.Item2);
        }
    }
}
