namespace LorveLio
{
    partial class MonthlyTicketLostCardForm
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel23;
        private DevComponents.DotNetBar.LabelX labelX95;
        private System.Windows.Forms.TextBox textBoxTimVT;
        private DevComponents.DotNetBar.ButtonX buttonTimVT;
        private DevComponents.DotNetBar.LabelX labelX39;
        private DevComponents.DotNetBar.Controls.TextBoxX tbSTTVT;
        private DevComponents.DotNetBar.LabelX labelX41;
        private DevComponents.DotNetBar.Controls.TextBoxX tbMTVT;
        private DevComponents.DotNetBar.ButtonX btCapNhatVT;
        private DevComponents.DotNetBar.LabelX labelX82;
        private DevComponents.DotNetBar.LabelX labelX79;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewMatThe;
        private System.Windows.Forms.DataGridViewTextBoxColumn STTMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateLost;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private DevComponents.DotNetBar.TabItem tabMatTheThang;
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
            this.tabControlPanel23 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX95 = new DevComponents.DotNetBar.LabelX();
            this.textBoxTimVT = new System.Windows.Forms.TextBox();
            this.buttonTimVT = new DevComponents.DotNetBar.ButtonX();
            this.labelX39 = new DevComponents.DotNetBar.LabelX();
            this.tbSTTVT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX41 = new DevComponents.DotNetBar.LabelX();
            this.tbMTVT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btCapNhatVT = new DevComponents.DotNetBar.ButtonX();
            this.labelX82 = new DevComponents.DotNetBar.LabelX();
            this.labelX79 = new DevComponents.DotNetBar.LabelX();
            this.gridViewMatThe = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.STTMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateLost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabMatTheThang = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.tabControlPanel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMatThe)).BeginInit();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel23);
            // 
            // tabControlPanel23
            // 
            this.tabControlPanel23.Controls.Add(this.labelX95);
            this.tabControlPanel23.Controls.Add(this.textBoxTimVT);
            this.tabControlPanel23.Controls.Add(this.buttonTimVT);
            this.tabControlPanel23.Controls.Add(this.labelX39);
            this.tabControlPanel23.Controls.Add(this.tbSTTVT);
            this.tabControlPanel23.Controls.Add(this.labelX41);
            this.tabControlPanel23.Controls.Add(this.tbMTVT);
            this.tabControlPanel23.Controls.Add(this.btCapNhatVT);
            this.tabControlPanel23.Controls.Add(this.labelX82);
            this.tabControlPanel23.Controls.Add(this.labelX79);
            this.tabControlPanel23.Controls.Add(this.gridViewMatThe);
            this.tabControlPanel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel23.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel23.Location = new System.Drawing.Point(0, 64);
            this.tabControlPanel23.Name = "tabControlPanel23";
            this.tabControlPanel23.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel23.Size = new System.Drawing.Size(1184, 637);
            this.tabControlPanel23.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel23.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel23.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel23.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel23.TabIndex = 5;
            this.tabControlPanel23.TabItem = this.tabMatTheThang;
            // 
            // labelX95
            // 
            this.labelX95.BackColor = System.Drawing.Color.Transparent;
            this.labelX95.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX95.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX95.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX95.Location = new System.Drawing.Point(10, 12);
            this.labelX95.Name = "labelX95";
            this.labelX95.Size = new System.Drawing.Size(110, 25);
            this.labelX95.TabIndex = 0;
            this.labelX95.Text = "Tìm kiếm";
            // 
            // textBoxTimVT
            // 
            this.textBoxTimVT.BackColor = System.Drawing.Color.White;
            this.textBoxTimVT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTimVT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.textBoxTimVT.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.textBoxTimVT.Location = new System.Drawing.Point(125, 12);
            this.textBoxTimVT.Name = "textBoxTimVT";
            this.textBoxTimVT.Size = new System.Drawing.Size(260, 25);
            this.textBoxTimVT.TabIndex = 1;
            // 
            // buttonTimVT
            // 
            this.buttonTimVT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonTimVT.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.buttonTimVT.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonTimVT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonTimVT.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.buttonTimVT.Location = new System.Drawing.Point(400, 9);
            this.buttonTimVT.Name = "buttonTimVT";
            this.buttonTimVT.Size = new System.Drawing.Size(120, 32);
            this.buttonTimVT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonTimVT.TabIndex = 2;
            this.buttonTimVT.Text = "TÌM";
            this.buttonTimVT.TextColor = System.Drawing.Color.White;
            // 
            // labelX39
            // 
            this.labelX39.BackColor = System.Drawing.Color.Transparent;
            this.labelX39.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX39.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX39.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX39.Location = new System.Drawing.Point(10, 57);
            this.labelX39.Name = "labelX39";
            this.labelX39.Size = new System.Drawing.Size(110, 25);
            this.labelX39.TabIndex = 3;
            this.labelX39.Text = "STT thẻ mới";
            // 
            // tbSTTVT
            // 
            this.tbSTTVT.BackColor = System.Drawing.Color.White;
            this.tbSTTVT.Border.Class = "TextBoxBorder";
            this.tbSTTVT.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbSTTVT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbSTTVT.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbSTTVT.Location = new System.Drawing.Point(125, 57);
            this.tbSTTVT.Name = "tbSTTVT";
            this.tbSTTVT.Size = new System.Drawing.Size(100, 25);
            this.tbSTTVT.TabIndex = 4;
            // 
            // labelX41
            // 
            this.labelX41.BackColor = System.Drawing.Color.Transparent;
            this.labelX41.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX41.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX41.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX41.Location = new System.Drawing.Point(240, 57);
            this.labelX41.Name = "labelX41";
            this.labelX41.Size = new System.Drawing.Size(100, 25);
            this.labelX41.TabIndex = 5;
            this.labelX41.Text = "Mã thẻ mới";
            // 
            // tbMTVT
            // 
            this.tbMTVT.BackColor = System.Drawing.Color.White;
            this.tbMTVT.Border.Class = "TextBoxBorder";
            this.tbMTVT.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbMTVT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbMTVT.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbMTVT.Location = new System.Drawing.Point(345, 57);
            this.tbMTVT.Name = "tbMTVT";
            this.tbMTVT.Size = new System.Drawing.Size(175, 25);
            this.tbMTVT.TabIndex = 6;
            // 
            // btCapNhatVT
            // 
            this.btCapNhatVT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btCapNhatVT.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btCapNhatVT.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btCapNhatVT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCapNhatVT.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btCapNhatVT.Location = new System.Drawing.Point(535, 54);
            this.btCapNhatVT.Name = "btCapNhatVT";
            this.btCapNhatVT.Size = new System.Drawing.Size(160, 32);
            this.btCapNhatVT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btCapNhatVT.TabIndex = 7;
            this.btCapNhatVT.Text = "ĐỔI THẺ";
            this.btCapNhatVT.TextColor = System.Drawing.Color.White;
            // 
            // labelX82
            // 
            this.labelX82.BackColor = System.Drawing.Color.Transparent;
            this.labelX82.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX82.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX82.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX82.Location = new System.Drawing.Point(710, 57);
            this.labelX82.Name = "labelX82";
            this.labelX82.Size = new System.Drawing.Size(300, 25);
            this.labelX82.TabIndex = 8;
            this.labelX82.Text = "";
            // 
            // labelX79
            // 
            this.labelX79.BackColor = System.Drawing.Color.Transparent;
            this.labelX79.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX79.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX79.ForeColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.labelX79.Location = new System.Drawing.Point(10, 100);
            this.labelX79.Name = "labelX79";
            this.labelX79.Size = new System.Drawing.Size(900, 25);
            this.labelX79.TabIndex = 9;
            this.labelX79.Text = "";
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
            // gridViewMatThe
            // 
            this.gridViewMatThe.AllowUserToAddRows = false;
            this.gridViewMatThe.AllowUserToDeleteRows = false;
            this.gridViewMatThe.AllowUserToResizeRows = false;
            this.gridViewMatThe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridViewMatThe.BackgroundColor = System.Drawing.Color.White;
            this.gridViewMatThe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridViewMatThe.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridViewMatThe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridViewMatThe.ColumnHeadersHeight = 34;
            this.gridViewMatThe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.STTMT,
            this.IDMT,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewTextBoxColumn29,
            this.dataGridViewTextBoxColumn30,
            this.dataGridViewTextBoxColumn32,
            this.dateLost,
            this.dataGridViewTextBoxColumn33,
            this.Column7,
            this.status});
            this.gridViewMatThe.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridViewMatThe.EnableHeadersVisualStyles = false;
            this.gridViewMatThe.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridViewMatThe.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gridViewMatThe.Location = new System.Drawing.Point(1, 154);
            this.gridViewMatThe.Name = "gridViewMatThe";
            this.gridViewMatThe.ReadOnly = true;
            this.gridViewMatThe.RowHeadersVisible = false;
            this.gridViewMatThe.RowTemplate.Height = 30;
            this.gridViewMatThe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewMatThe.Size = new System.Drawing.Size(1182, 482);
            this.gridViewMatThe.TabIndex = 10;
            // 
            // STTMT
            // 
            this.STTMT.DataPropertyName = "stt";
            this.STTMT.HeaderText = "STT";
            this.STTMT.Name = "STTMT";
            this.STTMT.ReadOnly = true;
            this.STTMT.Width = 60;
            // 
            // IDMT
            // 
            this.IDMT.DataPropertyName = "id";
            this.IDMT.HeaderText = "Mã thẻ";
            this.IDMT.Name = "IDMT";
            this.IDMT.ReadOnly = true;
            this.IDMT.Width = 100;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "digit";
            this.dataGridViewTextBoxColumn22.HeaderText = "Biển số";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Width = 110;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "tenkh";
            this.dataGridViewTextBoxColumn23.HeaderText = "Tên KH";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.Width = 160;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.DataPropertyName = "address";
            this.dataGridViewTextBoxColumn24.HeaderText = "Căn hộ/Địa chỉ";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.Width = 140;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.DataPropertyName = "company";
            this.dataGridViewTextBoxColumn28.HeaderText = "Công ty";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            this.dataGridViewTextBoxColumn28.Width = 160;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.DataPropertyName = "partName";
            this.dataGridViewTextBoxColumn29.HeaderText = "Loại xe";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            this.dataGridViewTextBoxColumn29.Width = 100;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.DataPropertyName = "dateStart";
            this.dataGridViewTextBoxColumn30.HeaderText = "Ngày bắt đầu";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.dataGridViewTextBoxColumn30.ReadOnly = true;
            this.dataGridViewTextBoxColumn30.Width = 140;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.DataPropertyName = "dateEnd";
            this.dataGridViewTextBoxColumn32.HeaderText = "Ngày hết hạn";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.dataGridViewTextBoxColumn32.ReadOnly = true;
            this.dataGridViewTextBoxColumn32.Width = 140;
            // 
            // dateLost
            // 
            this.dateLost.DataPropertyName = "dateLost";
            this.dateLost.HeaderText = "Ngày mất thẻ";
            this.dateLost.Name = "dateLost";
            this.dateLost.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.dateLost.ReadOnly = true;
            this.dateLost.Width = 140;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.DataPropertyName = "note";
            this.dataGridViewTextBoxColumn33.HeaderText = "Ghi chú";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.ReadOnly = true;
            this.dataGridViewTextBoxColumn33.Width = 140;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "account";
            this.Column7.HeaderText = "Người xử lý";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 110;
            // 
            // status
            // 
            this.status.DataPropertyName = "status";
            this.status.HeaderText = "Trạng thái";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Width = 80;
            // 
            // tabMatTheThang
            // 
            this.tabMatTheThang.AttachedControl = this.tabControlPanel23;
            this.tabMatTheThang.Name = "tabMatTheThang";
            this.tabMatTheThang.Text = "Mất thẻ tháng";
            this.tabMatTheThang.Visible = false;
            // 
            // MonthlyTicketLostCardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "MonthlyTicketLostCardForm";
            this.Text = "MonthlyTicketLostCardForm";
            this.featureHost.ResumeLayout(false);
            this.tabControlPanel23.ResumeLayout(false);
            this.tabControlPanel23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMatThe)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
