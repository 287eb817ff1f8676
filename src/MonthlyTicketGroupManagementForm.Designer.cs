namespace LorveLio
{
    partial class MonthlyTicketGroupManagementForm
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel43;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbtnTheoCongTy;
        private System.Windows.Forms.RadioButton rbtnTheoCanHo;
        private DevComponents.DotNetBar.ButtonX btnlammoi;
        private DevComponents.DotNetBar.ButtonX btnexportds;
        private System.Windows.Forms.DataGridView GridDsCty;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel17;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridvtcompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn73;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn74;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn75;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn76;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn77;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn78;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn79;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn80;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn81;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn82;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn83;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn84;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn85;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn86;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn87;
        private DevComponents.DotNetBar.TabItem tab_quanlycanho;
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlPanel43 = new DevComponents.DotNetBar.TabControlPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtnTheoCongTy = new System.Windows.Forms.RadioButton();
            this.rbtnTheoCanHo = new System.Windows.Forms.RadioButton();
            this.btnlammoi = new DevComponents.DotNetBar.ButtonX();
            this.btnexportds = new DevComponents.DotNetBar.ButtonX();
            this.GridDsCty = new System.Windows.Forms.DataGridView();
            this.groupPanel17 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gridvtcompany = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn73 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn74 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn75 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn76 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn77 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn78 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn79 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn80 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn81 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn82 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn83 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn84 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn85 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn86 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn87 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_quanlycanho = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.tabControlPanel43.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridDsCty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridvtcompany)).BeginInit();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel43);
            // 
            // tabControlPanel43
            // 
            this.tabControlPanel43.Controls.Add(this.groupPanel17);
            this.tabControlPanel43.Controls.Add(this.GridDsCty);
            this.tabControlPanel43.Controls.Add(this.panel1);
            this.tabControlPanel43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel43.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel43.Location = new System.Drawing.Point(0, 64);
            this.tabControlPanel43.Name = "tabControlPanel43";
            this.tabControlPanel43.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel43.Size = new System.Drawing.Size(1184, 637);
            this.tabControlPanel43.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel43.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel43.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel43.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel43.TabIndex = 5;
            this.tabControlPanel43.TabItem = this.tab_quanlycanho;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.panel1.Controls.Add(this.rbtnTheoCongTy);
            this.panel1.Controls.Add(this.rbtnTheoCanHo);
            this.panel1.Controls.Add(this.btnlammoi);
            this.panel1.Controls.Add(this.btnexportds);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1182, 52);
            this.panel1.TabIndex = 0;
            // 
            // rbtnTheoCongTy
            // 
            this.rbtnTheoCongTy.AutoSize = true;
            this.rbtnTheoCongTy.Checked = true;
            this.rbtnTheoCongTy.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.rbtnTheoCongTy.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.rbtnTheoCongTy.Location = new System.Drawing.Point(10, 15);
            this.rbtnTheoCongTy.Name = "rbtnTheoCongTy";
            this.rbtnTheoCongTy.Size = new System.Drawing.Size(130, 23);
            this.rbtnTheoCongTy.TabIndex = 0;
            this.rbtnTheoCongTy.TabStop = true;
            this.rbtnTheoCongTy.Text = "Theo công ty";
            // 
            // rbtnTheoCanHo
            // 
            this.rbtnTheoCanHo.AutoSize = true;
            this.rbtnTheoCanHo.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.rbtnTheoCanHo.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.rbtnTheoCanHo.Location = new System.Drawing.Point(150, 15);
            this.rbtnTheoCanHo.Name = "rbtnTheoCanHo";
            this.rbtnTheoCanHo.Size = new System.Drawing.Size(130, 23);
            this.rbtnTheoCanHo.TabIndex = 1;
            this.rbtnTheoCanHo.Text = "Theo căn hộ/địa chỉ";
            // 
            // btnlammoi
            // 
            this.btnlammoi.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnlammoi.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnlammoi.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnlammoi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnlammoi.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnlammoi.Location = new System.Drawing.Point(340, 10);
            this.btnlammoi.Name = "btnlammoi";
            this.btnlammoi.Size = new System.Drawing.Size(130, 32);
            this.btnlammoi.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnlammoi.TabIndex = 2;
            this.btnlammoi.Text = "LÀM MỚI";
            this.btnlammoi.TextColor = System.Drawing.Color.White;
            // 
            // btnexportds
            // 
            this.btnexportds.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnexportds.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnexportds.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnexportds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnexportds.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnexportds.Location = new System.Drawing.Point(480, 10);
            this.btnexportds.Name = "btnexportds";
            this.btnexportds.Size = new System.Drawing.Size(130, 32);
            this.btnexportds.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnexportds.TabIndex = 3;
            this.btnexportds.Text = "XUẤT EXCEL";
            this.btnexportds.TextColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            // 
            // GridDsCty
            // 
            this.GridDsCty.AllowUserToAddRows = false;
            this.GridDsCty.AllowUserToDeleteRows = false;
            this.GridDsCty.AllowUserToResizeRows = false;
            this.GridDsCty.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GridDsCty.BackgroundColor = System.Drawing.Color.White;
            this.GridDsCty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridDsCty.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.GridDsCty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.GridDsCty.ColumnHeadersHeight = 34;
            this.GridDsCty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn73,
            this.dataGridViewTextBoxColumn74});
            this.GridDsCty.DefaultCellStyle = dataGridViewCellStyle3;
            this.GridDsCty.EnableHeadersVisualStyles = false;
            this.GridDsCty.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GridDsCty.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.GridDsCty.Dock = System.Windows.Forms.DockStyle.Left;
            this.GridDsCty.Location = new System.Drawing.Point(1, 53);
            this.GridDsCty.Name = "GridDsCty";
            this.GridDsCty.ReadOnly = true;
            this.GridDsCty.RowHeadersVisible = false;
            this.GridDsCty.RowTemplate.Height = 30;
            this.GridDsCty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridDsCty.Size = new System.Drawing.Size(330, 583);
            this.GridDsCty.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn73
            // 
            this.dataGridViewTextBoxColumn73.DataPropertyName = "Nhom";
            this.dataGridViewTextBoxColumn73.HeaderText = "Nhóm";
            this.dataGridViewTextBoxColumn73.Name = "dataGridViewTextBoxColumn73";
            this.dataGridViewTextBoxColumn73.ReadOnly = true;
            this.dataGridViewTextBoxColumn73.Width = 220;
            // 
            // dataGridViewTextBoxColumn74
            // 
            this.dataGridViewTextBoxColumn74.DataPropertyName = "SoLuong";
            this.dataGridViewTextBoxColumn74.HeaderText = "Số lượng";
            this.dataGridViewTextBoxColumn74.Name = "dataGridViewTextBoxColumn74";
            this.dataGridViewTextBoxColumn74.ReadOnly = true;
            this.dataGridViewTextBoxColumn74.Width = 90;
            // 
            // groupPanel17
            // 
            this.groupPanel17.BackColor = System.Drawing.Color.White;
            this.groupPanel17.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel17.Controls.Add(this.gridvtcompany);
            this.groupPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel17.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupPanel17.Location = new System.Drawing.Point(331, 53);
            this.groupPanel17.Name = "groupPanel17";
            this.groupPanel17.Size = new System.Drawing.Size(852, 583);
            this.groupPanel17.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel17.Style.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.groupPanel17.Style.BorderBottomWidth = 1;
            this.groupPanel17.Style.BorderLeftWidth = 1;
            this.groupPanel17.Style.BorderRightWidth = 1;
            this.groupPanel17.Style.BorderTopWidth = 1;
            this.groupPanel17.Style.TextColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupPanel17.TabIndex = 2;
            // 
            // gridvtcompany
            // 
            this.gridvtcompany.AllowUserToAddRows = false;
            this.gridvtcompany.AllowUserToDeleteRows = false;
            this.gridvtcompany.AllowUserToResizeRows = false;
            this.gridvtcompany.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridvtcompany.BackgroundColor = System.Drawing.Color.White;
            this.gridvtcompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridvtcompany.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridvtcompany.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridvtcompany.ColumnHeadersHeight = 34;
            this.gridvtcompany.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn75,
            this.dataGridViewTextBoxColumn76,
            this.dataGridViewTextBoxColumn77,
            this.dataGridViewTextBoxColumn78,
            this.dataGridViewTextBoxColumn79,
            this.dataGridViewTextBoxColumn80,
            this.dataGridViewTextBoxColumn81,
            this.dataGridViewTextBoxColumn82,
            this.dataGridViewTextBoxColumn83,
            this.dataGridViewTextBoxColumn84,
            this.dataGridViewTextBoxColumn85,
            this.dataGridViewTextBoxColumn86,
            this.dataGridViewTextBoxColumn87});
            this.gridvtcompany.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridvtcompany.EnableHeadersVisualStyles = false;
            this.gridvtcompany.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridvtcompany.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gridvtcompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridvtcompany.Location = new System.Drawing.Point(0, 0);
            this.gridvtcompany.Name = "gridvtcompany";
            this.gridvtcompany.ReadOnly = true;
            this.gridvtcompany.RowHeadersVisible = false;
            this.gridvtcompany.RowTemplate.Height = 30;
            this.gridvtcompany.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridvtcompany.Size = new System.Drawing.Size(850, 555);
            this.gridvtcompany.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn75
            // 
            this.dataGridViewTextBoxColumn75.DataPropertyName = "stt";
            this.dataGridViewTextBoxColumn75.HeaderText = "STT";
            this.dataGridViewTextBoxColumn75.Name = "dataGridViewTextBoxColumn75";
            this.dataGridViewTextBoxColumn75.ReadOnly = true;
            this.dataGridViewTextBoxColumn75.Width = 60;
            // 
            // dataGridViewTextBoxColumn76
            // 
            this.dataGridViewTextBoxColumn76.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn76.HeaderText = "Mã thẻ";
            this.dataGridViewTextBoxColumn76.Name = "dataGridViewTextBoxColumn76";
            this.dataGridViewTextBoxColumn76.ReadOnly = true;
            this.dataGridViewTextBoxColumn76.Width = 100;
            // 
            // dataGridViewTextBoxColumn77
            // 
            this.dataGridViewTextBoxColumn77.DataPropertyName = "digit";
            this.dataGridViewTextBoxColumn77.HeaderText = "Biển số";
            this.dataGridViewTextBoxColumn77.Name = "dataGridViewTextBoxColumn77";
            this.dataGridViewTextBoxColumn77.ReadOnly = true;
            this.dataGridViewTextBoxColumn77.Width = 110;
            // 
            // dataGridViewTextBoxColumn78
            // 
            this.dataGridViewTextBoxColumn78.DataPropertyName = "tenkh";
            this.dataGridViewTextBoxColumn78.HeaderText = "Tên KH";
            this.dataGridViewTextBoxColumn78.Name = "dataGridViewTextBoxColumn78";
            this.dataGridViewTextBoxColumn78.ReadOnly = true;
            this.dataGridViewTextBoxColumn78.Width = 160;
            // 
            // dataGridViewTextBoxColumn79
            // 
            this.dataGridViewTextBoxColumn79.DataPropertyName = "company";
            this.dataGridViewTextBoxColumn79.HeaderText = "Công ty";
            this.dataGridViewTextBoxColumn79.Name = "dataGridViewTextBoxColumn79";
            this.dataGridViewTextBoxColumn79.ReadOnly = true;
            this.dataGridViewTextBoxColumn79.Width = 160;
            // 
            // dataGridViewTextBoxColumn80
            // 
            this.dataGridViewTextBoxColumn80.DataPropertyName = "address";
            this.dataGridViewTextBoxColumn80.HeaderText = "Căn hộ/Địa chỉ";
            this.dataGridViewTextBoxColumn80.Name = "dataGridViewTextBoxColumn80";
            this.dataGridViewTextBoxColumn80.ReadOnly = true;
            this.dataGridViewTextBoxColumn80.Width = 140;
            // 
            // dataGridViewTextBoxColumn81
            // 
            this.dataGridViewTextBoxColumn81.DataPropertyName = "partName";
            this.dataGridViewTextBoxColumn81.HeaderText = "Loại xe";
            this.dataGridViewTextBoxColumn81.Name = "dataGridViewTextBoxColumn81";
            this.dataGridViewTextBoxColumn81.ReadOnly = true;
            this.dataGridViewTextBoxColumn81.Width = 100;
            // 
            // dataGridViewTextBoxColumn82
            // 
            this.dataGridViewTextBoxColumn82.DataPropertyName = "datestart";
            this.dataGridViewTextBoxColumn82.HeaderText = "Ngày bắt đầu";
            this.dataGridViewTextBoxColumn82.Name = "dataGridViewTextBoxColumn82";
            this.dataGridViewTextBoxColumn82.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.dataGridViewTextBoxColumn82.ReadOnly = true;
            this.dataGridViewTextBoxColumn82.Width = 140;
            // 
            // dataGridViewTextBoxColumn83
            // 
            this.dataGridViewTextBoxColumn83.DataPropertyName = "dateend";
            this.dataGridViewTextBoxColumn83.HeaderText = "Ngày hết hạn";
            this.dataGridViewTextBoxColumn83.Name = "dataGridViewTextBoxColumn83";
            this.dataGridViewTextBoxColumn83.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.dataGridViewTextBoxColumn83.ReadOnly = true;
            this.dataGridViewTextBoxColumn83.Width = 140;
            // 
            // dataGridViewTextBoxColumn84
            // 
            this.dataGridViewTextBoxColumn84.DataPropertyName = "amount";
            this.dataGridViewTextBoxColumn84.HeaderText = "Tiền thu";
            this.dataGridViewTextBoxColumn84.Name = "dataGridViewTextBoxColumn84";
            this.dataGridViewTextBoxColumn84.ReadOnly = true;
            this.dataGridViewTextBoxColumn84.Width = 100;
            // 
            // dataGridViewTextBoxColumn85
            // 
            this.dataGridViewTextBoxColumn85.DataPropertyName = "cmnd";
            this.dataGridViewTextBoxColumn85.HeaderText = "MST/CMND";
            this.dataGridViewTextBoxColumn85.Name = "dataGridViewTextBoxColumn85";
            this.dataGridViewTextBoxColumn85.ReadOnly = true;
            this.dataGridViewTextBoxColumn85.Width = 110;
            // 
            // dataGridViewTextBoxColumn86
            // 
            this.dataGridViewTextBoxColumn86.DataPropertyName = "email";
            this.dataGridViewTextBoxColumn86.HeaderText = "Email";
            this.dataGridViewTextBoxColumn86.Name = "dataGridViewTextBoxColumn86";
            this.dataGridViewTextBoxColumn86.ReadOnly = true;
            this.dataGridViewTextBoxColumn86.Width = 150;
            // 
            // dataGridViewTextBoxColumn87
            // 
            this.dataGridViewTextBoxColumn87.DataPropertyName = "note";
            this.dataGridViewTextBoxColumn87.HeaderText = "Ghi chú";
            this.dataGridViewTextBoxColumn87.Name = "dataGridViewTextBoxColumn87";
            this.dataGridViewTextBoxColumn87.ReadOnly = true;
            this.dataGridViewTextBoxColumn87.Width = 140;
            // 
            // tab_quanlycanho
            // 
            this.tab_quanlycanho.AttachedControl = this.tabControlPanel43;
            this.tab_quanlycanho.Name = "tab_quanlycanho";
            this.tab_quanlycanho.Text = "Quản lý vé theo công ty/căn hộ";
            this.tab_quanlycanho.Visible = false;
            // 
            // MonthlyTicketGroupManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "MonthlyTicketGroupManagementForm";
            this.Text = "MonthlyTicketGroupManagementForm";
            this.featureHost.ResumeLayout(false);
            this.tabControlPanel43.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupPanel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridDsCty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridvtcompany)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
