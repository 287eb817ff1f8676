using System.Windows.Forms;

namespace LorveLio
{
    partial class MonthlyTicketEditorControl
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel editorTable;
        private Label lblStt;
        private Label lblId;
        private Label lblDigit;
        private Label lblCustomer;
        private Label lblIdentity;
        private Label lblCompany;
        private Label lblEmail;
        private Label lblAddress;
        private Label lblCarKind;
        private Label lblPart;
        private Label lblStart;
        private Label lblEnd;
        private Label lblAmount;
        private Label lblNote;
        private TextBox txtStt;
        private TextBox txtId;
        private TextBox txtDigit;
        private TextBox txtCustomer;
        private TextBox txtIdentity;
        private ComboBox txtCompany;
        private TextBox txtEmail;
        private ComboBox txtAddress;
        private TextBox txtCarKind;
        private ComboBox cboPart;
        private DateTimePicker dtStart;
        private DateTimePicker dtEnd;
        private TextBox txtAmount;
        private TextBox txtNote;
        private string lastLookedUpCardId = string.Empty;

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
            editorTable = new TableLayoutPanel();
            lblStt = new Label();
            lblId = new Label();
            txtStt = new TextBox();
            txtId = new TextBox();
            lblDigit = new Label();
            lblCustomer = new Label();
            txtDigit = new TextBox();
            txtCustomer = new TextBox();
            lblIdentity = new Label();
            lblCompany = new Label();
            txtIdentity = new TextBox();
            txtCompany = new ComboBox();
            lblEmail = new Label();
            lblAddress = new Label();
            txtEmail = new TextBox();
            txtAddress = new ComboBox();
            lblCarKind = new Label();
            lblPart = new Label();
            txtCarKind = new TextBox();
            cboPart = new ComboBox();
            lblStart = new Label();
            lblEnd = new Label();
            dtStart = new DateTimePicker();
            dtEnd = new DateTimePicker();
            lblAmount = new Label();
            lblNote = new Label();
            txtAmount = new TextBox();
            txtNote = new TextBox();
            editorTable.SuspendLayout();
            SuspendLayout();
            // 
            // editorTable
            // 
            editorTable.AutoScroll = true;
            editorTable.BackColor = System.Drawing.Color.White;
            editorTable.ColumnCount = 2;
            editorTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            editorTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            editorTable.Controls.Add(lblStt, 0, 0);
            editorTable.Controls.Add(lblId, 1, 0);
            editorTable.Controls.Add(txtStt, 0, 1);
            editorTable.Controls.Add(txtId, 1, 1);
            editorTable.Controls.Add(lblDigit, 0, 2);
            editorTable.Controls.Add(lblCustomer, 1, 2);
            editorTable.Controls.Add(txtDigit, 0, 3);
            editorTable.Controls.Add(txtCustomer, 1, 3);
            editorTable.Controls.Add(lblIdentity, 0, 4);
            editorTable.Controls.Add(lblCompany, 1, 4);
            editorTable.Controls.Add(txtIdentity, 0, 5);
            editorTable.Controls.Add(txtCompany, 1, 5);
            editorTable.Controls.Add(lblEmail, 0, 6);
            editorTable.Controls.Add(lblAddress, 1, 6);
            editorTable.Controls.Add(txtEmail, 0, 7);
            editorTable.Controls.Add(txtAddress, 1, 7);
            editorTable.Controls.Add(lblCarKind, 0, 8);
            editorTable.Controls.Add(lblPart, 1, 8);
            editorTable.Controls.Add(txtCarKind, 0, 9);
            editorTable.Controls.Add(cboPart, 1, 9);
            editorTable.Controls.Add(lblStart, 0, 10);
            editorTable.Controls.Add(lblEnd, 1, 10);
            editorTable.Controls.Add(dtStart, 0, 11);
            editorTable.Controls.Add(dtEnd, 1, 11);
            editorTable.Controls.Add(lblAmount, 0, 12);
            editorTable.Controls.Add(lblNote, 1, 12);
            editorTable.Controls.Add(txtAmount, 0, 13);
            editorTable.Controls.Add(txtNote, 1, 13);
            editorTable.Dock = DockStyle.Fill;
            editorTable.Location = new System.Drawing.Point(0, 0);
            editorTable.Name = "editorTable";
            editorTable.Padding = new Padding(8);
            editorTable.RowCount = 14;
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            editorTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            editorTable.Size = new System.Drawing.Size(440, 500);
            editorTable.TabIndex = 0;
            // 
            // lblStt
            // 
            lblStt.Dock = DockStyle.Fill;
            lblStt.Location = new System.Drawing.Point(11, 8);
            lblStt.Name = "lblStt";
            lblStt.Size = new System.Drawing.Size(206, 25);
            lblStt.TabIndex = 0;
            lblStt.Text = "STT";
            lblStt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblId
            // 
            lblId.Dock = DockStyle.Fill;
            lblId.Location = new System.Drawing.Point(223, 8);
            lblId.Name = "lblId";
            lblId.Size = new System.Drawing.Size(206, 25);
            lblId.TabIndex = 1;
            lblId.Text = "Mã thẻ";
            lblId.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtStt
            // 
            txtStt.Dock = DockStyle.Top;
            txtStt.Location = new System.Drawing.Point(11, 36);
            txtStt.Name = "txtStt";
            txtStt.Size = new System.Drawing.Size(206, 24);
            txtStt.TabIndex = 2;
            // 
            // txtId
            // 
            txtId.Dock = DockStyle.Top;
            txtId.Location = new System.Drawing.Point(223, 36);
            txtId.Name = "txtId";
            txtId.Size = new System.Drawing.Size(206, 24);
            txtId.TabIndex = 3;
            // 
            // lblDigit
            // 
            lblDigit.Dock = DockStyle.Fill;
            lblDigit.Location = new System.Drawing.Point(11, 68);
            lblDigit.Name = "lblDigit";
            lblDigit.Size = new System.Drawing.Size(206, 25);
            lblDigit.TabIndex = 4;
            lblDigit.Text = "Biển số";
            lblDigit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCustomer
            // 
            lblCustomer.Dock = DockStyle.Fill;
            lblCustomer.Location = new System.Drawing.Point(223, 68);
            lblCustomer.Name = "lblCustomer";
            lblCustomer.Size = new System.Drawing.Size(206, 25);
            lblCustomer.TabIndex = 5;
            lblCustomer.Text = "Khách hàng";
            lblCustomer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtDigit
            // 
            txtDigit.Dock = DockStyle.Top;
            txtDigit.Location = new System.Drawing.Point(11, 96);
            txtDigit.Name = "txtDigit";
            txtDigit.Size = new System.Drawing.Size(206, 24);
            txtDigit.TabIndex = 6;
            // 
            // txtCustomer
            // 
            txtCustomer.Dock = DockStyle.Top;
            txtCustomer.Location = new System.Drawing.Point(223, 96);
            txtCustomer.Name = "txtCustomer";
            txtCustomer.Size = new System.Drawing.Size(206, 24);
            txtCustomer.TabIndex = 7;
            // 
            // lblIdentity
            // 
            lblIdentity.Dock = DockStyle.Fill;
            lblIdentity.Location = new System.Drawing.Point(11, 128);
            lblIdentity.Name = "lblIdentity";
            lblIdentity.Size = new System.Drawing.Size(206, 25);
            lblIdentity.TabIndex = 8;
            lblIdentity.Text = "CMND/CCCD";
            lblIdentity.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCompany
            // 
            lblCompany.Dock = DockStyle.Fill;
            lblCompany.Location = new System.Drawing.Point(223, 128);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new System.Drawing.Size(206, 25);
            lblCompany.TabIndex = 9;
            lblCompany.Text = "Công ty";
            lblCompany.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtIdentity
            // 
            txtIdentity.Dock = DockStyle.Top;
            txtIdentity.Location = new System.Drawing.Point(11, 156);
            txtIdentity.Name = "txtIdentity";
            txtIdentity.Size = new System.Drawing.Size(206, 24);
            txtIdentity.TabIndex = 10;
            // 
            // txtCompany
            // 
            txtCompany.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCompany.AutoCompleteSource = AutoCompleteSource.ListItems;
            txtCompany.Dock = DockStyle.Top;
            txtCompany.FormattingEnabled = true;
            txtCompany.Location = new System.Drawing.Point(223, 156);
            txtCompany.MaxDropDownItems = 12;
            txtCompany.Name = "txtCompany";
            txtCompany.Size = new System.Drawing.Size(206, 25);
            txtCompany.TabIndex = 11;
            // 
            // lblEmail
            // 
            lblEmail.Dock = DockStyle.Fill;
            lblEmail.Location = new System.Drawing.Point(11, 188);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new System.Drawing.Size(206, 25);
            lblEmail.TabIndex = 12;
            lblEmail.Text = "Email";
            lblEmail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblAddress
            // 
            lblAddress.Dock = DockStyle.Fill;
            lblAddress.Location = new System.Drawing.Point(223, 188);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new System.Drawing.Size(206, 25);
            lblAddress.TabIndex = 13;
            lblAddress.Text = "Căn hộ/Địa chỉ";
            lblAddress.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtEmail
            // 
            txtEmail.Dock = DockStyle.Top;
            txtEmail.Location = new System.Drawing.Point(11, 216);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(206, 24);
            txtEmail.TabIndex = 14;
            // 
            // txtAddress
            // 
            txtAddress.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtAddress.AutoCompleteSource = AutoCompleteSource.ListItems;
            txtAddress.Dock = DockStyle.Top;
            txtAddress.FormattingEnabled = true;
            txtAddress.Location = new System.Drawing.Point(223, 216);
            txtAddress.MaxDropDownItems = 12;
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new System.Drawing.Size(206, 25);
            txtAddress.TabIndex = 15;
            // 
            // lblCarKind
            // 
            lblCarKind.Dock = DockStyle.Fill;
            lblCarKind.Location = new System.Drawing.Point(11, 248);
            lblCarKind.Name = "lblCarKind";
            lblCarKind.Size = new System.Drawing.Size(206, 25);
            lblCarKind.TabIndex = 16;
            lblCarKind.Text = "Nhãn hiệu";
            lblCarKind.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPart
            // 
            lblPart.Dock = DockStyle.Fill;
            lblPart.Location = new System.Drawing.Point(223, 248);
            lblPart.Name = "lblPart";
            lblPart.Size = new System.Drawing.Size(206, 25);
            lblPart.TabIndex = 17;
            lblPart.Text = "Loại xe";
            lblPart.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtCarKind
            // 
            txtCarKind.Dock = DockStyle.Top;
            txtCarKind.Location = new System.Drawing.Point(11, 276);
            txtCarKind.Name = "txtCarKind";
            txtCarKind.Size = new System.Drawing.Size(206, 24);
            txtCarKind.TabIndex = 18;
            // 
            // cboPart
            // 
            cboPart.Dock = DockStyle.Top;
            cboPart.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPart.Location = new System.Drawing.Point(223, 276);
            cboPart.Name = "cboPart";
            cboPart.Size = new System.Drawing.Size(206, 25);
            cboPart.TabIndex = 19;
            // 
            // lblStart
            // 
            lblStart.Dock = DockStyle.Fill;
            lblStart.Location = new System.Drawing.Point(11, 308);
            lblStart.Name = "lblStart";
            lblStart.Size = new System.Drawing.Size(206, 25);
            lblStart.TabIndex = 20;
            lblStart.Text = "Ngày bắt đầu";
            lblStart.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblEnd
            // 
            lblEnd.Dock = DockStyle.Fill;
            lblEnd.Location = new System.Drawing.Point(223, 308);
            lblEnd.Name = "lblEnd";
            lblEnd.Size = new System.Drawing.Size(206, 25);
            lblEnd.TabIndex = 21;
            lblEnd.Text = "Ngày hết hạn";
            lblEnd.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtStart
            // 
            dtStart.Dock = DockStyle.Top;
            dtStart.Format = DateTimePickerFormat.Short;
            dtStart.Location = new System.Drawing.Point(11, 336);
            dtStart.Name = "dtStart";
            dtStart.Size = new System.Drawing.Size(206, 24);
            dtStart.TabIndex = 22;
            // 
            // dtEnd
            // 
            dtEnd.Dock = DockStyle.Top;
            dtEnd.Format = DateTimePickerFormat.Short;
            dtEnd.Location = new System.Drawing.Point(223, 336);
            dtEnd.Name = "dtEnd";
            dtEnd.Size = new System.Drawing.Size(206, 24);
            dtEnd.TabIndex = 23;
            // 
            // lblAmount
            // 
            lblAmount.Dock = DockStyle.Fill;
            lblAmount.Location = new System.Drawing.Point(11, 368);
            lblAmount.Name = "lblAmount";
            lblAmount.Size = new System.Drawing.Size(206, 25);
            lblAmount.TabIndex = 24;
            lblAmount.Text = "Phí đăng ký";
            lblAmount.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblNote
            // 
            lblNote.Dock = DockStyle.Fill;
            lblNote.Location = new System.Drawing.Point(223, 368);
            lblNote.Name = "lblNote";
            lblNote.Size = new System.Drawing.Size(206, 25);
            lblNote.TabIndex = 25;
            lblNote.Text = "Ghi chú";
            lblNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtAmount
            // 
            txtAmount.Dock = DockStyle.Top;
            txtAmount.Location = new System.Drawing.Point(11, 396);
            txtAmount.Name = "txtAmount";
            txtAmount.Size = new System.Drawing.Size(206, 24);
            txtAmount.TabIndex = 26;
            // 
            // txtNote
            // 
            txtNote.Dock = DockStyle.Top;
            txtNote.Location = new System.Drawing.Point(223, 396);
            txtNote.Multiline = true;
            txtNote.Name = "txtNote";
            txtNote.Size = new System.Drawing.Size(206, 93);
            txtNote.TabIndex = 27;
            // 
            // MonthlyTicketEditorControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            Controls.Add(editorTable);
            Font = new System.Drawing.Font("Segoe UI", 9.5F);
            Name = "MonthlyTicketEditorControl";
            Size = new System.Drawing.Size(440, 500);
            editorTable.ResumeLayout(false);
            editorTable.PerformLayout();
            ResumeLayout(false);
        }
    }
}
