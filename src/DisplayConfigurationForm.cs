/*
 * Loads one SetCard settings record into the controls and, on save, builds a new SetCard from
 * them. The constructor wires the handlers and then calls LoadConfiguration. SelectLogo swaps the
 * picture and sets logoChanged, which SaveConfiguration reads to decide whether to store the image
 * before updating the record. All values travel as strings: pricing kind codes "0" to "3", flags
 * as "True"/"False", and numbers that pass through Number, which turns bad text into 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class DisplayConfigurationForm : LegacyFeatureFormBase
    {
        private readonly UserCar currentUser;
        /// <summary>
        /// True only after an image is picked from disk, and reset after a load and after a
        /// successful save, so an unchanged logo is not written again.
        /// </summary>
        private bool logoChanged;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel29;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox tbTitleReport;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.PictureBox qlLogo;
        private System.Windows.Forms.GroupBox gbGioiHanBCDthu;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSoNgayGH;
        private System.Windows.Forms.RadioButton rkGioiHanBC;
        private System.Windows.Forms.RadioButton rGioiHanBC;
        private System.Windows.Forms.CheckBox cbNVLuuMatThe;
        private System.Windows.Forms.CheckBox cbNVTKDoanhThu;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton cbTinhTienVL;
        private System.Windows.Forms.RadioButton cbCanhBaoHH;
        private DevComponents.DotNetBar.ButtonX btLuu;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox tbNightLimit;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbLimit;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbTicketSpace;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbTotalSpace;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbTienMatThe;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton rbtn_Free;
        private System.Windows.Forms.RadioButton rbtn_EvleVan;
        private System.Windows.Forms.RadioButton rbtn_Normal;
        private System.Windows.Forms.TextBox lblTitle;
        private DevComponents.DotNetBar.TabItem tabItem8;

        public DisplayConfigurationForm()
            : this(null)
        {
        }

        public DisplayConfigurationForm(UserCar user)
        {
            // Without a user, a new UserCar holding only the logger's current name is used, so
            // currentUser is never null when the record is updated.
            currentUser = user ?? new UserCar { NameUser = UserActivityLogger.CurrentUserName };
            InitializeComponent();
            // In the designer, stop after InitializeComponent so no handlers are wired and no
            // settings are read.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return;
            }

            ConfigureDesignerFeature("Cấu hình hiển thị", "tabControlPanel29");
            btLuu.Click += SaveConfiguration;
            // Keeps the day-limit group in step with the revenue checkbox while the user edits.
            cbNVTKDoanhThu.CheckedChanged += (s, e) => gbGioiHanBCDthu.Enabled = cbNVTKDoanhThu.Checked;
            qlLogo.MouseClick += SelectLogo;
            LoadConfiguration();
        }

        private void LoadConfiguration()
        {
            SetCard card = SetCardProcess.getSetCard();
            // With no stored record, the designer defaults stay on screen.
            if (card == null)
            {
                return;
            }

            lblTitle.Text = card.Title;
            rbtn_Free.Checked = card.Kind == "0";
            rbtn_EvleVan.Checked = card.Kind == "1";
            rbtn_Normal.Checked = card.Kind == "2";
            // Any other Kind, including null, selects radioButton1, which SaveConfiguration writes
            // back as "3".
            radioButton1.Checked = card.Kind != "0" && card.Kind != "1" && card.Kind != "2";

            // Inverted flag: a stored false checks cbCanhBaoHH; anything else only unchecks it.
            cbCanhBaoHH.Checked = IsFalse(card.IsGetMoneyTicket);
            // Permissions default to granted: only "false" or "0" clears them, so null or empty
            // text checks the box.
            cbNVLuuMatThe.Checked = !IsFalse(card.IsEmSaveLostTicket);
            cbNVTKDoanhThu.Checked = !IsFalse(card.IsSeeReport);
            // Set directly because assigning Checked its current value raises no CheckedChanged
            // event.
            gbGioiHanBCDthu.Enabled = cbNVTKDoanhThu.Checked;

            // A count of 1 or less, or unparsable text, means no limit: "7" checks rGioiHanBC and
            // shows 7, while "1" checks rkGioiHanBC and leaves the box empty.
            int numberOfDay = Number(card.NumberOfDay);
            rGioiHanBC.Checked = numberOfDay > 1;
            rkGioiHanBC.Checked = numberOfDay <= 1;
            tbSoNgayGH.Text = numberOfDay > 1 ? numberOfDay.ToString() : string.Empty;
            tbTienMatThe.Text = Number(card.LostCard).ToString();
            tbTotalSpace.Text = Number(card.TotalSpace).ToString();
            tbTicketSpace.Text = Number(card.TicketSpace).ToString();
            tbLimit.Text = Number(card.TicketLimit).ToString();
            tbNightLimit.Text = Number(card.NightLitmit).ToString();
            tbTitleReport.Text = card.TitleReport ?? string.Empty;

            try
            {
                Image logo = string.IsNullOrWhiteSpace(card.Logo) ? null : SaveDb.ShowTicketImages("HinhLogo", card.Logo);
                // The PictureBox gets its own Bitmap built from the loaded image, and any failure
                // while loading simply shows no logo.
                qlLogo.Image = logo == null ? null : new Bitmap(logo);
            }
            catch
            {
                qlLogo.Image = null;
            }

            // Reset after loading so that only a later pick marks the logo for saving.
            logoChanged = false;
        }

        private void SelectLogo(object sender, MouseEventArgs e)
        {
            // Middle and extra mouse buttons are ignored.
            if (e.Button != MouseButtons.Right && e.Button != MouseButtons.Left)
            {
                return;
            }

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Tệp ảnh|*.jpg;*.jpeg;*.png;*.bmp";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // The source image is disposed once it has been copied, so the chosen file is not
                // kept locked.
                try
                {
                    using (Image source = Image.FromFile(dialog.FileName))
                    {
                        qlLogo.Image = new Bitmap(source);
                    }
                }
                catch
                {
                    return;
                }

                logoChanged = true;
            }
        }

        private void SaveConfiguration(object sender, EventArgs e)
        {
            SetCard card = new SetCard();
            card.Title = lblTitle.Text.Trim();
            // The first checked radio button wins, and "3" is used when none of the first three is
            // checked.
            card.Kind = rbtn_Free.Checked ? "0" : rbtn_EvleVan.Checked ? "1" : rbtn_Normal.Checked ? "2" : "3";
            // Inverse of the load rule: checking cbCanhBaoHH stores "False".
            card.IsGetMoneyTicket = cbCanhBaoHH.Checked ? "False" : "True";
            card.IsEmSaveLostTicket = cbNVLuuMatThe.Checked ? "True" : "False";
            card.IsSeeReport = cbNVTKDoanhThu.Checked ? "True" : "False";
            int numberOfDay = Number(tbSoNgayGH.Text);
            // A limit is stored only when rGioiHanBC is chosen and the count is above 1: "30"
            // stores "30", while "1" or "abc" stores "0".
            card.NumberOfDay = rkGioiHanBC.Checked || numberOfDay <= 1 ? "0" : numberOfDay.ToString();
            card.LostCard = Number(tbTienMatThe.Text).ToString();
            card.TotalSpace = Number(tbTotalSpace.Text).ToString();
            card.TicketSpace = Number(tbTicketSpace.Text).ToString();
            card.TicketLimit = Number(tbLimit.Text).ToString();
            card.NightLitmit = Number(tbNightLimit.Text).ToString();
            card.TitleReport = tbTitleReport.Text.Trim();
            // The image is always stored under the fixed name "Logo", and an empty name marks that
            // there is no logo.
            card.Logo = qlLogo.Image == null ? string.Empty : "Logo";

            // The image is written before the record, so if the update fails the image stays
            // stored and logoChanged stays true for the next save.
            if (logoChanged && qlLogo.Image != null)
            {
                using (Bitmap logo = new Bitmap(qlLogo.Image))
                {
                    SaveDb.SaveTicketImages("HinhLogo", card.Logo, logo);
                }
            }

            // On failure, logoChanged and the activity log are left untouched.
            if (!SetCardProcess.updateSetCard(card, currentUser))
            {
                MessageBox.Show(this, "Không thể lưu cấu hình.", "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            logoChanged = false;
            UserActivityLogger.Write("Lưu cấu hình", "Cấu hình hiển thị", "Đã cập nhật cấu hình vận hành và hiển thị");
            MessageBox.Show(this, "Cập nhật thành công.", "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static bool IsFalse(string value)
        {
            // "false" in any letter case, or "0", counts as false; null, empty and all other text
            // count as true.
            return string.Equals(value, "false", StringComparison.OrdinalIgnoreCase) || value == "0";
        }

        private static int Number(string value)
        {
            int number;
            // Empty, null, non-numeric or out-of-range text gives 0, so "12a" is saved as "0".
            return int.TryParse(value, out number) ? number : 0;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the tab item created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
