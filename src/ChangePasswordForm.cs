/*
 * The change-password screen: MainForm1's "Đổi mật khẩu" tab as a feature screen. It shows the
 * signed-in account and changes its password through UserCarProcess.updateAdminPass, which only
 * writes when the old password matches. The new password is typed twice and must match.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class ChangePasswordForm : LegacyFeatureFormBase
    {
        public ChangePasswordForm(UserCar user)
        {
            InitializeComponent();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            ConfigureDesignerFeature("Đổi mật khẩu", "tabControlPanel40");
            // updateAdminPass looks the account up by NameUser (the sign-in name); MainForm1's tab
            // showed Account, the full name, which no account signs in with.
            txtUser.Text = user != null ? user.NameUser : UserActivityLogger.CurrentUserName;
        }

        private bool CheckOldPass()
        {
            if (string.IsNullOrEmpty(txtOldPass.Text))
            {
                MessageBox.Show(this, "Hãy nhập mật khẩu cũ!");
                txtOldPass.Focus();
                return false;
            }
            return true;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            if (!CheckOldPass()) return;
            // MainForm1 kept a flag for the typed-again password (isXacNhanPassWord) that nothing
            // set; the two boxes are compared here, before anything is written.
            if (txtNewPass.Text != txtPassPre.Text)
            {
                MessageBox.Show(this, "Mật khẩu nhập lại không khớp");
                txtPassPre.Focus();
                return;
            }
            if (UserCarProcess.updateAdminPass(txtUser.Text, txtNewPass.Text, txtOldPass.Text))
            {
                MessageBox.Show(this, "Đổi mật khẩu thành công");
            }
            else
            {
                MessageBox.Show(this, "Mật khẩu cũ không đúng");
                txtOldPass.Text = "";
                txtOldPass.Focus();
            }
        }
    }
}
