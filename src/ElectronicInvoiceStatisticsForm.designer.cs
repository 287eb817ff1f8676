using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    partial class ElectronicInvoiceStatisticsForm
    {
        private System.ComponentModel.IContainer components = null;

        private DataTable monthlyData;
        private bool monthlyLoaded;
        private bool changingMonthlySelection;
        private TabControl invoiceTabs;
        private TabPage tabEntryExit;
        private TabPage tabMonthly;
        private Panel pnlFilter;
        private FlowLayoutPanel filterFlow;
        private Label lblFrom;
        private DateTimePicker dtpFrom;
        private Label lblTo;
        private DateTimePicker dtpTo;
        private Label lblStatus;
        private ComboBox cboStatus;
        private Label lblDateMode;
        private ComboBox cboDateMode;
        private Label lblSearch;
        private TextBox txtSearch;
        private Button btnSearch;
        private Button btnThisMonth;
        private Button btnExportExcel;
        private TableLayoutPanel summaryLayout;
        private Panel pnlTotalCard;
        private Label lblTotalCaption;
        private Label lblTotalValue;
        private Panel pnlSuccessCard;
        private Label lblSuccessCaption;
        private Label lblSuccessValue;
        private Panel pnlPendingCard;
        private Label lblPendingCaption;
        private Label lblPendingValue;
        private Panel pnlAmountCard;
        private Label lblAmountCaption;
        private Label lblAmountValue;
        private Panel pnlGridHost;
        private DataGridView gridInvoices;
        private Label lblResult;
        private DataGridViewTextBoxColumn colTurnId;
        private DataGridViewTextBoxColumn colDigit;
        private DataGridViewTextBoxColumn colCost;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colInvoiceKey;
        private DataGridViewTextBoxColumn colInvoiceNo;
        private DataGridViewTextBoxColumn colProcessDate;
        private DataGridViewTextBoxColumn colError;
        private DataGridViewTextBoxColumn colTimeStart;
        private DataGridViewTextBoxColumn colTimeEnd;
        private DataGridViewTextBoxColumn colStatusValue;
        private DataGridViewTextBoxColumn colRecordKey;
        private Panel pnlMonthlyFilter;
        private FlowLayoutPanel monthlyFilterFlow;
        private Label lblMonthlyFrom;
        private DateTimePicker dtpMonthlyFrom;
        private Label lblMonthlyTo;
        private DateTimePicker dtpMonthlyTo;
        private Label lblMonthlyStatus;
        private ComboBox cboMonthlyStatus;
        private Label lblMonthlyCompany;
        private TextBox txtMonthlyCompany;
        private Button btnMonthlySearch;
        private Button btnMonthlyThisMonth;
        private Button btnMonthlyExport;
        private TableLayoutPanel monthlySummaryLayout;
        private Panel pnlMonthlyTotalCard;
        private Label lblMonthlyTotalCaption;
        private Label lblMonthlyTotalValue;
        private Panel pnlMonthlyPendingCard;
        private Label lblMonthlyPendingCaption;
        private Label lblMonthlyPendingValue;
        private Panel pnlMonthlySelectedCard;
        private Label lblMonthlySelectedCaption;
        private Label lblMonthlySelectedValue;
        private Panel pnlMonthlyAmountCard;
        private Label lblMonthlyAmountCaption;
        private Label lblMonthlyAmountValue;
        private Panel pnlMonthlyActions;
        private FlowLayoutPanel monthlyActionFlow;
        private Button btnMonthlySelectAll;
        private Button btnMonthlyPublishSingle;
        private Button btnMonthlyPublishCombined;
        private Label lblMonthlySelectionHint;
        private Panel pnlMonthlyGrid;
        private DataGridView gridMonthlyInvoices;
        private Label lblMonthlyResult;
        private DataGridViewCheckBoxColumn colMonthlySelected;
        private DataGridViewTextBoxColumn colMonthlyCard;
        private DataGridViewTextBoxColumn colMonthlyPlate;
        private DataGridViewTextBoxColumn colMonthlyCustomer;
        private DataGridViewTextBoxColumn colMonthlyCompany;
        private DataGridViewTextBoxColumn colMonthlyVehicle;
        private DataGridViewTextBoxColumn colMonthlyFrom;
        private DataGridViewTextBoxColumn colMonthlyTo;
        private DataGridViewTextBoxColumn colMonthlyAmount;
        private DataGridViewTextBoxColumn colMonthlyStatus;
        private DataGridViewTextBoxColumn colMonthlyInvoiceNo;
        private DataGridViewTextBoxColumn colMonthlyError;
        private DataGridViewTextBoxColumn colMonthlyRecordKey;
        private DataGridViewTextBoxColumn colMonthlyStatusValue;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle gridColumnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle monthlyColumnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle monthlyCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.invoiceTabs = new System.Windows.Forms.TabControl();
            this.tabEntryExit = new System.Windows.Forms.TabPage();
            this.pnlGridHost = new System.Windows.Forms.Panel();
            this.gridInvoices = new System.Windows.Forms.DataGridView();
            this.lblResult = new System.Windows.Forms.Label();
            this.summaryLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTotalCard = new System.Windows.Forms.Panel();
            this.lblTotalValue = new System.Windows.Forms.Label();
            this.lblTotalCaption = new System.Windows.Forms.Label();
            this.pnlSuccessCard = new System.Windows.Forms.Panel();
            this.lblSuccessValue = new System.Windows.Forms.Label();
            this.lblSuccessCaption = new System.Windows.Forms.Label();
            this.pnlPendingCard = new System.Windows.Forms.Panel();
            this.lblPendingValue = new System.Windows.Forms.Label();
            this.lblPendingCaption = new System.Windows.Forms.Label();
            this.pnlAmountCard = new System.Windows.Forms.Panel();
            this.lblAmountValue = new System.Windows.Forms.Label();
            this.lblAmountCaption = new System.Windows.Forms.Label();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.filterFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.lblDateMode = new System.Windows.Forms.Label();
            this.cboDateMode = new System.Windows.Forms.ComboBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnThisMonth = new System.Windows.Forms.Button();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.tabMonthly = new System.Windows.Forms.TabPage();
            this.pnlMonthlyGrid = new System.Windows.Forms.Panel();
            this.gridMonthlyInvoices = new System.Windows.Forms.DataGridView();
            this.lblMonthlyResult = new System.Windows.Forms.Label();
            this.pnlMonthlyActions = new System.Windows.Forms.Panel();
            this.monthlyActionFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMonthlySelectAll = new System.Windows.Forms.Button();
            this.btnMonthlyPublishSingle = new System.Windows.Forms.Button();
            this.btnMonthlyPublishCombined = new System.Windows.Forms.Button();
            this.lblMonthlySelectionHint = new System.Windows.Forms.Label();
            this.monthlySummaryLayout = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMonthlyTotalCard = new System.Windows.Forms.Panel();
            this.lblMonthlyTotalValue = new System.Windows.Forms.Label();
            this.lblMonthlyTotalCaption = new System.Windows.Forms.Label();
            this.pnlMonthlyPendingCard = new System.Windows.Forms.Panel();
            this.lblMonthlyPendingValue = new System.Windows.Forms.Label();
            this.lblMonthlyPendingCaption = new System.Windows.Forms.Label();
            this.pnlMonthlySelectedCard = new System.Windows.Forms.Panel();
            this.lblMonthlySelectedValue = new System.Windows.Forms.Label();
            this.lblMonthlySelectedCaption = new System.Windows.Forms.Label();
            this.pnlMonthlyAmountCard = new System.Windows.Forms.Panel();
            this.lblMonthlyAmountValue = new System.Windows.Forms.Label();
            this.lblMonthlyAmountCaption = new System.Windows.Forms.Label();
            this.pnlMonthlyFilter = new System.Windows.Forms.Panel();
            this.monthlyFilterFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMonthlyFrom = new System.Windows.Forms.Label();
            this.dtpMonthlyFrom = new System.Windows.Forms.DateTimePicker();
            this.lblMonthlyTo = new System.Windows.Forms.Label();
            this.dtpMonthlyTo = new System.Windows.Forms.DateTimePicker();
            this.lblMonthlyStatus = new System.Windows.Forms.Label();
            this.cboMonthlyStatus = new System.Windows.Forms.ComboBox();
            this.lblMonthlyCompany = new System.Windows.Forms.Label();
            this.txtMonthlyCompany = new System.Windows.Forms.TextBox();
            this.btnMonthlySearch = new System.Windows.Forms.Button();
            this.btnMonthlyThisMonth = new System.Windows.Forms.Button();
            this.btnMonthlyExport = new System.Windows.Forms.Button();
            this.invoiceTabs.SuspendLayout();
            this.tabEntryExit.SuspendLayout();
            this.pnlGridHost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).BeginInit();
            this.summaryLayout.SuspendLayout();
            this.pnlTotalCard.SuspendLayout();
            this.pnlSuccessCard.SuspendLayout();
            this.pnlPendingCard.SuspendLayout();
            this.pnlAmountCard.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.filterFlow.SuspendLayout();
            this.tabMonthly.SuspendLayout();
            this.pnlMonthlyGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMonthlyInvoices)).BeginInit();
            this.pnlMonthlyActions.SuspendLayout();
            this.monthlyActionFlow.SuspendLayout();
            this.monthlySummaryLayout.SuspendLayout();
            this.pnlMonthlyTotalCard.SuspendLayout();
            this.pnlMonthlyPendingCard.SuspendLayout();
            this.pnlMonthlySelectedCard.SuspendLayout();
            this.pnlMonthlyAmountCard.SuspendLayout();
            this.pnlMonthlyFilter.SuspendLayout();
            this.monthlyFilterFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // invoiceTabs
            // 
            this.invoiceTabs.Controls.Add(this.tabEntryExit);
            this.invoiceTabs.Controls.Add(this.tabMonthly);
            this.invoiceTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.invoiceTabs.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.invoiceTabs.ItemSize = new System.Drawing.Size(190, 38);
            this.invoiceTabs.Location = new System.Drawing.Point(0, 0);
            this.invoiceTabs.Name = "invoiceTabs";
            this.invoiceTabs.Padding = new System.Drawing.Point(18, 6);
            this.invoiceTabs.SelectedIndex = 0;
            this.invoiceTabs.Size = new System.Drawing.Size(1200, 700);
            this.invoiceTabs.TabIndex = 0;
            this.invoiceTabs.SelectedIndexChanged += new System.EventHandler(this.invoiceTabs_SelectedIndexChanged);
            // 
            // tabEntryExit
            // 
            this.tabEntryExit.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabEntryExit.Controls.Add(this.pnlGridHost);
            this.tabEntryExit.Controls.Add(this.summaryLayout);
            this.tabEntryExit.Controls.Add(this.pnlFilter);
            this.tabEntryExit.Location = new System.Drawing.Point(4, 42);
            this.tabEntryExit.Name = "tabEntryExit";
            this.tabEntryExit.Padding = new System.Windows.Forms.Padding(3);
            this.tabEntryExit.Size = new System.Drawing.Size(1192, 654);
            this.tabEntryExit.TabIndex = 0;
            this.tabEntryExit.Text = "HÓA ĐƠN XE VÀO/RA";
            // 
            // pnlGridHost
            // 
            this.pnlGridHost.BackColor = System.Drawing.Color.White;
            this.pnlGridHost.Controls.Add(this.gridInvoices);
            this.pnlGridHost.Controls.Add(this.lblResult);
            this.pnlGridHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridHost.Location = new System.Drawing.Point(3, 189);
            this.pnlGridHost.Name = "pnlGridHost";
            this.pnlGridHost.Padding = new System.Windows.Forms.Padding(10, 8, 10, 10);
            this.pnlGridHost.Size = new System.Drawing.Size(1186, 462);
            this.pnlGridHost.TabIndex = 0;
            // 
            // gridInvoices
            // 
            this.gridInvoices.AllowUserToAddRows = false;
            this.gridInvoices.AllowUserToDeleteRows = false;
            this.gridInvoices.AllowUserToResizeRows = false;
            this.gridInvoices.BackgroundColor = System.Drawing.Color.White;
            gridColumnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridColumnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            gridColumnHeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            gridColumnHeaderStyle.ForeColor = System.Drawing.Color.White;
            gridColumnHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            gridColumnHeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            gridColumnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridInvoices.ColumnHeadersDefaultCellStyle = gridColumnHeaderStyle;
            this.gridInvoices.ColumnHeadersHeight = 38;
            this.gridInvoices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = System.Drawing.Color.White;
            gridCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            gridCellStyle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            gridCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            gridCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            gridCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridInvoices.DefaultCellStyle = gridCellStyle;
            this.gridInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInvoices.EnableHeadersVisualStyles = false;
            this.gridInvoices.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gridInvoices.Location = new System.Drawing.Point(10, 8);
            this.gridInvoices.Name = "gridInvoices";
            this.gridInvoices.ReadOnly = true;
            this.gridInvoices.RowHeadersVisible = false;
            this.gridInvoices.RowTemplate.Height = 30;
            this.gridInvoices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridInvoices.Size = new System.Drawing.Size(1166, 416);
            this.gridInvoices.TabIndex = 0;
            this.gridInvoices.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridInvoices_CellFormatting);
            // 
            // lblResult
            // 
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblResult.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblResult.Location = new System.Drawing.Point(10, 424);
            this.lblResult.Name = "lblResult";
            this.lblResult.Padding = new System.Windows.Forms.Padding(4, 6, 0, 0);
            this.lblResult.Size = new System.Drawing.Size(1166, 28);
            this.lblResult.TabIndex = 1;
            this.lblResult.Text = "Chưa tải dữ liệu.";
            // 
            // summaryLayout
            // 
            this.summaryLayout.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.summaryLayout.ColumnCount = 4;
            this.summaryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.summaryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.summaryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.summaryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.summaryLayout.Controls.Add(this.pnlTotalCard, 0, 0);
            this.summaryLayout.Controls.Add(this.pnlSuccessCard, 1, 0);
            this.summaryLayout.Controls.Add(this.pnlPendingCard, 2, 0);
            this.summaryLayout.Controls.Add(this.pnlAmountCard, 3, 0);
            this.summaryLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.summaryLayout.Location = new System.Drawing.Point(3, 89);
            this.summaryLayout.Name = "summaryLayout";
            this.summaryLayout.Padding = new System.Windows.Forms.Padding(8);
            this.summaryLayout.RowCount = 1;
            this.summaryLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.summaryLayout.Size = new System.Drawing.Size(1186, 100);
            this.summaryLayout.TabIndex = 1;
            // 
            // pnlTotalCard
            // 
            this.pnlTotalCard.BackColor = System.Drawing.Color.White;
            this.pnlTotalCard.Controls.Add(this.lblTotalValue);
            this.pnlTotalCard.Controls.Add(this.lblTotalCaption);
            this.pnlTotalCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTotalCard.Location = new System.Drawing.Point(15, 15);
            this.pnlTotalCard.Margin = new System.Windows.Forms.Padding(7);
            this.pnlTotalCard.Name = "pnlTotalCard";
            this.pnlTotalCard.Padding = new System.Windows.Forms.Padding(16, 8, 16, 6);
            this.pnlTotalCard.Size = new System.Drawing.Size(278, 70);
            this.pnlTotalCard.TabIndex = 0;
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalValue.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblTotalValue.ForeColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.lblTotalValue.Location = new System.Drawing.Point(16, 30);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.Size = new System.Drawing.Size(246, 34);
            this.lblTotalValue.TabIndex = 0;
            this.lblTotalValue.Text = "0";
            this.lblTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalCaption
            // 
            this.lblTotalCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTotalCaption.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotalCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblTotalCaption.Location = new System.Drawing.Point(16, 8);
            this.lblTotalCaption.Name = "lblTotalCaption";
            this.lblTotalCaption.Size = new System.Drawing.Size(246, 22);
            this.lblTotalCaption.TabIndex = 1;
            this.lblTotalCaption.Text = "TỔNG LƯỢT";
            // 
            // pnlSuccessCard
            // 
            this.pnlSuccessCard.BackColor = System.Drawing.Color.White;
            this.pnlSuccessCard.Controls.Add(this.lblSuccessValue);
            this.pnlSuccessCard.Controls.Add(this.lblSuccessCaption);
            this.pnlSuccessCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSuccessCard.Location = new System.Drawing.Point(307, 15);
            this.pnlSuccessCard.Margin = new System.Windows.Forms.Padding(7);
            this.pnlSuccessCard.Name = "pnlSuccessCard";
            this.pnlSuccessCard.Padding = new System.Windows.Forms.Padding(16, 8, 16, 6);
            this.pnlSuccessCard.Size = new System.Drawing.Size(278, 70);
            this.pnlSuccessCard.TabIndex = 1;
            // 
            // lblSuccessValue
            // 
            this.lblSuccessValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSuccessValue.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblSuccessValue.ForeColor = System.Drawing.Color.FromArgb(17, 122, 74);
            this.lblSuccessValue.Location = new System.Drawing.Point(16, 30);
            this.lblSuccessValue.Name = "lblSuccessValue";
            this.lblSuccessValue.Size = new System.Drawing.Size(246, 34);
            this.lblSuccessValue.TabIndex = 0;
            this.lblSuccessValue.Text = "0";
            this.lblSuccessValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSuccessCaption
            // 
            this.lblSuccessCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSuccessCaption.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblSuccessCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblSuccessCaption.Location = new System.Drawing.Point(16, 8);
            this.lblSuccessCaption.Name = "lblSuccessCaption";
            this.lblSuccessCaption.Size = new System.Drawing.Size(246, 22);
            this.lblSuccessCaption.TabIndex = 1;
            this.lblSuccessCaption.Text = "THÀNH CÔNG";
            // 
            // pnlPendingCard
            // 
            this.pnlPendingCard.BackColor = System.Drawing.Color.White;
            this.pnlPendingCard.Controls.Add(this.lblPendingValue);
            this.pnlPendingCard.Controls.Add(this.lblPendingCaption);
            this.pnlPendingCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPendingCard.Location = new System.Drawing.Point(599, 15);
            this.pnlPendingCard.Margin = new System.Windows.Forms.Padding(7);
            this.pnlPendingCard.Name = "pnlPendingCard";
            this.pnlPendingCard.Padding = new System.Windows.Forms.Padding(16, 8, 16, 6);
            this.pnlPendingCard.Size = new System.Drawing.Size(278, 70);
            this.pnlPendingCard.TabIndex = 2;
            // 
            // lblPendingValue
            // 
            this.lblPendingValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPendingValue.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblPendingValue.ForeColor = System.Drawing.Color.FromArgb(196, 55, 66);
            this.lblPendingValue.Location = new System.Drawing.Point(16, 30);
            this.lblPendingValue.Name = "lblPendingValue";
            this.lblPendingValue.Size = new System.Drawing.Size(246, 34);
            this.lblPendingValue.TabIndex = 0;
            this.lblPendingValue.Text = "0";
            this.lblPendingValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPendingCaption
            // 
            this.lblPendingCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPendingCaption.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblPendingCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblPendingCaption.Location = new System.Drawing.Point(16, 8);
            this.lblPendingCaption.Name = "lblPendingCaption";
            this.lblPendingCaption.Size = new System.Drawing.Size(246, 22);
            this.lblPendingCaption.TabIndex = 1;
            this.lblPendingCaption.Text = "CHƯA ĐẨY / THẤT BẠI";
            // 
            // pnlAmountCard
            // 
            this.pnlAmountCard.BackColor = System.Drawing.Color.White;
            this.pnlAmountCard.Controls.Add(this.lblAmountValue);
            this.pnlAmountCard.Controls.Add(this.lblAmountCaption);
            this.pnlAmountCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAmountCard.Location = new System.Drawing.Point(891, 15);
            this.pnlAmountCard.Margin = new System.Windows.Forms.Padding(7);
            this.pnlAmountCard.Name = "pnlAmountCard";
            this.pnlAmountCard.Padding = new System.Windows.Forms.Padding(16, 8, 16, 6);
            this.pnlAmountCard.Size = new System.Drawing.Size(280, 70);
            this.pnlAmountCard.TabIndex = 3;
            // 
            // lblAmountValue
            // 
            this.lblAmountValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmountValue.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblAmountValue.ForeColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.lblAmountValue.Location = new System.Drawing.Point(16, 30);
            this.lblAmountValue.Name = "lblAmountValue";
            this.lblAmountValue.Size = new System.Drawing.Size(248, 34);
            this.lblAmountValue.TabIndex = 0;
            this.lblAmountValue.Text = "0";
            this.lblAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAmountCaption
            // 
            this.lblAmountCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAmountCaption.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblAmountCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblAmountCaption.Location = new System.Drawing.Point(16, 8);
            this.lblAmountCaption.Name = "lblAmountCaption";
            this.lblAmountCaption.Size = new System.Drawing.Size(248, 22);
            this.lblAmountCaption.TabIndex = 1;
            this.lblAmountCaption.Text = "TIỀN ĐÃ PHÁT HÀNH";
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            this.pnlFilter.Controls.Add(this.filterFlow);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(3, 3);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Padding = new System.Windows.Forms.Padding(12, 14, 12, 8);
            this.pnlFilter.Size = new System.Drawing.Size(1186, 86);
            this.pnlFilter.TabIndex = 2;
            // 
            // filterFlow
            // 
            this.filterFlow.Controls.Add(this.lblFrom);
            this.filterFlow.Controls.Add(this.dtpFrom);
            this.filterFlow.Controls.Add(this.lblTo);
            this.filterFlow.Controls.Add(this.dtpTo);
            this.filterFlow.Controls.Add(this.lblStatus);
            this.filterFlow.Controls.Add(this.cboStatus);
            this.filterFlow.Controls.Add(this.lblDateMode);
            this.filterFlow.Controls.Add(this.cboDateMode);
            this.filterFlow.Controls.Add(this.lblSearch);
            this.filterFlow.Controls.Add(this.txtSearch);
            this.filterFlow.Controls.Add(this.btnSearch);
            this.filterFlow.Controls.Add(this.btnThisMonth);
            this.filterFlow.Controls.Add(this.btnExportExcel);
            this.filterFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterFlow.Location = new System.Drawing.Point(12, 14);
            this.filterFlow.Name = "filterFlow";
            this.filterFlow.Size = new System.Drawing.Size(1162, 64);
            this.filterFlow.TabIndex = 0;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(0, 8);
            this.lblFrom.Margin = new System.Windows.Forms.Padding(0, 8, 6, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(57, 17);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "Từ ngày";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(63, 3);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(0, 3, 14, 3);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(115, 24);
            this.dtpFrom.TabIndex = 1;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(192, 8);
            this.lblTo.Margin = new System.Windows.Forms.Padding(0, 8, 6, 0);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(66, 17);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "Đến ngày";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd/MM/yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(264, 3);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(0, 3, 14, 3);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(115, 24);
            this.dtpTo.TabIndex = 3;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(393, 8);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(0, 8, 6, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(69, 17);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Trạng thái";
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.Items.AddRange(new object[] {
            "Tất cả",
            "Thành công",
            "Chưa đẩy hoặc thất bại"});
            this.cboStatus.Location = new System.Drawing.Point(468, 3);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0, 3, 14, 3);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(190, 25);
            this.cboStatus.TabIndex = 5;
            // 
            // lblDateMode
            // 
            this.lblDateMode.AutoSize = true;
            this.lblDateMode.Location = new System.Drawing.Point(672, 8);
            this.lblDateMode.Margin = new System.Windows.Forms.Padding(0, 8, 6, 0);
            this.lblDateMode.Name = "lblDateMode";
            this.lblDateMode.Size = new System.Drawing.Size(60, 17);
            this.lblDateMode.TabIndex = 6;
            this.lblDateMode.Text = "Lọc theo";
            // 
            // cboDateMode
            // 
            this.cboDateMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateMode.Items.AddRange(new object[] {
            "Thời gian ra",
            "Thời gian đẩy hóa đơn"});
            this.cboDateMode.Location = new System.Drawing.Point(738, 3);
            this.cboDateMode.Margin = new System.Windows.Forms.Padding(0, 3, 14, 3);
            this.cboDateMode.Name = "cboDateMode";
            this.cboDateMode.Size = new System.Drawing.Size(175, 25);
            this.cboDateMode.TabIndex = 7;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(927, 8);
            this.lblSearch.Margin = new System.Windows.Forms.Padding(0, 8, 6, 0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(63, 17);
            this.lblSearch.TabIndex = 8;
            this.lblSearch.Text = "Tìm kiếm";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(0, 34);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(0, 3, 10, 3);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(185, 24);
            this.txtSearch.TabIndex = 9;
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(203, 32);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(8, 1, 0, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 32);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "THỐNG KÊ";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnThisMonth
            // 
            this.btnThisMonth.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnThisMonth.FlatAppearance.BorderSize = 0;
            this.btnThisMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnThisMonth.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Bold);
            this.btnThisMonth.ForeColor = System.Drawing.Color.White;
            this.btnThisMonth.Location = new System.Drawing.Point(311, 32);
            this.btnThisMonth.Margin = new System.Windows.Forms.Padding(8, 1, 0, 3);
            this.btnThisMonth.Name = "btnThisMonth";
            this.btnThisMonth.Size = new System.Drawing.Size(105, 32);
            this.btnThisMonth.TabIndex = 11;
            this.btnThisMonth.Text = "THÁNG NÀY";
            this.btnThisMonth.UseVisualStyleBackColor = false;
            this.btnThisMonth.Click += new System.EventHandler(this.btnThisMonth_Click);
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.btnExportExcel.FlatAppearance.BorderSize = 0;
            this.btnExportExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportExcel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Bold);
            this.btnExportExcel.ForeColor = System.Drawing.Color.White;
            this.btnExportExcel.Location = new System.Drawing.Point(424, 32);
            this.btnExportExcel.Margin = new System.Windows.Forms.Padding(8, 1, 0, 3);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(115, 32);
            this.btnExportExcel.TabIndex = 12;
            this.btnExportExcel.Text = "XUẤT EXCEL";
            this.btnExportExcel.UseVisualStyleBackColor = false;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // tabMonthly
            // 
            this.tabMonthly.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabMonthly.Controls.Add(this.pnlMonthlyGrid);
            this.tabMonthly.Controls.Add(this.pnlMonthlyActions);
            this.tabMonthly.Controls.Add(this.monthlySummaryLayout);
            this.tabMonthly.Controls.Add(this.pnlMonthlyFilter);
            this.tabMonthly.Location = new System.Drawing.Point(4, 42);
            this.tabMonthly.Name = "tabMonthly";
            this.tabMonthly.Padding = new System.Windows.Forms.Padding(3);
            this.tabMonthly.Size = new System.Drawing.Size(1192, 654);
            this.tabMonthly.TabIndex = 1;
            this.tabMonthly.Text = "HÓA ĐƠN VÉ THÁNG";
            // 
            // pnlMonthlyGrid
            // 
            this.pnlMonthlyGrid.BackColor = System.Drawing.Color.White;
            this.pnlMonthlyGrid.Controls.Add(this.gridMonthlyInvoices);
            this.pnlMonthlyGrid.Controls.Add(this.lblMonthlyResult);
            this.pnlMonthlyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMonthlyGrid.Location = new System.Drawing.Point(3, 249);
            this.pnlMonthlyGrid.Name = "pnlMonthlyGrid";
            this.pnlMonthlyGrid.Padding = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.pnlMonthlyGrid.Size = new System.Drawing.Size(1186, 402);
            this.pnlMonthlyGrid.TabIndex = 0;
            // 
            // gridMonthlyInvoices
            // 
            this.gridMonthlyInvoices.AllowUserToAddRows = false;
            this.gridMonthlyInvoices.AllowUserToDeleteRows = false;
            this.gridMonthlyInvoices.AllowUserToResizeRows = false;
            this.gridMonthlyInvoices.BackgroundColor = System.Drawing.Color.White;
            monthlyColumnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            monthlyColumnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            monthlyColumnHeaderStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            monthlyColumnHeaderStyle.ForeColor = System.Drawing.Color.White;
            monthlyColumnHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            monthlyColumnHeaderStyle.SelectionForeColor = System.Drawing.Color.White;
            monthlyColumnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMonthlyInvoices.ColumnHeadersDefaultCellStyle = monthlyColumnHeaderStyle;
            this.gridMonthlyInvoices.ColumnHeadersHeight = 38;
            this.gridMonthlyInvoices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            monthlyCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            monthlyCellStyle.BackColor = System.Drawing.Color.White;
            monthlyCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            monthlyCellStyle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            monthlyCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            monthlyCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            monthlyCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMonthlyInvoices.DefaultCellStyle = monthlyCellStyle;
            this.gridMonthlyInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMonthlyInvoices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridMonthlyInvoices.EnableHeadersVisualStyles = false;
            this.gridMonthlyInvoices.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gridMonthlyInvoices.Location = new System.Drawing.Point(10, 8);
            this.gridMonthlyInvoices.Name = "gridMonthlyInvoices";
            this.gridMonthlyInvoices.RowHeadersVisible = false;
            this.gridMonthlyInvoices.RowTemplate.Height = 30;
            this.gridMonthlyInvoices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMonthlyInvoices.Size = new System.Drawing.Size(1166, 358);
            this.gridMonthlyInvoices.TabIndex = 0;
            this.gridMonthlyInvoices.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridMonthlyInvoices_CellFormatting);
            this.gridMonthlyInvoices.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMonthlyInvoices_CellValueChanged);
            this.gridMonthlyInvoices.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridMonthlyInvoices_CurrentCellDirtyStateChanged);
            this.gridMonthlyInvoices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridMonthlyInvoices_CellContentClick);
            // 
            // lblMonthlyResult
            // 
            this.lblMonthlyResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMonthlyResult.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblMonthlyResult.Location = new System.Drawing.Point(10, 366);
            this.lblMonthlyResult.Name = "lblMonthlyResult";
            this.lblMonthlyResult.Padding = new System.Windows.Forms.Padding(4, 6, 0, 0);
            this.lblMonthlyResult.Size = new System.Drawing.Size(1166, 28);
            this.lblMonthlyResult.TabIndex = 1;
            this.lblMonthlyResult.Text = "Chưa tải dữ liệu.";
            // 
            // pnlMonthlyActions
            // 
            this.pnlMonthlyActions.BackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            this.pnlMonthlyActions.Controls.Add(this.monthlyActionFlow);
            this.pnlMonthlyActions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMonthlyActions.Location = new System.Drawing.Point(3, 189);
            this.pnlMonthlyActions.Name = "pnlMonthlyActions";
            this.pnlMonthlyActions.Padding = new System.Windows.Forms.Padding(12, 10, 12, 8);
            this.pnlMonthlyActions.Size = new System.Drawing.Size(1186, 60);
            this.pnlMonthlyActions.TabIndex = 1;
            // 
            // monthlyActionFlow
            // 
            this.monthlyActionFlow.Controls.Add(this.btnMonthlySelectAll);
            this.monthlyActionFlow.Controls.Add(this.btnMonthlyPublishSingle);
            this.monthlyActionFlow.Controls.Add(this.btnMonthlyPublishCombined);
            this.monthlyActionFlow.Controls.Add(this.lblMonthlySelectionHint);
            this.monthlyActionFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthlyActionFlow.Location = new System.Drawing.Point(12, 10);
            this.monthlyActionFlow.Name = "monthlyActionFlow";
            this.monthlyActionFlow.Size = new System.Drawing.Size(1162, 42);
            this.monthlyActionFlow.TabIndex = 0;
            // 
            // btnMonthlySelectAll
            // 
            this.btnMonthlySelectAll.BackColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.btnMonthlySelectAll.FlatAppearance.BorderSize = 0;
            this.btnMonthlySelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthlySelectAll.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Bold);
            this.btnMonthlySelectAll.ForeColor = System.Drawing.Color.White;
            this.btnMonthlySelectAll.Location = new System.Drawing.Point(8, 1);
            this.btnMonthlySelectAll.Margin = new System.Windows.Forms.Padding(8, 1, 0, 3);
            this.btnMonthlySelectAll.Name = "btnMonthlySelectAll";
            this.btnMonthlySelectAll.Size = new System.Drawing.Size(125, 32);
            this.btnMonthlySelectAll.TabIndex = 0;
            this.btnMonthlySelectAll.Text = "CHỌN TẤT CẢ";
            this.btnMonthlySelectAll.UseVisualStyleBackColor = false;
            this.btnMonthlySelectAll.Click += new System.EventHandler(this.btnMonthlySelectAll_Click);
            // 
            // btnMonthlyPublishSingle
            // 
            this.btnMonthlyPublishSingle.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnMonthlyPublishSingle.FlatAppearance.BorderSize = 0;
            this.btnMonthlyPublishSingle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthlyPublishSingle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Bold);
            this.btnMonthlyPublishSingle.ForeColor = System.Drawing.Color.White;
            this.btnMonthlyPublishSingle.Location = new System.Drawing.Point(141, 1);
            this.btnMonthlyPublishSingle.Margin = new System.Windows.Forms.Padding(8, 1, 0, 3);
            this.btnMonthlyPublishSingle.Name = "btnMonthlyPublishSingle";
            this.btnMonthlyPublishSingle.Size = new System.Drawing.Size(175, 32);
            this.btnMonthlyPublishSingle.TabIndex = 1;
            this.btnMonthlyPublishSingle.Text = "NHẬP TT && ĐẨY LẺ";
            this.btnMonthlyPublishSingle.UseVisualStyleBackColor = false;
            this.btnMonthlyPublishSingle.Click += new System.EventHandler(this.btnMonthlyPublishSingle_Click);
            // 
            // btnMonthlyPublishCombined
            // 
            this.btnMonthlyPublishCombined.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnMonthlyPublishCombined.FlatAppearance.BorderSize = 0;
            this.btnMonthlyPublishCombined.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthlyPublishCombined.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Bold);
            this.btnMonthlyPublishCombined.ForeColor = System.Drawing.Color.White;
            this.btnMonthlyPublishCombined.Location = new System.Drawing.Point(324, 1);
            this.btnMonthlyPublishCombined.Margin = new System.Windows.Forms.Padding(8, 1, 0, 3);
            this.btnMonthlyPublishCombined.Name = "btnMonthlyPublishCombined";
            this.btnMonthlyPublishCombined.Size = new System.Drawing.Size(190, 32);
            this.btnMonthlyPublishCombined.TabIndex = 2;
            this.btnMonthlyPublishCombined.Text = "ĐẨY CHUNG 1 HÓA ĐƠN";
            this.btnMonthlyPublishCombined.UseVisualStyleBackColor = false;
            this.btnMonthlyPublishCombined.Click += new System.EventHandler(this.btnMonthlyPublishCombined_Click);
            // 
            // lblMonthlySelectionHint
            // 
            this.lblMonthlySelectionHint.AutoSize = true;
            this.lblMonthlySelectionHint.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblMonthlySelectionHint.Location = new System.Drawing.Point(528, 9);
            this.lblMonthlySelectionHint.Margin = new System.Windows.Forms.Padding(14, 9, 0, 0);
            this.lblMonthlySelectionHint.Name = "lblMonthlySelectionHint";
            this.lblMonthlySelectionHint.Size = new System.Drawing.Size(313, 17);
            this.lblMonthlySelectionHint.TabIndex = 3;
            this.lblMonthlySelectionHint.Text = "Chỉ gộp các vé của cùng một công ty/khách hàng.";
            // 
            // monthlySummaryLayout
            // 
            this.monthlySummaryLayout.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.monthlySummaryLayout.ColumnCount = 4;
            this.monthlySummaryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.monthlySummaryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.monthlySummaryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.monthlySummaryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.monthlySummaryLayout.Controls.Add(this.pnlMonthlyTotalCard, 0, 0);
            this.monthlySummaryLayout.Controls.Add(this.pnlMonthlyPendingCard, 1, 0);
            this.monthlySummaryLayout.Controls.Add(this.pnlMonthlySelectedCard, 2, 0);
            this.monthlySummaryLayout.Controls.Add(this.pnlMonthlyAmountCard, 3, 0);
            this.monthlySummaryLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.monthlySummaryLayout.Location = new System.Drawing.Point(3, 89);
            this.monthlySummaryLayout.Name = "monthlySummaryLayout";
            this.monthlySummaryLayout.Padding = new System.Windows.Forms.Padding(8);
            this.monthlySummaryLayout.RowCount = 1;
            this.monthlySummaryLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.monthlySummaryLayout.Size = new System.Drawing.Size(1186, 100);
            this.monthlySummaryLayout.TabIndex = 2;
            // 
            // pnlMonthlyTotalCard
            // 
            this.pnlMonthlyTotalCard.BackColor = System.Drawing.Color.White;
            this.pnlMonthlyTotalCard.Controls.Add(this.lblMonthlyTotalValue);
            this.pnlMonthlyTotalCard.Controls.Add(this.lblMonthlyTotalCaption);
            this.pnlMonthlyTotalCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMonthlyTotalCard.Location = new System.Drawing.Point(15, 15);
            this.pnlMonthlyTotalCard.Margin = new System.Windows.Forms.Padding(7);
            this.pnlMonthlyTotalCard.Name = "pnlMonthlyTotalCard";
            this.pnlMonthlyTotalCard.Padding = new System.Windows.Forms.Padding(16, 8, 16, 6);
            this.pnlMonthlyTotalCard.Size = new System.Drawing.Size(278, 70);
            this.pnlMonthlyTotalCard.TabIndex = 0;
            // 
            // lblMonthlyTotalValue
            // 
            this.lblMonthlyTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonthlyTotalValue.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblMonthlyTotalValue.ForeColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.lblMonthlyTotalValue.Location = new System.Drawing.Point(16, 30);
            this.lblMonthlyTotalValue.Name = "lblMonthlyTotalValue";
            this.lblMonthlyTotalValue.Size = new System.Drawing.Size(246, 34);
            this.lblMonthlyTotalValue.TabIndex = 0;
            this.lblMonthlyTotalValue.Text = "0";
            this.lblMonthlyTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonthlyTotalCaption
            // 
            this.lblMonthlyTotalCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMonthlyTotalCaption.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblMonthlyTotalCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblMonthlyTotalCaption.Location = new System.Drawing.Point(16, 8);
            this.lblMonthlyTotalCaption.Name = "lblMonthlyTotalCaption";
            this.lblMonthlyTotalCaption.Size = new System.Drawing.Size(246, 22);
            this.lblMonthlyTotalCaption.TabIndex = 1;
            this.lblMonthlyTotalCaption.Text = "SỐ RECORD ĐANG HIỂN THỊ";
            // 
            // pnlMonthlyPendingCard
            // 
            this.pnlMonthlyPendingCard.BackColor = System.Drawing.Color.White;
            this.pnlMonthlyPendingCard.Controls.Add(this.lblMonthlyPendingValue);
            this.pnlMonthlyPendingCard.Controls.Add(this.lblMonthlyPendingCaption);
            this.pnlMonthlyPendingCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMonthlyPendingCard.Location = new System.Drawing.Point(307, 15);
            this.pnlMonthlyPendingCard.Margin = new System.Windows.Forms.Padding(7);
            this.pnlMonthlyPendingCard.Name = "pnlMonthlyPendingCard";
            this.pnlMonthlyPendingCard.Padding = new System.Windows.Forms.Padding(16, 8, 16, 6);
            this.pnlMonthlyPendingCard.Size = new System.Drawing.Size(278, 70);
            this.pnlMonthlyPendingCard.TabIndex = 1;
            // 
            // lblMonthlyPendingValue
            // 
            this.lblMonthlyPendingValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonthlyPendingValue.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblMonthlyPendingValue.ForeColor = System.Drawing.Color.FromArgb(196, 55, 66);
            this.lblMonthlyPendingValue.Location = new System.Drawing.Point(16, 30);
            this.lblMonthlyPendingValue.Name = "lblMonthlyPendingValue";
            this.lblMonthlyPendingValue.Size = new System.Drawing.Size(246, 34);
            this.lblMonthlyPendingValue.TabIndex = 0;
            this.lblMonthlyPendingValue.Text = "0";
            this.lblMonthlyPendingValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonthlyPendingCaption
            // 
            this.lblMonthlyPendingCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMonthlyPendingCaption.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblMonthlyPendingCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblMonthlyPendingCaption.Location = new System.Drawing.Point(16, 8);
            this.lblMonthlyPendingCaption.Name = "lblMonthlyPendingCaption";
            this.lblMonthlyPendingCaption.Size = new System.Drawing.Size(246, 22);
            this.lblMonthlyPendingCaption.TabIndex = 1;
            this.lblMonthlyPendingCaption.Text = "VÉ THÁNG CHƯA ĐẨY";
            // 
            // pnlMonthlySelectedCard
            // 
            this.pnlMonthlySelectedCard.BackColor = System.Drawing.Color.White;
            this.pnlMonthlySelectedCard.Controls.Add(this.lblMonthlySelectedValue);
            this.pnlMonthlySelectedCard.Controls.Add(this.lblMonthlySelectedCaption);
            this.pnlMonthlySelectedCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMonthlySelectedCard.Location = new System.Drawing.Point(599, 15);
            this.pnlMonthlySelectedCard.Margin = new System.Windows.Forms.Padding(7);
            this.pnlMonthlySelectedCard.Name = "pnlMonthlySelectedCard";
            this.pnlMonthlySelectedCard.Padding = new System.Windows.Forms.Padding(16, 8, 16, 6);
            this.pnlMonthlySelectedCard.Size = new System.Drawing.Size(278, 70);
            this.pnlMonthlySelectedCard.TabIndex = 2;
            // 
            // lblMonthlySelectedValue
            // 
            this.lblMonthlySelectedValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonthlySelectedValue.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblMonthlySelectedValue.ForeColor = System.Drawing.Color.FromArgb(17, 122, 74);
            this.lblMonthlySelectedValue.Location = new System.Drawing.Point(16, 30);
            this.lblMonthlySelectedValue.Name = "lblMonthlySelectedValue";
            this.lblMonthlySelectedValue.Size = new System.Drawing.Size(246, 34);
            this.lblMonthlySelectedValue.TabIndex = 0;
            this.lblMonthlySelectedValue.Text = "0";
            this.lblMonthlySelectedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonthlySelectedCaption
            // 
            this.lblMonthlySelectedCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMonthlySelectedCaption.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblMonthlySelectedCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblMonthlySelectedCaption.Location = new System.Drawing.Point(16, 8);
            this.lblMonthlySelectedCaption.Name = "lblMonthlySelectedCaption";
            this.lblMonthlySelectedCaption.Size = new System.Drawing.Size(246, 22);
            this.lblMonthlySelectedCaption.TabIndex = 1;
            this.lblMonthlySelectedCaption.Text = "SỐ VÉ ĐÃ CHỌN";
            // 
            // pnlMonthlyAmountCard
            // 
            this.pnlMonthlyAmountCard.BackColor = System.Drawing.Color.White;
            this.pnlMonthlyAmountCard.Controls.Add(this.lblMonthlyAmountValue);
            this.pnlMonthlyAmountCard.Controls.Add(this.lblMonthlyAmountCaption);
            this.pnlMonthlyAmountCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMonthlyAmountCard.Location = new System.Drawing.Point(891, 15);
            this.pnlMonthlyAmountCard.Margin = new System.Windows.Forms.Padding(7);
            this.pnlMonthlyAmountCard.Name = "pnlMonthlyAmountCard";
            this.pnlMonthlyAmountCard.Padding = new System.Windows.Forms.Padding(16, 8, 16, 6);
            this.pnlMonthlyAmountCard.Size = new System.Drawing.Size(280, 70);
            this.pnlMonthlyAmountCard.TabIndex = 3;
            // 
            // lblMonthlyAmountValue
            // 
            this.lblMonthlyAmountValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMonthlyAmountValue.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.lblMonthlyAmountValue.ForeColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.lblMonthlyAmountValue.Location = new System.Drawing.Point(16, 30);
            this.lblMonthlyAmountValue.Name = "lblMonthlyAmountValue";
            this.lblMonthlyAmountValue.Size = new System.Drawing.Size(248, 34);
            this.lblMonthlyAmountValue.TabIndex = 0;
            this.lblMonthlyAmountValue.Text = "0";
            this.lblMonthlyAmountValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMonthlyAmountCaption
            // 
            this.lblMonthlyAmountCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMonthlyAmountCaption.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblMonthlyAmountCaption.ForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.lblMonthlyAmountCaption.Location = new System.Drawing.Point(16, 8);
            this.lblMonthlyAmountCaption.Name = "lblMonthlyAmountCaption";
            this.lblMonthlyAmountCaption.Size = new System.Drawing.Size(248, 22);
            this.lblMonthlyAmountCaption.TabIndex = 1;
            this.lblMonthlyAmountCaption.Text = "TỔNG TIỀN ĐÃ CHỌN";
            // 
            // pnlMonthlyFilter
            // 
            this.pnlMonthlyFilter.BackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            this.pnlMonthlyFilter.Controls.Add(this.monthlyFilterFlow);
            this.pnlMonthlyFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMonthlyFilter.Location = new System.Drawing.Point(3, 3);
            this.pnlMonthlyFilter.Name = "pnlMonthlyFilter";
            this.pnlMonthlyFilter.Padding = new System.Windows.Forms.Padding(12, 14, 12, 8);
            this.pnlMonthlyFilter.Size = new System.Drawing.Size(1186, 86);
            this.pnlMonthlyFilter.TabIndex = 3;
            // 
            // monthlyFilterFlow
            // 
            this.monthlyFilterFlow.Controls.Add(this.lblMonthlyFrom);
            this.monthlyFilterFlow.Controls.Add(this.dtpMonthlyFrom);
            this.monthlyFilterFlow.Controls.Add(this.lblMonthlyTo);
            this.monthlyFilterFlow.Controls.Add(this.dtpMonthlyTo);
            this.monthlyFilterFlow.Controls.Add(this.lblMonthlyStatus);
            this.monthlyFilterFlow.Controls.Add(this.cboMonthlyStatus);
            this.monthlyFilterFlow.Controls.Add(this.lblMonthlyCompany);
            this.monthlyFilterFlow.Controls.Add(this.txtMonthlyCompany);
            this.monthlyFilterFlow.Controls.Add(this.btnMonthlySearch);
            this.monthlyFilterFlow.Controls.Add(this.btnMonthlyThisMonth);
            this.monthlyFilterFlow.Controls.Add(this.btnMonthlyExport);
            this.monthlyFilterFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthlyFilterFlow.Location = new System.Drawing.Point(12, 14);
            this.monthlyFilterFlow.Name = "monthlyFilterFlow";
            this.monthlyFilterFlow.Size = new System.Drawing.Size(1162, 64);
            this.monthlyFilterFlow.TabIndex = 0;
            // 
            // lblMonthlyFrom
            // 
            this.lblMonthlyFrom.AutoSize = true;
            this.lblMonthlyFrom.Location = new System.Drawing.Point(0, 8);
            this.lblMonthlyFrom.Margin = new System.Windows.Forms.Padding(0, 8, 6, 0);
            this.lblMonthlyFrom.Name = "lblMonthlyFrom";
            this.lblMonthlyFrom.Size = new System.Drawing.Size(57, 17);
            this.lblMonthlyFrom.TabIndex = 0;
            this.lblMonthlyFrom.Text = "Từ ngày";
            // 
            // dtpMonthlyFrom
            // 
            this.dtpMonthlyFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpMonthlyFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthlyFrom.Location = new System.Drawing.Point(63, 3);
            this.dtpMonthlyFrom.Margin = new System.Windows.Forms.Padding(0, 3, 14, 3);
            this.dtpMonthlyFrom.Name = "dtpMonthlyFrom";
            this.dtpMonthlyFrom.Size = new System.Drawing.Size(115, 24);
            this.dtpMonthlyFrom.TabIndex = 1;
            // 
            // lblMonthlyTo
            // 
            this.lblMonthlyTo.AutoSize = true;
            this.lblMonthlyTo.Location = new System.Drawing.Point(192, 8);
            this.lblMonthlyTo.Margin = new System.Windows.Forms.Padding(0, 8, 6, 0);
            this.lblMonthlyTo.Name = "lblMonthlyTo";
            this.lblMonthlyTo.Size = new System.Drawing.Size(66, 17);
            this.lblMonthlyTo.TabIndex = 2;
            this.lblMonthlyTo.Text = "Đến ngày";
            // 
            // dtpMonthlyTo
            // 
            this.dtpMonthlyTo.CustomFormat = "dd/MM/yyyy";
            this.dtpMonthlyTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthlyTo.Location = new System.Drawing.Point(264, 3);
            this.dtpMonthlyTo.Margin = new System.Windows.Forms.Padding(0, 3, 14, 3);
            this.dtpMonthlyTo.Name = "dtpMonthlyTo";
            this.dtpMonthlyTo.Size = new System.Drawing.Size(115, 24);
            this.dtpMonthlyTo.TabIndex = 3;
            // 
            // lblMonthlyStatus
            // 
            this.lblMonthlyStatus.AutoSize = true;
            this.lblMonthlyStatus.Location = new System.Drawing.Point(393, 8);
            this.lblMonthlyStatus.Margin = new System.Windows.Forms.Padding(0, 8, 6, 0);
            this.lblMonthlyStatus.Name = "lblMonthlyStatus";
            this.lblMonthlyStatus.Size = new System.Drawing.Size(69, 17);
            this.lblMonthlyStatus.TabIndex = 4;
            this.lblMonthlyStatus.Text = "Trạng thái";
            // 
            // cboMonthlyStatus
            // 
            this.cboMonthlyStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMonthlyStatus.Items.AddRange(new object[] {
            "Chưa đẩy hoặc thất bại",
            "Thành công",
            "Tất cả"});
            this.cboMonthlyStatus.Location = new System.Drawing.Point(468, 3);
            this.cboMonthlyStatus.Margin = new System.Windows.Forms.Padding(0, 3, 14, 3);
            this.cboMonthlyStatus.Name = "cboMonthlyStatus";
            this.cboMonthlyStatus.Size = new System.Drawing.Size(190, 25);
            this.cboMonthlyStatus.TabIndex = 5;
            // 
            // lblMonthlyCompany
            // 
            this.lblMonthlyCompany.AutoSize = true;
            this.lblMonthlyCompany.Location = new System.Drawing.Point(672, 8);
            this.lblMonthlyCompany.Margin = new System.Windows.Forms.Padding(0, 8, 6, 0);
            this.lblMonthlyCompany.Name = "lblMonthlyCompany";
            this.lblMonthlyCompany.Size = new System.Drawing.Size(140, 17);
            this.lblMonthlyCompany.TabIndex = 6;
            this.lblMonthlyCompany.Text = "Công ty / khách hàng";
            // 
            // txtMonthlyCompany
            // 
            this.txtMonthlyCompany.Location = new System.Drawing.Point(818, 3);
            this.txtMonthlyCompany.Margin = new System.Windows.Forms.Padding(0, 3, 10, 3);
            this.txtMonthlyCompany.Name = "txtMonthlyCompany";
            this.txtMonthlyCompany.Size = new System.Drawing.Size(205, 24);
            this.txtMonthlyCompany.TabIndex = 7;
            this.txtMonthlyCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMonthlyCompany_KeyDown);
            // 
            // btnMonthlySearch
            // 
            this.btnMonthlySearch.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnMonthlySearch.FlatAppearance.BorderSize = 0;
            this.btnMonthlySearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthlySearch.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Bold);
            this.btnMonthlySearch.ForeColor = System.Drawing.Color.White;
            this.btnMonthlySearch.Location = new System.Drawing.Point(1041, 1);
            this.btnMonthlySearch.Margin = new System.Windows.Forms.Padding(8, 1, 0, 3);
            this.btnMonthlySearch.Name = "btnMonthlySearch";
            this.btnMonthlySearch.Size = new System.Drawing.Size(105, 32);
            this.btnMonthlySearch.TabIndex = 8;
            this.btnMonthlySearch.Text = "TÌM KIẾM";
            this.btnMonthlySearch.UseVisualStyleBackColor = false;
            this.btnMonthlySearch.Click += new System.EventHandler(this.btnMonthlySearch_Click);
            // 
            // btnMonthlyThisMonth
            // 
            this.btnMonthlyThisMonth.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnMonthlyThisMonth.FlatAppearance.BorderSize = 0;
            this.btnMonthlyThisMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthlyThisMonth.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Bold);
            this.btnMonthlyThisMonth.ForeColor = System.Drawing.Color.White;
            this.btnMonthlyThisMonth.Location = new System.Drawing.Point(8, 37);
            this.btnMonthlyThisMonth.Margin = new System.Windows.Forms.Padding(8, 1, 0, 3);
            this.btnMonthlyThisMonth.Name = "btnMonthlyThisMonth";
            this.btnMonthlyThisMonth.Size = new System.Drawing.Size(105, 32);
            this.btnMonthlyThisMonth.TabIndex = 9;
            this.btnMonthlyThisMonth.Text = "THÁNG NÀY";
            this.btnMonthlyThisMonth.UseVisualStyleBackColor = false;
            this.btnMonthlyThisMonth.Click += new System.EventHandler(this.btnMonthlyThisMonth_Click);
            // 
            // btnMonthlyExport
            // 
            this.btnMonthlyExport.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.btnMonthlyExport.FlatAppearance.BorderSize = 0;
            this.btnMonthlyExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthlyExport.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Bold);
            this.btnMonthlyExport.ForeColor = System.Drawing.Color.White;
            this.btnMonthlyExport.Location = new System.Drawing.Point(121, 37);
            this.btnMonthlyExport.Margin = new System.Windows.Forms.Padding(8, 1, 0, 3);
            this.btnMonthlyExport.Name = "btnMonthlyExport";
            this.btnMonthlyExport.Size = new System.Drawing.Size(115, 32);
            this.btnMonthlyExport.TabIndex = 10;
            this.btnMonthlyExport.Text = "XUẤT EXCEL";
            this.btnMonthlyExport.UseVisualStyleBackColor = false;
            this.btnMonthlyExport.Click += new System.EventHandler(this.btnMonthlyExport_Click);
            // 
            // ElectronicInvoiceStatisticsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.invoiceTabs);
            this.Font = new System.Drawing.Font("Segoe UI", 9.25F);
            this.MinimumSize = new System.Drawing.Size(900, 560);
            this.Name = "ElectronicInvoiceStatisticsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thống kê hóa đơn điện tử";
            this.invoiceTabs.ResumeLayout(false);
            this.tabEntryExit.ResumeLayout(false);
            this.pnlGridHost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridInvoices)).EndInit();
            this.summaryLayout.ResumeLayout(false);
            this.pnlTotalCard.ResumeLayout(false);
            this.pnlSuccessCard.ResumeLayout(false);
            this.pnlPendingCard.ResumeLayout(false);
            this.pnlAmountCard.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.filterFlow.ResumeLayout(false);
            this.filterFlow.PerformLayout();
            this.tabMonthly.ResumeLayout(false);
            this.pnlMonthlyGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMonthlyInvoices)).EndInit();
            this.pnlMonthlyActions.ResumeLayout(false);
            this.monthlyActionFlow.ResumeLayout(false);
            this.monthlyActionFlow.PerformLayout();
            this.monthlySummaryLayout.ResumeLayout(false);
            this.pnlMonthlyTotalCard.ResumeLayout(false);
            this.pnlMonthlyPendingCard.ResumeLayout(false);
            this.pnlMonthlySelectedCard.ResumeLayout(false);
            this.pnlMonthlyAmountCard.ResumeLayout(false);
            this.pnlMonthlyFilter.ResumeLayout(false);
            this.monthlyFilterFlow.ResumeLayout(false);
            this.monthlyFilterFlow.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
