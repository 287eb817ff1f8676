namespace LorveLio
{
    partial class VehicleCardManagementForm
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel8;
        private DevComponents.DotNetBar.TabControl groupNhanDangTheChip;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel9;
        private DevComponents.DotNetBar.LabelX labelX63;
        private System.Windows.Forms.TextBox txtTheChip_MaThe;
        private System.Windows.Forms.Label lbdatontaithe;
        private DevComponents.DotNetBar.LabelX labelX50;
        private System.Windows.Forms.TextBox tbTaoTheChip_STT;
        private DevComponents.DotNetBar.LabelX labelX16;
        private System.Windows.Forms.ComboBox cbLoaiXeThem;
        private System.Windows.Forms.CheckBox cbTaoTheChipUsing;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel10;
        private DevComponents.DotNetBar.LabelX labelX72;
        private System.Windows.Forms.TextBox tb_timKiemTheChip;
        private DevComponents.DotNetBar.LabelX labelX51;
        private System.Windows.Forms.TextBox tbTimTheChipSTT;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.TextBox tb_timKiemTheChipMa;
        private System.Windows.Forms.Label lbltrungmathetim;
        private DevComponents.DotNetBar.LabelX labelX22;
        private System.Windows.Forms.ComboBox cbLoaiXeTim;
        private System.Windows.Forms.CheckBox cbTimTheChipUsing;
        private DevComponents.DotNetBar.ButtonX btTimTheChipLuu;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewDSTongThe;
        private DevComponents.DotNetBar.Controls.DataGridViewX btImportDSXe;
        private System.Windows.Forms.FlowLayoutPanel panelTheXe;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX btDanhSachExcelThe;
        private DevComponents.DotNetBar.ButtonX btExportDSThe;
        private DevComponents.DotNetBar.ButtonX ImportDSThe;
        private DevComponents.DotNetBar.ButtonX btnDelThe;
        private DevComponents.DotNetBar.ButtonX btn_del;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Choose;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn tmathe;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn tdangsudung;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DevComponents.DotNetBar.TabItem tabQuanLyTheXe;
        private DevComponents.DotNetBar.TabItem tabTaoThe;
        private DevComponents.DotNetBar.TabItem tabTimThe;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
            this.groupNhanDangTheChip = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel9 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX63 = new DevComponents.DotNetBar.LabelX();
            this.txtTheChip_MaThe = new System.Windows.Forms.TextBox();
            this.lbdatontaithe = new System.Windows.Forms.Label();
            this.labelX50 = new DevComponents.DotNetBar.LabelX();
            this.tbTaoTheChip_STT = new System.Windows.Forms.TextBox();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.cbLoaiXeThem = new System.Windows.Forms.ComboBox();
            this.cbTaoTheChipUsing = new System.Windows.Forms.CheckBox();
            this.tabControlPanel10 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX72 = new DevComponents.DotNetBar.LabelX();
            this.tb_timKiemTheChip = new System.Windows.Forms.TextBox();
            this.labelX51 = new DevComponents.DotNetBar.LabelX();
            this.tbTimTheChipSTT = new System.Windows.Forms.TextBox();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.tb_timKiemTheChipMa = new System.Windows.Forms.TextBox();
            this.lbltrungmathetim = new System.Windows.Forms.Label();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.cbLoaiXeTim = new System.Windows.Forms.ComboBox();
            this.cbTimTheChipUsing = new System.Windows.Forms.CheckBox();
            this.btTimTheChipLuu = new DevComponents.DotNetBar.ButtonX();
            this.gridViewDSTongThe = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btImportDSXe = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.panelTheXe = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.btDanhSachExcelThe = new DevComponents.DotNetBar.ButtonX();
            this.btExportDSThe = new DevComponents.DotNetBar.ButtonX();
            this.ImportDSThe = new DevComponents.DotNetBar.ButtonX();
            this.btnDelThe = new DevComponents.DotNetBar.ButtonX();
            this.btn_del = new DevComponents.DotNetBar.ButtonX();
            this.Choose = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tmathe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tdangsudung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabQuanLyTheXe = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabTaoThe = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabTimThe = new DevComponents.DotNetBar.TabItem(this.components);
            this.SuspendLayout();
            this.featureHost.Controls.Add(this.tabControlPanel8);
            this.tabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel8.Name = "tabControlPanel8";
            this.tabControlPanel8.Size = new System.Drawing.Size(1168, 621);
            this.tabControlPanel8.TabItem = this.tabQuanLyTheXe;
            this.tabControlPanel8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel8.Controls.Add(this.groupNhanDangTheChip);
            this.groupNhanDangTheChip.Controls.Add(this.tabControlPanel9);
            this.tabControlPanel9.Controls.Add(this.labelX63);
            this.tabControlPanel9.Controls.Add(this.txtTheChip_MaThe);
            this.tabControlPanel9.Controls.Add(this.lbdatontaithe);
            this.tabControlPanel9.Controls.Add(this.labelX50);
            this.tabControlPanel9.Controls.Add(this.tbTaoTheChip_STT);
            this.tabControlPanel9.Controls.Add(this.labelX16);
            this.tabControlPanel9.Controls.Add(this.cbLoaiXeThem);
            this.tabControlPanel9.Controls.Add(this.cbTaoTheChipUsing);
            this.groupNhanDangTheChip.Controls.Add(this.tabControlPanel10);
            this.tabControlPanel10.Controls.Add(this.labelX72);
            this.tabControlPanel10.Controls.Add(this.tb_timKiemTheChip);
            this.tabControlPanel10.Controls.Add(this.labelX51);
            this.tabControlPanel10.Controls.Add(this.tbTimTheChipSTT);
            this.tabControlPanel10.Controls.Add(this.labelX7);
            this.tabControlPanel10.Controls.Add(this.tb_timKiemTheChipMa);
            this.tabControlPanel10.Controls.Add(this.lbltrungmathetim);
            this.tabControlPanel10.Controls.Add(this.labelX22);
            this.tabControlPanel10.Controls.Add(this.cbLoaiXeTim);
            this.tabControlPanel10.Controls.Add(this.cbTimTheChipUsing);
            this.tabControlPanel10.Controls.Add(this.btTimTheChipLuu);
            this.tabControlPanel8.Controls.Add(this.gridViewDSTongThe);
            this.tabControlPanel8.Controls.Add(this.btImportDSXe);
            this.tabControlPanel8.Controls.Add(this.panelTheXe);
            this.panelTheXe.Controls.Add(this.buttonX1);
            this.panelTheXe.Controls.Add(this.btDanhSachExcelThe);
            this.panelTheXe.Controls.Add(this.btExportDSThe);
            this.panelTheXe.Controls.Add(this.ImportDSThe);
            this.panelTheXe.Controls.Add(this.btnDelThe);
            this.panelTheXe.Controls.Add(this.btn_del);
            this.btImportDSXe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Choose, this.Column28, this.tmathe, this.Column2, this.tdangsudung });
            this.gridViewDSTongThe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3 });
            // 
            // groupNhanDangTheChip
            // 
            this.groupNhanDangTheChip.Location = new System.Drawing.Point(8, 8);
            this.groupNhanDangTheChip.Size = new System.Drawing.Size(490, 190);
            this.groupNhanDangTheChip.Name = "groupNhanDangTheChip";
            // 
            // tabControlPanel9
            // 
            this.tabControlPanel9.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel9.Size = new System.Drawing.Size(490, 190);
            this.tabControlPanel9.Name = "tabControlPanel9";
            this.tabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel9.TabItem = this.tabTaoThe;
            // 
            // labelX63
            // 
            this.labelX63.Location = new System.Drawing.Point(10, 12);
            this.labelX63.Size = new System.Drawing.Size(90, 25);
            this.labelX63.Name = "labelX63";
            this.labelX63.Text = "Mã thẻ";
            // 
            // txtTheChip_MaThe
            // 
            this.txtTheChip_MaThe.Location = new System.Drawing.Point(105, 12);
            this.txtTheChip_MaThe.Size = new System.Drawing.Size(180, 25);
            this.txtTheChip_MaThe.Name = "txtTheChip_MaThe";
            this.txtTheChip_MaThe.MaxLength = 24;
            // 
            // lbdatontaithe
            // 
            this.lbdatontaithe.Location = new System.Drawing.Point(295, 14);
            this.lbdatontaithe.Size = new System.Drawing.Size(180, 22);
            this.lbdatontaithe.Name = "lbdatontaithe";
            this.lbdatontaithe.Text = "";
            this.lbdatontaithe.ForeColor = System.Drawing.Color.Red;
            // 
            // labelX50
            // 
            this.labelX50.Location = new System.Drawing.Point(10, 47);
            this.labelX50.Size = new System.Drawing.Size(90, 25);
            this.labelX50.Name = "labelX50";
            this.labelX50.Text = "Số thứ tự";
            // 
            // tbTaoTheChip_STT
            // 
            this.tbTaoTheChip_STT.Location = new System.Drawing.Point(105, 47);
            this.tbTaoTheChip_STT.Size = new System.Drawing.Size(180, 25);
            this.tbTaoTheChip_STT.Name = "tbTaoTheChip_STT";
            // 
            // labelX16
            // 
            this.labelX16.Location = new System.Drawing.Point(10, 82);
            this.labelX16.Size = new System.Drawing.Size(90, 25);
            this.labelX16.Name = "labelX16";
            this.labelX16.Text = "Loại xe";
            // 
            // cbLoaiXeThem
            // 
            this.cbLoaiXeThem.Location = new System.Drawing.Point(105, 82);
            this.cbLoaiXeThem.Size = new System.Drawing.Size(180, 25);
            this.cbLoaiXeThem.Name = "cbLoaiXeThem";
            this.cbLoaiXeThem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbTaoTheChipUsing
            // 
            this.cbTaoTheChipUsing.Location = new System.Drawing.Point(105, 115);
            this.cbTaoTheChipUsing.Size = new System.Drawing.Size(200, 25);
            this.cbTaoTheChipUsing.Name = "cbTaoTheChipUsing";
            this.cbTaoTheChipUsing.Text = "Thẻ đang sử dụng";
            this.cbTaoTheChipUsing.Checked = true;
            // 
            // tabControlPanel10
            // 
            this.tabControlPanel10.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel10.Size = new System.Drawing.Size(490, 190);
            this.tabControlPanel10.Name = "tabControlPanel10";
            this.tabControlPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel10.TabItem = this.tabTimThe;
            // 
            // labelX72
            // 
            this.labelX72.Location = new System.Drawing.Point(10, 8);
            this.labelX72.Size = new System.Drawing.Size(90, 25);
            this.labelX72.Name = "labelX72";
            this.labelX72.Text = "Tìm kiếm";
            // 
            // tb_timKiemTheChip
            // 
            this.tb_timKiemTheChip.Location = new System.Drawing.Point(105, 8);
            this.tb_timKiemTheChip.Size = new System.Drawing.Size(180, 25);
            this.tb_timKiemTheChip.Name = "tb_timKiemTheChip";
            // 
            // labelX51
            // 
            this.labelX51.Location = new System.Drawing.Point(10, 40);
            this.labelX51.Size = new System.Drawing.Size(90, 25);
            this.labelX51.Name = "labelX51";
            this.labelX51.Text = "Số thứ tự";
            // 
            // tbTimTheChipSTT
            // 
            this.tbTimTheChipSTT.Location = new System.Drawing.Point(105, 40);
            this.tbTimTheChipSTT.Size = new System.Drawing.Size(180, 25);
            this.tbTimTheChipSTT.Name = "tbTimTheChipSTT";
            // 
            // labelX7
            // 
            this.labelX7.Location = new System.Drawing.Point(10, 72);
            this.labelX7.Size = new System.Drawing.Size(90, 25);
            this.labelX7.Name = "labelX7";
            this.labelX7.Text = "Mã thẻ";
            // 
            // tb_timKiemTheChipMa
            // 
            this.tb_timKiemTheChipMa.Location = new System.Drawing.Point(105, 72);
            this.tb_timKiemTheChipMa.Size = new System.Drawing.Size(180, 25);
            this.tb_timKiemTheChipMa.Name = "tb_timKiemTheChipMa";
            this.tb_timKiemTheChipMa.MaxLength = 24;
            // 
            // lbltrungmathetim
            // 
            this.lbltrungmathetim.Location = new System.Drawing.Point(295, 74);
            this.lbltrungmathetim.Size = new System.Drawing.Size(180, 22);
            this.lbltrungmathetim.Name = "lbltrungmathetim";
            this.lbltrungmathetim.Text = "";
            this.lbltrungmathetim.ForeColor = System.Drawing.Color.Red;
            // 
            // labelX22
            // 
            this.labelX22.Location = new System.Drawing.Point(10, 104);
            this.labelX22.Size = new System.Drawing.Size(90, 25);
            this.labelX22.Name = "labelX22";
            this.labelX22.Text = "Loại xe";
            // 
            // cbLoaiXeTim
            // 
            this.cbLoaiXeTim.Location = new System.Drawing.Point(105, 104);
            this.cbLoaiXeTim.Size = new System.Drawing.Size(180, 25);
            this.cbLoaiXeTim.Name = "cbLoaiXeTim";
            this.cbLoaiXeTim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbTimTheChipUsing
            // 
            this.cbTimTheChipUsing.Location = new System.Drawing.Point(105, 134);
            this.cbTimTheChipUsing.Size = new System.Drawing.Size(170, 25);
            this.cbTimTheChipUsing.Name = "cbTimTheChipUsing";
            this.cbTimTheChipUsing.Text = "Thẻ đang sử dụng";
            // 
            // btTimTheChipLuu
            // 
            this.btTimTheChipLuu.Location = new System.Drawing.Point(295, 130);
            this.btTimTheChipLuu.Size = new System.Drawing.Size(110, 30);
            this.btTimTheChipLuu.Name = "btTimTheChipLuu";
            this.btTimTheChipLuu.Text = "CẬP NHẬT";
            // 
            // gridViewDSTongThe
            // 
            this.gridViewDSTongThe.Location = new System.Drawing.Point(8, 210);
            this.gridViewDSTongThe.Size = new System.Drawing.Size(490, 400);
            this.gridViewDSTongThe.Name = "gridViewDSTongThe";
            this.gridViewDSTongThe.AllowUserToAddRows = false;
            this.gridViewDSTongThe.AllowUserToDeleteRows = false;
            this.gridViewDSTongThe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewDSTongThe.MultiSelect = false;
            this.gridViewDSTongThe.RowHeadersVisible = false;
            this.gridViewDSTongThe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewDSTongThe.ReadOnly = true;
            // 
            // btImportDSXe
            // 
            this.btImportDSXe.Location = new System.Drawing.Point(520, 8);
            this.btImportDSXe.Size = new System.Drawing.Size(640, 540);
            this.btImportDSXe.Name = "btImportDSXe";
            this.btImportDSXe.AllowUserToAddRows = false;
            this.btImportDSXe.AllowUserToDeleteRows = false;
            this.btImportDSXe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.btImportDSXe.MultiSelect = false;
            this.btImportDSXe.RowHeadersVisible = false;
            this.btImportDSXe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            // 
            // panelTheXe
            // 
            this.panelTheXe.Location = new System.Drawing.Point(8, 530);
            this.panelTheXe.Size = new System.Drawing.Size(490, 84);
            this.panelTheXe.Name = "panelTheXe";
            this.panelTheXe.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // buttonX1
            // 
            this.buttonX1.Location = new System.Drawing.Point(0, 0);
            this.buttonX1.Size = new System.Drawing.Size(100, 34);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Text = "TẢI LẠI";
            // 
            // btDanhSachExcelThe
            // 
            this.btDanhSachExcelThe.Location = new System.Drawing.Point(0, 0);
            this.btDanhSachExcelThe.Size = new System.Drawing.Size(100, 34);
            this.btDanhSachExcelThe.Name = "btDanhSachExcelThe";
            this.btDanhSachExcelThe.Text = "XUẤT EXCEL";
            // 
            // btExportDSThe
            // 
            this.btExportDSThe.Location = new System.Drawing.Point(0, 0);
            this.btExportDSThe.Size = new System.Drawing.Size(130, 34);
            this.btExportDSThe.Name = "btExportDSThe";
            this.btExportDSThe.Text = "XUẤT DANH SÁCH";
            // 
            // ImportDSThe
            // 
            this.ImportDSThe.Location = new System.Drawing.Point(0, 0);
            this.ImportDSThe.Size = new System.Drawing.Size(100, 34);
            this.ImportDSThe.Name = "ImportDSThe";
            this.ImportDSThe.Text = "IMPORT";
            // 
            // btnDelThe
            // 
            this.btnDelThe.Location = new System.Drawing.Point(0, 0);
            this.btnDelThe.Size = new System.Drawing.Size(130, 34);
            this.btnDelThe.Name = "btnDelThe";
            this.btnDelThe.Text = "XÓA THEO EXCEL";
            // 
            // btn_del
            // 
            this.btn_del.Location = new System.Drawing.Point(0, 0);
            this.btn_del.Size = new System.Drawing.Size(130, 34);
            this.btn_del.Name = "btn_del";
            this.btn_del.Text = "XÓA THẺ ĐÃ CHỌN";
            // 
            // Choose
            // 
            this.Choose.Name = "Choose";
            this.Choose.HeaderText = "";
            this.Choose.FillWeight = 10;
            // 
            // Column28
            // 
            this.Column28.Name = "Column28";
            this.Column28.HeaderText = "STT";
            this.Column28.FillWeight = 15;
            this.Column28.DataPropertyName = "identify";
            this.Column28.ReadOnly = true;
            // 
            // tmathe
            // 
            this.tmathe.Name = "tmathe";
            this.tmathe.HeaderText = "Mã thẻ";
            this.tmathe.FillWeight = 25;
            this.tmathe.DataPropertyName = "id";
            this.tmathe.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.Name = "Column2";
            this.Column2.HeaderText = "Loại xe";
            this.Column2.FillWeight = 25;
            this.Column2.DataPropertyName = "typename";
            this.Column2.ReadOnly = true;
            // 
            // tdangsudung
            // 
            this.tdangsudung.Name = "tdangsudung";
            this.tdangsudung.HeaderText = "Sử dụng";
            this.tdangsudung.FillWeight = 25;
            this.tdangsudung.DataPropertyName = "isUsing";
            this.tdangsudung.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.HeaderText = "Loại thẻ";
            this.dataGridViewTextBoxColumn1.FillWeight = 45;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "typename";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.HeaderText = "Trạng thái";
            this.dataGridViewTextBoxColumn2.FillWeight = 30;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "isusing";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.HeaderText = "Số lượng";
            this.dataGridViewTextBoxColumn3.FillWeight = 25;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "total";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.tabQuanLyTheXe.AttachedControl = this.tabControlPanel8;
            this.tabQuanLyTheXe.Name = "tabQuanLyTheXe";
            this.tabQuanLyTheXe.Text = "Quản lý thẻ xe";
            this.tabTaoThe.AttachedControl = this.tabControlPanel9;
            this.tabTaoThe.Name = "tabTaoThe";
            this.tabTaoThe.Text = "Tạo mới";
            this.tabTimThe.AttachedControl = this.tabControlPanel10;
            this.tabTimThe.Name = "tabTimThe";
            this.tabTimThe.Text = "Chỉnh sửa";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "VehicleCardManagementForm";
            this.Text = "Quản lý thẻ xe";
            this.ResumeLayout(false);
        }
    }
}
