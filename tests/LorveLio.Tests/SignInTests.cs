using System.Windows.Forms;
using Xunit;

namespace LorveLio.Tests
{
    // The sign-in that Program.Main shows, against the administrator db/schema.sql seeds.
    public class SignInTests
    {
        static LoginForm SignIn(string name, string password)
        {
            LoginForm form = new LoginForm();
            form.Controls.Find("txtUserName", true)[0].Text = name;
            form.Controls.Find("txtPassword", true)[0].Text = password;
            form.Show();
            // A refusal shows a message box; its text is kept and it is answered as the user would.
            form.Tag = Screens.Answer(DialogResult.OK, ((Button)form.Controls.Find("btnSignIn", true)[0]).PerformClick);
            return form;
        }

        [Fact]
        public void SignIn_AcceptsTheSeededAdministratorAndRefusesAWrongPassword()
        {
            using (LoginForm accepted = SignIn("admin", "admin"))
            {
                Assert.Equal(DialogResult.OK, accepted.DialogResult);
                Assert.Equal("admin", accepted.SignedInUser.NameUser);
            }
            using (LoginForm refused = SignIn("admin", "wrong"))
            {
                Assert.Null(refused.SignedInUser);
                Assert.NotEqual(DialogResult.OK, refused.DialogResult);
                Assert.Equal(new[] { "Sai tên đăng nhập hoặc mật khẩu." }, (System.Collections.Generic.List<string>)refused.Tag);
            }
        }
    }
}
