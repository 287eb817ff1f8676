/*
 * Runs card-based sign-in or sign-out over two serial RFID readers. Both readers feed one handler,
 * which acts only on 8-character codes. The handler looks up the card's user, then either records
 * a work-assignment logon or logoff in the static NV, or opens MainForm1. Because the handler may
 * run off the UI thread, it only sets isClose, and timer1 polls that flag and closes the form.
 * Both ports are closed on FormClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    /// <summary>
    /// Form đăng nhập, đăng xuất bằng thẻ
    /// </summary>
    public class SignIn : Form
    {
        private delegate void HideFormDelegate();
        private delegate void SetTextCallback(string text);
        private delegate string getTextCallback();

        /// <summary>
        /// Written by the reader handler and read by timer1_Tick, so the form closes on the next
        /// tick rather than inside the handler.
        /// </summary>
        private bool isClose = false;
        private bool isDn;
        public bool IsDN => isDn;

        private CommunicationManager comm1;
        private CommunicationManager comm2;
        /// <summary>
        /// Static result shared by every SignIn. Null means no completed action, a WorkAssign from
        /// GetLogOn means signed in, and a new empty WorkAssign means logoff succeeded.
        /// </summary>
        private static WorkAssign nv;
        public static WorkAssign NV
        {
            get => nv;
            set => nv = value;
        }
        private UserCarProcess ucP;
        private DevComponents.DotNetBar.Controls.GroupPanel groupNX;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.LabelX lblStatus;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUserName;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        public SignIn(bool isDN)
        {
            InitializeComponent();
            isDn = isDN;
            if (isDN)
                groupNX.Text = "Đăng nhập bằng thẻ";
            else
                groupNX.Text = "Đăng xuất bằng thẻ";

            txtUserName.PasswordChar = '*';
            // Resets the shared result so that a value left from an earlier instance is not read
            // as this form's outcome.
            nv = null;
            // The port name joins "COM" with the configured number, so an RFID1 value of 3 gives
            // "COM3".
            comm1 = new CommunicationManager("COM" + MyServerConfig.serverConfigObj.RFID1.ToString());
            comm1.OndataChanged += comm1_OndataChanged;
            comm2 = new CommunicationManager("COM" + MyServerConfig.serverConfigObj.RFID2.ToString());
            comm2.OndataChanged += comm2_OndataChanged;
        }

        private void comm1_OndataChanged(CommunicationManager communicationManager, EventArgs e) => OndataChanged(communicationManager, e);
        private void comm2_OndataChanged(CommunicationManager communicationManager, EventArgs e) => OndataChanged(communicationManager, e);
        private void OndataChanged(CommunicationManager communicationManager, EventArgs e)
        {
            try
            {
                // Codes of any other length are ignored without a status message.
                if (communicationManager._ticketCode.Length == 8)
                {
                    nv = null;
                    // Assigns both the local variable and the ucP field.
                    UserCarProcess ucP = this.ucP = new UserCarProcess(communicationManager._ticketCode);
                    if (ucP.UserCar.Status == UserCarStatus.NotExist)
                    {
                        SetlblStatus("Thông tin không chính xác");
                        return;
                    }
                    if (isDn)
                    {
                        // Compared case-insensitively, so "NH" also matches. If GetLogOn returns
                        // null, the form stays open and no message is shown.
                        if ((ucP.UserCar.IdFunct.ToLower() == "nh"))
                        {
                            WorkAssign q22 = WorkAssignProcess.GetLogOn(ucP.UserCar.Id);
                            if (q22 != null)
                            {
                                isClose = true;
                                nv = q22;
                            }
                        }
                        else
                        {
                            // Invoke runs the modal MainForm1 on the UI thread and blocks this
                            // handler until that dialog closes. Only then is isClose set.
                            Invoke(new Action(() => { new MainForm1(ucP.UserCar).ShowDialog(); }));
                            isClose = true;
                        }
                    }
                    else
                    {
                        // On sign-out, cards whose function is not "nh" are ignored without a
                        // message.
                        if ((ucP.UserCar.IdFunct.ToLower()) == "nh")
                        {
                            if (WorkAssignProcess.GetLogOff(ucP.UserCar.Id) == WorkAssignStatus.Success)
                            {
                                nv = new WorkAssign();
                                isClose = true;
                            }
                            else
                            {
                                SetlblStatus("Bạn chưa đăng nhập");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during lookup or logon is shown only as its message in the status
                // label.
                SetlblStatus(ex.Message);
            }
        }

        private void btnThoat_Click(object sender, EventArgs e) => Close();

        /// <summary>
        /// Runs on every close path (the timer, the Thoát button or Escape), so both serial ports
        /// are always released.
        /// </summary>
        private void SignIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            comm1.ClosePort();
            comm2.ClosePort();
        }

        private void txtUserName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "Escape")
            {
                Close();
            }
        }

        private void ExcuteThisClose()
        {
            Close(); // close form  
        }

        /// <summary>
        /// If called from a non-UI thread, re-invokes itself through Invoke and returns the label
        /// text from the UI thread.
        /// </summary>
        private string GetlblStatus()
        {
            if (lblStatus.InvokeRequired)
            {
                getTextCallback d = new getTextCallback(GetlblStatus);
                return Invoke(d).ToString();
            }
            else
            {
                return lblStatus.Text;
            }
        }

        /// <summary>
        /// Uses the same marshalling as GetlblStatus, so the reader handlers can update the label
        /// safely.
        /// </summary>
        private void SetlblStatus(string text)
        {
            if (lblStatus.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetlblStatus);
                Invoke(d, new object[] { text });
            }
            else
            {
                lblStatus.Text = text;
            }
        }

        /// <summary>
        /// timer1 is enabled in InitializeComponent with its default interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (isClose)
                Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the borderless, centred layout. The constructor then overwrites the group title
        /// for sign-in or sign-out and masks the text box.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupNX = new DevComponents.DotNetBar.Controls.GroupPanel();
            buttonX1 = new DevComponents.DotNetBar.ButtonX();
            lblStatus = new DevComponents.DotNetBar.LabelX();
            txtUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            timer1 = new System.Windows.Forms.Timer(components);
            groupNX.SuspendLayout();
            SuspendLayout();
            // 
            // groupNX
            // 
            groupNX.BackColor = System.Drawing.Color.Navy;
            groupNX.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            groupNX.Style.BackColor = System.Drawing.Color.AliceBlue;
            groupNX.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupNX.Style.BackColorGradientAngle = 45;
            groupNX.Style.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Radial;
            groupNX.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupNX.Style.BorderBottomWidth = 1;
            groupNX.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupNX.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupNX.Style.BorderLeftWidth = 1;
            groupNX.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupNX.Style.BorderRightWidth = 1;
            groupNX.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupNX.Style.BorderTopWidth = 1;
            groupNX.Style.CornerDiameter = 4;
            groupNX.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupNX.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupNX.Style.TextColor = System.Drawing.Color.FromArgb(255, 255, 0);
            groupNX.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            groupNX.Controls.Add(buttonX1);
            groupNX.Controls.Add(lblStatus);
            groupNX.Controls.Add(txtUserName);
            groupNX.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupNX.Location = new System.Drawing.Point(1, 2);
            groupNX.Margin = new System.Windows.Forms.Padding(2);
            groupNX.Name = "groupNX";
            groupNX.Size = new System.Drawing.Size(491, 197);
            groupNX.TabIndex = 11;
            groupNX.Text = "Đăng nhập bằng thẻ";
            // 
            // buttonX1
            // 
            buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            buttonX1.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonX1.ForeColor = System.Drawing.Color.Black;
            buttonX1.Location = new System.Drawing.Point(175, 92);
            buttonX1.Margin = new System.Windows.Forms.Padding(2);
            buttonX1.Name = "buttonX1";
            buttonX1.Size = new System.Drawing.Size(140, 30);
            buttonX1.TabIndex = 13;
            buttonX1.Text = "Thoát";
            buttonX1.Click += btnThoat_Click;
            // 
            // lblStatus
            // 
            lblStatus.BackColor = System.Drawing.Color.Transparent;
            lblStatus.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(198, 255, 255);
            lblStatus.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(255, 195, 255);
            lblStatus.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            lblStatus.Location = new System.Drawing.Point(-3, 136);
            lblStatus.Margin = new System.Windows.Forms.Padding(2);
            lblStatus.Name = "lblStatus";
            lblStatus.SingleLineColor = System.Drawing.SystemColors.ActiveCaption;
            lblStatus.Size = new System.Drawing.Size(491, 29);
            lblStatus.TabIndex = 12;
            lblStatus.Text = "Trạng thái";
            lblStatus.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtUserName
            // 
            txtUserName.Border.Class = "TextBoxBorder";
            txtUserName.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtUserName.Location = new System.Drawing.Point(91, 37);
            txtUserName.Margin = new System.Windows.Forms.Padding(2);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new System.Drawing.Size(316, 29);
            txtUserName.TabIndex = 0;
            txtUserName.KeyUp += txtUserName_KeyUp;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Tick += timer1_Tick;
            // 
            // SignIn
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            BackColor = System.Drawing.Color.Ivory;
            ClientSize = new System.Drawing.Size(492, 199);
            ControlBox = false;
            Controls.Add(groupNX);
            Cursor = System.Windows.Forms.Cursors.Arrow;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SignIn";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Đăng nhập bằng thẻ";
            FormClosing += SignIn_FormClosing;
            groupNX.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
