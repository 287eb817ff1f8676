/*
 * Collects the buyer's details for a monthly-ticket invoice before it is published: personal or
 * company invoice, buyer, company, tax code (or citizen id for a person), address, e-mail, product
 * name, invoice date and the amount including VAT, with the net amount and VAT worked out from the
 * configured rate. The fields start from the ticketlog record. OK closes the dialog only when the
 * details satisfy the rules the publish step checks; the caller then reads InvoiceInformation and
 * InvoiceAmount. For a combined invoice the caller requires a company name and shows the group's
 * total, which the dialog then does not let the user change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    internal class MonthlyInvoiceInformationForm : Form
    {
        private readonly int vatRate;
        private bool requireCompanyName;

        /// <summary>
        /// A vatRate of 0 or less reads the rate of the monthly-ticket invoice configuration.
        /// </summary>
        internal MonthlyInvoiceInformationForm(MonthlyTicketInvoiceRecord record, int vatRate)
        {
            InitializeComponent();
            this.vatRate = vatRate > 0 ? vatRate : MonthlyTicketInvoiceProcess.GetConfiguredVatRate();
            record = record ?? new MonthlyTicketInvoiceRecord();

            lblTicket.Text = "Thẻ " + record.CardNumber + " · Biển số " + record.PlateNumber
                + (string.IsNullOrWhiteSpace(record.DateStart) ? string.Empty : " · " + record.DateStart + " - " + record.DateEnd);
            txtBuyerName.Text = record.CustomerName;
            txtCompanyName.Text = record.Company;
            txtTaxCode.Text = record.TaxCode;
            txtAddress.Text = record.Address;
            txtEmail.Text = record.Email;
            txtProductName.Text = record.ProductName;
            dtpArisingDate.Value = record.ArisingDate == DateTime.MinValue ? DateTime.Today : record.ArisingDate.Date;
            nudAmount.Value = Math.Max(nudAmount.Minimum, Math.Min(nudAmount.Maximum, record.Amount));
            rdoCompany.Checked = !string.IsNullOrWhiteSpace(record.Company);
            rdoPersonal.Checked = !rdoCompany.Checked;
            UpdateInvoiceKind();
            UpdateTax();
            ModernTheme.Apply(this);
        }

        /// <summary>The details confirmed with OK; null until then.</summary>
        internal MonthlyInvoiceCustomerInfo InvoiceInformation { get; private set; }

        internal decimal InvoiceAmount
        {
            get { return nudAmount.Value; }
        }

        /// <summary>
        /// True makes the invoice a company invoice that cannot be switched to a personal one, and
        /// OK is refused while the company name is blank.
        /// </summary>
        internal bool RequireCompanyName
        {
            get { return requireCompanyName; }
            set
            {
                requireCompanyName = value;
                if (value) rdoCompany.Checked = true;
                rdoPersonal.Enabled = !value;
                UpdateInvoiceKind();
            }
        }

        /// <summary>
        /// Shows that the invoice covers count tickets for the given total, and fixes the amount to
        /// that total.
        /// </summary>
        internal void ShowGroupedInvoiceTotal(decimal total, int count)
        {
            Text = "Thông tin hóa đơn gộp";
            lblTitle.Text = "Hóa đơn gộp " + count + " vé tháng";
            lblTicket.Text = "Tổng tiền " + total.ToString("N0") + " đ cho " + count + " vé";
            nudAmount.Value = Math.Max(nudAmount.Minimum, Math.Min(nudAmount.Maximum, total));
            nudAmount.Enabled = false;
        }

        private void InvoiceKind_CheckedChanged(object sender, EventArgs e)
        {
            UpdateInvoiceKind();
        }

        private void UpdateInvoiceKind()
        {
            bool company = rdoCompany.Checked;
            txtCompanyName.Enabled = company;
            lblTaxCode.Text = company ? "Mã số thuế" : "Số CCCD";
        }

        private void nudAmount_ValueChanged(object sender, EventArgs e)
        {
            UpdateTax();
        }

        private void UpdateTax()
        {
            decimal net, vat;
            MonthlyTicketInvoiceProcess.CalculateInclusiveTax(nudAmount.Value, vatRate, out net, out vat);
            lblTax.Text = "Trước thuế: " + net.ToString("N0") + " đ · Thuế GTGT (" + vatRate + "%): " + vat.ToString("N0") + " đ";
        }

        /// <summary>
        /// Keeps the dialog open with the reason shown when the details break a rule; otherwise
        /// stores them in InvoiceInformation and closes with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string error = CheckInput();
            lblValidation.Text = error ?? string.Empty;
            if (error != null) return;

            bool company = rdoCompany.Checked;
            InvoiceInformation = new MonthlyInvoiceCustomerInfo
            {
                BuyerName = txtBuyerName.Text.Trim(),
                // A blank company is what makes the publish step issue a personal invoice.
                CompanyName = company ? txtCompanyName.Text.Trim() : string.Empty,
                TaxCode = MonthlyTicketInvoiceProcess.NormalizeCustomerTaxCode(txtTaxCode.Text),
                Address = txtAddress.Text.Trim(),
                Email = txtEmail.Text.Trim(),
                ProductName = txtProductName.Text.Trim(),
                ArisingDate = dtpArisingDate.Value.Date,
                IsCompanyInvoice = company
            };
            DialogResult = DialogResult.OK;
        }

        private string CheckInput()
        {
            string taxCode = txtTaxCode.Text.Trim();
            if (rdoCompany.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtCompanyName.Text))
                    return "Hóa đơn công ty bắt buộc phải có tên đơn vị.";
                if (taxCode.Length == 0)
                    return "Hóa đơn công ty bắt buộc phải có mã số thuế.";
                if (!MonthlyTicketInvoiceProcess.IsValidCustomerTaxCode(taxCode))
                    return "Mã số thuế công ty không đúng định dạng. Vui lòng nhập MST 10, 12 hoặc 13 số.";
            }
            else
            {
                if (string.IsNullOrWhiteSpace(txtBuyerName.Text))
                    return "Hóa đơn cá nhân bắt buộc phải có tên người mua hàng.";
                if (taxCode.Length > 0 && !MonthlyTicketInvoiceProcess.IsValidCitizenId(taxCode))
                    return "Số CCCD phải gồm 9 hoặc 12 chữ số.";
            }
            if (nudAmount.Value <= 0)
                return "Số tiền hóa đơn phải lớn hơn 0.";
            return null;
        }

        private Label lblTitle, lblTicket, lblTaxCode, lblTax, lblValidation;
        private RadioButton rdoPersonal, rdoCompany;
        private TextBox txtBuyerName, txtCompanyName, txtTaxCode, txtAddress, txtEmail, txtProductName;
        private DateTimePicker dtpArisingDate;
        private NumericUpDown nudAmount;
        private Button btnOk, btnCancel;
        private TableLayoutPanel fieldLayout;
        private FlowLayoutPanel kindLayout, actionLayout;

        /// <summary>
        /// A title, a two-column grid of labelled fields and a row of actions; OK validates before
        /// closing, Cancel and Esc close with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new Label { Name = "lblTitle", Dock = DockStyle.Top, Height = 40, Font = new Font("Segoe UI Semibold", 13F, FontStyle.Bold), Padding = new Padding(14, 10, 14, 0), Text = "Thông tin hóa đơn vé tháng" };
            lblTicket = new Label { Name = "lblTicket", Dock = DockStyle.Top, Height = 26, ForeColor = Color.FromArgb(78, 96, 116), Padding = new Padding(16, 2, 14, 0) };
            rdoPersonal = new RadioButton { Name = "rdoPersonal", AutoSize = true, Text = "Cá nhân", Margin = new Padding(0, 6, 18, 0) };
            rdoCompany = new RadioButton { Name = "rdoCompany", AutoSize = true, Text = "Công ty/Đơn vị", Margin = new Padding(0, 6, 0, 0) };
            rdoPersonal.CheckedChanged += InvoiceKind_CheckedChanged;
            rdoCompany.CheckedChanged += InvoiceKind_CheckedChanged;
            kindLayout = new FlowLayoutPanel { Name = "kindLayout", Dock = DockStyle.Fill, WrapContents = false };
            kindLayout.Controls.Add(rdoPersonal);
            kindLayout.Controls.Add(rdoCompany);
            txtBuyerName = new TextBox { Name = "txtBuyerName", MaxLength = 500 };
            txtCompanyName = new TextBox { Name = "txtCompanyName", MaxLength = 100 };
            txtTaxCode = new TextBox { Name = "txtTaxCode", MaxLength = 50 };
            txtAddress = new TextBox { Name = "txtAddress", MaxLength = 500 };
            txtEmail = new TextBox { Name = "txtEmail", MaxLength = 100 };
            txtProductName = new TextBox { Name = "txtProductName", MaxLength = 500 };
            dtpArisingDate = new DateTimePicker { Name = "dtpArisingDate", Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" };
            nudAmount = new NumericUpDown { Name = "nudAmount", Maximum = 1000000000000m, ThousandsSeparator = true, Increment = 1000m };
            nudAmount.ValueChanged += nudAmount_ValueChanged;
            lblTax = new Label { Name = "lblTax", AutoSize = false, ForeColor = Color.FromArgb(78, 96, 116), TextAlign = ContentAlignment.MiddleLeft };

            fieldLayout = new TableLayoutPanel { Name = "fieldLayout", Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(12, 6, 14, 0) };
            fieldLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 165F));
            fieldLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            AddField("Loại hóa đơn", kindLayout);
            AddField("Người mua hàng", txtBuyerName);
            AddField("Tên đơn vị", txtCompanyName);
            lblTaxCode = AddField("Mã số thuế", txtTaxCode);
            AddField("Địa chỉ", txtAddress);
            AddField("Email nhận hóa đơn", txtEmail);
            AddField("Tên hàng hóa", txtProductName);
            AddField("Ngày hóa đơn", dtpArisingDate);
            AddField("Số tiền (gồm VAT)", nudAmount);
            AddField(string.Empty, lblTax);

            lblValidation = new Label { Name = "lblValidation", Dock = DockStyle.Bottom, Height = 34, ForeColor = Color.FromArgb(205, 51, 67), Padding = new Padding(16, 4, 14, 0) };
            btnCancel = new Button { Name = "btnCancel", Text = "HỦY", Size = new Size(100, 36), BackColor = Color.FromArgb(19, 55, 91), ForeColor = Color.White, FlatStyle = FlatStyle.Flat, DialogResult = DialogResult.Cancel, Margin = new Padding(8, 0, 0, 0) };
            btnOk = new Button { Name = "btnOk", Text = "LƯU THÔNG TIN", Size = new Size(150, 36), BackColor = Color.FromArgb(25, 82, 145), ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Margin = new Padding(8, 0, 0, 0) };
            btnOk.Click += btnOk_Click;
            actionLayout = new FlowLayoutPanel { Name = "actionLayout", Dock = DockStyle.Bottom, Height = 54, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(10, 8, 14, 8), BackColor = Color.FromArgb(226, 238, 249) };
            actionLayout.Controls.Add(btnCancel);
            actionLayout.Controls.Add(btnOk);

            Controls.Add(fieldLayout);
            Controls.Add(lblValidation);
            Controls.Add(actionLayout);
            Controls.Add(lblTicket);
            Controls.Add(lblTitle);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(560, 560);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Thông tin hóa đơn";
        }

        private Label AddField(string caption, Control field)
        {
            var label = new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold) };
            field.Dock = DockStyle.Fill;
            field.Margin = new Padding(3, 7, 3, 7);
            fieldLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            fieldLayout.Controls.Add(label, 0, fieldLayout.RowStyles.Count - 1);
            fieldLayout.Controls.Add(field, 1, fieldLayout.RowStyles.Count - 1);
            fieldLayout.RowCount = fieldLayout.RowStyles.Count;
            return label;
        }
    }
}
