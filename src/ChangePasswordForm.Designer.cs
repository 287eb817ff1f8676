namespace LorveLio
{
    partial class ChangePasswordForm
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel40;
        private DevComponents.DotNetBar.TabItem tabChangePassword;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel16;
        private DevComponents.DotNetBar.LabelX labelX97;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUser;
        private DevComponents.DotNetBar.LabelX lbOldPass;
        private DevComponents.DotNetBar.Controls.TextBoxX txtOldPass;
        private DevComponents.DotNetBar.LabelX lbNewPass;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNewPass;
        private DevComponents.DotNetBar.LabelX lbPassPre;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassPre;
        private DevComponents.DotNetBar.ButtonX btnChange;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlPanel40 = new DevComponents.DotNetBar.TabControlPanel();
            this.groupPanel16 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX97 = new DevComponents.DotNetBar.LabelX();
            this.txtUser = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbOldPass = new DevComponents.DotNetBar.LabelX();
            this.txtOldPass = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbNewPass = new DevComponents.DotNetBar.LabelX();
            this.txtNewPass = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbPassPre = new DevComponents.DotNetBar.LabelX();
            this.txtPassPre = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnChange = new DevComponents.DotNetBar.ButtonX();
            this.tabChangePassword = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControlPanel40.SuspendLayout();
            this.groupPanel16.SuspendLayout();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel40);
            this.featureHost.Location = new System.Drawing.Point(0, 64);
            this.featureHost.Size = new System.Drawing.Size(1184, 637);
            // 
            // tabControlPanel40
            // 
            this.tabControlPanel40.Controls.Add(this.groupPanel16);
            this.tabControlPanel40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel40.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel40.Name = "tabControlPanel40";
            this.tabControlPanel40.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel40.Size = new System.Drawing.Size(1184, 637);
            this.tabControlPanel40.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel40.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel40.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel40.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel40.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel40.Style.GradientAngle = 90;
            this.tabControlPanel40.TabIndex = 0;
            this.tabControlPanel40.TabItem = this.tabChangePassword;
            // 
            // groupPanel16
            // 
            this.groupPanel16.BackColor = System.Drawing.Color.White;
            this.groupPanel16.Controls.Add(this.labelX97);
            this.groupPanel16.Controls.Add(this.txtUser);
            this.groupPanel16.Controls.Add(this.lbOldPass);
            this.groupPanel16.Controls.Add(this.txtOldPass);
            this.groupPanel16.Controls.Add(this.lbNewPass);
            this.groupPanel16.Controls.Add(this.txtNewPass);
            this.groupPanel16.Controls.Add(this.lbPassPre);
            this.groupPanel16.Controls.Add(this.txtPassPre);
            this.groupPanel16.Controls.Add(this.btnChange);
            this.groupPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel16.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupPanel16.Name = "groupPanel16";
            this.groupPanel16.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel16.Style.BorderBottomWidth = 1;
            this.groupPanel16.Style.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.groupPanel16.Style.BorderLeftWidth = 1;
            this.groupPanel16.Style.BorderRightWidth = 1;
            this.groupPanel16.Style.BorderTopWidth = 1;
            this.groupPanel16.Style.TextColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupPanel16.TabIndex = 0;
            this.groupPanel16.Text = "Đổi mật khẩu";
            // 
            // labelX97
            // 
            this.labelX97.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX97.Location = new System.Drawing.Point(30, 30);
            this.labelX97.Name = "labelX97";
            this.labelX97.Size = new System.Drawing.Size(150, 24);
            this.labelX97.Text = "Tài khoản";
            // 
            // txtUser
            // 
            this.txtUser.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtUser.Location = new System.Drawing.Point(190, 28);
            this.txtUser.Name = "txtUser";
            this.txtUser.ReadOnly = true;
            this.txtUser.Size = new System.Drawing.Size(260, 25);
            this.txtUser.TabIndex = 0;
            this.txtUser.TabStop = false;
            // 
            // lbOldPass
            // 
            this.lbOldPass.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbOldPass.Location = new System.Drawing.Point(30, 70);
            this.lbOldPass.Name = "lbOldPass";
            this.lbOldPass.Size = new System.Drawing.Size(150, 24);
            this.lbOldPass.Text = "Mật khẩu cũ";
            // 
            // txtOldPass
            // 
            this.txtOldPass.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtOldPass.Location = new System.Drawing.Point(190, 68);
            this.txtOldPass.Name = "txtOldPass";
            this.txtOldPass.PasswordChar = '*';
            this.txtOldPass.Size = new System.Drawing.Size(260, 25);
            this.txtOldPass.TabIndex = 1;
            // 
            // lbNewPass
            // 
            this.lbNewPass.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbNewPass.Location = new System.Drawing.Point(30, 110);
            this.lbNewPass.Name = "lbNewPass";
            this.lbNewPass.Size = new System.Drawing.Size(150, 24);
            this.lbNewPass.Text = "Mật khẩu mới";
            // 
            // txtNewPass
            // 
            this.txtNewPass.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtNewPass.Location = new System.Drawing.Point(190, 108);
            this.txtNewPass.Name = "txtNewPass";
            this.txtNewPass.PasswordChar = '*';
            this.txtNewPass.Size = new System.Drawing.Size(260, 25);
            this.txtNewPass.TabIndex = 2;
            // 
            // lbPassPre
            // 
            this.lbPassPre.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbPassPre.Location = new System.Drawing.Point(30, 150);
            this.lbPassPre.Name = "lbPassPre";
            this.lbPassPre.Size = new System.Drawing.Size(150, 24);
            this.lbPassPre.Text = "Nhập lại mật khẩu";
            // 
            // txtPassPre
            // 
            this.txtPassPre.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtPassPre.Location = new System.Drawing.Point(190, 148);
            this.txtPassPre.Name = "txtPassPre";
            this.txtPassPre.PasswordChar = '*';
            this.txtPassPre.Size = new System.Drawing.Size(260, 25);
            this.txtPassPre.TabIndex = 3;
            // 
            // btnChange
            // 
            this.btnChange.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnChange.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnChange.Location = new System.Drawing.Point(190, 195);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(160, 37);
            this.btnChange.TabIndex = 4;
            this.btnChange.Text = "ĐỔI MẬT KHẨU";
            this.btnChange.TextColor = System.Drawing.Color.White;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // tabChangePassword
            // 
            this.tabChangePassword.AttachedControl = this.tabControlPanel40;
            this.tabChangePassword.Name = "tabChangePassword";
            this.tabChangePassword.Text = "Đổi mật khẩu";
            // 
            // ChangePasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "ChangePasswordForm";
            this.Text = "ChangePasswordForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControlPanel40.ResumeLayout(false);
            this.groupPanel16.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
