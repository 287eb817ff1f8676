/*
 * Hosts the main shell: a tree menu pruned by the user's permissions (or a narrow icon strip when
 * collapsed) opens feature screens as borderless forms embedded in closable tabs, one tab per
 * feature key. OpenFeature runs a chain of gates before CreateFeatureForm maps the key to a form:
 * permission, per-feature schema checks, and database validation with optional repair. Two serial
 * readers feed CardReader_OnTagRead, which moves to the UI thread, reorders the 8-digit code,
 * drops quick repeats and passes the code to the active tab. Readers start in OnShown and stop in
 * OnFormClosing, before embedded forms close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LorveLio.C.Controller;
using LorveLio.V;

namespace LorveLio
{
    /// <summary>
    /// Owns every embedded feature form and both card readers for its whole lifetime; _featureTabs
    /// and _featureForms must always be changed together, or tab selection and card routing lose
    /// track of a form.
    /// </summary>
    public class ModernMainForm : Form
    {
        /// <summary>
        /// Logged-in user; null when the parameterless constructor is used, which skips user theme
        /// loading, activity logging and reader startup, and makes labels and the user-info box
        /// show administrator defaults.
        /// </summary>
        private readonly UserCar _user;
        /// <summary>
        /// Built from _user; CanAccess is asked with a feature key, which is always a menu node's
        /// Text, and IsAdministrator lets ApplyPermissions skip pruning.
        /// </summary>
        private readonly AppPermissionService _permissionService;
        /// <summary>
        /// Read from the tree before ApplyPermissions removes nodes, so it lists every menu entry
        /// even for restricted users; handed to the access-permission form.
        /// </summary>
        private readonly List<PermissionGroupDefinition> _permissionDefinitions;
        /// <summary>
        /// True while the sidebar shows the narrow icon buttons in navFlow instead of the tree;
        /// only ApplySidebarState changes it.
        /// </summary>
        private bool _compactSidebar;
        /// <summary>
        /// Tracks whether CardReader_OnTagRead is attached to the static
        /// CommunicationManagerv7.OnTagRead event, so StopCardReader and the connect error path
        /// detach it at most once.
        /// </summary>
        private bool _cardReaderSubscribed;
        /// <summary>
        /// Blocks a second StartCardReader call from adding duplicate subscriptions; StopCardReader
        /// clears it.
        /// </summary>
        private bool _cardReadersStarted;
        /// <summary>
        /// Reader on the RFID2 port; created only when that port is positive and differs from
        /// RFID1, and set back to null by StopCardReader.
        /// </summary>
        private CommunicationManager _secondaryCardReader;
        /// <summary>
        /// Makes the logout entry get written once, even if OnFormClosing runs more than once.
        /// </summary>
        private bool _sessionCloseLogged;
        /// <summary>
        /// Set after the user confirms, so a later user-initiated close pass does not ask again.
        /// </summary>
        private bool _closeConfirmed;
        /// <summary>
        /// Last normalized code that passed the repeat filter; compared with each new read in
        /// CardReader_OnTagRead.
        /// </summary>
        private string _lastCardCode;
        /// <summary>
        /// Time of that code; starting at MinValue means the first read can never fall inside the
        /// 800 ms window.
        /// </summary>
        private DateTime _lastCardReadAt = DateTime.MinValue;
        /// <summary>
        /// Feature key to its tab; a key that is already present makes OpenFeature select the
        /// existing tab instead of building a second form.
        /// </summary>
        private readonly Dictionary<string, TabPage> _featureTabs = new Dictionary<string, TabPage>();
        /// <summary>
        /// Tab to its embedded form; read by tab activation, theme refresh and closing, and filled
        /// and emptied together with _featureTabs.
        /// </summary>
        private readonly Dictionary<TabPage, Form> _featureForms = new Dictionary<TabPage, Form>();
        /// <summary>
        /// One tooltip shared by the status label, sidebar buttons and settings button; disposed in
        /// OnFormClosed.
        /// </summary>
        private readonly ToolTip _menuToolTip = new ToolTip();
        /// <summary>
        /// Fonts owned by this form for the owner-drawn menu and tab glyphs; ApplyRuntimeTheme
        /// disposes and recreates them on every theme change, and OnFormClosed disposes the last
        /// set.
        /// </summary>
        private Font _menuCategoryFont;
        private Font _menuLeafFont;
        private Font _menuIconFont;
        private Font _tabHelpFont;
        private Font _tabCloseFont;
        private GradientPanel pnlSidebar;
        private GradientPanel pnlBrand;
        private Label lblBrand;
        private Label lblBrandCaption;
        /// <summary>
        /// Holds the compact icon buttons shown when the sidebar is collapsed; the highlight loops
        /// skip btnLogout so it keeps its danger colour.
        /// </summary>
        private FlowLayoutPanel navFlow;
        /// <summary>
        /// Root nodes carry Names such as "dashboard" or "personnel" that key category buttons,
        /// icons and pruning; each leaf's Text is the feature key passed to OpenFeature.
        /// </summary>
        private TreeView treeMainMenu;
        private Button btnDashboard;
        private Button btnPersonnel;
        private Button btnRevenue;
        private Button btnVehicleCards;
        private Button btnMonthlyTickets;
        private Button btnAccess;
        private Button btnSystem;
        private Button btnLogout;
        private GradientPanel pnlUserMenu;
        private GradientPanel pnlHeader;
        private Button btnToggleSidebar;
        private Button btnSettings;
        private ContextMenuStrip settingsMenu;
        private ToolStripMenuItem menuTheme;
        private ToolStripMenuItem menuChangePassword;
        private ToolStripMenuItem menuUserInfo;
        private ToolStripMenuItem menuVersion;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem menuLogout;
        private Label lblPageTitle;
        private Label lblPageDescription;
        private Label lblUser;
        private Label lblVersion;
        private Button btnChangePassword;
        /// <summary>
        /// Every text change re-runs HeaderStatus_TextChanged, which refreshes the tooltip and
        /// re-fits the label into the header.
        /// </summary>
        private Label lblCardReaderStatus;
        /// <summary>
        /// Owner-drawn tab strip; tabDashboard is its permanent first page, and every other page
        /// holds exactly one embedded feature form.
        /// </summary>
        private SmoothTabControl mainTabs;
        /// <summary>
        /// Compared by reference throughout to give the dashboard a help glyph but no close glyph,
        /// and to keep it from ever being closed.
        /// </summary>
        private TabPage tabDashboard;
        /// <summary>
        /// Its ActionRequested event is routed to OpenFeature, so dashboard shortcuts pass the same
        /// permission and database gates as menu clicks.
        /// </summary>
        private DashboardControl dashboardControl;
        private FlowLayoutPanel dashboardFlow;
        private Panel pnlWelcome;
        private Label lblWelcomeTitle;
        private Button cardPersonnel;
        private Button cardRevenue;
        private Button cardVehicleCards;
        private Button cardMonthlyTickets;
        private Button cardAccess;
        private Button cardSystem;
        private PictureBox picLogo;
        private Label label1;
        /// <summary>
        /// Designer container that owns settingsMenu; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the window with no user: no reader startup, no activity log, and administrator
        /// text in labels.
        /// </summary>
        public ModernMainForm() : this(null)
        {
        }

        public ModernMainForm(UserCar user)
        {
            _user = user;
            // Full double buffering plus ResizeRedraw keeps the gradient panels and owner-drawn
            // controls repainting whole on resize instead of smearing.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            InitializeComponent();
            // The user's theme is loaded before ApplyRuntimeTheme so the first fonts and colours
            // already come from that user's settings.
            if (_user != null) ModernTheme.LoadForUser(_user.Account);
            dashboardControl.ActionRequested += DashboardControl_ActionRequested;
            ApplyRuntimeTheme();
            // Called by hand once so the initial status text gets its tooltip and position before
            // any reader updates it.
            HeaderStatus_TextChanged(lblCardReaderStatus, EventArgs.Empty);
            // Subscribed after the first apply; ModernTheme is static, so OnFormClosed must detach
            // this handler or the event would keep this closed form reachable.
            ModernTheme.ThemeChanged += ModernTheme_ThemeChanged;
            _permissionService = new AppPermissionService(_user);
            // Permissions are loaded against the full tree, and the definitions on the next line
            // are also read before ApplyPermissions prunes it; reordering these calls would lose
            // entries from _permissionDefinitions.
            _permissionService.LoadMenuPermissions(treeMainMenu.Nodes);
            _permissionDefinitions = AppPermissionService.ReadMenuDefinitions(treeMainMenu.Nodes);
            lblUser.Text = "Xin chào, " + (_user == null ? "Quản trị viên" : _user.NameUser);
            lblVersion.Text = "Phiên bản " + Application.ProductVersion;
            if (_user != null)
            {
                // The logger is started before the first entry is written.
                UserActivityLogger.Start(_user);
                UserActivityLogger.WriteImmediate("Đăng nhập hệ thống", "Màn hình chính", "Bắt đầu phiên làm việc");
            }
            // Pruning runs before the sidebar and page are set up, so buttons for removed
            // categories are already hidden when the first layout happens.
            ApplyPermissions();
            ApplySidebarState(false);
            SelectPage(tabDashboard, btnDashboard, "Tổng quan", "Trung tâm quản trị hệ thống bãi xe");
            // Selecting the node raises AfterSelect, which runs NavigateMenuNode and so also
            // highlights the dashboard's compact button.
            treeMainMenu.SelectedNode = treeMainMenu.Nodes["dashboard"];
        }

        /// <summary>
        /// Blank feature names from the dashboard are ignored; all others go through the full
        /// OpenFeature gate chain.
        /// </summary>
        private void DashboardControl_ActionRequested(object sender, DashboardActionEventArgs e)
        {
            if (e == null || string.IsNullOrWhiteSpace(e.Feature)) return;
            OpenFeature(e.Feature);
        }

        private void ModernTheme_ThemeChanged(object sender, EventArgs e)
        {
            // The theme event is static and can arrive while this form is being torn down, before
            // OnFormClosed detaches it.
            if (IsDisposed || Disposing) return;
            ApplyRuntimeTheme();
            // Iterates a copy so a form that closes or disposes during restyling cannot invalidate
            // the enumeration of _featureForms.
            foreach (Form form in new List<Form>(_featureForms.Values))
            {
                if (form == null || form.IsDisposed) continue;
                ModernTheme.Apply(form);
                // Each embedded form is restyled, re-laid out, and legacy forms also rebuild their
                // own layout for the new sizes.
                ResponsiveFeatureLayout.Refresh(form);
                LegacyFeatureFormBase feature = form as LegacyFeatureFormBase;
                if (feature != null) feature.RefreshFeatureLayout();
            }
            // Owner-drawn tabs and tree nodes only pick up the new fonts and colours when they
            // repaint.
            mainTabs.Invalidate(true);
            treeMainMenu.Invalidate(true);
        }

        private void ApplyRuntimeTheme()
        {
            // Old fonts are disposed before replacement; the draw handlers read these fields, so
            // they must hold live fonts once this method returns.
            if (_menuCategoryFont != null) _menuCategoryFont.Dispose();
            if (_menuLeafFont != null) _menuLeafFont.Dispose();
            if (_menuIconFont != null) _menuIconFont.Dispose();
            if (_tabHelpFont != null) _tabHelpFont.Dispose();
            if (_tabCloseFont != null) _tabCloseFont.Dispose();
            _menuCategoryFont = ModernTheme.CreateUiFont(ModernTheme.BaseFontSize + .5f, FontStyle.Bold);
            _menuLeafFont = ModernTheme.CreateUiFont(ModernTheme.BaseFontSize, FontStyle.Regular);
            // Floors keep glyphs readable on small themes; with BaseFontSize 9 the icon and close
            // fonts are max(10, 10) = 10 and the help font is max(8, 7.5) = 8.
            _menuIconFont = new Font("Segoe UI Symbol", Math.Max(10f, ModernTheme.BaseFontSize + 1f), FontStyle.Regular);
            _tabHelpFont = ModernTheme.CreateUiFont(Math.Max(8f, ModernTheme.BaseFontSize - 1.5f), FontStyle.Bold);
            _tabCloseFont = ModernTheme.CreateUiFont(Math.Max(10f, ModernTheme.BaseFontSize + 1f), FontStyle.Bold);
            ModernTheme.ApplyTypography(this);
            ModernTheme.ApplyButtonStyles(this);
            pnlSidebar.GradientStartColor = ModernTheme.PrimaryDark;
            // Sidebar gradient runs from the theme's dark colour to one 22 units darker per
            // channel; the user panel uses offsets 4 and 24.
            pnlSidebar.GradientEndColor = DarkenThemeColor(ModernTheme.PrimaryDark, 22);
            pnlBrand.GradientStartColor = ModernTheme.PrimaryBright;
            pnlBrand.GradientEndColor = ModernTheme.PrimaryDark;
            pnlHeader.GradientStartColor = ModernTheme.PrimaryBright;
            pnlHeader.GradientEndColor = ModernTheme.PrimaryDark;
            pnlUserMenu.GradientStartColor = DarkenThemeColor(ModernTheme.PrimaryDark, 4);
            pnlUserMenu.GradientEndColor = DarkenThemeColor(ModernTheme.PrimaryDark, 24);
            btnSettings.BackColor = ModernTheme.PrimaryDark;
            btnSettings.ForeColor = Color.White;
            btnSettings.FlatAppearance.MouseOverBackColor = ModernTheme.Primary;
            btnSettings.FlatAppearance.MouseDownBackColor = ModernTheme.Accent;
            navFlow.BackColor = ModernTheme.PrimaryDark;
            treeMainMenu.BackColor = ModernTheme.PrimaryDark;
            treeMainMenu.ForeColor = Color.White;
            lblPageTitle.ForeColor = Color.White;
            lblPageDescription.ForeColor = Color.FromArgb(225, 239, 255);
            lblCardReaderStatus.ForeColor = Color.FromArgb(225, 239, 255);
            // The dashboard control restyles itself; this form only sets the surrounding chrome.
            if (dashboardControl != null) dashboardControl.ApplyTheme();
            pnlSidebar.Invalidate(true);
            pnlBrand.Invalidate(true);
            pnlHeader.Invalidate(true);
            pnlUserMenu.Invalidate(true);
            // New header fonts can change lblPageDescription's auto-size width, so the status
            // label is placed again.
            LayoutHeaderStatus();
        }

        private void Header_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the status label fitted whenever the header width changes.
            LayoutHeaderStatus();
        }

        private void HeaderStatus_TextChanged(object sender, EventArgs e)
        {
            // The full text goes into the tooltip and accessible description because the label
            // ellipsizes when the header is narrow.
            string fullStatus = lblCardReaderStatus.Text ?? string.Empty;
            _menuToolTip.SetToolTip(lblCardReaderStatus, fullStatus);
            lblCardReaderStatus.AccessibleDescription = fullStatus;
            LayoutHeaderStatus();
        }

        /// <summary>
        /// Places the status label right-aligned in the header, 24 px from the right edge, never
        /// overlapping the toggle button or page description, and at most 760 px wide; e.g. header
        /// 1106 wide with description ending at 301 gives leftLimit 325, available 757, bounds from
        /// x 325 to 1082.
        /// </summary>
        private void LayoutHeaderStatus()
        {
            // Runs from the constructor and size events before the header has a width; zero width
            // means layout has not happened yet.
            if (pnlHeader == null || lblCardReaderStatus == null || pnlHeader.ClientSize.Width <= 0) return;
            // lblPageDescription is auto-sized, so a longer description moves leftLimit right and
            // narrows the status label.
            int leftLimit = Math.Max(btnToggleSidebar.Right + 24, lblPageDescription.Right + 24);
            int available = pnlHeader.ClientSize.Width - leftLimit - 24;
            // When there is no room the label is hidden rather than squeezed to zero or negative
            // width.
            if (available <= 0)
            {
                lblCardReaderStatus.Visible = false;
                return;
            }
            lblCardReaderStatus.Visible = true;
            int width = Math.Min(760, available);
            int right = pnlHeader.ClientSize.Width - 24;
            int left = right - width;
            lblCardReaderStatus.SetBounds(left, 46, width, 26);
        }

        /// <summary>
        /// Subtracts the amount from each RGB channel, clamped at 0, keeping alpha; (20, 61, 105)
        /// darkened by 22 gives (0, 39, 83).
        /// </summary>
        private static Color DarkenThemeColor(Color color, int amount)
        {
            return Color.FromArgb(color.A, Math.Max(0, color.R - amount), Math.Max(0, color.G - amount), Math.Max(0, color.B - amount));
        }

        /// <summary>
        /// Readers start only once the window is shown, so a handle exists for the BeginInvoke in
        /// CardReader_OnTagRead and the status label can be updated.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            StartCardReader();
        }

        /// <summary>
        /// Connects the primary reader through the static CommunicationManagerv7 and the secondary
        /// through its own CommunicationManager, then writes one combined status line; each
        /// reader's failure is caught separately so one cannot stop the other.
        /// </summary>
        private void StartCardReader()
        {
            // No user means no readers; the flag is set before any connect attempt so a second
            // call returns even if this one throws.
            if (_user == null || _cardReadersStarted) return;
            _cardReadersStarted = true;
            // A port number of 0 or less counts as not configured; the names are built as "COM"
            // plus the number.
            int primaryPort = MyServerConfig.serverConfigObj.RFID1;
            int secondaryPort = MyServerConfig.serverConfigObj.RFID2;
            string primaryName = "COM" + primaryPort;
            string secondaryName = "COM" + secondaryPort;
            bool primaryConnected = false;
            bool secondaryConnected = false;
            string primaryStatus;
            string secondaryStatus;

            try
            {
                // The handler is attached before the connect attempt; only an exception detaches
                // it again, while a false TryConnect result leaves it attached until
                // StopCardReader.
                CommunicationManagerv7.OnTagRead += CardReader_OnTagRead;
                _cardReaderSubscribed = true;
                // Short-circuit: with a non-positive port TryConnect is never called and RFID1 is
                // reported as not connected.
                primaryConnected = primaryPort > 0 && CommunicationManagerv7.TryConnect(primaryName);
                primaryStatus = primaryConnected ? "RFID1 " + primaryName + " sẵn sàng" : "RFID1 " + primaryName + " không kết nối";
            }
            catch (Exception ex)
            {
                if (_cardReaderSubscribed)
                {
                    CommunicationManagerv7.OnTagRead -= CardReader_OnTagRead;
                    _cardReaderSubscribed = false;
                }
                primaryStatus = "RFID1 lỗi: " + ex.Message;
            }

            try
            {
                // Three outcomes for RFID2: not configured, same port number as RFID1 (reported
                // instead of opened a second time), or a separate reader whose IsOpen right after
                // construction gives its state.
                if (secondaryPort <= 0)
                {
                    secondaryStatus = "RFID2 chưa cấu hình";
                }
                else if (secondaryPort == primaryPort)
                {
                    secondaryStatus = "RFID2 trùng " + primaryName;
                }
                else
                {
                    _secondaryCardReader = new CommunicationManager(secondaryName);
                    // Both readers end in the same CardReader_OnTagRead path, so codes from either
                    // go through identical checks.
                    _secondaryCardReader.OndataChanged += SecondaryCardReader_OnDataChanged;
                    secondaryConnected = _secondaryCardReader.IsOpen;
                    secondaryStatus = secondaryConnected ? "RFID2 " + secondaryName + " sẵn sàng" : "RFID2 " + secondaryName + " không kết nối";
                }
            }
            catch (Exception ex)
            {
                secondaryStatus = "RFID2 lỗi: " + ex.Message;
            }

            // Status colour has three levels: both readers connected, exactly one connected, or
            // none.
            lblCardReaderStatus.Text = "● " + primaryStatus + "; " + secondaryStatus;
            lblCardReaderStatus.ForeColor = primaryConnected && secondaryConnected
                ? Color.FromArgb(187, 247, 208)
                : primaryConnected || secondaryConnected
                    ? Color.FromArgb(254, 240, 138)
                    : Color.FromArgb(254, 202, 202);
        }

        /// <summary>
        /// RFID2 delivers its code through the manager's _ticketCode field; a null sender is
        /// ignored.
        /// </summary>
        private void SecondaryCardReader_OnDataChanged(CommunicationManager communicationManager, EventArgs e)
        {
            if (communicationManager == null) return;
            CardReader_OnTagRead(communicationManager._ticketCode);
        }

        /// <summary>
        /// Turns a raw reader code into the reordered form and hands it to the active screen; may
        /// be called on a reader thread, and every status outcome (invalid, repeat, no receiver,
        /// delivered, receiver error) is written to the header.
        /// </summary>
        private void CardReader_OnTagRead(string cardId)
        {
            // Disposed forms and blank codes are dropped before any thread hop.
            if (IsDisposed || Disposing || string.IsNullOrWhiteSpace(cardId)) return;
            // Controls may only be touched on the UI thread; BeginInvoke queues the same call
            // there without blocking the reader, and errors from a form that is closing are
            // swallowed.
            if (InvokeRequired)
            {
                try { if (IsHandleCreated) BeginInvoke(new Action<string>(CardReader_OnTagRead), cardId); }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
                return;
            }

            // The trimmed, upper-case raw code is kept for the activity log next to the converted
            // one.
            string hexCode = cardId.Trim().ToUpperInvariant();
            string normalizedCode;
            // Invalid codes only update the status; they are not forwarded and do not touch the
            // repeat filter.
            if (!TryConvertHexToReHex(hexCode, out normalizedCode))
            {
                lblCardReaderStatus.Text = "● Mã thẻ HEX không hợp lệ: " + hexCode;
                lblCardReaderStatus.ForeColor = Color.FromArgb(254, 202, 202);
                return;
            }

            DateTime now = DateTime.Now;
            // Drops the same code within 800 ms; reads of A at 0 ms, 500 ms and 900 ms forward
            // only the first and third, because the timestamp moves only when a read passes.
            if (normalizedCode == _lastCardCode && (now - _lastCardReadAt).TotalMilliseconds < 800) return;
            // Updated before the receiver lookup, so a repeat inside the window is dropped even
            // when the first read found no receiving screen.
            _lastCardCode = normalizedCode;
            _lastCardReadAt = now;

            ICardCodeReceiver receiver = GetActiveCardReceiver();
            if (receiver == null)
            {
                lblCardReaderStatus.Text = "● Đã đọc " + normalizedCode + " — tab hiện tại không nhận mã thẻ";
                lblCardReaderStatus.ForeColor = Color.FromArgb(254, 240, 138);
                return;
            }

            try
            {
                // Only a successful hand-off is logged; an exception from the receiver is shown in
                // the status line instead.
                receiver.ReceiveCardCode(normalizedCode);
                UserActivityLogger.Write("Quẹt thẻ", mainTabs.SelectedTab == null ? "Màn hình chính" : mainTabs.SelectedTab.Text,
                    "HEX " + hexCode + " → ReHex " + normalizedCode + "; đã chuyển vào màn hình đang hoạt động");
                lblCardReaderStatus.Text = "● Đã nhận thẻ " + normalizedCode;
                lblCardReaderStatus.ForeColor = Color.FromArgb(187, 247, 208);
            }
            catch (Exception ex)
            {
                lblCardReaderStatus.Text = "● Không thể chuyển mã thẻ: " + ex.Message;
                lblCardReaderStatus.ForeColor = Color.FromArgb(254, 202, 202);
            }
        }

        /// <summary>
        /// Accepts exactly 8 hex digits after removing spaces and reverses the order of the four
        /// 2-digit pairs, keeping each pair intact; "12 34 56 78" becomes "12345678" and then
        /// "78563412". Any other length or a non-hex character returns false with an empty result.
        /// </summary>
        private static bool TryConvertHexToReHex(string hexCode, out string reHexCode)
        {
            reHexCode = string.Empty;
            if (string.IsNullOrWhiteSpace(hexCode)) return false;
            string hex = hexCode.Trim().Replace(" ", string.Empty).ToUpperInvariant();
            if (hex.Length != 8) return false;
            for (int i = 0; i < hex.Length; i++)
            {
                if (!Uri.IsHexDigit(hex[i])) return false;
            }

            char[] chars = new char[8];
            // Pair g (characters 2g and 2g+1) is copied to slot 3 - g, so pairs 0,1,2,3 land at
            // 3,2,1,0.
            for (int group = 0; group < 4; group++)
            {
                int source = group;
                int target = 3 - group;
                chars[target * 2] = hex[source * 2];
                chars[target * 2 + 1] = hex[source * 2 + 1];
            }
            reHexCode = new string(chars);
            return true;
        }

        /// <summary>
        /// Only direct children of the selected page are checked; an embedded feature form is such
        /// a child, and the first one whose CanReceiveCardCode is true gets the code.
        /// </summary>
        private ICardCodeReceiver GetActiveCardReceiver()
        {
            TabPage active = mainTabs.SelectedTab;
            if (active == null) return null;
            foreach (Control control in active.Controls)
            {
                ICardCodeReceiver receiver = control as ICardCodeReceiver;
                if (receiver != null && receiver.CanReceiveCardCode) return receiver;
            }
            return null;
        }

        /// <summary>
        /// Undoes StartCardReader in any state: detaches the handler, closes RFID2 and disconnects
        /// RFID1, ignoring errors because it runs while the form closes; clearing the flag lets
        /// StartCardReader run again.
        /// </summary>
        private void StopCardReader()
        {
            if (_cardReaderSubscribed)
            {
                CommunicationManagerv7.OnTagRead -= CardReader_OnTagRead;
                _cardReaderSubscribed = false;
            }
            if (_secondaryCardReader != null)
            {
                _secondaryCardReader.OndataChanged -= SecondaryCardReader_OnDataChanged;
                try { _secondaryCardReader.ClosePort(); }
                catch (Exception) { }
                _secondaryCardReader = null;
            }
            try { CommunicationManagerv7.Disconnect(); }
            catch (Exception) { }
            _cardReadersStarted = false;
        }

        /// <summary>
        /// Opens or re-selects the tab for a feature key after a chain of gates: permission, the
        /// company schema check, database validation with user-approved repair, then the
        /// monthly-ticket column check; any failed gate shows a message and returns without a tab.
        /// </summary>
        private void OpenFeature(string feature)
        {
            // The key is the menu node's Text, the same string CanAccess and CreateFeatureForm
            // use; denials are logged and explained to the user.
            if (!_permissionService.CanAccess(feature))
            {
                UserActivityLogger.Write("Từ chối truy cập", feature, "Tài khoản không có mã quyền để mở chức năng");
                MessageBox.Show(this, "Tài khoản của bạn không có quyền sử dụng chức năng “" + feature + "”.\r\n" +
                    "Vui lòng liên hệ quản trị viên nếu cần được cấp quyền.", "Không có quyền truy cập",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // This key needs its table repaired before the general validation below; on failure
            // LastError is shown, or a generic hint when it is blank.
            if (string.Equals(feature, "Quản lý công ty", StringComparison.OrdinalIgnoreCase) && !CompanyDirectoryProcess.EnsureSchema())
            {
                string schemaError = CompanyDirectoryProcess.LastError;
                MessageBox.Show(this,
                    "Không thể tự sửa chữa bảng CompanyDirectory.\r\n" +
                    (string.IsNullOrWhiteSpace(schemaError)
                        ? "Vui lòng kiểm tra kết nối và quyền truy cập database."
                        : schemaError),
                    "Lỗi database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DatabaseValidationResult validation;
            // The previous cursor state is restored in finally, so a throwing validation does not
            // leave the wait cursor on.
            bool originalCursor = UseWaitCursor;
            try
            {
                UseWaitCursor = true;
                validation = DatabaseFeatureValidator.Validate(feature);
            }
            finally
            {
                UseWaitCursor = originalCursor;
            }

            // An incompatible database opens the compatibility dialog; only DialogResult.Yes goes
            // on to TryRepair, and any other answer cancels opening.
            if (!validation.IsValid)
            {
                UserActivityLogger.Write("Database không tương thích", feature, validation.Message);
                using (DatabaseCompatibilityForm compatibilityForm = new DatabaseCompatibilityForm(feature, validation))
                {
                    if (compatibilityForm.ShowDialog(this) != DialogResult.Yes) return;
                }

                string repairMessage;
                bool repairedCursor = UseWaitCursor;
                try
                {
                    UseWaitCursor = true;
                    // A failed repair is logged, shown with its message and stops the open; a
                    // successful one is announced and opening continues in the same call.
                    if (!DatabaseFeatureValidator.TryRepair(feature, out repairMessage))
                    {
                        UserActivityLogger.WriteImmediate("Cập nhật database thất bại", feature, repairMessage);
                        MessageBox.Show(this, repairMessage, "Không thể cập nhật database",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                finally
                {
                    UseWaitCursor = repairedCursor;
                }

                UserActivityLogger.WriteImmediate("Cập nhật database", feature, repairMessage);
                MessageBox.Show(this, repairMessage + "\r\n\r\nChức năng sẽ được mở ngay bây giờ.",
                    "Cập nhật database thành công", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Runs after the general validation, so the column expansion sees a database that has
            // already passed or been repaired.
            if (string.Equals(feature, "Quản lý vé tháng", StringComparison.OrdinalIgnoreCase) &&
                !MonthlyTicketSchemaProcess.EnsureExpandedColumns())
            {
                string schemaError = MonthlyTicketSchemaProcess.LastError;
                UserActivityLogger.WriteImmediate("Mở rộng dữ liệu vé tháng thất bại", feature, schemaError);
                MessageBox.Show(this,
                    "Không thể mở rộng các cột thông tin vé tháng.\r\n" +
                    (string.IsNullOrWhiteSpace(schemaError)
                        ? "Vui lòng kiểm tra quyền ALTER TABLE của tài khoản database."
                        : schemaError),
                    "Không thể cập nhật database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Logged for both new and already open tabs.
            UserActivityLogger.Write("Mở chức năng", feature, "Mở hoặc chuyển đến tab chức năng");

            TabPage existing;
            // If the tab is already selected, setting SelectedTab would not raise
            // SelectedIndexChanged, so activation and header update are done here; otherwise the
            // selection change handler does both.
            if (_featureTabs.TryGetValue(feature, out existing))
            {
                if (mainTabs.SelectedTab == existing)
                {
                    ActivateFeaturePage(existing);
                    UpdatePageHeader(existing);
                }
                else
                {
                    mainTabs.SelectedTab = existing;
                }
                return;
            }

            Form featureForm = null;
            TabPage page = null;
            bool originalFeatureCursor = UseWaitCursor;
            try
            {
                UseWaitCursor = true;
                featureForm = CreateFeatureForm(feature);
                // Unknown keys get no form and the call ends quietly; the finally block still
                // restores the cursor.
                if (featureForm == null) return;

                page = new TabPage(feature);
                // Tag carries the feature key that ShowScreenGuide and CloseFeatureTab read back.
                page.Name = "feature_" + _featureTabs.Count;
                page.Tag = feature;
                page.BackColor = ModernTheme.Canvas;
                page.Padding = Padding.Empty;

                // The form must stop being top-level before it is added to page.Controls, since
                // Windows Forms refuses a top-level form as a child control.
                PrepareEmbeddedForm(featureForm);
                mainTabs.SuspendLayout();
                page.SuspendLayout();
                page.Controls.Add(featureForm);

                // Both maps are filled before the tab is added and selected, so the selection
                // handler can already find the form through _featureForms.
                _featureTabs.Add(feature, page);
                _featureForms.Add(page, featureForm);
                mainTabs.TabPages.Add(page);
                featureForm.Show();
                // Fitting happens after Show and after the form sits in the tab, so its ClientSize
                // reflects the tab page.
                FitEmbeddedForm(page, featureForm);
                // Raises SelectedIndexChanged, which activates the form and sets the header title.
                mainTabs.SelectedTab = page;
            }
            catch (Exception ex)
            {
                // Rolls back whatever was added before the exception: map entries, the tab, then
                // disposes the form and page that never became usable.
                _featureTabs.Remove(feature);
                if (page != null)
                {
                    _featureForms.Remove(page);
                    if (mainTabs.TabPages.Contains(page)) mainTabs.TabPages.Remove(page);
                }
                if (featureForm != null && !featureForm.IsDisposed) featureForm.Dispose();
                if (page != null && !page.IsDisposed) page.Dispose();
                MessageBox.Show(this, "Không thể mở chức năng “" + feature + "”.\r\n" + ex.Message, "Lỗi mở chức năng",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Layout is resumed even on failure; the page is skipped once the catch block has
                // disposed it.
                if (page != null && !page.IsDisposed) page.ResumeLayout(true);
                mainTabs.ResumeLayout(true);
                UseWaitCursor = originalFeatureCursor;
            }
        }

        /// <summary>
        /// Turns a standalone form into a borderless child that fills its tab, hides its own title
        /// panel because the main header already shows the title, and hooks resize handling.
        /// </summary>
        private void PrepareEmbeddedForm(Form form)
        {
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.WindowState = FormWindowState.Normal;
            form.MinimumSize = Size.Empty;
            form.MaximumSize = Size.Empty;
            form.Anchor = AnchorStyles.None;
            form.Dock = DockStyle.Fill;
            form.AutoScroll = false;
            HideEmbeddedHeader(form, "pnlHeader");
            HideEmbeddedHeader(form, "featureHeader");
            ResponsiveFeatureLayout.EnableSmoothRendering(form);
            GridViewPerformance.ConfigureTree(form);
            // Removing first means the handler is attached once even if the same form is prepared
            // again.
            form.SizeChanged -= EmbeddedForm_SizeChanged;
            form.SizeChanged += EmbeddedForm_SizeChanged;
        }

        /// <summary>
        /// Static, so the handler holds no reference to the main window; disposed forms are
        /// skipped.
        /// </summary>
        private static void EmbeddedForm_SizeChanged(object sender, EventArgs e)
        {
            Form form = sender as Form;
            if (form == null || form.IsDisposed) return;
            ResponsiveFeatureLayout.Refresh(form);
        }

        /// <summary>
        /// Hides one control: the first descendant with the given name, or failing that the first
        /// top-docked direct-child Panel between 50 and 100 px high, which is taken to be the
        /// form's own header.
        /// </summary>
        private static void HideEmbeddedHeader(Form form, string controlName)
        {
            Control[] matches = form.Controls.Find(controlName, true);
            if (matches.Length > 0)
            {
                matches[0].Visible = false;
                return;
            }

            foreach (Control control in form.Controls)
            {
                Panel panel = control as Panel;
                if (panel != null && panel.Dock == DockStyle.Top && panel.Height >= 50 && panel.Height <= 100)
                {
                    panel.Visible = false;
                    return;
                }
            }
        }

        /// <summary>
        /// A 16x16 box whose left edge is 24 px inside the tab's right edge, vertically centred; a
        /// tab at (100, 2, 180, 36) gives (256, 12, 16, 16).
        /// </summary>
        private Rectangle GetCloseButtonBounds(int tabIndex)
        {
            Rectangle bounds = mainTabs.GetTabRect(tabIndex);
            return new Rectangle(bounds.Right - 24, bounds.Top + (bounds.Height - 16) / 2, 16, 16);
        }

        /// <summary>
        /// The dashboard has no close box, so its help box takes the close position (Right - 24);
        /// on other tabs it sits at Right - 46, leaving 6 px before the close box; for the same tab
        /// that is x 234.
        /// </summary>
        private Rectangle GetHelpButtonBounds(int tabIndex)
        {
            Rectangle tabBounds = mainTabs.GetTabRect(tabIndex);
            int size = 16;
            int right = ReferenceEquals(mainTabs.TabPages[tabIndex], tabDashboard) ? 24 : 46;
            return new Rectangle(tabBounds.Right - right, tabBounds.Top + (tabBounds.Height - size) / 2, size, size);
        }

        /// <summary>
        /// Draws each tab with a vertical gradient, its text, a circled "?" help glyph and, except
        /// on the dashboard, a "×" close glyph at the boxes that mainTabs_MouseDown hit-tests.
        /// </summary>
        private void mainTabs_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage page = mainTabs.TabPages[e.Index];
            Rectangle tabBounds = mainTabs.GetTabRect(e.Index);
            // Skips degenerate rectangles, where a gradient brush could not be built.
            if (tabBounds.Width <= 1 || tabBounds.Height <= 1) return;
            bool selected = e.Index == mainTabs.SelectedIndex;
            Color textColor = selected ? Color.White : ModernTheme.PrimaryDark;
            Color fillTop = selected ? Color.FromArgb(38, 112, 190) : Color.FromArgb(234, 243, 252);
            Color fillBottom = selected ? Color.FromArgb(25, 82, 145) : Color.FromArgb(208, 226, 245);

            using (LinearGradientBrush fillBrush = new LinearGradientBrush(tabBounds, fillTop, fillBottom, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(fillBrush, tabBounds);
            }

            // Text width leaves room for the glyphs: 12 px inset plus 32 reserved on the dashboard
            // and 54 on feature tabs; a 180 px feature tab gets 114 px of text, ended with an
            // ellipsis.
            Rectangle textBounds = new Rectangle(tabBounds.Left + 12, tabBounds.Top,
                tabBounds.Width - (ReferenceEquals(page, tabDashboard) ? 44 : 66), tabBounds.Height);
            TextRenderer.DrawText(e.Graphics, page.Text, mainTabs.Font, textBounds, textColor,
                TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);

            Rectangle helpBounds = GetHelpButtonBounds(e.Index);
            using (Pen circlePen = new Pen(textColor, 1.2f))
            {
                e.Graphics.DrawEllipse(circlePen, helpBounds);
            }
            TextRenderer.DrawText(e.Graphics, "?", _tabHelpFont, helpBounds, textColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

            if (!ReferenceEquals(page, tabDashboard))
            {
                Rectangle closeBounds = GetCloseButtonBounds(e.Index);
                TextRenderer.DrawText(e.Graphics, "×", _tabCloseFont, closeBounds,
                    selected ? Color.White : ModernTheme.PrimaryDark,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>
        /// Hit-tests every tab's help box before its close box and handles only the first hit;
        /// clicks elsewhere fall through to normal tab selection.
        /// </summary>
        private void mainTabs_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            for (int i = 0; i < mainTabs.TabPages.Count; i++)
            {
                TabPage page = mainTabs.TabPages[i];
                if (GetHelpButtonBounds(i).Contains(e.Location))
                {
                    // The tab is selected first so the guide and header match the tab whose help
                    // was clicked.
                    mainTabs.SelectedTab = page;
                    ShowScreenGuide(page);
                    return;
                }
                if (!ReferenceEquals(page, tabDashboard) && GetCloseButtonBounds(i).Contains(e.Location))
                {
                    CloseFeatureTab(page);
                    return;
                }
            }
        }

        /// <summary>
        /// The guide key is "Tổng quan" for the dashboard, otherwise the feature key from Tag,
        /// falling back to the tab text when Tag is blank.
        /// </summary>
        private void ShowScreenGuide(TabPage page)
        {
            if (page == null) return;
            string key = ReferenceEquals(page, tabDashboard) ? "Tổng quan" : Convert.ToString(page.Tag);
            if (string.IsNullOrWhiteSpace(key)) key = page.Text;
            UserActivityLogger.Write("Xem hướng dẫn", key, "Mở hướng dẫn của màn hình hiện tại");
            using (ScreenGuideForm guide = new ScreenGuideForm(key, ScreenGuideProvider.GetGuide(key)))
            {
                guide.ShowDialog(this);
            }
        }

        /// <summary>
        /// The embedded form is closed and disposed before its tab is removed; the dashboard can
        /// never be closed, and closing the selected tab selects the dashboard, as .NET's TabControl
        /// does (Mono would keep the index without showing the page that moves into it).
        /// </summary>
        private void CloseFeatureTab(TabPage page)
        {
            if (page == null || ReferenceEquals(page, tabDashboard)) return;
            string key = page.Tag as string;
            UserActivityLogger.Write("Đóng chức năng", page.Text, "Đóng tab làm việc");
            Form form;
            if (_featureForms.TryGetValue(page, out form))
            {
                _featureForms.Remove(page);
                form.Close();
                form.Dispose();
            }
            if (!string.IsNullOrEmpty(key)) _featureTabs.Remove(key);
            if (ReferenceEquals(mainTabs.SelectedTab, page)) mainTabs.SelectedTab = tabDashboard;
            mainTabs.TabPages.Remove(page);
            // Only pages carrying a feature key are disposed here; every page created by
            // OpenFeature has one.
            if (!string.IsNullOrEmpty(key)) page.Dispose();
            // Refreshes the title for whichever tab is now selected.
            UpdatePageHeader(mainTabs.SelectedTab);
        }

        private void mainTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActivateFeaturePage(mainTabs.SelectedTab);
            UpdatePageHeader(mainTabs.SelectedTab);
            // Returning to the dashboard lets it reload its data; RefreshIfStale decides whether a
            // reload is needed.
            if (ReferenceEquals(mainTabs.SelectedTab, tabDashboard) && dashboardControl != null) dashboardControl.RefreshIfStale();
        }

        /// <summary>
        /// Re-shows a hidden embedded form, brings it to the front of its tab and lets legacy forms
        /// activate their panel; the dashboard has no entry in _featureForms, so this does nothing
        /// for it.
        /// </summary>
        private void ActivateFeaturePage(TabPage page)
        {
            if (page == null) return;
            Form featureForm;
            if (!_featureForms.TryGetValue(page, out featureForm) || featureForm == null || featureForm.IsDisposed) return;
            if (!featureForm.Visible) featureForm.Show();
            featureForm.BringToFront();
            LegacyFeatureFormBase feature = featureForm as LegacyFeatureFormBase;
            if (feature != null) feature.ActivateFeaturePanel();
        }

        /// <summary>
        /// Repeats the embedding settings after Show has run the form's own loading code, so a size
        /// or docking set there is overridden, then gives legacy forms the fitted ClientSize before
        /// the responsive relayout.
        /// </summary>
        private static void FitEmbeddedForm(TabPage page, Form form)
        {
            if (page == null || form == null || form.IsDisposed) return;
            form.WindowState = FormWindowState.Normal;
            form.AutoSize = false;
            form.MinimumSize = Size.Empty;
            form.MaximumSize = Size.Empty;
            form.Anchor = AnchorStyles.None;
            form.Dock = DockStyle.Fill;
            LegacyFeatureFormBase feature = form as LegacyFeatureFormBase;
            if (feature != null) feature.FitEmbeddedContent(form.ClientSize);
            ResponsiveFeatureLayout.Refresh(form);
        }

        /// <summary>
        /// Ignored for null; the dashboard gets its fixed title, feature tabs use their tab text.
        /// </summary>
        private void UpdatePageHeader(TabPage page)
        {
            if (page == null) return;
            if (ReferenceEquals(page, tabDashboard))
            {
                lblPageTitle.Text = "Tổng quan";
                lblPageDescription.Text = "Trung tâm quản trị hệ thống bãi xe";
            }
            else
            {
                lblPageTitle.Text = page.Text;
                lblPageDescription.Text = "Màn hình nghiệp vụ đang mở trong tab làm việc";
            }
        }

        /// <summary>
        /// Maps a feature key to a new form; keys must match the menu node texts exactly, except
        /// the company key, which ignores case. Unknown keys return null, which makes OpenFeature
        /// stop without a tab. Forms given _user receive null when no user is logged in.
        /// </summary>
        private Form CreateFeatureForm(string feature)
        {
            if (string.Equals(feature, "Quản lý công ty", StringComparison.CurrentCultureIgnoreCase))
                return new CompanyManagementForm();

            switch (feature)
            {
                case "Quản lý vé tháng": return new MonthlyTicketManagementForm(_user);
                case "Quản lý vé theo công ty/căn hộ": return new MonthlyTicketGroupManagementForm();
                case "Xem nhật ký vé tháng": return new MonthlyTicketLogForm();
                case "Mất thẻ tháng / Đổi mã thẻ": return new MonthlyTicketLostCardForm(_user);
                case "Gia hạn vé tháng": return new MonthlyTicketRenewalForm();
                case "Import danh sách vé tháng": return new FormImport(FormImport.ImportMode.MonthlyTicket);
                case "Quản lý loại xe": return new VehicleTypeManagementForm();
                case "Quản lý thẻ xe": return new VehicleCardManagementForm(_user);
                case "Import danh sách thẻ xe": return new FormImport(FormImport.ImportMode.VehicleCard);
                case "Thống kê doanh thu": return new RevenueStatisticsForm();
                case "Thống kê hóa đơn điện tử":
                    return new ElectronicInvoiceStatisticsForm();
                case "CT tính tiền theo công văn": return new OfficialPricingFormulaForm();
                case "CT tính tiền tổng hợp": return new CombinedPricingFormulaForm();
                case "CT tính tiền lũy tuyến": return new ProgressivePricingFormulaForm();
                case "Tra cứu vào ra": return new AccessLookupForm(_user);
                case "Tra cứu vào ra vé tháng": return new MonthlyAccessLookupForm();
                case "Chỉnh sửa thông tin ra vào": return new AccessInformationEditForm();
                case "Cấu hình kết nối": return new ConnectionConfigurationForm();
                case "Cấu hình hiển thị": return new DisplayConfigurationForm(_user);
                case "Cấu hình hóa đơn": return new InvoiceConfigurationForm();
                case "Cấu hình giao diện": return new ThemeConfigurationForm(_user);
                case "Quản lý thu tiền xe": return new CashCollectionForm(_user);
                case "Phân quyền truy cập":
                    // Gets the definitions read before pruning, so permissions can be assigned for
                    // every menu entry.
                    return new AccessPermissionForm(_permissionDefinitions);
                case "Nhật ký hệ thống": return new SystemLogForm();
                case "Thông tin nhân sự": return new PersonnelInformationForm(_user);
                case "Đổi mật khẩu": return new ChangePasswordForm(_user);
                default: return null;
            }
        }

        /// <summary>
        /// Administrators keep the whole menu; for others each leaf without permission is removed,
        /// categories left empty are removed, and the dashboard root is always kept. The category
        /// buttons then follow which roots survive.
        /// </summary>
        private void ApplyPermissions()
        {
            if (_permissionService.IsAdministrator) return;
            treeMainMenu.BeginUpdate();
            try
            {
                // The nodes are copied into arrays first, because removing nodes while enumerating
                // the live collection would throw.
                TreeNode[] categories = new TreeNode[treeMainMenu.Nodes.Count];
                treeMainMenu.Nodes.CopyTo(categories, 0);
                foreach (TreeNode category in categories)
                {
                    if (category.Name == "dashboard") continue;

                    TreeNode[] children = new TreeNode[category.Nodes.Count];
                    category.Nodes.CopyTo(children, 0);
                    foreach (TreeNode child in children)
                    {
                        if (!_permissionService.CanAccess(child.Text))
                            category.Nodes.Remove(child);
                    }

                    if (category.Nodes.Count == 0) treeMainMenu.Nodes.Remove(category);
                }
            }
            finally
            {
                treeMainMenu.EndUpdate();
            }
            SetCategoryVisibility("personnel", btnPersonnel);
            SetCategoryVisibility("revenue", btnRevenue);
            SetCategoryVisibility("cards", btnVehicleCards);
            SetCategoryVisibility("monthly", btnMonthlyTickets);
            SetCategoryVisibility("access", btnAccess);
            SetCategoryVisibility("system", btnSystem);
        }

        /// <summary>
        /// A button is shown exactly when a root node with that Name is still in the tree.
        /// </summary>
        private void SetCategoryVisibility(string nodeName, Button menuButton)
        {
            bool visible = treeMainMenu.Nodes[nodeName] != null;
            menuButton.Visible = visible;
        }

        /// <summary>
        /// The confirmation is asked only for user-initiated closes, with No as the default button;
        /// other close reasons skip it. Cancelling returns before anything is stopped, so readers
        /// and tabs stay active.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !_closeConfirmed)
            {
                DialogResult answer = MessageBox.Show(this, "Bạn có chắc chắn muốn đóng phần mềm không?", "Xác nhận đóng chương trình",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (answer != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                _closeConfirmed = true;
            }

            if (!_sessionCloseLogged && _user != null)
            {
                _sessionCloseLogged = true;
                UserActivityLogger.Write("Đăng xuất hệ thống", "Màn hình chính", "Kết thúc phiên làm việc; lý do đóng: " + e.CloseReason);
            }

            // Readers are stopped before the embedded forms close, so no card code can arrive at a
            // form that is being torn down.
            StopCardReader();
            // Closes a copy of the values, then empties both maps together so they stay in step.
            foreach (Form form in new List<Form>(_featureForms.Values))
            {
                if (!form.IsDisposed) form.Close();
            }
            _featureForms.Clear();
            _featureTabs.Clear();
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Detaches from the static theme event, stops activity logging and disposes the shared
        /// tooltip and owned fonts once the window has closed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ModernTheme.ThemeChanged -= ModernTheme_ThemeChanged;
            UserActivityLogger.Stop();
            _menuToolTip.Dispose();
            if (_menuCategoryFont != null) _menuCategoryFont.Dispose();
            if (_menuLeafFont != null) _menuLeafFont.Dispose();
            if (_menuIconFont != null) _menuIconFont.Dispose();
            if (_tabHelpFont != null) _tabHelpFont.Dispose();
            if (_tabCloseFont != null) _tabCloseFont.Dispose();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Selects a tab, sets the header text and highlights the given compact button; btnLogout
        /// is skipped so it keeps its danger colour.
        /// </summary>
        private void SelectPage(TabPage page, Button activeButton, string title, string description)
        {
            mainTabs.SelectedTab = page;
            lblPageTitle.Text = title;
            lblPageDescription.Text = description;
            foreach (Control control in navFlow.Controls)
            {
                Button button = control as Button;
                if (button != null && !ReferenceEquals(button, btnLogout))
                    button.BackColor = ReferenceEquals(button, activeButton) ? ModernTheme.Primary : ModernTheme.PrimaryDark;
            }
        }

        private void btnDashboard_Click(object sender, EventArgs e)
        {
            SelectPage(tabDashboard, btnDashboard, "Tổng quan", "Trung tâm quản trị hệ thống bãi xe");
        }

        /// <summary>
        /// The dashboard card buttons are wired to these same category handlers.
        /// </summary>
        private void btnPersonnel_Click(object sender, EventArgs e)
        {
            SelectCategory("personnel");
        }

        private void btnRevenue_Click(object sender, EventArgs e)
        {
            SelectCategory("revenue");
        }

        private void btnVehicleCards_Click(object sender, EventArgs e)
        {
            SelectCategory("cards");
        }

        private void btnMonthlyTickets_Click(object sender, EventArgs e)
        {
            SelectCategory("monthly");
        }

        private void btnAccess_Click(object sender, EventArgs e)
        {
            SelectCategory("access");
        }

        private void btnSystem_Click(object sender, EventArgs e)
        {
            SelectCategory("system");
        }

        /// <summary>
        /// Expands the sidebar first when it is collapsed, because the tree is hidden in compact
        /// mode; a category removed by pruning does nothing.
        /// </summary>
        private void SelectCategory(string nodeName)
        {
            if (_compactSidebar) ApplySidebarState(false);
            TreeNode node = treeMainMenu.Nodes[nodeName];
            if (node == null) return;
            node.Expand();
            // Raises AfterSelect, which updates the header and compact highlight through
            // NavigateMenuNode.
            treeMainMenu.SelectedNode = node;
            treeMainMenu.Focus();
        }

        private void treeMainMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            NavigateMenuNode(e.Node);
        }

        /// <summary>
        /// AfterSelect does not fire when the already selected node is clicked, so this re-runs
        /// navigation for that case; clicking the same leaf again re-opens or re-selects its tab.
        /// </summary>
        private void treeMainMenu_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            TreeNode node = treeMainMenu.GetNodeAt(e.Location);
            if (node == null || node != treeMainMenu.SelectedNode) return;
            NavigateMenuNode(node);
        }

        /// <summary>
        /// Three cases: the dashboard root shows the dashboard tab, a node with children only
        /// expands and prompts for a choice, and a leaf opens the feature named by its Text.
        /// </summary>
        private void NavigateMenuNode(TreeNode node)
        {
            if (node == null) return;
            UpdateCompactMenuSelection(node);
            if (node.Name == "dashboard")
                SelectPage(tabDashboard, btnDashboard, "Tổng quan", "Trung tâm quản trị hệ thống bãi xe");
            else if (node.Nodes.Count > 0)
            {
                node.Expand();
                lblPageTitle.Text = node.Text;
                lblPageDescription.Text = "Chọn một chức năng trong menu bên trái";
            }
            else
            {
                lblPageTitle.Text = node.Text;
                lblPageDescription.Text = "Màn hình nghiệp vụ";
                OpenFeature(node.Text);
            }
        }

        /// <summary>
        /// Owner-draws a full-width row: a horizontal gradient whose colours depend on category,
        /// selected and hot state, an accent bar when selected, an icon for roots or a bullet for
        /// leaves, the text, and an expand caret on categories.
        /// </summary>
        private void treeMainMenu_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            TreeView tree = sender as TreeView;
            if (tree == null || e.Node == null) return;

            bool category = e.Node.Nodes.Count > 0;
            bool dashboard = e.Node.Name == "dashboard";
            bool selected = (e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected;
            bool hot = (e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot;
            // The row spans the tree's whole client width regardless of indent, so child rows are
            // filled edge to edge.
            Rectangle lineBounds = new Rectangle(0, e.Bounds.Top, Math.Max(0, tree.ClientSize.Width - 1), e.Bounds.Height);
            // With no usable size the row falls back to default drawing.
            if (lineBounds.Width <= 1 || lineBounds.Height <= 1)
            {
                e.DrawDefault = true;
                return;
            }

            Color top = Color.FromArgb(20, 61, 105);
            Color bottom = Color.FromArgb(17, 48, 83);
            Color text = Color.FromArgb(232, 241, 249);

            if (category)
            {
                top = selected ? Color.FromArgb(38, 112, 190) : hot ? Color.FromArgb(29, 88, 148) : Color.FromArgb(20, 61, 105);
                bottom = selected ? Color.FromArgb(25, 82, 145) : hot ? Color.FromArgb(20, 61, 105) : Color.FromArgb(17, 48, 83);
                text = Color.White;
            }
            else if (selected)
            {
                top = Color.FromArgb(238, 246, 253);
                bottom = Color.FromArgb(204, 225, 246);
                text = Color.FromArgb(13, 40, 70);
            }
            else if (hot)
            {
                top = Color.FromArgb(29, 82, 134);
                bottom = Color.FromArgb(20, 61, 105);
                text = Color.White;
            }

            using (LinearGradientBrush backgroundBrush = new LinearGradientBrush(lineBounds, top, bottom, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(backgroundBrush, lineBounds);
            }

            if (selected)
            {
                using (SolidBrush accent = new SolidBrush(ModernTheme.Accent))
                {
                    e.Graphics.FillRectangle(accent, new Rectangle(0, lineBounds.Top + 3, 4, Math.Max(0, lineBounds.Height - 6)));
                }
            }

            if (category || dashboard)
            {
                string icon = GetMenuIcon(e.Node.Name);
                Rectangle iconBounds = new Rectangle(10, lineBounds.Top, 24, lineBounds.Height);
                TextRenderer.DrawText(e.Graphics, icon, _menuIconFont, iconBounds, text,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            else
            {
                using (SolidBrush bullet = new SolidBrush(selected ? ModernTheme.Primary : ModernTheme.Accent))
                {
                    e.Graphics.FillEllipse(bullet, new Rectangle(27, lineBounds.Top + (lineBounds.Height - 6) / 2, 6, 6));
                }
            }

            // Text starts at 40 px after the 10-34 px icon area, or 43 px after the 27-33 px
            // bullet; categories keep 28 px on the right for the caret.
            int textLeft = category || dashboard ? 40 : 43;
            int textRight = category ? 28 : 10;
            Rectangle textBounds = new Rectangle(textLeft, lineBounds.Top, Math.Max(0, lineBounds.Width - textLeft - textRight), lineBounds.Height);
            Font font = category || dashboard ? _menuCategoryFont : _menuLeafFont;
            TextRenderer.DrawText(e.Graphics, e.Node.Text, font, textBounds, text,
                TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter);

            if (category)
            {
                Rectangle caretBounds = new Rectangle(lineBounds.Right - 26, lineBounds.Top, 18, lineBounds.Height);
                // The caret reflects IsExpanded, so expanding or collapsing needs a repaint to
                // update it.
                TextRenderer.DrawText(e.Graphics, e.Node.IsExpanded ? "⌄" : "›", _menuIconFont, caretBounds,
                    Color.FromArgb(191, 219, 254), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
        }

        /// <summary>
        /// Uses the same glyphs as the compact buttons set in ApplySidebarState; unknown names get
        /// a bullet.
        /// </summary>
        private static string GetMenuIcon(string nodeName)
        {
            switch (nodeName)
            {
                case "dashboard": return "⌂";
                case "personnel": return "♟";
                case "revenue": return "▥";
                case "cards": return "▰";
                case "monthly": return "▣";
                case "access": return "⇄";
                case "system": return "⚙";
                default: return "•";
            }
        }

        /// <summary>
        /// Walks up to the root node, maps its Name to the matching compact button and highlights
        /// only that one; an unknown root leaves none highlighted.
        /// </summary>
        private void UpdateCompactMenuSelection(TreeNode node)
        {
            if (node == null) return;
            TreeNode root = node;
            while (root.Parent != null) root = root.Parent;
            Button selected = root.Name == "dashboard" ? btnDashboard
                : root.Name == "personnel" ? btnPersonnel
                : root.Name == "revenue" ? btnRevenue
                : root.Name == "cards" ? btnVehicleCards
                : root.Name == "monthly" ? btnMonthlyTickets
                : root.Name == "access" ? btnAccess
                : root.Name == "system" ? btnSystem : null;
            foreach (Control control in navFlow.Controls)
            {
                Button menuButton = control as Button;
                if (menuButton == null || ReferenceEquals(menuButton, btnLogout)) continue;
                menuButton.BackColor = ReferenceEquals(menuButton, selected) ? ModernTheme.Primary : ModernTheme.PrimaryDark;
                menuButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(25, 82, 145);
            }
            treeMainMenu.Invalidate();
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            // Close raises OnFormClosing as a user close, so the confirmation dialog applies to
            // logout too.
            Close();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            if (settingsMenu == null) return;
            // Aligns the menu's right edge with the button's right edge just below it; a 216 px
            // button and a 191 px menu put it at x 25.
            settingsMenu.Show(btnSettings, new Point(btnSettings.Width - settingsMenu.PreferredSize.Width, btnSettings.Height));
        }

        private void menuTheme_Click(object sender, EventArgs e)
        {
            OpenFeature("Cấu hình giao diện");
        }

        private void menuChangePassword_Click(object sender, EventArgs e)
        {
            OpenFeature("Đổi mật khẩu");
        }

        private void menuUserInfo_Click(object sender, EventArgs e)
        {
            // Without a user the box shows administrator defaults.
            string account = _user == null ? "admin" : _user.Account;
            string displayName = _user == null ? "Quản trị viên" : _user.NameUser;
            string roleCode = _user == null ? "Ad" : _user.IdFunct;
            MessageBox.Show(this,
                "Tài khoản: " + account + "\r\nTên hiển thị: " + displayName + "\r\nMã chức vụ: " + roleCode,
                "Thông tin người dùng", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void menuVersion_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, "QualeTro Admin\r\nPhiên bản " + Application.ProductVersion,
                "Thông tin phiên bản", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void menuLogout_Click(object sender, EventArgs e)
        {
            btnLogout_Click(sender, e);
        }

        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            OpenFeature("Đổi mật khẩu");
        }

        private void ModernMainForm_Resize(object sender, EventArgs e)
        {
            // Resizing re-applies the user panel layout for the current sidebar state.
            ApplyUserMenuState(_compactSidebar);
        }

        private void btnToggleSidebar_Click(object sender, EventArgs e)
        {
            ApplySidebarState(!_compactSidebar);
        }

        /// <summary>
        /// Switches between a 76 px strip of icon buttons (navFlow) and the 260 px tree, resizes
        /// every nav button, then re-lays out the header and tabs and re-activates the current
        /// embedded form because the content area width has changed.
        /// </summary>
        private void ApplySidebarState(bool collapsed)
        {
            _compactSidebar = collapsed;
            pnlSidebar.SuspendLayout();
            pnlSidebar.Width = collapsed ? 76 : 260;
            pnlSidebar.Padding = collapsed ? new Padding(10, 12, 10, 18) : new Padding(14, 12, 14, 18);
            treeMainMenu.Visible = !collapsed;
            navFlow.Visible = collapsed;
            lblBrand.Visible = !collapsed;
            lblBrandCaption.Visible = !collapsed;
            picLogo.Location = collapsed ? new Point(0, 18) : new Point(4, 18);
            SetCompactButton(btnDashboard, collapsed, "⌂", "⌂   Tổng quan");
            SetCompactButton(btnPersonnel, collapsed, "♟", "♟   Quản lý nhân sự");
            SetCompactButton(btnRevenue, collapsed, "▥", "▥   Quản lý doanh thu");
            SetCompactButton(btnVehicleCards, collapsed, "▰", "▰   Thẻ xe & loại xe");
            SetCompactButton(btnMonthlyTickets, collapsed, "▣", "▣   Quản lý vé tháng");
            SetCompactButton(btnAccess, collapsed, "⇄", "⇄   Quản lý xe vào ra");
            SetCompactButton(btnSystem, collapsed, "⚙", "⚙   Quản lý hệ thống");
            SetCompactButton(btnLogout, collapsed, "×", "×   Đăng xuất");
            btnLogout.Margin = collapsed ? new Padding(2, 20, 2, 4) : new Padding(0, 24, 0, 3);
            // The logout button is recoloured after SetCompactButton has set the shared hover and
            // pressed colours.
            btnLogout.BackColor = ModernTheme.Danger;
            btnLogout.FlatAppearance.MouseOverBackColor = Color.FromArgb(220, 70, 80);
            btnLogout.FlatAppearance.MouseDownBackColor = Color.FromArgb(150, 35, 45);
            ApplyUserMenuState(collapsed);
            btnToggleSidebar.Text = collapsed ? "›" : "☰";
            btnToggleSidebar.AccessibleName = collapsed ? "Mở rộng menu" : "Thu gọn menu";
            pnlSidebar.ResumeLayout(true);
            PerformLayout();
            pnlHeader.PerformLayout();
            mainTabs.PerformLayout();
            ActivateFeaturePage(mainTabs.SelectedTab);
            pnlHeader.Invalidate(true);
            mainTabs.Invalidate(true);
        }

        /// <summary>
        /// Only the settings button stays visible, filling the panel; the user name, version and
        /// change-password controls are always hidden. Its tooltip is set only when collapsed, when
        /// the button shows just the glyph.
        /// </summary>
        private void ApplyUserMenuState(bool collapsed)
        {
            pnlUserMenu.Height = 54;
            pnlUserMenu.Padding = collapsed ? new Padding(2, 8, 2, 8) : new Padding(8);
            lblUser.Visible = false;
            lblVersion.Visible = false;
            btnChangePassword.Visible = false;
            btnSettings.Visible = true;
            btnSettings.Text = collapsed ? "⚙" : "⚙   Cài đặt";
            btnSettings.Dock = DockStyle.Fill;
            btnSettings.Height = 38;
            btnSettings.Padding = Padding.Empty;
            btnSettings.TextAlign = collapsed ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            _menuToolTip.SetToolTip(btnSettings, collapsed ? "Cài đặt tài khoản và phần mềm" : string.Empty);
        }

        /// <summary>
        /// Sizes and labels one nav button for either mode; the tooltip is the caption minus its
        /// icon, so "⌂   Tổng quan" yields "Tổng quan" in compact mode, and null clears it when
        /// expanded.
        /// </summary>
        private void SetCompactButton(Button button, bool compact, string icon, string caption)
        {
            button.Width = compact ? 52 : 220;
            button.Height = compact ? 50 : 46;
            button.Text = compact ? icon : caption;
            button.TextAlign = compact ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            button.Padding = compact ? Padding.Empty : new Padding(14, 0, 8, 0);
            button.Margin = compact ? new Padding(2, 4, 2, 4) : new Padding(3);
            button.FlatAppearance.MouseOverBackColor = Color.FromArgb(25, 82, 145);
            button.FlatAppearance.MouseDownBackColor = ModernTheme.Accent;
            _menuToolTip.SetToolTip(button, compact ? caption.Replace(icon, string.Empty).Trim() : null);
        }

        /// <summary>
        /// Disposes the designer container and the settings menu along with the form; fonts and the
        /// tooltip are released in OnFormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            if (disposing && settingsMenu != null) settingsMenu.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The root node Names and leaf Texts set here are the keys used by
        /// permissions, icons, category buttons and CreateFeatureForm; the whole tree, including
        /// the leaf Tag values, is handed to AppPermissionService. mainTabs' Padding widens each
        /// tab to fit the help and close glyphs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Tổng quan");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Thông tin nhân sự");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Quản lý nhân sự", new System.Windows.Forms.TreeNode[] {
            treeNode4});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Thống kê doanh thu");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Thống kê hóa đơn điện tử");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("CT tính tiền theo công văn");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("CT tính tiền tổng hợp");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("CT tính tiền lũy tuyến");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Quản lý doanh thu", new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode20,
            treeNode10,
            treeNode11,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Quản lý loại xe");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Quản lý thẻ xe");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Import danh sách thẻ xe");
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Thẻ xe & loại xe", new System.Windows.Forms.TreeNode[] {
            treeNode13,
            treeNode15,
            treeNode16});
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Quản lý vé tháng");
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("Quản lý vé theo công ty/căn hộ");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("Quản lý công ty");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Xem nhật ký vé tháng");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("Mất thẻ tháng / Đổi mã thẻ");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("Gia hạn vé tháng");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("Import danh sách vé tháng");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Quản lý vé tháng", new System.Windows.Forms.TreeNode[] {
            treeNode26,
            treeNode33,
            treeNode34,
            treeNode27,
            treeNode28,
            treeNode29,
            treeNode30});
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("Tra cứu vào ra");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("Tra cứu vào ra vé tháng");
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("Chỉnh sửa thông tin ra vào");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Quản lý xe vào ra", new System.Windows.Forms.TreeNode[] {
            treeNode35,
            treeNode36,
            treeNode37});
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("Cấu hình kết nối");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("Cấu hình hiển thị");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("Cấu hình hóa đơn");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("Quản lý thu tiền xe");
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("Phân quyền truy cập");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("Nhật ký hệ thống");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Quản lý hệ thống", new System.Windows.Forms.TreeNode[] {
            treeNode40,
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode39,
            treeNode44});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModernMainForm));
            this.pnlSidebar = new GradientPanel();
            this.navFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDashboard = new System.Windows.Forms.Button();
            this.btnPersonnel = new System.Windows.Forms.Button();
            this.btnRevenue = new System.Windows.Forms.Button();
            this.btnVehicleCards = new System.Windows.Forms.Button();
            this.btnMonthlyTickets = new System.Windows.Forms.Button();
            this.btnAccess = new System.Windows.Forms.Button();
            this.btnSystem = new System.Windows.Forms.Button();
            this.treeMainMenu = new System.Windows.Forms.TreeView();
            this.pnlUserMenu = new GradientPanel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.pnlBrand = new GradientPanel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblBrandCaption = new System.Windows.Forms.Label();
            this.lblBrand = new System.Windows.Forms.Label();
            this.btnLogout = new System.Windows.Forms.Button();
            this.pnlHeader = new GradientPanel();
            this.lblCardReaderStatus = new System.Windows.Forms.Label();
            this.lblPageDescription = new System.Windows.Forms.Label();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.btnToggleSidebar = new System.Windows.Forms.Button();
            this.settingsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuTheme = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.menuUserInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.mainTabs = new SmoothTabControl();
            this.tabDashboard = new System.Windows.Forms.TabPage();
            this.dashboardControl = new DashboardControl();
            this.dashboardFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlWelcome = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblWelcomeTitle = new System.Windows.Forms.Label();
            this.cardPersonnel = new System.Windows.Forms.Button();
            this.cardRevenue = new System.Windows.Forms.Button();
            this.cardVehicleCards = new System.Windows.Forms.Button();
            this.cardMonthlyTickets = new System.Windows.Forms.Button();
            this.cardAccess = new System.Windows.Forms.Button();
            this.cardSystem = new System.Windows.Forms.Button();
            this.pnlSidebar.SuspendLayout();
            this.navFlow.SuspendLayout();
            this.pnlUserMenu.SuspendLayout();
            this.pnlBrand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.settingsMenu.SuspendLayout();
            this.mainTabs.SuspendLayout();
            this.tabDashboard.SuspendLayout();
            this.dashboardFlow.SuspendLayout();
            this.pnlWelcome.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSidebar
            // 
            this.pnlSidebar.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.pnlSidebar.Controls.Add(this.navFlow);
            this.pnlSidebar.Controls.Add(this.treeMainMenu);
            this.pnlSidebar.Controls.Add(this.pnlUserMenu);
            this.pnlSidebar.Controls.Add(this.pnlBrand);
            this.pnlSidebar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSidebar.GradientEndColor = System.Drawing.Color.FromArgb(9, 34, 61);
            this.pnlSidebar.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pnlSidebar.GradientStartColor = System.Drawing.Color.FromArgb(20, 61, 105);
            this.pnlSidebar.Location = new System.Drawing.Point(0, 0);
            this.pnlSidebar.Name = "pnlSidebar";
            this.pnlSidebar.Padding = new System.Windows.Forms.Padding(14, 12, 14, 18);
            this.pnlSidebar.Size = new System.Drawing.Size(260, 768);
            this.pnlSidebar.TabIndex = 2;
            // 
            // navFlow
            // 
            this.navFlow.AutoScroll = true;
            this.navFlow.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.navFlow.Controls.Add(this.btnDashboard);
            this.navFlow.Controls.Add(this.btnPersonnel);
            this.navFlow.Controls.Add(this.btnRevenue);
            this.navFlow.Controls.Add(this.btnVehicleCards);
            this.navFlow.Controls.Add(this.btnMonthlyTickets);
            this.navFlow.Controls.Add(this.btnAccess);
            this.navFlow.Controls.Add(this.btnSystem);
            this.navFlow.Controls.Add(this.btnLogout);
            this.navFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.navFlow.Location = new System.Drawing.Point(14, 108);
            this.navFlow.Name = "navFlow";
            this.navFlow.Padding = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.navFlow.Size = new System.Drawing.Size(232, 588);
            this.navFlow.TabIndex = 0;
            this.navFlow.Visible = false;
            this.navFlow.WrapContents = false;
            // 
            // btnDashboard
            // 
            this.btnDashboard.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnDashboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDashboard.FlatAppearance.BorderSize = 0;
            this.btnDashboard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDashboard.ForeColor = System.Drawing.Color.White;
            this.btnDashboard.Location = new System.Drawing.Point(3, 21);
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.Padding = new System.Windows.Forms.Padding(14, 0, 8, 0);
            this.btnDashboard.Size = new System.Drawing.Size(220, 46);
            this.btnDashboard.TabIndex = 0;
            this.btnDashboard.Text = "⌂   Tổng quan";
            this.btnDashboard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDashboard.UseVisualStyleBackColor = false;
            this.btnDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // btnPersonnel
            // 
            this.btnPersonnel.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnPersonnel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPersonnel.FlatAppearance.BorderSize = 0;
            this.btnPersonnel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPersonnel.ForeColor = System.Drawing.Color.White;
            this.btnPersonnel.Location = new System.Drawing.Point(3, 73);
            this.btnPersonnel.Name = "btnPersonnel";
            this.btnPersonnel.Padding = new System.Windows.Forms.Padding(14, 0, 8, 0);
            this.btnPersonnel.Size = new System.Drawing.Size(220, 46);
            this.btnPersonnel.TabIndex = 1;
            this.btnPersonnel.Text = "♟   Quản lý nhân sự";
            this.btnPersonnel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPersonnel.UseVisualStyleBackColor = false;
            this.btnPersonnel.Click += new System.EventHandler(this.btnPersonnel_Click);
            // 
            // btnRevenue
            // 
            this.btnRevenue.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnRevenue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRevenue.FlatAppearance.BorderSize = 0;
            this.btnRevenue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRevenue.ForeColor = System.Drawing.Color.White;
            this.btnRevenue.Location = new System.Drawing.Point(3, 125);
            this.btnRevenue.Name = "btnRevenue";
            this.btnRevenue.Padding = new System.Windows.Forms.Padding(14, 0, 8, 0);
            this.btnRevenue.Size = new System.Drawing.Size(220, 46);
            this.btnRevenue.TabIndex = 2;
            this.btnRevenue.Text = "▥   Quản lý doanh thu";
            this.btnRevenue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRevenue.UseVisualStyleBackColor = false;
            this.btnRevenue.Click += new System.EventHandler(this.btnRevenue_Click);
            // 
            // btnVehicleCards
            // 
            this.btnVehicleCards.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnVehicleCards.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVehicleCards.FlatAppearance.BorderSize = 0;
            this.btnVehicleCards.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVehicleCards.ForeColor = System.Drawing.Color.White;
            this.btnVehicleCards.Location = new System.Drawing.Point(3, 177);
            this.btnVehicleCards.Name = "btnVehicleCards";
            this.btnVehicleCards.Padding = new System.Windows.Forms.Padding(14, 0, 8, 0);
            this.btnVehicleCards.Size = new System.Drawing.Size(220, 46);
            this.btnVehicleCards.TabIndex = 3;
            this.btnVehicleCards.Text = "▰   Thẻ xe & loại xe";
            this.btnVehicleCards.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVehicleCards.UseVisualStyleBackColor = false;
            this.btnVehicleCards.Click += new System.EventHandler(this.btnVehicleCards_Click);
            // 
            // btnMonthlyTickets
            // 
            this.btnMonthlyTickets.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnMonthlyTickets.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMonthlyTickets.FlatAppearance.BorderSize = 0;
            this.btnMonthlyTickets.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMonthlyTickets.ForeColor = System.Drawing.Color.White;
            this.btnMonthlyTickets.Location = new System.Drawing.Point(3, 229);
            this.btnMonthlyTickets.Name = "btnMonthlyTickets";
            this.btnMonthlyTickets.Padding = new System.Windows.Forms.Padding(14, 0, 8, 0);
            this.btnMonthlyTickets.Size = new System.Drawing.Size(220, 46);
            this.btnMonthlyTickets.TabIndex = 4;
            this.btnMonthlyTickets.Text = "▣   Quản lý vé tháng";
            this.btnMonthlyTickets.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMonthlyTickets.UseVisualStyleBackColor = false;
            this.btnMonthlyTickets.Click += new System.EventHandler(this.btnMonthlyTickets_Click);
            // 
            // btnAccess
            // 
            this.btnAccess.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnAccess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAccess.FlatAppearance.BorderSize = 0;
            this.btnAccess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccess.ForeColor = System.Drawing.Color.White;
            this.btnAccess.Location = new System.Drawing.Point(3, 281);
            this.btnAccess.Name = "btnAccess";
            this.btnAccess.Padding = new System.Windows.Forms.Padding(14, 0, 8, 0);
            this.btnAccess.Size = new System.Drawing.Size(220, 46);
            this.btnAccess.TabIndex = 5;
            this.btnAccess.Text = "⇄   Quản lý xe vào ra";
            this.btnAccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAccess.UseVisualStyleBackColor = false;
            this.btnAccess.Click += new System.EventHandler(this.btnAccess_Click);
            // 
            // btnSystem
            // 
            this.btnSystem.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSystem.FlatAppearance.BorderSize = 0;
            this.btnSystem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSystem.ForeColor = System.Drawing.Color.White;
            this.btnSystem.Location = new System.Drawing.Point(3, 333);
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.Padding = new System.Windows.Forms.Padding(14, 0, 8, 0);
            this.btnSystem.Size = new System.Drawing.Size(220, 46);
            this.btnSystem.TabIndex = 6;
            this.btnSystem.Text = "⚙   Quản lý hệ thống";
            this.btnSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSystem.UseVisualStyleBackColor = false;
            this.btnSystem.Click += new System.EventHandler(this.btnSystem_Click);
            // 
            // treeMainMenu
            // 
            this.treeMainMenu.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.treeMainMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeMainMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMainMenu.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.treeMainMenu.Font = new System.Drawing.Font("Segoe UI Semibold", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeMainMenu.ForeColor = System.Drawing.Color.FromArgb(232, 241, 249);
            this.treeMainMenu.FullRowSelect = true;
            this.treeMainMenu.HideSelection = false;
            this.treeMainMenu.HotTracking = true;
            this.treeMainMenu.Indent = 18;
            this.treeMainMenu.ItemHeight = 39;
            this.treeMainMenu.Location = new System.Drawing.Point(14, 108);
            this.treeMainMenu.Name = "treeMainMenu";
            treeNode2.Name = "dashboard";
            treeNode2.Text = "Tổng quan";
            treeNode4.Name = "";
            treeNode4.Tag = "11";
            treeNode4.Text = "Thông tin nhân sự";
            treeNode5.Name = "personnel";
            treeNode5.Text = "Quản lý nhân sự";
            treeNode9.Name = "";
            treeNode9.Tag = "21";
            treeNode9.Text = "Thống kê doanh thu";
            treeNode20.Name = "";
            treeNode20.Tag = "21";
            treeNode20.Text = "Thống kê hóa đơn điện tử";
            treeNode10.Name = "";
            treeNode10.Tag = "22";
            treeNode10.Text = "CT tính tiền theo công văn";
            treeNode11.Name = "";
            treeNode11.Tag = "22";
            treeNode11.Text = "CT tính tiền tổng hợp";
            treeNode3.Name = "";
            treeNode3.Tag = "22";
            treeNode3.Text = "CT tính tiền lũy tuyến";
            treeNode12.Name = "revenue";
            treeNode12.Text = "Quản lý doanh thu";
            treeNode13.Name = "";
            treeNode13.Tag = "31";
            treeNode13.Text = "Quản lý loại xe";
            treeNode15.Name = "";
            treeNode15.Tag = "32";
            treeNode15.Text = "Quản lý thẻ xe";
            treeNode16.Name = "";
            treeNode16.Tag = "32";
            treeNode16.Text = "Import danh sách thẻ xe";
            treeNode1.Name = "cards";
            treeNode1.Text = "Thẻ xe & loại xe";
            treeNode26.Name = "";
            treeNode26.Tag = "42";
            treeNode26.Text = "Quản lý vé tháng";
            treeNode33.Name = "";
            treeNode33.Tag = "45";
            treeNode33.Text = "Quản lý vé theo công ty/căn hộ";
            treeNode34.Name = "";
            treeNode34.Tag = "45";
            treeNode34.Text = "Quản lý công ty";
            treeNode27.Name = "";
            treeNode27.Tag = "41";
            treeNode27.Text = "Xem nhật ký vé tháng";
            treeNode28.Name = "";
            treeNode28.Tag = "44";
            treeNode28.Text = "Mất thẻ tháng / Đổi mã thẻ";
            treeNode29.Name = "";
            treeNode29.Tag = "43";
            treeNode29.Text = "Gia hạn vé tháng";
            treeNode30.Name = "";
            treeNode30.Tag = "42";
            treeNode30.Text = "Import danh sách vé tháng";
            treeNode6.Name = "monthly";
            treeNode6.Text = "Quản lý vé tháng";
            treeNode35.Name = "";
            treeNode35.Tag = "62";
            treeNode35.Text = "Tra cứu vào ra";
            treeNode36.Name = "";
            treeNode36.Tag = "63";
            treeNode36.Text = "Tra cứu vào ra vé tháng";
            treeNode37.Name = "";
            treeNode37.Tag = "61";
            treeNode37.Text = "Chỉnh sửa thông tin ra vào";
            treeNode7.Name = "access";
            treeNode7.Text = "Quản lý xe vào ra";
            treeNode40.Name = "";
            treeNode40.Tag = "51";
            treeNode40.Text = "Cấu hình kết nối";
            treeNode41.Name = "";
            treeNode41.Tag = "51";
            treeNode41.Text = "Cấu hình hiển thị";
            treeNode42.Name = "";
            treeNode42.Tag = "55";
            treeNode42.Text = "Cấu hình hóa đơn";
            treeNode43.Name = "";
            treeNode43.Tag = "52";
            treeNode43.Text = "Quản lý thu tiền xe";
            treeNode39.Name = "";
            treeNode39.Tag = "53";
            treeNode39.Text = "Phân quyền truy cập";
            treeNode44.Name = "";
            treeNode44.Tag = "54";
            treeNode44.Text = "Nhật ký hệ thống";
            treeNode8.Name = "system";
            treeNode8.Text = "Quản lý hệ thống";
            this.treeMainMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode5,
            treeNode12,
            treeNode1,
            treeNode6,
            treeNode7,
            treeNode8});
            this.treeMainMenu.ShowLines = false;
            this.treeMainMenu.ShowRootLines = false;
            this.treeMainMenu.Size = new System.Drawing.Size(232, 588);
            this.treeMainMenu.TabIndex = 1;
            this.treeMainMenu.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeMainMenu_DrawNode);
            this.treeMainMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMainMenu_AfterSelect);
            this.treeMainMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeMainMenu_MouseDown);
            // 
            // pnlUserMenu
            // 
            this.pnlUserMenu.BackColor = System.Drawing.Color.FromArgb(13, 40, 70);
            this.pnlUserMenu.Controls.Add(this.btnSettings);
            this.pnlUserMenu.Controls.Add(this.btnChangePassword);
            this.pnlUserMenu.Controls.Add(this.lblVersion);
            this.pnlUserMenu.Controls.Add(this.lblUser);
            this.pnlUserMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlUserMenu.GradientEndColor = System.Drawing.Color.FromArgb(8, 29, 52);
            this.pnlUserMenu.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pnlUserMenu.GradientStartColor = System.Drawing.Color.FromArgb(17, 55, 94);
            this.pnlUserMenu.Location = new System.Drawing.Point(14, 696);
            this.pnlUserMenu.Name = "pnlUserMenu";
            this.pnlUserMenu.Padding = new System.Windows.Forms.Padding(8);
            this.pnlUserMenu.Size = new System.Drawing.Size(232, 54);
            this.pnlUserMenu.TabIndex = 3;
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(96, 165, 250);
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Font = new System.Drawing.Font("Segoe UI Symbol", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettings.ForeColor = System.Drawing.Color.White;
            this.btnSettings.Location = new System.Drawing.Point(8, 35);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(216, 0);
            this.btnSettings.TabIndex = 5;
            this.btnSettings.Text = "⚙   Cài đặt";
            this.btnSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnChangePassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangePassword.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnChangePassword.FlatAppearance.BorderSize = 0;
            this.btnChangePassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangePassword.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangePassword.ForeColor = System.Drawing.Color.White;
            this.btnChangePassword.Location = new System.Drawing.Point(8, 8);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(216, 38);
            this.btnChangePassword.TabIndex = 1;
            this.btnChangePassword.Text = "Đổi mật khẩu";
            this.btnChangePassword.UseVisualStyleBackColor = false;
            this.btnChangePassword.Visible = false;
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Segoe UI", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(191, 219, 244);
            this.lblVersion.Location = new System.Drawing.Point(8, 34);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(216, 24);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Phiên bản";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVersion.Visible = false;
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUser.Font = new System.Drawing.Font("Segoe UI Semibold", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(8, 8);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(216, 27);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "Xin chào, Quản trị viên";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUser.Visible = false;
            // 
            // pnlBrand
            // 
            this.pnlBrand.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.pnlBrand.Controls.Add(this.picLogo);
            this.pnlBrand.Controls.Add(this.lblBrandCaption);
            this.pnlBrand.Controls.Add(this.lblBrand);
            this.pnlBrand.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBrand.GradientEndColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.pnlBrand.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.pnlBrand.GradientStartColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.pnlBrand.Location = new System.Drawing.Point(14, 12);
            this.pnlBrand.Name = "pnlBrand";
            this.pnlBrand.Size = new System.Drawing.Size(232, 96);
            this.pnlBrand.TabIndex = 2;
            // 
            // picLogo
            // 
            this.picLogo.Image = global::LorveLio.Properties.Resources.mbk3;
            this.picLogo.Location = new System.Drawing.Point(10, 21);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(50, 50);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 3;
            this.picLogo.TabStop = false;
            // 
            // lblBrandCaption
            // 
            this.lblBrandCaption.AutoSize = true;
            this.lblBrandCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblBrandCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrandCaption.ForeColor = System.Drawing.Color.FromArgb(191, 219, 254);
            this.lblBrandCaption.Location = new System.Drawing.Point(74, 51);
            this.lblBrandCaption.Name = "lblBrandCaption";
            this.lblBrandCaption.Size = new System.Drawing.Size(140, 13);
            this.lblBrandCaption.TabIndex = 2;
            this.lblBrandCaption.Text = "PARKING MANAGEMENT";
            // 
            // lblBrand
            // 
            this.lblBrand.AutoSize = true;
            this.lblBrand.BackColor = System.Drawing.Color.Transparent;
            this.lblBrand.Font = new System.Drawing.Font("Segoe UI Semibold", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrand.ForeColor = System.Drawing.Color.White;
            this.lblBrand.Location = new System.Drawing.Point(72, 20);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.Size = new System.Drawing.Size(120, 28);
            this.lblBrand.TabIndex = 1;
            this.lblBrand.Text = "QualeTro";
            // 
            // btnLogout
            // 
            this.btnLogout.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnLogout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogout.FlatAppearance.BorderSize = 0;
            this.btnLogout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogout.ForeColor = System.Drawing.Color.White;
            this.btnLogout.Location = new System.Drawing.Point(0, 406);
            this.btnLogout.Margin = new System.Windows.Forms.Padding(0, 24, 0, 3);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Padding = new System.Windows.Forms.Padding(14, 0, 8, 0);
            this.btnLogout.Size = new System.Drawing.Size(220, 46);
            this.btnLogout.TabIndex = 7;
            this.btnLogout.Text = "×   Đăng xuất";
            this.btnLogout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLogout.UseVisualStyleBackColor = false;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.pnlHeader.Controls.Add(this.lblCardReaderStatus);
            this.pnlHeader.Controls.Add(this.lblPageDescription);
            this.pnlHeader.Controls.Add(this.lblPageTitle);
            this.pnlHeader.Controls.Add(this.btnToggleSidebar);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.GradientEndColor = System.Drawing.Color.FromArgb(17, 61, 110);
            this.pnlHeader.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.pnlHeader.GradientStartColor = System.Drawing.Color.FromArgb(38, 112, 190);
            this.pnlHeader.Location = new System.Drawing.Point(260, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1106, 88);
            this.pnlHeader.TabIndex = 1;
            this.pnlHeader.SizeChanged += new System.EventHandler(this.Header_SizeChanged);
            // 
            // lblCardReaderStatus
            // 
            this.lblCardReaderStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblCardReaderStatus.AccessibleName = "Trạng thái đầu đọc thẻ";
            this.lblCardReaderStatus.AutoEllipsis = true;
            this.lblCardReaderStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCardReaderStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCardReaderStatus.ForeColor = System.Drawing.Color.FromArgb(232, 241, 249);
            this.lblCardReaderStatus.Location = new System.Drawing.Point(776, 48);
            this.lblCardReaderStatus.Name = "lblCardReaderStatus";
            this.lblCardReaderStatus.Size = new System.Drawing.Size(300, 22);
            this.lblCardReaderStatus.TabIndex = 1;
            this.lblCardReaderStatus.Text = "● Đầu đọc chưa khởi tạo";
            this.lblCardReaderStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCardReaderStatus.TextChanged += new System.EventHandler(this.HeaderStatus_TextChanged);
            // 
            // lblPageDescription
            // 
            this.lblPageDescription.AutoSize = true;
            this.lblPageDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblPageDescription.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPageDescription.ForeColor = System.Drawing.Color.FromArgb(232, 241, 249);
            this.lblPageDescription.Location = new System.Drawing.Point(78, 53);
            this.lblPageDescription.Name = "lblPageDescription";
            this.lblPageDescription.Size = new System.Drawing.Size(223, 19);
            this.lblPageDescription.TabIndex = 2;
            this.lblPageDescription.Text = "Trung tâm quản trị hệ thống bãi xe";
            // 
            // lblPageTitle
            // 
            this.lblPageTitle.AutoSize = true;
            this.lblPageTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblPageTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPageTitle.ForeColor = System.Drawing.Color.White;
            this.lblPageTitle.Location = new System.Drawing.Point(76, 12);
            this.lblPageTitle.Name = "lblPageTitle";
            this.lblPageTitle.Size = new System.Drawing.Size(131, 32);
            this.lblPageTitle.TabIndex = 3;
            this.lblPageTitle.Text = "Tổng quan";
            // 
            // btnToggleSidebar
            // 
            this.btnToggleSidebar.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnToggleSidebar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnToggleSidebar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(96, 165, 250);
            this.btnToggleSidebar.FlatAppearance.BorderSize = 0;
            this.btnToggleSidebar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnToggleSidebar.Font = new System.Drawing.Font("Segoe UI Symbol", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnToggleSidebar.ForeColor = System.Drawing.Color.White;
            this.btnToggleSidebar.Location = new System.Drawing.Point(14, 22);
            this.btnToggleSidebar.Name = "btnToggleSidebar";
            this.btnToggleSidebar.Size = new System.Drawing.Size(46, 44);
            this.btnToggleSidebar.TabIndex = 4;
            this.btnToggleSidebar.Text = "☰";
            this.btnToggleSidebar.UseVisualStyleBackColor = false;
            this.btnToggleSidebar.Click += new System.EventHandler(this.btnToggleSidebar_Click);
            // 
            // settingsMenu
            // 
            this.settingsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTheme,
            this.menuChangePassword,
            this.menuUserInfo,
            this.menuVersion,
            this.menuSeparator,
            this.menuLogout});
            this.settingsMenu.Name = "settingsMenu";
            this.settingsMenu.Size = new System.Drawing.Size(191, 120);
            // 
            // menuTheme
            // 
            this.menuTheme.Name = "menuTheme";
            this.menuTheme.Size = new System.Drawing.Size(190, 22);
            this.menuTheme.Text = "Cấu hình giao diện";
            this.menuTheme.Click += new System.EventHandler(this.menuTheme_Click);
            // 
            // menuChangePassword
            // 
            this.menuChangePassword.Name = "menuChangePassword";
            this.menuChangePassword.Size = new System.Drawing.Size(190, 22);
            this.menuChangePassword.Text = "Đổi mật khẩu";
            this.menuChangePassword.Click += new System.EventHandler(this.menuChangePassword_Click);
            // 
            // menuUserInfo
            // 
            this.menuUserInfo.Name = "menuUserInfo";
            this.menuUserInfo.Size = new System.Drawing.Size(190, 22);
            this.menuUserInfo.Text = "Thông tin người dùng";
            this.menuUserInfo.Click += new System.EventHandler(this.menuUserInfo_Click);
            // 
            // menuVersion
            // 
            this.menuVersion.Name = "menuVersion";
            this.menuVersion.Size = new System.Drawing.Size(190, 22);
            this.menuVersion.Text = "Thông tin phiên bản";
            this.menuVersion.Click += new System.EventHandler(this.menuVersion_Click);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "menuSeparator";
            this.menuSeparator.Size = new System.Drawing.Size(187, 6);
            // 
            // menuLogout
            // 
            this.menuLogout.Name = "menuLogout";
            this.menuLogout.Size = new System.Drawing.Size(190, 22);
            this.menuLogout.Text = "Đăng xuất";
            this.menuLogout.Click += new System.EventHandler(this.menuLogout_Click);
            // 
            // mainTabs
            // 
            this.mainTabs.Controls.Add(this.tabDashboard);
            this.mainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabs.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.mainTabs.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainTabs.ItemSize = new System.Drawing.Size(0, 36);
            this.mainTabs.Location = new System.Drawing.Point(260, 88);
            this.mainTabs.Name = "mainTabs";
            this.mainTabs.Padding = new System.Drawing.Point(40, 4);
            this.mainTabs.SelectedIndex = 0;
            this.mainTabs.Size = new System.Drawing.Size(1106, 680);
            this.mainTabs.SizeMode = System.Windows.Forms.TabSizeMode.Normal;
            this.mainTabs.TabIndex = 0;
            this.mainTabs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mainTabs_DrawItem);
            this.mainTabs.SelectedIndexChanged += new System.EventHandler(this.mainTabs_SelectedIndexChanged);
            this.mainTabs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainTabs_MouseDown);
            // 
            // tabDashboard
            // 
            this.tabDashboard.BackColor = System.Drawing.Color.White;
            this.tabDashboard.Controls.Add(this.dashboardControl);
            this.tabDashboard.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tabDashboard.Location = new System.Drawing.Point(4, 40);
            this.tabDashboard.Name = "tabDashboard";
            this.tabDashboard.Size = new System.Drawing.Size(1098, 636);
            this.tabDashboard.TabIndex = 0;
            this.tabDashboard.Text = "Tổng quan";
            // 
            // dashboardControl
            // 
            this.dashboardControl.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.dashboardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardControl.Font = new System.Drawing.Font("Segoe UI", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dashboardControl.Location = new System.Drawing.Point(0, 0);
            this.dashboardControl.Name = "dashboardControl";
            this.dashboardControl.Size = new System.Drawing.Size(1098, 636);
            this.dashboardControl.TabIndex = 0;
            // 
            // dashboardFlow
            // 
            this.dashboardFlow.AutoScroll = true;
            this.dashboardFlow.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.dashboardFlow.Controls.Add(this.pnlWelcome);
            this.dashboardFlow.Controls.Add(this.cardPersonnel);
            this.dashboardFlow.Controls.Add(this.cardRevenue);
            this.dashboardFlow.Controls.Add(this.cardVehicleCards);
            this.dashboardFlow.Controls.Add(this.cardMonthlyTickets);
            this.dashboardFlow.Controls.Add(this.cardAccess);
            this.dashboardFlow.Controls.Add(this.cardSystem);
            this.dashboardFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardFlow.Location = new System.Drawing.Point(0, 0);
            this.dashboardFlow.Name = "dashboardFlow";
            this.dashboardFlow.Padding = new System.Windows.Forms.Padding(24);
            this.dashboardFlow.Size = new System.Drawing.Size(1098, 638);
            this.dashboardFlow.TabIndex = 0;
            // 
            // pnlWelcome
            // 
            this.pnlWelcome.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.pnlWelcome.Controls.Add(this.label1);
            this.pnlWelcome.Controls.Add(this.lblWelcomeTitle);
            this.pnlWelcome.Location = new System.Drawing.Point(24, 24);
            this.pnlWelcome.Margin = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.pnlWelcome.Name = "pnlWelcome";
            this.pnlWelcome.Size = new System.Drawing.Size(980, 142);
            this.pnlWelcome.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(21, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(266, 30);
            this.label1.TabIndex = 4;
            this.label1.Text = "PARKING MANAGEMENT";
            // 
            // lblWelcomeTitle
            // 
            this.lblWelcomeTitle.Font = new System.Drawing.Font("Segoe UI", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelcomeTitle.ForeColor = System.Drawing.Color.Black;
            this.lblWelcomeTitle.Location = new System.Drawing.Point(16, 31);
            this.lblWelcomeTitle.Name = "lblWelcomeTitle";
            this.lblWelcomeTitle.Size = new System.Drawing.Size(634, 52);
            this.lblWelcomeTitle.TabIndex = 1;
            this.lblWelcomeTitle.Text = "QualeTro";
            // 
            // cardPersonnel
            // 
            this.cardPersonnel.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.cardPersonnel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cardPersonnel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.cardPersonnel.FlatAppearance.BorderSize = 0;
            this.cardPersonnel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cardPersonnel.ForeColor = System.Drawing.Color.White;
            this.cardPersonnel.Location = new System.Drawing.Point(24, 184);
            this.cardPersonnel.Margin = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.cardPersonnel.Name = "cardPersonnel";
            this.cardPersonnel.Padding = new System.Windows.Forms.Padding(18);
            this.cardPersonnel.Size = new System.Drawing.Size(316, 150);
            this.cardPersonnel.TabIndex = 1;
            this.cardPersonnel.Text = "01\r\nNHÂN SỰ\r\nHồ sơ nhân viên và chấm công";
            this.cardPersonnel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cardPersonnel.UseVisualStyleBackColor = false;
            this.cardPersonnel.Click += new System.EventHandler(this.btnPersonnel_Click);
            // 
            // cardRevenue
            // 
            this.cardRevenue.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.cardRevenue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cardRevenue.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.cardRevenue.FlatAppearance.BorderSize = 0;
            this.cardRevenue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cardRevenue.ForeColor = System.Drawing.Color.White;
            this.cardRevenue.Location = new System.Drawing.Point(358, 184);
            this.cardRevenue.Margin = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.cardRevenue.Name = "cardRevenue";
            this.cardRevenue.Padding = new System.Windows.Forms.Padding(18);
            this.cardRevenue.Size = new System.Drawing.Size(316, 150);
            this.cardRevenue.TabIndex = 2;
            this.cardRevenue.Text = "02\r\nDOANH THU\r\nThống kê và công thức tính tiền";
            this.cardRevenue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cardRevenue.UseVisualStyleBackColor = false;
            this.cardRevenue.Click += new System.EventHandler(this.btnRevenue_Click);
            // 
            // cardVehicleCards
            // 
            this.cardVehicleCards.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.cardVehicleCards.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cardVehicleCards.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.cardVehicleCards.FlatAppearance.BorderSize = 0;
            this.cardVehicleCards.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cardVehicleCards.ForeColor = System.Drawing.Color.White;
            this.cardVehicleCards.Location = new System.Drawing.Point(692, 184);
            this.cardVehicleCards.Margin = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.cardVehicleCards.Name = "cardVehicleCards";
            this.cardVehicleCards.Padding = new System.Windows.Forms.Padding(18);
            this.cardVehicleCards.Size = new System.Drawing.Size(316, 150);
            this.cardVehicleCards.TabIndex = 3;
            this.cardVehicleCards.Text = "03\r\nTHẺ XE\r\nLoại xe, thẻ xe và kích hoạt";
            this.cardVehicleCards.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cardVehicleCards.UseVisualStyleBackColor = false;
            this.cardVehicleCards.Click += new System.EventHandler(this.btnVehicleCards_Click);
            // 
            // cardMonthlyTickets
            // 
            this.cardMonthlyTickets.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.cardMonthlyTickets.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cardMonthlyTickets.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.cardMonthlyTickets.FlatAppearance.BorderSize = 0;
            this.cardMonthlyTickets.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cardMonthlyTickets.ForeColor = System.Drawing.Color.White;
            this.cardMonthlyTickets.Location = new System.Drawing.Point(24, 352);
            this.cardMonthlyTickets.Margin = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.cardMonthlyTickets.Name = "cardMonthlyTickets";
            this.cardMonthlyTickets.Padding = new System.Windows.Forms.Padding(18);
            this.cardMonthlyTickets.Size = new System.Drawing.Size(316, 150);
            this.cardMonthlyTickets.TabIndex = 4;
            this.cardMonthlyTickets.Text = "04\r\nVÉ THÁNG\r\nĐăng ký, gia hạn và nhật ký";
            this.cardMonthlyTickets.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cardMonthlyTickets.UseVisualStyleBackColor = false;
            this.cardMonthlyTickets.Click += new System.EventHandler(this.btnMonthlyTickets_Click);
            // 
            // cardAccess
            // 
            this.cardAccess.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.cardAccess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cardAccess.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.cardAccess.FlatAppearance.BorderSize = 0;
            this.cardAccess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cardAccess.ForeColor = System.Drawing.Color.White;
            this.cardAccess.Location = new System.Drawing.Point(358, 352);
            this.cardAccess.Margin = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.cardAccess.Name = "cardAccess";
            this.cardAccess.Padding = new System.Windows.Forms.Padding(18);
            this.cardAccess.Size = new System.Drawing.Size(316, 150);
            this.cardAccess.TabIndex = 5;
            this.cardAccess.Text = "05\r\nXE VÀO RA\r\nTra cứu và thiết lập kiểm soát";
            this.cardAccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cardAccess.UseVisualStyleBackColor = false;
            this.cardAccess.Click += new System.EventHandler(this.btnAccess_Click);
            // 
            // cardSystem
            // 
            this.cardSystem.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.cardSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cardSystem.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.cardSystem.FlatAppearance.BorderSize = 0;
            this.cardSystem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cardSystem.ForeColor = System.Drawing.Color.White;
            this.cardSystem.Location = new System.Drawing.Point(692, 352);
            this.cardSystem.Margin = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.cardSystem.Name = "cardSystem";
            this.cardSystem.Padding = new System.Windows.Forms.Padding(18);
            this.cardSystem.Size = new System.Drawing.Size(316, 150);
            this.cardSystem.TabIndex = 6;
            this.cardSystem.Text = "06\r\nHỆ THỐNG\r\nCấu hình, phân quyền, nhật ký";
            this.cardSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cardSystem.UseVisualStyleBackColor = false;
            this.cardSystem.Click += new System.EventHandler(this.btnSystem_Click);
            // 
            // ModernMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(232, 241, 250);
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.mainTabs);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlSidebar);
            this.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1100, 620);
            this.Name = "ModernMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QualeTro Admin";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.ModernMainForm_Resize);
            this.pnlSidebar.ResumeLayout(false);
            this.navFlow.ResumeLayout(false);
            this.pnlUserMenu.ResumeLayout(false);
            this.pnlBrand.ResumeLayout(false);
            this.pnlBrand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.settingsMenu.ResumeLayout(false);
            this.mainTabs.ResumeLayout(false);
            this.tabDashboard.ResumeLayout(false);
            this.dashboardFlow.ResumeLayout(false);
            this.pnlWelcome.ResumeLayout(false);
            this.pnlWelcome.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
