namespace LorveLio
{
    partial class CombinedPricingFormulaForm
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel27;
        private System.Windows.Forms.GroupBox groupBox10;
        private DevComponents.DotNetBar.ButtonX btChinhSuaTT3;
        private System.Windows.Forms.GroupBox group_3;
        private DevComponents.DotNetBar.LabelX labelX129;
        private DevComponents.DotNetBar.Controls.ComboBoxEx thcomLoaiXe;
        private DevComponents.DotNetBar.LabelX labelX130;
        private DevComponents.Editors.IntegerInput thBDD;
        private DevComponents.DotNetBar.LabelX labelX131;
        private DevComponents.Editors.IntegerInput thKTD;
        private DevComponents.DotNetBar.LabelX labelX132;
        private DevComponents.Editors.IntegerInput giadem;
        private DevComponents.DotNetBar.LabelX labelX123;
        private DevComponents.Editors.IntegerInput thGio1;
        private DevComponents.DotNetBar.LabelX labelX133;
        private DevComponents.DotNetBar.Controls.TextBoxX thTien1;
        private DevComponents.DotNetBar.LabelX labelX122;
        private DevComponents.Editors.IntegerInput thGio2;
        private DevComponents.DotNetBar.LabelX labelX134;
        private DevComponents.DotNetBar.Controls.TextBoxX thTien2;
        private DevComponents.DotNetBar.LabelX labelX87;
        private DevComponents.DotNetBar.Controls.Slider stlluot;
        private DevComponents.DotNetBar.LabelX thluot;
        private DevComponents.DotNetBar.LabelX labelX113;
        private DevComponents.DotNetBar.Controls.TextBoxX thTien3;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RadioButton thDon;
        private System.Windows.Forms.RadioButton thDon1;
        private System.Windows.Forms.RadioButton thDon2;
        private System.Windows.Forms.GroupBox groupBox11;
        private DevComponents.DotNetBar.LabelX labelX112;
        private DevComponents.DotNetBar.Controls.Slider sLuotTH;
        private DevComponents.DotNetBar.LabelX labelX114;
        private DevComponents.DotNetBar.LabelX labelX52;
        private DevComponents.Editors.IntegerInput inputGiaVTTH;
        private DevComponents.DotNetBar.ButtonX thCapNhat;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private DevComponents.DotNetBar.TabItem tab_CongThucTinhTienTongHop;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlPanel27 = new DevComponents.DotNetBar.TabControlPanel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btChinhSuaTT3 = new DevComponents.DotNetBar.ButtonX();
            this.group_3 = new System.Windows.Forms.GroupBox();
            this.labelX129 = new DevComponents.DotNetBar.LabelX();
            this.thcomLoaiXe = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX130 = new DevComponents.DotNetBar.LabelX();
            this.thBDD = new DevComponents.Editors.IntegerInput();
            this.labelX131 = new DevComponents.DotNetBar.LabelX();
            this.thKTD = new DevComponents.Editors.IntegerInput();
            this.labelX132 = new DevComponents.DotNetBar.LabelX();
            this.giadem = new DevComponents.Editors.IntegerInput();
            this.labelX123 = new DevComponents.DotNetBar.LabelX();
            this.thGio1 = new DevComponents.Editors.IntegerInput();
            this.labelX133 = new DevComponents.DotNetBar.LabelX();
            this.thTien1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX122 = new DevComponents.DotNetBar.LabelX();
            this.thGio2 = new DevComponents.Editors.IntegerInput();
            this.labelX134 = new DevComponents.DotNetBar.LabelX();
            this.thTien2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX87 = new DevComponents.DotNetBar.LabelX();
            this.stlluot = new DevComponents.DotNetBar.Controls.Slider();
            this.thluot = new DevComponents.DotNetBar.LabelX();
            this.labelX113 = new DevComponents.DotNetBar.LabelX();
            this.thTien3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.thDon = new System.Windows.Forms.RadioButton();
            this.thDon1 = new System.Windows.Forms.RadioButton();
            this.thDon2 = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.labelX112 = new DevComponents.DotNetBar.LabelX();
            this.sLuotTH = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX114 = new DevComponents.DotNetBar.LabelX();
            this.labelX52 = new DevComponents.DotNetBar.LabelX();
            this.inputGiaVTTH = new DevComponents.Editors.IntegerInput();
            this.thCapNhat = new DevComponents.DotNetBar.ButtonX();
            this.buttonX5 = new DevComponents.DotNetBar.ButtonX();
            this.tab_CongThucTinhTienTongHop = new DevComponents.DotNetBar.TabItem(this.components);
            this.SuspendLayout();
            this.featureHost.Controls.Add(this.tabControlPanel27);
            this.tabControlPanel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel27.Name = "tabControlPanel27";
            this.tabControlPanel27.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel27.TabItem = this.tab_CongThucTinhTienTongHop;
            this.tabControlPanel27.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel27.Controls.Add(this.groupBox10);
            this.groupBox10.Controls.Add(this.btChinhSuaTT3);
            this.groupBox10.Controls.Add(this.group_3);
            this.group_3.Controls.Add(this.labelX129);
            this.group_3.Controls.Add(this.thcomLoaiXe);
            this.group_3.Controls.Add(this.labelX130);
            this.group_3.Controls.Add(this.thBDD);
            this.group_3.Controls.Add(this.labelX131);
            this.group_3.Controls.Add(this.thKTD);
            this.group_3.Controls.Add(this.labelX132);
            this.group_3.Controls.Add(this.giadem);
            this.group_3.Controls.Add(this.labelX123);
            this.group_3.Controls.Add(this.thGio1);
            this.group_3.Controls.Add(this.labelX133);
            this.group_3.Controls.Add(this.thTien1);
            this.group_3.Controls.Add(this.labelX122);
            this.group_3.Controls.Add(this.thGio2);
            this.group_3.Controls.Add(this.labelX134);
            this.group_3.Controls.Add(this.thTien2);
            this.group_3.Controls.Add(this.labelX87);
            this.group_3.Controls.Add(this.stlluot);
            this.group_3.Controls.Add(this.thluot);
            this.group_3.Controls.Add(this.labelX113);
            this.group_3.Controls.Add(this.thTien3);
            this.group_3.Controls.Add(this.groupBox13);
            this.groupBox13.Controls.Add(this.thDon);
            this.groupBox13.Controls.Add(this.thDon1);
            this.groupBox13.Controls.Add(this.thDon2);
            this.group_3.Controls.Add(this.groupBox11);
            this.groupBox11.Controls.Add(this.labelX112);
            this.groupBox11.Controls.Add(this.sLuotTH);
            this.groupBox11.Controls.Add(this.labelX114);
            this.groupBox11.Controls.Add(this.labelX52);
            this.groupBox11.Controls.Add(this.inputGiaVTTH);
            this.group_3.Controls.Add(this.thCapNhat);
            this.group_3.Controls.Add(this.buttonX5);
            // 
            // groupBox10
            // 
            this.groupBox10.Location = new System.Drawing.Point(1, 1);
            this.groupBox10.Size = new System.Drawing.Size(1166, 619);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Text = "Công thức tính tiền tổng hợp";
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btChinhSuaTT3
            // 
            this.btChinhSuaTT3.Location = new System.Drawing.Point(20, 32);
            this.btChinhSuaTT3.Size = new System.Drawing.Size(110, 30);
            this.btChinhSuaTT3.Name = "btChinhSuaTT3";
            this.btChinhSuaTT3.Text = "CHỈNH SỬA";
            // 
            // group_3
            // 
            this.group_3.Location = new System.Drawing.Point(20, 72);
            this.group_3.Size = new System.Drawing.Size(600, 480);
            this.group_3.Name = "group_3";
            this.group_3.Enabled = false;
            // 
            // labelX129
            // 
            this.labelX129.Location = new System.Drawing.Point(20, 25);
            this.labelX129.Size = new System.Drawing.Size(130, 25);
            this.labelX129.Name = "labelX129";
            this.labelX129.Text = "Loại xe";
            // 
            // thcomLoaiXe
            // 
            this.thcomLoaiXe.Location = new System.Drawing.Point(160, 25);
            this.thcomLoaiXe.Size = new System.Drawing.Size(220, 25);
            this.thcomLoaiXe.Name = "thcomLoaiXe";
            this.thcomLoaiXe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelX130
            // 
            this.labelX130.Location = new System.Drawing.Point(20, 62);
            this.labelX130.Size = new System.Drawing.Size(130, 25);
            this.labelX130.Name = "labelX130";
            this.labelX130.Text = "Đêm từ (giờ)";
            // 
            // thBDD
            // 
            this.thBDD.Location = new System.Drawing.Point(160, 62);
            this.thBDD.Size = new System.Drawing.Size(90, 25);
            this.thBDD.Name = "thBDD";
            this.thBDD.MinValue = 0;
            this.thBDD.ShowUpDown = true;
            this.thBDD.MaxValue = 23;
            // 
            // labelX131
            // 
            this.labelX131.Location = new System.Drawing.Point(290, 62);
            this.labelX131.Size = new System.Drawing.Size(90, 25);
            this.labelX131.Name = "labelX131";
            this.labelX131.Text = "đến (giờ)";
            // 
            // thKTD
            // 
            this.thKTD.Location = new System.Drawing.Point(390, 62);
            this.thKTD.Size = new System.Drawing.Size(90, 25);
            this.thKTD.Name = "thKTD";
            this.thKTD.MinValue = 0;
            this.thKTD.ShowUpDown = true;
            this.thKTD.MaxValue = 23;
            // 
            // labelX132
            // 
            this.labelX132.Location = new System.Drawing.Point(20, 99);
            this.labelX132.Size = new System.Drawing.Size(130, 25);
            this.labelX132.Name = "labelX132";
            this.labelX132.Text = "Giá đêm";
            // 
            // giadem
            // 
            this.giadem.Location = new System.Drawing.Point(160, 99);
            this.giadem.Size = new System.Drawing.Size(120, 25);
            this.giadem.Name = "giadem";
            this.giadem.MinValue = 0;
            this.giadem.ShowUpDown = true;
            this.giadem.Increment = 500;
            // 
            // labelX123
            // 
            this.labelX123.Location = new System.Drawing.Point(20, 136);
            this.labelX123.Size = new System.Drawing.Size(130, 25);
            this.labelX123.Name = "labelX123";
            this.labelX123.Text = "Mốc 1 (giờ)";
            // 
            // thGio1
            // 
            this.thGio1.Location = new System.Drawing.Point(160, 136);
            this.thGio1.Size = new System.Drawing.Size(90, 25);
            this.thGio1.Name = "thGio1";
            this.thGio1.MinValue = 0;
            this.thGio1.ShowUpDown = true;
            this.thGio1.MaxValue = 24;
            // 
            // labelX133
            // 
            this.labelX133.Location = new System.Drawing.Point(290, 136);
            this.labelX133.Size = new System.Drawing.Size(90, 25);
            this.labelX133.Name = "labelX133";
            this.labelX133.Text = "Giá mốc 1";
            // 
            // thTien1
            // 
            this.thTien1.Location = new System.Drawing.Point(390, 136);
            this.thTien1.Size = new System.Drawing.Size(120, 25);
            this.thTien1.Name = "thTien1";
            // 
            // labelX122
            // 
            this.labelX122.Location = new System.Drawing.Point(20, 173);
            this.labelX122.Size = new System.Drawing.Size(130, 25);
            this.labelX122.Name = "labelX122";
            this.labelX122.Text = "Mốc 2 (giờ)";
            // 
            // thGio2
            // 
            this.thGio2.Location = new System.Drawing.Point(160, 173);
            this.thGio2.Size = new System.Drawing.Size(90, 25);
            this.thGio2.Name = "thGio2";
            this.thGio2.MinValue = 0;
            this.thGio2.ShowUpDown = true;
            this.thGio2.MaxValue = 24;
            // 
            // labelX134
            // 
            this.labelX134.Location = new System.Drawing.Point(290, 173);
            this.labelX134.Size = new System.Drawing.Size(90, 25);
            this.labelX134.Name = "labelX134";
            this.labelX134.Text = "Giá mốc 2";
            // 
            // thTien2
            // 
            this.thTien2.Location = new System.Drawing.Point(390, 173);
            this.thTien2.Size = new System.Drawing.Size(120, 25);
            this.thTien2.Name = "thTien2";
            // 
            // labelX87
            // 
            this.labelX87.Location = new System.Drawing.Point(20, 210);
            this.labelX87.Size = new System.Drawing.Size(130, 25);
            this.labelX87.Name = "labelX87";
            this.labelX87.Text = "Chu kỳ (giờ)";
            // 
            // stlluot
            // 
            this.stlluot.Location = new System.Drawing.Point(160, 210);
            this.stlluot.Size = new System.Drawing.Size(90, 25);
            this.stlluot.Name = "stlluot";
            this.stlluot.Maximum = 24;
            // 
            // thluot
            // 
            this.thluot.Location = new System.Drawing.Point(255, 210);
            this.thluot.Size = new System.Drawing.Size(30, 25);
            this.thluot.Name = "thluot";
            this.thluot.Text = "0";
            // 
            // labelX113
            // 
            this.labelX113.Location = new System.Drawing.Point(290, 210);
            this.labelX113.Size = new System.Drawing.Size(90, 25);
            this.labelX113.Name = "labelX113";
            this.labelX113.Text = "Giá chu kỳ";
            // 
            // thTien3
            // 
            this.thTien3.Location = new System.Drawing.Point(390, 210);
            this.thTien3.Size = new System.Drawing.Size(120, 25);
            this.thTien3.Name = "thTien3";
            // 
            // groupBox13
            // 
            this.groupBox13.Location = new System.Drawing.Point(20, 250);
            this.groupBox13.Size = new System.Drawing.Size(490, 60);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Text = "Cộng dồn";
            // 
            // thDon
            // 
            this.thDon.Location = new System.Drawing.Point(15, 25);
            this.thDon.Size = new System.Drawing.Size(140, 25);
            this.thDon.Name = "thDon";
            this.thDon.Text = "Không cộng";
            // 
            // thDon1
            // 
            this.thDon1.Location = new System.Drawing.Point(170, 25);
            this.thDon1.Size = new System.Drawing.Size(140, 25);
            this.thDon1.Name = "thDon1";
            this.thDon1.Text = "Cộng 1 mốc";
            // 
            // thDon2
            // 
            this.thDon2.Location = new System.Drawing.Point(325, 25);
            this.thDon2.Size = new System.Drawing.Size(140, 25);
            this.thDon2.Name = "thDon2";
            this.thDon2.Text = "Cộng 2 mốc";
            // 
            // groupBox11
            // 
            this.groupBox11.Location = new System.Drawing.Point(20, 320);
            this.groupBox11.Size = new System.Drawing.Size(490, 70);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Text = "Vé tháng giới hạn giờ";
            // 
            // labelX112
            // 
            this.labelX112.Location = new System.Drawing.Point(15, 30);
            this.labelX112.Size = new System.Drawing.Size(60, 25);
            this.labelX112.Name = "labelX112";
            this.labelX112.Text = "Chu kỳ";
            // 
            // sLuotTH
            // 
            this.sLuotTH.Location = new System.Drawing.Point(80, 30);
            this.sLuotTH.Size = new System.Drawing.Size(90, 25);
            this.sLuotTH.Name = "sLuotTH";
            this.sLuotTH.Maximum = 24;
            // 
            // labelX114
            // 
            this.labelX114.Location = new System.Drawing.Point(175, 30);
            this.labelX114.Size = new System.Drawing.Size(30, 25);
            this.labelX114.Name = "labelX114";
            this.labelX114.Text = "0";
            // 
            // labelX52
            // 
            this.labelX52.Location = new System.Drawing.Point(230, 30);
            this.labelX52.Size = new System.Drawing.Size(60, 25);
            this.labelX52.Name = "labelX52";
            this.labelX52.Text = "Giá";
            // 
            // inputGiaVTTH
            // 
            this.inputGiaVTTH.Location = new System.Drawing.Point(300, 30);
            this.inputGiaVTTH.Size = new System.Drawing.Size(120, 25);
            this.inputGiaVTTH.Name = "inputGiaVTTH";
            this.inputGiaVTTH.MinValue = 0;
            this.inputGiaVTTH.ShowUpDown = true;
            this.inputGiaVTTH.Increment = 500;
            // 
            // thCapNhat
            // 
            this.thCapNhat.Location = new System.Drawing.Point(160, 410);
            this.thCapNhat.Size = new System.Drawing.Size(110, 30);
            this.thCapNhat.Name = "thCapNhat";
            this.thCapNhat.Text = "CẬP NHẬT";
            // 
            // buttonX5
            // 
            this.buttonX5.Location = new System.Drawing.Point(290, 410);
            this.buttonX5.Size = new System.Drawing.Size(110, 30);
            this.buttonX5.Name = "buttonX5";
            this.buttonX5.Text = "HỦY";
            this.tab_CongThucTinhTienTongHop.AttachedControl = this.tabControlPanel27;
            this.tab_CongThucTinhTienTongHop.Name = "tab_CongThucTinhTienTongHop";
            this.tab_CongThucTinhTienTongHop.Text = "CT tính tiền tổng hợp";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "CombinedPricingFormulaForm";
            this.Text = "Công thức tính tiền tổng hợp";
            this.ResumeLayout(false);
        }
    }
}
