/*
 * Sets up the main window after login: it records the sign-in, connects the RFID reader on a
 * configured COM port and subscribes to its tag-read event. It reads the user's permission string
 * and runs every ribbon handler, which use that string to show the allowed ribbon items and tabs
 * and to bind their combo boxes and grids. A tag read is moved onto the UI thread, dropped unless
 * its code is eight characters long, then routed by the checked ribbon item and selected tab into
 * one text box through the thread-checking SetComm setters. Closing the form writes a matching log
 * entry, closes the serial ports and uses the num counter to decide how the application exits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.IO.Ports;
using LorveLio.C.Controller;
using System.Net.Http;
using Newtonsoft.Json;
namespace LorveLio
{
    public partial class MainForm1 : Form
    {
        /// <summary>
        /// Permission string for the logged-in user, filled in MainForm_Load. Until then it is
        /// empty, so every secStr.Contains test fails and only the "admin" name check can grant a
        /// section.
        /// </summary>
        string secStr = "";
        bool ThemHinh = false;
        bool SuaHinh = false;
        bool isXacNhanPassWord = false;
        string getca = "";
        DataTable tblKH = new DataTable();
        DataTable blackDigit = new DataTable();
        DateTime timeend = DateTime.MinValue;
        DateTime timestart = DateTime.MinValue;
        DateTime timeendvt = DateTime.MinValue;
        DateTime timestartvt = DateTime.MinValue;
        /// <summary>
        /// A single dialog instance is created with the form and reused, so settings made on it
        /// carry over between uses.
        /// </summary>
        OpenFileDialog file = new OpenFileDialog();
        private string errorTicketmonth = "";
        DataTable dtExport = new DataTable();
        int i = 0;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The nv argument must not be null. nhanvien is assigned before the Log is built because
        /// the log entry reads NameUser, so a null user throws at that point, after
        /// InitializeComponent and ShowStartMenu have already run.
        /// </summary>
        public MainForm1(UserCar nv)
        {
            InitializeComponent();
            LorveLio.SystemManager.ShowStartMenu();
            nhanvien = nv;

            // The log entry is stamped with the machine name, the user's NameUser and the current
            // local time, and is written once per construction.
            Log log = new Log();
            log.loaiThaoTac = "Đăng nhập hệ thống ";
            log.may = System.Environment.MachineName;
            log.nguoiXuLy = nhanvien.NameUser;
            log.ngayXuLy = DateTime.Now;
            log.thongTin = "Đăng nhập hệ thống : ";
            LogProcess.insertLog(log);
        }
        /// <summary>
        /// Runs once when the form loads. The reader is connected first, then both grids are
        /// configured, then secStr is fetched. Each ribbon handler reads secStr, so it must be
        /// loaded before those handlers run.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Kết nối thiết bị RFID
            CommunicationManagerv7.Connect("COM"+ MyServerConfig.serverConfigObj.RFID1.ToString());
            // The port name is built by adding the configured number to "COM", so an RFID1 value
            // of 3 opens "COM3". Each tag read after this subscription raises
            // comm_OndataChanged(string), which may arrive on a non-UI thread.
            CommunicationManagerv7.OnTagRead += comm_OndataChanged;

            gridViewQLTT.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            gridViewQLTT.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            gridViewQLTT.RowHeadersVisible = false;
            gridViewQLTT.AllowUserToResizeRows = false;
            gridViewQLTT.AllowUserToAddRows = false;
            // DataGridView.DoubleBuffered is a protected Control property, so it is set through
            // reflection with NonPublic and SetProperty. Rendering each repaint off-screen reduces
            // flicker on large grids. The same is done for GridViewV below.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, this.gridViewQLTT, new object[] { true });

            GridViewV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            GridViewV.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            GridViewV.RowHeadersVisible = false;
            GridViewV.AllowUserToResizeRows = false;
            GridViewV.AllowUserToAddRows = false;
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, GridViewV, new object[] { true });
            secStr = FunctionalProcess.getFunctionalSec(nhanvien.IdFunct);

            // Every handler that passes its permission check sets its own ribbon item Checked =
            // true. The tag dispatcher then tests the Checked flags in a fixed if/else order, so
            // the permitted sections and this call order together decide which item is treated as
            // active after load.
            riQuanLiNhanSu_Click(sender, e);
            riQuanLyHeThong_Click(sender, e);
            riQuanLyXeLoaiXe_Click(sender, e);
            riQuanLyVeThang_Click(sender, e);
            riQuanLyDoanhThu_Click(sender, e);
            riTraCuuRaVao_Click(sender, e);
        }

        /// <summary>
        /// Invoke runs the call synchronously on the UI thread, so the reader's thread waits until
        /// the tag has been routed. The second entry comes back with InvokeRequired false and goes
        /// straight to OndataChanged.
        /// </summary>
        public void comm_OndataChanged(string epc)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => comm_OndataChanged(epc)));
            }
            else
            {
                OndataChanged(epc);
            }
        }

        /// <summary>
        /// The logout entry is written, and comm1 and comm2 are closed when they exist, each time
        /// this handler runs, before any choice about exiting is made.
        /// </summary>
        private void MainForm1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log log = new Log();
            log.loaiThaoTac = "Đăng xuất hệ thống ";
            log.may = System.Environment.MachineName;
            log.nguoiXuLy = nhanvien.NameUser;
            log.ngayXuLy = DateTime.Now;
            log.thongTin = "Đăng xuất hệ thống : ";
            LogProcess.insertLog(log);
            if (comm1 != null) comm1.ClosePort();
            if (comm2 != null) comm2.ClosePort();

            // num works as a re-entry counter. A close that arrives with num == 1 resets it and
            // calls Application.Exit without asking again.
            if (num == 1)
            {
                num = 0;
                Application.Exit();
            }
            else
            {
                // Answering No raises num and calls Environment.Exit(0), which ends the process at
                // once. Answering Yes returns without setting e.Cancel, so this form's close
                // continues as normal.
                DialogResult q = MessageBox.Show(this, "Ở lại màn hình giữ xe ?", "Thông báo",
                                                                   MessageBoxButtons.YesNo);
                if (q == DialogResult.No)
                {
                    num++;
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// This forwarder does not move the call onto the UI thread. The SetComm setters called
        /// further down do their own InvokeRequired checks to update the text boxes safely.
        /// </summary>
        private void comm_OndataChanged(CommunicationManager communicationManager, EventArgs e)
        {
            OndataChanged(communicationManager, e);
        }

        /// <summary>
        /// Routes a reader's _ticketCode to exactly one text box. The first Checked ribbon item, in
        /// the order personnel, card, monthly ticket, system, in/out lookup, chooses the section,
        /// and the selected tab chooses the setter. Any exception is swallowed, so a failed step
        /// leaves the target box unchanged and shows no message.
        /// </summary>
        private void OndataChanged(CommunicationManager communicationManager, EventArgs e)
        {
            try
            {
                // Only codes of exactly eight characters go on, so "1A2B3C4D" is routed while a
                // 10-character code is dropped silently.
                if (communicationManager._ticketCode.Length != 8) return;
                if (riQuanLiNhanSu.Checked)
                {
                    if (tab_taoNhanVien.IsSelected && tab_ThongTinNhanSu.IsSelected)
                        SetCommThemNV(communicationManager._ticketCode);
                }
                else if (riQuanLyTheXe.Checked)
                {
                    if (tabTaoThe.IsSelected && tabQuanLyTheXe.IsSelected)
                    {
                        SetCommTaoTheChip(communicationManager._ticketCode);
                        // A key change is tried only on the card-creation tab and only when
                        // IsChangeKey is anything other than "0". A success message appears only
                        // if ChangeKey returns true.
                        if (PorttableConfig.PorttableObj.IsChangeKey != "0")
                            if (communicationManager.ChangeKey())
                                SetlblMessage("Change key success ");
                    }
                    else if (tabTimThe.IsSelected && tabQuanLyTheXe.IsSelected)
                        SetCommTimTheChip(communicationManager._ticketCode);
                    else if (tab_KichHoatThe.IsSelected)
                        SetCommTimTheKH(communicationManager._ticketCode);
                }
                else if (riQuanLyVeThang.Checked)
                {
                    if (tabTaoVeThang.IsSelected && tabtaoVT.IsSelected)
                        SetCommTaoTheThang(communicationManager._ticketCode);
                    else if (tabTimVeThang.IsSelected && tabtaoVT.IsSelected)
                        SetCommTimKiemTheThang(communicationManager._ticketCode);
                    else if (tabTraCuuVeThang.IsSelected)
                        SetCommTraCuuTheThang(communicationManager._ticketCode);
                    else if (tabNhatKyVeThang.IsSelected)
                        SetCommNhatKyTheThang(communicationManager._ticketCode);
                    else if (tabMatTheThang.IsSelected)
                        SetCommMatTheThang(communicationManager._ticketCode);
                    else if (tabKichHoatTheThang.IsSelected)
                        SetCommKHTheThang(communicationManager._ticketCode);
                }
                else if (riQuanLyHeThong.Checked)
                {
                    if (tabQuanLyTienThu.IsSelected)
                        SetCommThuTienXe(communicationManager._ticketCode);
                    else if (tabNhatKyHeThong.IsSelected)
                        SetCommNKtim(communicationManager._ticketCode);
                }
                else if (riQuanLyXeVaoRa.Checked)
                {
                    if (tabTraCuuRaVao.IsSelected)
                        SetCommTraCuuVR(communicationManager._ticketCode);
                    else if (TabTraCuuRaVaoVT.IsSelected)
                        SetCommTraCuuVRVT(communicationManager._ticketCode);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same routing as the CommunicationManager overload, for the raw EPC string from
        /// CommunicationManagerv7. It has no key-change step. comm_OndataChanged(string) already
        /// runs it on the UI thread.
        /// </summary>
        private void OndataChanged(string id)
        {
            try
            {
                // A null id throws here, and the empty catch below absorbs it, so null reads are
                // ignored the same way as wrong-length ones.
                if (id.Length != 8) return;
                if (riQuanLiNhanSu.Checked)
                {
                    if (tab_taoNhanVien.IsSelected && tab_ThongTinNhanSu.IsSelected)
                        SetCommThemNV(id);
                }
                else if (riQuanLyTheXe.Checked)
                {
                    if (tabTaoThe.IsSelected && tabQuanLyTheXe.IsSelected)
                    {
                        SetCommTaoTheChip(id);
                    }
                    else if (tabTimThe.IsSelected && tabQuanLyTheXe.IsSelected)
                        SetCommTimTheChip(id);
                    else if (tab_KichHoatThe.IsSelected)
                        SetCommTimTheKH(id);
                }
                else if (riQuanLyVeThang.Checked)
                {
                    if (tabTaoVeThang.IsSelected && tabtaoVT.IsSelected)
                        SetCommTaoTheThang(id);
                    else if (tabTimVeThang.IsSelected && tabtaoVT.IsSelected)
                        SetCommTimKiemTheThang(id);
                    else if (tabTraCuuVeThang.IsSelected)
                        SetCommTraCuuTheThang(id);
                    else if (tabNhatKyVeThang.IsSelected)
                        SetCommNhatKyTheThang(id);
                    else if (tabMatTheThang.IsSelected)
                        SetCommMatTheThang(id);
                    else if (tabKichHoatTheThang.IsSelected)
                        SetCommKHTheThang(id);
                }
                else if (riQuanLyHeThong.Checked)
                {
                    if (tabQuanLyTienThu.IsSelected)
                        SetCommThuTienXe(id);
                    else if (tabNhatKyHeThong.IsSelected)
                        SetCommNKtim(id);
                }
                else if (riQuanLyXeVaoRa.Checked)
                {
                    if (tabTraCuuRaVao.IsSelected)
                        SetCommTraCuuVR(id);
                    else if (TabTraCuuRaVaoVT.IsSelected)
                        SetCommTraCuuVRVT(id);
                }
            }
            catch
            {
            }
        }


        #region Quản lý nhân sự

        private void loadriQuanLiNhanSu()
        {
            LoadEmployee();
            disableChinhSuaNV();
            LoadFunctionalRelative();
        }
        #endregion

        #region Quản lý doanh thu

        /// <summary>
        /// Fills the revenue section's lookups. tbGiaTriTien and tbNhanVien are fetched only while
        /// null, so later calls reuse the cached tables, while the shift combo gets a fresh
        /// employee table on every call.
        /// </summary>
        private void loadriQuanLyDoanhThu()
        {
            try
            {
                if (tbGiaTriTien == null)
                    tbGiaTriTien = ComputerProcess.getGiaTriTinh();

                if (tbNhanVien == null)
                    tbNhanVien = UserCarProcess.getUserCar();

                // A synthetic row with id "-1" is inserted at index 0, so the combo opens on that
                // entry and code reading SelectedValue can treat -1 as "no filter". Every column
                // the table defines must be assigned here or the row insert fails. A failure is
                // caught and shown in a message box.
                DataTable tbNhanVien2 = UserCarProcess.getUserCar(true);
                DataRow dr5 = tbNhanVien2.NewRow();
                dr5["id"] = "-1";
                dr5["nameuser"] = "Tất cả";
                dr5["account"] = "";
                dr5["pass"] = "";
                dr5["sex"] = "";
                dr5["functional"] = "";
                dr5["idfunct"] = "";
                tbNhanVien2.Rows.InsertAt(dr5, 0);
                cb_chonca.DataSource = tbNhanVien2;
                cb_chonca.ValueMember = "id";
                cb_chonca.DisplayMember = "nameuser";
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Thông báo");
            }

            // This fetch sits outside both try blocks, so an exception from PartProcess.getPart
            // here is not caught by this method.
            if (tbLoaiXe == null)
                tbLoaiXe = PartProcess.getPart();

            try
            {
                DataTable tbLoaiXe1 = PartProcess.getPart();
                DataRow dr1 = tbLoaiXe1.NewRow();
                dr1["id"] = "-1";
                dr1["name"] = "Tất cả";
                dr1["Amount"] = 0;
                dr1["Sign"] = "";
                dr1["Limit"] = 0;
                tbLoaiXe1.Rows.InsertAt(dr1, 0);
                // All three combos share the one tbLoaiXe instance. Within the same BindingContext
                // they share one currency position, so picking a vehicle type in one moves the
                // others too.
                comLoaiXe_CapNhat.DataSource = tbLoaiXe;
                comLoaiXe_CapNhat.DisplayMember = "name";
                comLoaiXe_CapNhat.ValueMember = "id";

                thcomLoaiXe.DataSource = tbLoaiXe;
                thcomLoaiXe.DisplayMember = "name";
                thcomLoaiXe.ValueMember = "id";

                cbxLoaiXe.DataSource = tbLoaiXe;
                cbxLoaiXe.DisplayMember = "name";
                cbxLoaiXe.ValueMember = "id";
            }
            catch { }
        }
        #endregion

        #region Quản lý hệ thống
        /// <summary>
        /// Runs the three tab loaders of the system section in a fixed order. It then hides pic02
        /// for a "C" version; because of ToUpper, a configured "c" matches as well.
        /// </summary>
        private void loadriQuanLyHeThong(object sender, System.EventArgs e)
        {
            tabCauHinhCoBan_Click( sender,  e);
            tabPhanQuyenTruyCap_Click(sender, e);
            tabNhatKyHeThong_Click(sender, e);
            if( MyServerConfig.serverConfigObj.Version.ToString().ToUpper() == "C")
            {
                pic02.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes the company, address and note lists and the next ticket number. The tbTVT_*
        /// combos are always rebound to the fresh tables.
        /// </summary>
        private void updateInfo()
        {
            DataTable dbCongty = TicketMonthProcess.getTicketCty();
            tbTVT_Congty.DataSource = dbCongty;
            tbTVT_Congty.DisplayMember = "company";
            tbTVT_Congty.ValueMember = "company";

            // A tbCSVT_* combo is rebound only when it already has a table and the new row count
            // differs. For example, 5 bound rows against 6 fetched triggers a rebind, an equal
            // count keeps the old table even if its values changed, and an unbound combo stays
            // unbound.
            if (tbCSVT_Congty.DataSource != null && dbCongty.Rows.Count != ((DataTable)tbCSVT_Congty.DataSource).Rows.Count)
            {
                tbCSVT_Congty.DataSource = dbCongty;
                tbCSVT_Congty.DisplayMember = "company";
                tbCSVT_Congty.ValueMember = "company";
            }

            DataTable dtDiaChi = TicketMonthProcess.getTicketAddress();
            tbTVT_DC.DataSource = dtDiaChi;
            tbTVT_DC.DisplayMember = "address";
            tbTVT_DC.ValueMember = "address";

            if (tbCSVT_DC.DataSource != null && dtDiaChi.Rows.Count != ((DataTable)tbCSVT_DC.DataSource).Rows.Count)
            {
                tbCSVT_DC.DataSource = dtDiaChi;
                tbCSVT_DC.DisplayMember = "address";
                tbCSVT_DC.ValueMember = "address";
            }

            DataTable dtGC = TicketMonthProcess.getTicketNote();
            tbTVT_GC.DataSource = dtGC;
            tbTVT_GC.DisplayMember = "note";
            tbTVT_GC.ValueMember = "note";

            if (tbCSVT_GC.DataSource != null && dtGC.Rows.Count != ((DataTable)tbCSVT_GC.DataSource).Rows.Count)
            {
                tbCSVT_GC.DataSource = dtGC;
                tbCSVT_GC.DisplayMember = "note";
                tbCSVT_GC.ValueMember = "note";
            }

            // The next ticket number is copied into tbTVT_MT as a default code, and tbTVT_PDX is
            // reset to "0", each time this runs.
            tbTVT_STT.Text = TicketMonthProcess.getMaxTicketmonth();
            tbTVT_MT.Text = tbTVT_STT.Text;
            tbTVT_PDX.Text = "0";
        }
        #endregion

        #region
        /// <summary>
        /// Loads the vehicle-type and card section. tbLoaiXe, tbDSThe and tbDSTongThe are fetched
        /// only while null, so repeat calls keep showing the first loaded data unless those fields
        /// are cleared elsewhere.
        /// </summary>
        private void loadriQuanLyXeLoaiXe()
        {
            tabTimThe.Visible = true;

            if (tbLoaiXe == null)
                tbLoaiXe = PartProcess.getPart();
            // With AutoGenerateColumns off, the grid shows only the columns defined on the
            // control, matched to the table by DataPropertyName.
            gridLoaiXe.AutoGenerateColumns = false;
            gridLoaiXe.DataSource = tbLoaiXe;

            cbLoaiXeThem.DataSource = tbLoaiXe;
            cbLoaiXeThem.ValueMember = "id";
            cbLoaiXeThem.DisplayMember = "name";

            cbLoaiXeTim.DataSource = tbLoaiXe;
            cbLoaiXeTim.ValueMember = "id";
            cbLoaiXeTim.DisplayMember = "name";

            txtTheChip_MaThe.Text = "";

            // The suggested new type code comes from PartProcess.getMaxPart on each call, not from
            // the cached tbLoaiXe.
            i_TaoLoaiXe_Ma.Text = PartProcess.getMaxPart().ToString();

            if (tbDSThe == null)
                tbDSThe = SmartCardProcess.getSmartCard();

            btImportDSXe.AutoGenerateColumns = false;
            btImportDSXe.DataSource = tbDSThe;

            if (tbDSTongThe == null)
                tbDSTongThe = SmartCardProcess.getTotalSmartCard();

            gridViewDSTongThe.AutoGenerateColumns = false;
            gridViewDSTongThe.DataSource = tbDSTongThe;

            g_QLLX_TimKiem.Enabled = false;
        }

       
        #endregion


        #region Vé tháng
        /// <summary>
        /// Both vehicle-type combos are bound to the shared tbLoaiXe, so their selections move
        /// together. tbLoaiXe may still be null here if no earlier loader has filled it.
        /// </summary>
        private void loadriQuanlyVeThang(object sender, System.EventArgs e)
        {
            tbCSVT_LX.DataSource = tbLoaiXe;
            tbCSVT_LX.ValueMember = "id";
            tbCSVT_LX.DisplayMember = "name";

            tbTVT_LX.DataSource = tbLoaiXe;
            tbTVT_LX.ValueMember = "id";
            tbTVT_LX.DisplayMember = "name";
            tbTVT_STT.Text = TicketMonthProcess.getMaxTicketmonth();
            tbTVT_MT.Text = tbTVT_STT.Text;
            tbTVT_PDX.Text = "0";
            // Any exception from LoadGridVT is discarded, so the ticket grid can stay empty or
            // stale without a message.
            try
            {
                LoadGridVT();
            }
            catch
            { }
        }
        /// <summary>
        /// The background load starts only while tblDSVeThang is null. RunWorkerAsync throws
        /// InvalidOperationException if bgload is still busy, so a second call before the worker
        /// fills the table would fail.
        /// </summary>
        private void viewGridViewQLTT()
        {
            if (tblDSVeThang == null)
            {
                bgload.RunWorkerAsync();
            }
        }
        #endregion


        #region Carousel + quyền

        /// <summary>
        /// Pattern shared by the ribbon handlers: a section code such as ";1" in secStr, or a
        /// NameUser of "admin" in any letter case, shows the section. Each two-digit code then
        /// shows one tab. These are plain substring tests, so a code matches wherever it appears in
        /// secStr.
        /// </summary>
        private void riQuanLiNhanSu_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";1") || nhanvien.NameUser.ToLower() == "admin")
            {
                riQuanLiNhanSu.Visible = true;
                riQuanLiNhanSu.Checked = true;
                tabControNS.Visible = true;
                // Tabs are selected in sequence, so the last permitted one stays selected. With
                // "12" and "11" both present, tab_ThongTinNhanSu wins over tab_DoBangChamCong.
                if (secStr.Contains("12") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tab_DoBangChamCong.Visible = true;
                    tabControNS.SelectedTab = tab_DoBangChamCong;
                }
                if (secStr.Contains("11") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tab_ThongTinNhanSu.Visible = true;
                    tabControNS.SelectedTab = tab_ThongTinNhanSu;
                }
                loadriQuanLiNhanSu();


            }
        }

        private void riQuanLyDoanhThu_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";2") || nhanvien.NameUser.ToLower() == "admin")
            {
                riQuanLyDoanhThu.Visible = true;
                riQuanLyDoanhThu.Checked = true;
                tabControlDT.Visible = true;

                // The three formula tabs are shown and selected one after another, which leaves
                // tab_CongThucTinhTienTongHop selected. If "21" is also present, tab_TKeDoanhThu
                // then takes the selection.
                if (secStr.Contains("22") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tab_CongThucTinhTienEvleVan.Visible = true;
                    tabControlDT.SelectedTab = tab_CongThucTinhTienEvleVan;
                    tab_CongThucTinhTienThongThuong.Visible = true;
                    tabControlDT.SelectedTab = tab_CongThucTinhTienThongThuong;
                    tab_CongThucTinhTienTongHop.Visible = true;
                    tabControlDT.SelectedTab = tab_CongThucTinhTienTongHop;
                    

                }
                if (secStr.Contains("21") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tab_TKeDoanhThu.Visible = true;
                    tabControlDT.SelectedTab = tab_TKeDoanhThu;
                }
                loadriQuanLyDoanhThu();
            }
            // This call sits outside the permission block, so the statistics tab's click logic
            // runs for every user, even when the revenue section stays hidden.
            tab_TKeDoanhThu_Click(sender, e);
        }

        private void riQuanLyXeLoaiXe_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";3") || nhanvien.NameUser.ToLower() == "admin")
            {
                riQuanLyTheXe.Visible = true;
                riQuanLyTheXe.Checked = true;
                tabControlXe.Visible = true;
                // tabQuanLyTheXe is selected up front and again under "31". With "32" and "31",
                // the card tab ends selected. With only "32", the vehicle-type tab does.
                tabControlXe.SelectedTab = tabQuanLyTheXe;
                if (secStr.Contains("32") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tab_QuanLyLoaiXe.Visible = true;
                    tabControlXe.SelectedTab = tab_QuanLyLoaiXe;
                }
                if (secStr.Contains("31") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabQuanLyTheXe.Visible = true;
                    tabControlXe.SelectedTab = tabQuanLyTheXe;
                }
                if (secStr.Contains("33") || nhanvien.NameUser.ToLower() == "admin")
                {
                }
                loadriQuanLyXeLoaiXe();
            }
        }
        private void riQuanLyVeThang_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";4") || nhanvien.NameUser.ToLower() == "admin")
            {
                riQuanLyVeThang.Visible = true;
                riQuanLyVeThang.Checked = true;
                tabControlVT.Visible = true;
                // The checks run in the order 41, 44, 45, 42, 43, so tabTraCuuVeThang ends
                // selected whenever "43" is present.
                if (secStr.Contains("41") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabNhatKyVeThang.Visible = true;
                    tabControlVT.SelectedTab = tabNhatKyVeThang;
                }
                if (secStr.Contains("44") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabMatTheThang.Visible = true;
                    tabControlVT.SelectedTab = tabMatTheThang;
                }
                if (secStr.Contains("45") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabKichHoatTheThang.Visible = false;
                    tabControlVT.SelectedTab = tabKichHoatTheThang;
                }
                if (secStr.Contains("42") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabtaoVT.Visible = true;
                    tabControlVT.SelectedTab = tabtaoVT;
                }
                if (secStr.Contains("43") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabTraCuuVeThang.Visible = true;
                    tabControlVT.SelectedTab = tabTraCuuVeThang;
                }
                // Both combos are rebound to the shared tbLoaiXe here as well, before the two tab
                // loaders run, so those loaders see bound combos.
                tbCSVT_LX.DataSource = tbLoaiXe;
                tbCSVT_LX.ValueMember = "id";
                tbCSVT_LX.DisplayMember = "name";

                tbTVT_LX.DataSource = tbLoaiXe;
                tbTVT_LX.ValueMember = "id";
                tbTVT_LX.DisplayMember = "name";
                tabNhatKyVeThang_Click(sender, e);
                tabTraCuuVeThang_Click(sender, e);
            }
        }

        private void riQuanLyHeThong_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";5") || nhanvien.NameUser.ToLower() == "admin")
            {
                riQuanLyHeThong.Visible = true;
                riQuanLyHeThong.Checked = true;
                tabControlHT.Visible = true;
                // Worked example: with "51" and "53" but not "52" or "54", tabCauHinhCoBan and
                // tabPhanQuyenTruyCap are shown and tabPhanQuyenTruyCap stays selected. An admin
                // sees all four, and tabNhatKyHeThong stays selected.
                if (secStr.Contains("51") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabCauHinhCoBan.Visible = true;
                    tabControlHT.SelectedTab = tabCauHinhCoBan;
                }
                if (secStr.Contains("52") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabQuanLyTienThu.Visible = true;
                    tabControlHT.SelectedTab = tabQuanLyTienThu;
                }
                if (secStr.Contains("53") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabPhanQuyenTruyCap.Visible = true;
                    tabControlHT.SelectedTab = tabPhanQuyenTruyCap;
                }
                if (secStr.Contains("54") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabNhatKyHeThong.Visible = true;
                    tabControlHT.SelectedTab = tabNhatKyHeThong;
                }
                loadriQuanLyHeThong(sender, e);
            }
        }

        private void riTraCuuRaVao_Click(object sender, EventArgs e)
        {
            if (secStr.Contains(";6") || nhanvien.NameUser.ToLower() == "admin")
            {
                riQuanLyXeVaoRa.Visible = true;
                riQuanLyXeVaoRa.Checked = true;
                tabControlTC.Visible = true;
                // The checks run in the order 61, 63, 62, so the general lookup tab wins over the
                // monthly-ticket lookup tab when both are permitted.
                if (secStr.Contains("61") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabThietLapRaVao.Visible = true;
                    tabControlTC.SelectedTab = tabThietLapRaVao;
                }
                if (secStr.Contains("63") || nhanvien.NameUser.ToLower() == "admin")
                {
                    TabTraCuuRaVaoVT.Visible = true;
                    tabControlTC.SelectedTab = TabTraCuuRaVaoVT;
                }
                if (secStr.Contains("62") || nhanvien.NameUser.ToLower() == "admin")
                {
                    tabTraCuuRaVao.Visible = true;
                    tabControlTC.SelectedTab = tabTraCuuRaVao;
                }
            }

            // Everything from here on runs for every user, whether or not the section was shown.
            // Each call builds fresh employee and vehicle-type tables, each with a leading "-1"
            // row for the all-items entry.
            DataTable tbNhanVien2 = UserCarProcess.getUserCar(true);
            DataRow dr1 = tbNhanVien2.NewRow();
            dr1["id"] = "-1";
            dr1["nameuser"] = "Tất cả";
            dr1["account"] = "";
            dr1["pass"] = "";
            dr1["sex"] = "";
            dr1["functional"] = "";
            dr1["idfunct"] = "";
            tbNhanVien2.Rows.InsertAt(dr1, 0);

            DataTable tbLoaiXe2 = PartProcess.getPart();
            DataRow dr2 = tbLoaiXe2.NewRow();
            // If the part table lacks an id or name column, the assignment throws and the catch
            // skips the insert, so the combos bind without the all-items row.
            try
            {
                dr2["id"] = "-1";
                dr2["name"] = "Tất cả";
                tbLoaiXe2.Rows.InsertAt(dr2, 0);
            }
            catch { }
            cbIDPart.DataSource = tbLoaiXe2;
            cbIDPart.ValueMember = "id";
            cbIDPart.DisplayMember = "name";

            cbxLoaiXeChang.DataSource = tbLoaiXe2;
            cbxLoaiXeChang.ValueMember = "id";
            cbxLoaiXeChang.DisplayMember = "name";
            if (tbNhanVien2 != null)
            { 
                // Each employee combo gets its own Copy of the table, so choosing the entry user
                // does not move the exit user. cbIDPart and cbxLoaiXeChang share tbLoaiXe2, so
                // their selections stay linked.
                cb_nhanvienV.DataSource = tbNhanVien2.Copy();
                cb_nhanvienV.ValueMember = "id";
                cb_nhanvienV.DisplayMember = "nameuser";

                cb_nhanvienR.DataSource = tbNhanVien2.Copy();
                cb_nhanvienR.ValueMember = "id";
                cb_nhanvienR.DisplayMember = "nameuser";
            }


            // All four date pickers start at the current date and time before the tab loaders
            // below run, so those loaders see today's range.
            NgayVao.Value = DateTime.Now;
            NgayRa.Value = DateTime.Now;

            dtpNgayVao.Value = DateTime.Now;
            dtpNgayRa.Value = DateTime.Now;
            tabThietLapRaVao_Click(sender, e);
            TabTraCuuRaVaoVT_Click(sender, e);
            tabTraCuuRaVao_Click(sender, e);
            tabControlTC_Click(sender, e);
        }
        #endregion

        #region update status comm
        /// <summary>
        /// Each SetComm setter checks InvokeRequired on its own target control and, when called
        /// from another thread, invokes itself on the UI thread through SetTextCallback. The direct
        /// path then just sets Text, which raises that control's TextChanged handlers.
        /// </summary>
        private void SetCommThemNV(string text)
        {
            if (i_TNV_MaThe.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommThemNV);
                this.Invoke(d, new object[] { text });
            }
            else
                i_TNV_MaThe.Text = text;
        }
        private void SetCommTaoTheChip(string text)
        {
            if (txtTheChip_MaThe.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTaoTheChip);
                this.Invoke(d, new object[] { text });
            }
            else
                txtTheChip_MaThe.Text = text;
        }

        private void SetCommTimTheKH(string text)
        {
            if (tbtimTheKH.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTimTheKH);
                this.Invoke(d, new object[] { text });
            }
            else
                tbtimTheKH.Text = text;
        }
        private void SetCommTimTheChip(string text)
        {
            if (tb_timKiemTheChip.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTimTheChip);
                this.Invoke(d, new object[] { text });
            }
            else
                tb_timKiemTheChip.Text = text;
        }

        /// <summary>
        /// A scanned code replaces the ticket code that updateInfo and loadriQuanlyVeThang prefill
        /// from getMaxTicketmonth.
        /// </summary>
        private void SetCommTaoTheThang(string text)
        {
            if (tbTVT_MT.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTaoTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
                tbTVT_MT.Text = text;
        }

        private void SetCommTimKiemTheThang(string text)
        {
            if (tbCSVT_TIM.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTimKiemTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
                tbCSVT_TIM.Text = text;
        }

        private void SetCommTraCuuTheThang(string text)
        {
            if (txtMaTheDT.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommTraCuuTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
                txtMaTheDT.Text = text;
        }

        private void SetCommNhatKyTheThang(string text)
        {
            if (txtTimKiemNK.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommNhatKyTheThang);
                this.Invoke(d, new object[] { text });
            }
            else
                txtTimKiemNK.Text = text;
        }

        /// <summary>
        /// XRTim is the target for the fee-collection tab in the system section. As with the other
        /// setters, a call that is already on the UI thread writes the text at once.
        /// </summary>
        private void SetCommThuTienXe(string text)
        {
            if (XRTim.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetCommThuTienXe);
                this.Invoke(d, new object[] { text });
            }
            else
                XRTim.Text = text;
        }
        #endregion
    }   
}
