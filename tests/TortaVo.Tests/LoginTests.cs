using System.Collections.Generic;
using System.Windows.Forms;
using TortaVo.Common.Function;
using Xunit;

namespace TortaVo.Tests
{
    [Collection("db")]
    public class LoginTests
    {
        [Fact]
        public void RightPasswordLogsInWrongOneIsRefused()
        {
            Db.Ready();
            using (Login login = new Login())
            {
                login.Show();
                Application.DoEvents();
                TextBox pw = Ui.Field<TextBox>(login, "txtPW");

                pw.Text = "1234";
                List<string> said = Ui.Messages(() => Ui.Call(login, "btnOK_Click", null, null));
                Assert.Equal(new[] { "密码错误！" }, said);
                Assert.Equal(DialogResult.None, login.DialogResult);

                pw.Text = "0000";
                said = Ui.Messages(() => Ui.Call(login, "btnOK_Click", null, null));
                Assert.Empty(said);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("0000", ParamInfo.USER_ID);
            }
        }
    }
}
