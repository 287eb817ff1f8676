/*
 * Loads the station's connection settings and software-update settings into the form's text boxes
 * when the form is built, and writes them back when the save button is clicked. Values come from
 * the shared MyServerConfig.serverConfigObj and from UpdateConfigurationProcess.Load. On save, a
 * new ServerConfigObj is built from the boxes, and the fields the form does not show are copied
 * from the current object. The update settings are written only after the machine settings are
 * saved, and they reuse the same Location. InitializeComponent must run before LoadConfiguration,
 * because that is what creates the boxes being filled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorveLio
{
    public class ConnectionConfigurationForm : LegacyFeatureFormBase
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel25;
        private System.Windows.Forms.TableLayoutPanel layoutConfiguration;
        private System.Windows.Forms.FlowLayoutPanel configActions;
        private DevComponents.DotNetBar.ButtonX btLuuKN;
        private System.Windows.Forms.GroupBox groupUpdate;
        private System.Windows.Forms.CheckBox chkUpdateEnabled;
        private System.Windows.Forms.TextBox txtUpdateAppCode;
        private System.Windows.Forms.Label lblUpdateAppCode;
        private System.Windows.Forms.TextBox txtUpdateLocation;
        private System.Windows.Forms.Label lblUpdateLocation;
        private System.Windows.Forms.TextBox txtUpdateApi;
        private System.Windows.Forms.Label lblUpdateApi;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbKNANPR;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbKNLED2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbKNIO;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbKNFolderUSB;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbKNFolderRoot;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbKNParie2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbKNParie1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbKNPortParie;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbKNCam2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbKNCam1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbKNLED1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbKNRFID2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbKNRFID1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbKNImg;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbKNIP2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbKNIP1;
        private System.Windows.Forms.Label label32;
        private DevComponents.DotNetBar.TabItem tabCauHinhKetNoi;
        /// <summary>
        /// Owns the tab item created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ConnectionConfigurationForm()
        {
            InitializeComponent();
            // In the designer, the method stops here so the feature setup and the database reads
            // never run and the form can still render.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            ConfigureDesignerFeature("Cấu hình kết nối", "tabControlPanel25");
            TakeOverClick("btLuuKN", btLuuKN_Click);
            // Runs last, so the loaded values overwrite the defaults set in InitializeComponent.
            LoadConfiguration();
        }

        private void LoadConfiguration()
        {
            ServerConfigObj config = MyServerConfig.serverConfigObj;
            // When no config is loaded, the boxes keep their designer defaults, such as 1 and 2
            // for RFID.
            if (config != null)
            {
                tbKNIP1.Text = config.ServerAdd;
                tbKNIP2.Text = config.ServerAdd2;
                tbKNImg.Text = config.FolderName;
                tbKNRFID1.Text = config.RFID1.ToString();
                tbKNRFID2.Text = config.RFID2.ToString();
                tbKNLED1.Text = config.LED1.ToString();
                tbKNLED2.Text = config.LED2.ToString();
                tbKNCam1.Text = config.Camera1.ToString();
                tbKNCam2.Text = config.Camera2.ToString();
                tbKNPortParie.Text = config.PORTPARIE.ToString();
                tbKNParie1.Text = config.VALUEPARIE1;
                tbKNParie2.Text = config.VALUEPARIE2;
                tbKNFolderRoot.Text = config.FolderRoot;
                tbKNFolderUSB.Text = config.FolderUSB;
                tbKNIO.Text = config.InOut;
                tbKNANPR.Text = config.ANPR.ToString();
                // The update settings read below replace this value whenever they load.
                txtUpdateLocation.Text = config.Location;
            }

            UpdateConfiguration update = UpdateConfigurationProcess.Load();
            if (update == null)
            {
                // A null result leaves the API link, app code and checkbox at their designer
                // defaults, but any Location set above is kept.
                return;
            }
            txtUpdateApi.Text = update.ApiBaseUrl;
            txtUpdateLocation.Text = update.Location;
            txtUpdateAppCode.Text = update.AppCode;
            chkUpdateEnabled.Checked = update.Enabled;
        }

        /// <summary>
        /// Finds a control by name and returns its trimmed text. If no control has that name, it
        /// returns an empty string, so a renamed box is saved as empty rather than raising an
        /// error.
        /// </summary>
        private string Value(string name)
        {
            Control control = FeatureControl<Control>(name);
            return control == null ? string.Empty : control.Text.Trim();
        }

        /// <summary>
        /// Parses the trimmed text as an int. For example, " 3 " gives 3, while an empty box, "abc"
        /// or a value outside the int range throws a FormatException. The save handler catches that
        /// exception and reports it.
        /// </summary>
        private int Number(string name)
        {
            int value;
            if (!int.TryParse(Value(name), out value))
            {
                throw new FormatException("Giá trị " + name + " không phải là số hợp lệ.");
            }
            return value;
        }

        private void btLuuKN_Click(object sender, EventArgs e)
        {
            try
            {
                // With no loaded config, the copied TicketType, Version and WriteRFID take the
                // defaults of a new object.
                ServerConfigObj current = MyServerConfig.serverConfigObj ?? new ServerConfigObj();
                // The initializer reads the boxes in order, so the first non-numeric field throws
                // before anything is saved. The barrier values stay strings, so "0100" keeps its
                // leading zero. A blank Location box keeps the current Location instead of saving
                // a blank.
                ServerConfigObj next = new ServerConfigObj
                {
                    TicketType = current.TicketType,
                    Version = current.Version,
                    ServerAdd = Value("tbKNIP1"),
                    ServerAdd2 = Value("tbKNIP2"),
                    FolderName = Value("tbKNImg"),
                    RFID1 = Number("tbKNRFID1"),
                    RFID2 = Number("tbKNRFID2"),
                    LED1 = Number("tbKNLED1"),
                    LED2 = Number("tbKNLED2"),
                    Camera1 = Number("tbKNCam1"),
                    Camera2 = Number("tbKNCam2"),
                    PORTPARIE = Number("tbKNPortParie"),
                    VALUEPARIE1 = Value("tbKNParie1"),
                    VALUEPARIE2 = Value("tbKNParie2"),
                    FolderRoot = Value("tbKNFolderRoot"),
                    FolderUSB = Value("tbKNFolderUSB"),
                    InOut = Value("tbKNIO"),
                    ANPR = Number("tbKNANPR"),
                    WriteRFID = current.WriteRFID,
                    Location = string.IsNullOrWhiteSpace(txtUpdateLocation.Text)
                        ? current.Location
                        : txtUpdateLocation.Text.Trim()
                };

                // The update settings are saved only if the machine settings were written, and
                // Location is taken from next so both records agree.
                if (MyServerConfig.SaveServerConfig(next))
                {
                    // Unlike the Location, these three values are saved as entered, even when
                    // blank.
                    UpdateConfiguration update = new UpdateConfiguration
                    {
                        Location = next.Location,
                        ApiBaseUrl = txtUpdateApi.Text.Trim(),
                        AppCode = txtUpdateAppCode.Text.Trim(),
                        Enabled = chkUpdateEnabled.Checked
                    };

                    // If this save fails, the machine settings already written stay in place, and
                    // the message below reports the partial save.
                    if (UpdateConfigurationProcess.Save(update))
                    {
                        MessageBox.Show(
                            this,
                            "Đã lưu cấu hình máy và cấu hình cập nhật cho Location "
                            + next.Location + " vào database.",
                            "Cấu hình kết nối",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Falls back to a fixed text when UpdateConfigurationProcess.LastError is
                        // null.
                        MessageBox.Show(
                            this,
                            "Đã lưu cấu hình máy nhưng chưa lưu được cấu hình cập nhật.\r\n"
                            + (UpdateConfigurationProcess.LastError
                                ?? "Không xác định được lỗi."),
                            "Cấu hình kết nối",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Neither record was written, and the message includes
                    // MyServerConfig.LastError when it has one.
                    MessageBox.Show(
                        this,
                        "Không thể lưu cấu hình vào database.\r\n"
                        + (MyServerConfig.LastError ?? "Không xác định được lỗi."),
                        "Cấu hình kết nối",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            catch (Exception exception)
            {
                // Catches the FormatException from Number and any error thrown by the save calls,
                // and shows only the exception message.
                MessageBox.Show(this, "Không thể lưu cấu hình.\r\n" + exception.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never ran, so the check avoids disposing a
            // missing container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlPanel25 = new DevComponents.DotNetBar.TabControlPanel();
            this.layoutConfiguration = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbKNANPR = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbKNLED2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbKNIO = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbKNFolderUSB = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbKNFolderRoot = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbKNParie2 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbKNParie1 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbKNPortParie = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbKNCam2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbKNCam1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbKNLED1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbKNRFID2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbKNRFID1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbKNImg = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbKNIP2 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbKNIP1 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.groupUpdate = new System.Windows.Forms.GroupBox();
            this.chkUpdateEnabled = new System.Windows.Forms.CheckBox();
            this.txtUpdateAppCode = new System.Windows.Forms.TextBox();
            this.lblUpdateAppCode = new System.Windows.Forms.Label();
            this.txtUpdateLocation = new System.Windows.Forms.TextBox();
            this.lblUpdateLocation = new System.Windows.Forms.Label();
            this.txtUpdateApi = new System.Windows.Forms.TextBox();
            this.lblUpdateApi = new System.Windows.Forms.Label();
            this.configActions = new System.Windows.Forms.FlowLayoutPanel();
            this.btLuuKN = new DevComponents.DotNetBar.ButtonX();
            this.tabCauHinhKetNoi = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControlPanel25.SuspendLayout();
            this.layoutConfiguration.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupUpdate.SuspendLayout();
            this.configActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel25);
            this.featureHost.Location = new System.Drawing.Point(0, 64);
            this.featureHost.Size = new System.Drawing.Size(1184, 637);
            // 
            // tabControlPanel25
            // 
            this.tabControlPanel25.Controls.Add(this.layoutConfiguration);
            // 
            // 
            // 
            this.tabControlPanel25.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel25.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel25.Location = new System.Drawing.Point(8, 8);
            this.tabControlPanel25.Name = "tabControlPanel25";
            this.tabControlPanel25.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel25.Size = new System.Drawing.Size(1168, 621);
            this.tabControlPanel25.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            this.tabControlPanel25.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(241)))), ((int)(((byte)(250)))));
            this.tabControlPanel25.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel25.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(220)))), ((int)(((byte)(230)))));
            this.tabControlPanel25.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel25.Style.GradientAngle = 90;
            this.tabControlPanel25.TabIndex = 1;
            this.tabControlPanel25.TabItem = this.tabCauHinhKetNoi;
            // 
            // layoutConfiguration
            // 
            this.layoutConfiguration.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.layoutConfiguration.ColumnCount = 2;
            this.layoutConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.layoutConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.layoutConfiguration.Controls.Add(this.groupBox4, 0, 0);
            this.layoutConfiguration.Controls.Add(this.groupUpdate, 1, 0);
            this.layoutConfiguration.Controls.Add(this.configActions, 0, 1);
            this.layoutConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutConfiguration.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.layoutConfiguration.Location = new System.Drawing.Point(1, 1);
            this.layoutConfiguration.Name = "layoutConfiguration";
            this.layoutConfiguration.Padding = new System.Windows.Forms.Padding(10);
            this.layoutConfiguration.RowCount = 2;
            this.layoutConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.layoutConfiguration.Size = new System.Drawing.Size(1166, 619);
            this.layoutConfiguration.TabIndex = 18;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.tbKNANPR);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.tbKNLED2);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.tbKNIO);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.tbKNFolderUSB);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.tbKNFolderRoot);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.tbKNParie2);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.tbKNParie1);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.tbKNPortParie);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.tbKNCam2);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.tbKNCam1);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.tbKNLED1);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.tbKNRFID2);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.tbKNRFID1);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.tbKNImg);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.tbKNIP2);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.tbKNIP1);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupBox4.Location = new System.Drawing.Point(13, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(704, 527);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            // 
            // tbKNANPR
            // 
            this.tbKNANPR.BackColor = System.Drawing.Color.White;
            this.tbKNANPR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNANPR.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNANPR.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNANPR.Location = new System.Drawing.Point(265, 478);
            this.tbKNANPR.Name = "tbKNANPR";
            this.tbKNANPR.Size = new System.Drawing.Size(191, 27);
            this.tbKNANPR.TabIndex = 113;
            this.tbKNANPR.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label5.Location = new System.Drawing.Point(86, 481);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 20);
            this.label5.TabIndex = 114;
            this.label5.Text = "ANPR";
            // 
            // tbKNLED2
            // 
            this.tbKNLED2.BackColor = System.Drawing.Color.White;
            this.tbKNLED2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNLED2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNLED2.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNLED2.Location = new System.Drawing.Point(266, 195);
            this.tbKNLED2.Name = "tbKNLED2";
            this.tbKNLED2.Size = new System.Drawing.Size(191, 27);
            this.tbKNLED2.TabIndex = 111;
            this.tbKNLED2.Text = "4";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label8.Location = new System.Drawing.Point(86, 199);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 20);
            this.label8.TabIndex = 112;
            this.label8.Text = "LED2";
            // 
            // tbKNIO
            // 
            this.tbKNIO.BackColor = System.Drawing.Color.White;
            this.tbKNIO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNIO.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNIO.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNIO.Location = new System.Drawing.Point(266, 446);
            this.tbKNIO.Name = "tbKNIO";
            this.tbKNIO.Size = new System.Drawing.Size(191, 27);
            this.tbKNIO.TabIndex = 109;
            this.tbKNIO.Text = "IN";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label20.Location = new System.Drawing.Point(86, 449);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 20);
            this.label20.TabIndex = 110;
            this.label20.Text = "In/ Out";
            // 
            // tbKNFolderUSB
            // 
            this.tbKNFolderUSB.BackColor = System.Drawing.Color.White;
            this.tbKNFolderUSB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNFolderUSB.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNFolderUSB.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNFolderUSB.Location = new System.Drawing.Point(266, 418);
            this.tbKNFolderUSB.Name = "tbKNFolderUSB";
            this.tbKNFolderUSB.Size = new System.Drawing.Size(191, 27);
            this.tbKNFolderUSB.TabIndex = 107;
            this.tbKNFolderUSB.Text = "A:\\";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label18.Location = new System.Drawing.Point(86, 421);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 20);
            this.label18.TabIndex = 108;
            this.label18.Text = "Folder USB";
            // 
            // tbKNFolderRoot
            // 
            this.tbKNFolderRoot.BackColor = System.Drawing.Color.White;
            this.tbKNFolderRoot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNFolderRoot.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNFolderRoot.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNFolderRoot.Location = new System.Drawing.Point(266, 388);
            this.tbKNFolderRoot.Name = "tbKNFolderRoot";
            this.tbKNFolderRoot.Size = new System.Drawing.Size(191, 27);
            this.tbKNFolderRoot.TabIndex = 105;
            this.tbKNFolderRoot.Text = "D:\\";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label19.Location = new System.Drawing.Point(85, 391);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(89, 20);
            this.label19.TabIndex = 106;
            this.label19.Text = "Folder Root";
            // 
            // tbKNParie2
            // 
            this.tbKNParie2.BackColor = System.Drawing.Color.White;
            this.tbKNParie2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNParie2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNParie2.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNParie2.Location = new System.Drawing.Point(266, 356);
            this.tbKNParie2.Name = "tbKNParie2";
            this.tbKNParie2.Size = new System.Drawing.Size(191, 27);
            this.tbKNParie2.TabIndex = 103;
            this.tbKNParie2.Text = "1000";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label21.Location = new System.Drawing.Point(86, 357);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(109, 20);
            this.label21.TabIndex = 104;
            this.label21.Text = "VALUE PARIE 2";
            // 
            // tbKNParie1
            // 
            this.tbKNParie1.BackColor = System.Drawing.Color.White;
            this.tbKNParie1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNParie1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNParie1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNParie1.Location = new System.Drawing.Point(266, 324);
            this.tbKNParie1.Name = "tbKNParie1";
            this.tbKNParie1.Size = new System.Drawing.Size(191, 27);
            this.tbKNParie1.TabIndex = 101;
            this.tbKNParie1.Text = "0100";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label22.Location = new System.Drawing.Point(85, 325);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(107, 20);
            this.label22.TabIndex = 102;
            this.label22.Text = "VALUE PARIE 1";
            // 
            // tbKNPortParie
            // 
            this.tbKNPortParie.BackColor = System.Drawing.Color.White;
            this.tbKNPortParie.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNPortParie.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNPortParie.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNPortParie.Location = new System.Drawing.Point(266, 289);
            this.tbKNPortParie.Name = "tbKNPortParie";
            this.tbKNPortParie.Size = new System.Drawing.Size(191, 27);
            this.tbKNPortParie.TabIndex = 99;
            this.tbKNPortParie.Text = "5";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label15.Location = new System.Drawing.Point(86, 293);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 20);
            this.label15.TabIndex = 100;
            this.label15.Text = "PORT PARIE";
            // 
            // tbKNCam2
            // 
            this.tbKNCam2.BackColor = System.Drawing.Color.White;
            this.tbKNCam2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNCam2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNCam2.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNCam2.Location = new System.Drawing.Point(266, 256);
            this.tbKNCam2.Name = "tbKNCam2";
            this.tbKNCam2.Size = new System.Drawing.Size(191, 27);
            this.tbKNCam2.TabIndex = 97;
            this.tbKNCam2.Text = "2";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label16.Location = new System.Drawing.Point(85, 259);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 20);
            this.label16.TabIndex = 98;
            this.label16.Text = "CAM2";
            // 
            // tbKNCam1
            // 
            this.tbKNCam1.BackColor = System.Drawing.Color.White;
            this.tbKNCam1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNCam1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNCam1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNCam1.Location = new System.Drawing.Point(266, 224);
            this.tbKNCam1.Name = "tbKNCam1";
            this.tbKNCam1.Size = new System.Drawing.Size(191, 27);
            this.tbKNCam1.TabIndex = 95;
            this.tbKNCam1.Text = "1";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label17.Location = new System.Drawing.Point(87, 227);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(48, 20);
            this.label17.TabIndex = 96;
            this.label17.Text = "CAM1";
            // 
            // tbKNLED1
            // 
            this.tbKNLED1.BackColor = System.Drawing.Color.White;
            this.tbKNLED1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNLED1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNLED1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNLED1.Location = new System.Drawing.Point(266, 167);
            this.tbKNLED1.Name = "tbKNLED1";
            this.tbKNLED1.Size = new System.Drawing.Size(191, 27);
            this.tbKNLED1.TabIndex = 93;
            this.tbKNLED1.Text = "3";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label13.Location = new System.Drawing.Point(86, 169);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 20);
            this.label13.TabIndex = 94;
            this.label13.Text = "LED1";
            // 
            // tbKNRFID2
            // 
            this.tbKNRFID2.BackColor = System.Drawing.Color.White;
            this.tbKNRFID2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNRFID2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNRFID2.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNRFID2.Location = new System.Drawing.Point(266, 137);
            this.tbKNRFID2.Name = "tbKNRFID2";
            this.tbKNRFID2.Size = new System.Drawing.Size(191, 27);
            this.tbKNRFID2.TabIndex = 91;
            this.tbKNRFID2.Text = "2";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label14.Location = new System.Drawing.Point(85, 140);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(49, 20);
            this.label14.TabIndex = 92;
            this.label14.Text = "RFID2";
            // 
            // tbKNRFID1
            // 
            this.tbKNRFID1.BackColor = System.Drawing.Color.White;
            this.tbKNRFID1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNRFID1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNRFID1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNRFID1.Location = new System.Drawing.Point(266, 107);
            this.tbKNRFID1.Name = "tbKNRFID1";
            this.tbKNRFID1.Size = new System.Drawing.Size(191, 27);
            this.tbKNRFID1.TabIndex = 89;
            this.tbKNRFID1.Text = "1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label10.Location = new System.Drawing.Point(86, 110);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 20);
            this.label10.TabIndex = 90;
            this.label10.Text = "RFID1";
            // 
            // tbKNImg
            // 
            this.tbKNImg.BackColor = System.Drawing.Color.White;
            this.tbKNImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNImg.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNImg.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNImg.Location = new System.Drawing.Point(266, 77);
            this.tbKNImg.Name = "tbKNImg";
            this.tbKNImg.Size = new System.Drawing.Size(191, 27);
            this.tbKNImg.TabIndex = 87;
            this.tbKNImg.Text = "Images";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label12.Location = new System.Drawing.Point(85, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(105, 20);
            this.label12.TabIndex = 88;
            this.label12.Text = "Thư mục chứa";
            // 
            // tbKNIP2
            // 
            this.tbKNIP2.BackColor = System.Drawing.Color.White;
            this.tbKNIP2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNIP2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNIP2.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNIP2.Location = new System.Drawing.Point(266, 48);
            this.tbKNIP2.Name = "tbKNIP2";
            this.tbKNIP2.Size = new System.Drawing.Size(191, 27);
            this.tbKNIP2.TabIndex = 85;
            this.tbKNIP2.Text = "192.168.6.101";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label23.Location = new System.Drawing.Point(86, 51);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(95, 20);
            this.label23.TabIndex = 86;
            this.label23.Text = "Ip lưu hình 2";
            // 
            // tbKNIP1
            // 
            this.tbKNIP1.BackColor = System.Drawing.Color.White;
            this.tbKNIP1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbKNIP1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbKNIP1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbKNIP1.Location = new System.Drawing.Point(266, 17);
            this.tbKNIP1.Name = "tbKNIP1";
            this.tbKNIP1.Size = new System.Drawing.Size(191, 27);
            this.tbKNIP1.TabIndex = 83;
            this.tbKNIP1.Text = "192.168.6.101";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label32.Location = new System.Drawing.Point(85, 22);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(93, 20);
            this.label32.TabIndex = 84;
            this.label32.Text = "Ip lưu hình 1";
            // 
            // groupUpdate
            // 
            this.groupUpdate.BackColor = System.Drawing.Color.White;
            this.groupUpdate.Controls.Add(this.chkUpdateEnabled);
            this.groupUpdate.Controls.Add(this.txtUpdateAppCode);
            this.groupUpdate.Controls.Add(this.lblUpdateAppCode);
            this.groupUpdate.Controls.Add(this.txtUpdateLocation);
            this.groupUpdate.Controls.Add(this.lblUpdateLocation);
            this.groupUpdate.Controls.Add(this.txtUpdateApi);
            this.groupUpdate.Controls.Add(this.lblUpdateApi);
            this.groupUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupUpdate.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupUpdate.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupUpdate.Location = new System.Drawing.Point(723, 13);
            this.groupUpdate.Name = "groupUpdate";
            this.groupUpdate.Size = new System.Drawing.Size(430, 527);
            this.groupUpdate.TabIndex = 17;
            this.groupUpdate.TabStop = false;
            this.groupUpdate.Text = "Cấu hình cập nhật phần mềm";
            // 
            // chkUpdateEnabled
            // 
            this.chkUpdateEnabled.AutoSize = true;
            this.chkUpdateEnabled.Checked = true;
            this.chkUpdateEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdateEnabled.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkUpdateEnabled.Location = new System.Drawing.Point(18, 242);
            this.chkUpdateEnabled.Name = "chkUpdateEnabled";
            this.chkUpdateEnabled.Size = new System.Drawing.Size(147, 21);
            this.chkUpdateEnabled.TabIndex = 6;
            this.chkUpdateEnabled.Text = "Tự kiểm tra cập nhật";
            this.chkUpdateEnabled.UseVisualStyleBackColor = true;
            // 
            // txtUpdateAppCode
            // 
            this.txtUpdateAppCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUpdateAppCode.BackColor = System.Drawing.Color.White;
            this.txtUpdateAppCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUpdateAppCode.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtUpdateAppCode.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtUpdateAppCode.Location = new System.Drawing.Point(18, 201);
            this.txtUpdateAppCode.Name = "txtUpdateAppCode";
            this.txtUpdateAppCode.Size = new System.Drawing.Size(392, 27);
            this.txtUpdateAppCode.TabIndex = 5;
            this.txtUpdateAppCode.Text = "PMADMIN";
            // 
            // lblUpdateAppCode
            // 
            this.lblUpdateAppCode.AutoSize = true;
            this.lblUpdateAppCode.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdateAppCode.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lblUpdateAppCode.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblUpdateAppCode.Location = new System.Drawing.Point(15, 175);
            this.lblUpdateAppCode.Name = "lblUpdateAppCode";
            this.lblUpdateAppCode.Size = new System.Drawing.Size(102, 20);
            this.lblUpdateAppCode.TabIndex = 4;
            this.lblUpdateAppCode.Text = "Mã ứng dụng";
            // 
            // txtUpdateLocation
            // 
            this.txtUpdateLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUpdateLocation.BackColor = System.Drawing.Color.White;
            this.txtUpdateLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUpdateLocation.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtUpdateLocation.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtUpdateLocation.Location = new System.Drawing.Point(18, 137);
            this.txtUpdateLocation.Name = "txtUpdateLocation";
            this.txtUpdateLocation.Size = new System.Drawing.Size(392, 27);
            this.txtUpdateLocation.TabIndex = 3;
            this.txtUpdateLocation.Text = "DEFAULT";
            // 
            // lblUpdateLocation
            // 
            this.lblUpdateLocation.AutoSize = true;
            this.lblUpdateLocation.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdateLocation.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lblUpdateLocation.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblUpdateLocation.Location = new System.Drawing.Point(15, 112);
            this.lblUpdateLocation.Name = "lblUpdateLocation";
            this.lblUpdateLocation.Size = new System.Drawing.Size(181, 20);
            this.lblUpdateLocation.TabIndex = 2;
            this.lblUpdateLocation.Text = "Location tải bản cập nhật";
            // 
            // txtUpdateApi
            // 
            this.txtUpdateApi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUpdateApi.BackColor = System.Drawing.Color.White;
            this.txtUpdateApi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUpdateApi.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtUpdateApi.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtUpdateApi.Location = new System.Drawing.Point(18, 80);
            this.txtUpdateApi.Name = "txtUpdateApi";
            this.txtUpdateApi.Size = new System.Drawing.Size(392, 27);
            this.txtUpdateApi.TabIndex = 1;
            this.txtUpdateApi.Text = "http://updates.example";
            // 
            // lblUpdateApi
            // 
            this.lblUpdateApi.AutoSize = true;
            this.lblUpdateApi.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdateApi.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lblUpdateApi.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblUpdateApi.Location = new System.Drawing.Point(15, 32);
            this.lblUpdateApi.Name = "lblUpdateApi";
            this.lblUpdateApi.Size = new System.Drawing.Size(324, 40);
            this.lblUpdateApi.TabIndex = 0;
            this.lblUpdateApi.Text = "Link API kiểm tra cập nhật\r\n(có thể nhập URL gốc hoặc /api/update/latest)";
            // 
            // configActions
            // 
            this.configActions.BackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            this.layoutConfiguration.SetColumnSpan(this.configActions, 2);
            this.configActions.Controls.Add(this.btLuuKN);
            this.configActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configActions.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.configActions.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.configActions.Location = new System.Drawing.Point(13, 543);
            this.configActions.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.configActions.Name = "configActions";
            this.configActions.Padding = new System.Windows.Forms.Padding(10, 12, 10, 8);
            this.configActions.Size = new System.Drawing.Size(1140, 66);
            this.configActions.TabIndex = 19;
            this.configActions.WrapContents = false;
            // 
            // btLuuKN
            // 
            this.btLuuKN.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btLuuKN.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            // 
            // 
            // 
            this.btLuuKN.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(165)))), ((int)(((byte)(164)))));
            this.btLuuKN.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(155)))), ((int)(((byte)(154)))));
            this.btLuuKN.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(183)))), ((int)(((byte)(182)))));
            this.btLuuKN.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(173)))), ((int)(((byte)(172)))));
            this.btLuuKN.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btLuuKN.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(147)))), ((int)(((byte)(146)))));
            this.btLuuKN.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(137)))), ((int)(((byte)(136)))));
            this.btLuuKN.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btLuuKN.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btLuuKN.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btLuuKN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLuuKN.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.btLuuKN.Location = new System.Drawing.Point(939, 12);
            this.btLuuKN.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btLuuKN.Name = "btLuuKN";
            this.btLuuKN.Size = new System.Drawing.Size(181, 39);
            this.btLuuKN.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btLuuKN.TabIndex = 16;
            this.btLuuKN.Text = "Lưu";
            this.btLuuKN.TextColor = System.Drawing.Color.White;
            // 
            // tabCauHinhKetNoi
            // 
            this.tabCauHinhKetNoi.AttachedControl = this.tabControlPanel25;
            this.tabCauHinhKetNoi.Name = "tabCauHinhKetNoi";
            this.tabCauHinhKetNoi.Text = "Cấu hình kết nối";
            // 
            // ConnectionConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "ConnectionConfigurationForm";
            this.Text = "ConnectionConfigurationForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControlPanel25.ResumeLayout(false);
            this.layoutConfiguration.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupUpdate.ResumeLayout(false);
            this.groupUpdate.PerformLayout();
            this.configActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
