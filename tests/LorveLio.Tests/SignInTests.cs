using System.Linq;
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
            // A refusal shows a message box (its caption is kept); the timer answers it as the user would.
            string message = null;
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box == null) return;
                message = box.Text;
                box.Close();
            };
            closer.Start();
            ((Button)form.Controls.Find("btnSignIn", true)[0]).PerformClick();
            closer.Stop();
            form.Tag = message;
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
                Assert.Equal("Đăng nhập", (string)refused.Tag);
            }
        }
    }
}
