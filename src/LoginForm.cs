/*
 * The sign-in that Program.Main shows before ModernMainForm: a user name and password checked by
 * UserCarProcess(username, pass), and "remember" kept in Properties.Settings (RememberLogin,
 * RememberedUserName, RememberedPassword). SignedInUser is set only when the account exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorveLio.Properties;

namespace LorveLio
{
    public class LoginForm : Form
    {
        private readonly TextBox txtUserName = new TextBox { Name = "txtUserName", Width = 220 };
        private readonly TextBox txtPassword = new TextBox { Name = "txtPassword", Width = 220, UseSystemPasswordChar = true };
        private readonly CheckBox chkRemember = new CheckBox { Name = "chkRemember", Text = "Ghi nhớ đăng nhập", AutoSize = true };
        private readonly Button btnSignIn = new Button { Name = "btnSignIn", Text = "Đăng nhập", Width = 220, Height = 34 };

        /// <summary>
        /// Stays null until a sign-in succeeds.
        /// </summary>
        public UserCar SignedInUser { get; private set; }

        public LoginForm()
        {
            Text = "Đăng nhập";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 230);
            // Left padding 40 plus the 220-pixel fields leaves a 40-pixel right margin in the
            // 300-pixel client.
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(40, 20, 0, 0) };
            layout.Controls.AddRange(new Control[] { new Label { Text = "Tên đăng nhập", AutoSize = true }, txtUserName,
                new Label { Text = "Mật khẩu", AutoSize = true }, txtPassword, chkRemember, btnSignIn });
            Controls.Add(layout);
            // Enter in either field runs the sign-in click.
            AcceptButton = btnSignIn;
            btnSignIn.Click += btnSignIn_Click;
            // Saved values are restored only when the last successful sign-in asked to be
            // remembered.
            if (Settings.Default.RememberLogin)
            {
                chkRemember.Checked = true;
                txtUserName.Text = Settings.Default.RememberedUserName;
                txtPassword.Text = Settings.Default.RememberedPassword;
            }
            ModernTheme.Apply(this);
        }

        private void btnSignIn_Click(object sender, EventArgs e)
        {
            // The user name is trimmed but the password is passed as typed.
            UserCar user = new UserCarProcess(txtUserName.Text.Trim(), txtPassword.Text).UserCar;
            // Any status other than Exist gets the same message, and the form stays open because
            // DialogResult is left unset.
            if (user.Status != UserCarStatus.Exist)
            {
                MessageBox.Show(this, "Sai tên đăng nhập hoặc mật khẩu.", "Đăng nhập", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                txtPassword.SelectAll();
                return;
            }
            // Settings are written only after a successful check; with remember off, the saved
            // name and password are cleared.
            Settings.Default.RememberLogin = chkRemember.Checked;
            Settings.Default.RememberedUserName = chkRemember.Checked ? txtUserName.Text.Trim() : string.Empty;
            Settings.Default.RememberedPassword = chkRemember.Checked ? txtPassword.Text : string.Empty;
            Settings.Default.Save();
            // SignedInUser is set before DialogResult, which closes a modal form, so the caller
            // can read it once ShowDialog returns OK.
            SignedInUser = user;
            DialogResult = DialogResult.OK;
        }
    }
}
