/*
 * Edits a colour and typography theme in a form and shows the result on a mock screen before
 * anything is saved. The ten colour swatch buttons, the font combo box and the four size boxes
 * hold the working theme: ReadSettings builds a ThemeSettings from them and LoadSettingsToControls
 * writes one back, so presets, imports, undo and the contrast fixer all work by loading a settings
 * object into the controls. Each user edit runs MarkAsCustom and then RefreshPreview, which
 * repaints the preview and rechecks contrast. The shared updatingControls flag keeps handlers
 * quiet while code sets controls, and savedSettings holds the last applied theme for Undo and
 * Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class ThemeConfigurationForm : Form
    {
        /// <summary>
        /// May be null. A null user gets no personal save entry and counts as an administrator in
        /// IsAdministrator, so saving then goes to the system default.
        /// </summary>
        private readonly UserCar currentUser;
        /// <summary>
        /// Snapshot of the last applied theme. It is set in the constructor and after each
        /// successful Apply, and it is the target of Undo and Cancel. It is always a clone, so
        /// later edits to a settings object never change it.
        /// </summary>
        private ModernTheme.ThemeSettings savedSettings;
        /// <summary>
        /// Palette in use before high contrast was switched on, restored when the box is cleared.
        /// It is null when no snapshot exists, and restoring then falls back to the defaults.
        /// </summary>
        private ModernTheme.ThemeSettings settingsBeforeHighContrast;
        /// <summary>
        /// Set while code assigns control values so that SelectedIndexChanged, ValueChanged and
        /// CheckedChanged handlers return at once. Without it, loading one settings object would
        /// fire MarkAsCustom and preview updates for every control. It is a plain flag, not a
        /// counter, so code that sets it must not rely on an outer caller's value surviving.
        /// </summary>
        private bool updatingControls;
        /// <summary>
        /// Mirrors chkAdvanced. UpdateResponsivePreviewLayout reads it to pick the grid height and
        /// description visibility.
        /// </summary>
        private bool advancedMode;
        /// <summary>
        /// Fonts made by SetPreviewFont that a preview control still holds. Each one is disposed
        /// when its control gets a new font, and any left are disposed with the form.
        /// </summary>
        private readonly List<Font> previewFonts = new List<Font>();

        private System.ComponentModel.IContainer components = null;
        private Panel pnlRoot;
        private Label lblIntro;
        private Panel pnlQuickSettings;
        private FlowLayoutPanel quickRowPrimary;
        private Label lblPreset;
        private ComboBox cboPreset;
        private Label lblDisplayScale;
        private ComboBox cboDisplayScale;
        private Label lblDensity;
        private ComboBox cboDensity;
        private Label lblSaveScope;
        private ComboBox cboSaveScope;
        private FlowLayoutPanel quickRowSecondary;
        private Button btnBrandColor;
        private CheckBox chkHighContrast;
        private CheckBox chkAdvanced;
        private Button btnAutoContrast;
        private Label lblContrastStatus;
        private TableLayoutPanel layoutMain;
        private GroupBox grpTypography;
        private GroupBox grpColors;
        private Label lblFontFamily;
        private ComboBox cboFontFamily;
        private Label lblBaseFontSize;
        private NumericUpDown numBaseFontSize;
        private Label lblButtonFontSize;
        private NumericUpDown numButtonFontSize;
        private Label lblTitleFontSize;
        private NumericUpDown numTitleFontSize;
        private Label lblMetricFontSize;
        private NumericUpDown numMetricFontSize;
        private TableLayoutPanel colorLayout;
        private Label lblPrimaryColor;
        private Button btnPrimaryColor;
        private Label lblPrimaryBrightColor;
        private Button btnPrimaryBrightColor;
        private Label lblPrimaryDarkColor;
        private Button btnPrimaryDarkColor;
        private Label lblAccentColor;
        private Button btnAccentColor;
        private Label lblCanvasColor;
        private Button btnCanvasColor;
        private Label lblSurfaceColor;
        private Button btnSurfaceColor;
        private Label lblBorderColor;
        private Button btnBorderColor;
        private Label lblTextColor;
        private Button btnTextColor;
        private Label lblDangerColor;
        private Button btnDangerColor;
        private Label lblButtonTextColor;
        private Button btnButtonTextColor;
        private GroupBox grpPreview;
        private Panel pnlPreviewHeader;
        private Panel pnlPreviewSidebar;
        private Label lblPreviewTitle;
        private Label lblPreviewText;
        private Label lblPreviewMenu;
        private Button btnPreview;
        private Panel pnlPreviewContent;
        private Label lblPreviewDescription;
        private Panel pnlPreviewGrid;
        private Label lblPreviewGridHeader;
        private Label lblPreviewGridRow;
        private Label lblPreviewMetric;
        private Panel pnlPreviewTabs;
        private Label lblPreviewTabNormal;
        private Label lblPreviewTabSelected;
        private Label lblPreviewFontInfo;
        private FlowLayoutPanel pnlPreviewButtons;
        private Button btnPreviewPrimary;
        private Button btnPreviewDanger;
        private Panel pnlActions;
        private Button btnReset;
        private Button btnApply;
        private FlowLayoutPanel actionFlow;
        private Button btnUndo;
        private Button btnImport;
        private Button btnExport;
        private Button btnCancelChanges;

        /// <summary>
        /// Chains with a null user, which gives the administrator behaviour described in
        /// IsAdministrator.
        /// </summary>
        public ThemeConfigurationForm() : this(null)
        {
        }

        /// <summary>
        /// The designer-time check returns before any theme or font work, so the forms designer
        /// only builds the controls. Font families must be loaded before LoadSettingsToControls
        /// selects one, and savedSettings is cloned from the current theme so Undo has a baseline
        /// from the start.
        /// </summary>
        public ThemeConfigurationForm(UserCar user)
        {
            currentUser = user;
            InitializeComponent();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            InitializeSaveScopeOptions();
            WirePreviewEvents();
            LoadFontFamilies();
            savedSettings = ModernTheme.CloneSettings(ModernTheme.GetSettings());
            ModernTheme.Apply(this);
            LoadSettingsToControls(savedSettings);
            SetAdvancedMode(false);
            UpdatePreview();
            UpdateResponsivePreviewLayout();
        }

        /// <summary>
        /// Fills the scope list with the personal entry first, when a user exists, then the system
        /// default for administrators. Index 0 is selected, so a signed-in user defaults to a
        /// personal save. btnApply_Click tells the scopes apart by the system entry's text prefix,
        /// so the two strings must stay in step.
        /// </summary>
        private void InitializeSaveScopeOptions()
        {
            cboSaveScope.Items.Clear();
            if (currentUser != null)
                cboSaveScope.Items.Add("Cá nhân — " + currentUser.Account);
            if (IsAdministrator())
                cboSaveScope.Items.Add("Mặc định hệ thống");
            // Makes sure the list has at least one entry before index 0 is selected.
            if (cboSaveScope.Items.Count == 0)
                cboSaveScope.Items.Add("Mặc định hệ thống");
            cboSaveScope.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns true for a null user. Otherwise it returns true when IdFunct is "Ad", or when
        /// Account or NameUser is "admin", all compared without regard to case.
        /// </summary>
        private bool IsAdministrator()
        {
            return currentUser == null
                || string.Equals(currentUser.IdFunct, "Ad", StringComparison.OrdinalIgnoreCase)
                || string.Equals(currentUser.Account, "admin", StringComparison.OrdinalIgnoreCase)
                || string.Equals(currentUser.NameUser, "admin", StringComparison.OrdinalIgnoreCase);
        }

        private void LoadFontFamilies()
        {
            // The using block disposes the font collection once the family names have been copied
            // into plain strings.
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                // Names that differ only by case are collapsed, then sorted by the current
                // culture. The DropDownList combo box can only select items held in this list,
                // apart from the one LoadSettingsToControls may add.
                string[] familyNames = fonts.Families
                    .Select(f => f.Name)
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .OrderBy(name => name, StringComparer.CurrentCultureIgnoreCase)
                    .ToArray();
                cboFontFamily.Items.Clear();
                cboFontFamily.Items.AddRange(familyNames);
            }
        }

        /// <summary>
        /// The designer already attaches these same handlers. Removing each one before adding it
        /// leaves exactly one subscription per event, so a click or value change never runs its
        /// handler twice.
        /// </summary>
        private void WirePreviewEvents()
        {
            Button[] colorButtons = new[]
            {
                btnPrimaryColor, btnPrimaryBrightColor, btnPrimaryDarkColor, btnAccentColor,
                btnCanvasColor, btnSurfaceColor, btnBorderColor, btnTextColor, btnDangerColor,
                btnButtonTextColor
            };
            foreach (Button button in colorButtons)
            {
                // Skips any swatch that has not been created.
                if (button == null) continue;
                button.Click -= ColorButton_Click;
                button.Click += ColorButton_Click;
            }

            cboFontFamily.SelectedIndexChanged -= NumericValueChanged;
            cboFontFamily.SelectedIndexChanged += NumericValueChanged;
            numBaseFontSize.ValueChanged -= NumericValueChanged;
            numBaseFontSize.ValueChanged += NumericValueChanged;
            numButtonFontSize.ValueChanged -= NumericValueChanged;
            numButtonFontSize.ValueChanged += NumericValueChanged;
            numTitleFontSize.ValueChanged -= NumericValueChanged;
            numTitleFontSize.ValueChanged += NumericValueChanged;
            numMetricFontSize.ValueChanged -= NumericValueChanged;
            numMetricFontSize.ValueChanged += NumericValueChanged;
        }

        /// <summary>
        /// Reloads the controls from the global theme instead of from a given settings object.
        /// </summary>
        private void LoadSettingsToControls()
        {
            LoadSettingsToControls(ModernTheme.GetSettings());
        }

        private void LoadSettingsToControls(ModernTheme.ThemeSettings settings)
        {
            // A null settings object falls back to the defaults, so callers may pass an unloaded
            // import or a missing snapshot.
            if (settings == null)
                settings = ModernTheme.CreateDefaultSettings();

            updatingControls = true;
            try
            {
                // A DropDownList combo box ignores a SelectedItem that is not in its list. A
                // stored family that is not installed is therefore added first, or the selection
                // would fail without notice.
                if (!cboFontFamily.Items.Contains(settings.FontFamily))
                    cboFontFamily.Items.Add(settings.FontFamily);
                cboFontFamily.SelectedItem = settings.FontFamily;
                // Values are clamped to each control's range, because NumericUpDown throws when
                // Value falls outside Minimum and Maximum.
                numBaseFontSize.Value = ToDecimal(settings.BaseFontSize, numBaseFontSize);
                numButtonFontSize.Value = ToDecimal(settings.ButtonFontSize, numButtonFontSize);
                numTitleFontSize.Value = ToDecimal(settings.TitleFontSize, numTitleFontSize);
                numMetricFontSize.Value = ToDecimal(settings.MetricFontSize, numMetricFontSize);

                SetColor(btnPrimaryColor, settings.Primary);
                SetColor(btnPrimaryBrightColor, settings.PrimaryBright);
                SetColor(btnPrimaryDarkColor, settings.PrimaryDark);
                SetColor(btnAccentColor, settings.Accent);
                SetColor(btnCanvasColor, settings.Canvas);
                SetColor(btnSurfaceColor, settings.Surface);
                SetColor(btnBorderColor, settings.Border);
                SetColor(btnTextColor, settings.Text);
                SetColor(btnDangerColor, settings.Danger);
                SetColor(btnButtonTextColor, settings.ButtonText);
                SetColor(btnBrandColor, settings.Primary);
                // Replaces the hex-only text that SetColor wrote with the brand caption. The hex
                // code comes from the same Primary colour.
                btnBrandColor.Text = "Thương hiệu " + ToHex(settings.Primary);
                cboDensity.SelectedIndex = DensityToIndex(settings.Density);
                // The display scale is inferred from the base font size alone. It is set under the
                // guard, so DisplayScale_SelectedIndexChanged does not rewrite the four sizes just
                // loaded.
                cboDisplayScale.SelectedIndex = FindNearestScale(settings.BaseFontSize);
                // Any loaded theme counts as custom. Callers that loaded a preset set their own
                // index afterwards.
                cboPreset.SelectedIndex = 0;
                chkHighContrast.Checked = IsHighContrastPalette(settings);
            }
            finally
            {
                updatingControls = false;
            }
            // Refreshes the preview once, after all controls hold the new values, instead of once
            // per control.
            UpdatePreview();
        }

        /// <summary>
        /// Maps a density name to the combo box order Compact, Comfortable, Spacious. Null or
        /// unknown names map to index 1.
        /// </summary>
        private static int DensityToIndex(string density)
        {
            if (string.Equals(density, "Compact", StringComparison.OrdinalIgnoreCase)) return 0;
            if (string.Equals(density, "Spacious", StringComparison.OrdinalIgnoreCase)) return 2;
            return 1;
        }

        /// <summary>
        /// Picks the scale whose content size is closest. For example, 10.0 has distances 1.25,
        /// 0.25, 0.75, ..., so it gives index 1. Because the test is strictly less than, a tie
        /// keeps the lower index: 9.25 gives index 0.
        /// </summary>
        private static int FindNearestScale(float baseFontSize)
        {
            // These must match the content array in SetScale, or the shown scale would disagree
            // with the sizes it applies.
            float[] values = { 8.75f, 9.75f, 10.75f, 12.25f, 13.75f };
            int best = 0;
            float bestDelta = float.MaxValue;
            for (int i = 0; i < values.Length; i++)
            {
                float delta = Math.Abs(baseFontSize - values[i]);
                if (delta < bestDelta)
                {
                    bestDelta = delta;
                    best = i;
                }
            }
            return best;
        }

        /// <summary>
        /// Clamps into the control's range. For example, a stored base size of 20 in a control
        /// whose Maximum is 18 loads as 18, so ReadSettings will later return 18.
        /// </summary>
        private static decimal ToDecimal(float value, NumericUpDown control)
        {
            decimal result = (decimal)value;
            if (result < control.Minimum) return control.Minimum;
            if (result > control.Maximum) return control.Maximum;
            return result;
        }

        /// <summary>
        /// Tag keeps the exact Color for ColorFrom, so the swatch's BackColor is only its display.
        /// Labels are white on colours whose HSL brightness is below 0.45 and black otherwise, so
        /// the hex text stays readable.
        /// </summary>
        private static void SetColor(Button button, Color color)
        {
            button.BackColor = color;
            button.ForeColor = color.GetBrightness() < 0.45f ? Color.White : Color.Black;
            button.Tag = color;
            button.Text = string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        /// <summary>
        /// Shared by all ten swatches. The sender decides which colour changes, and the dialog
        /// opens on that swatch's current colour.
        /// </summary>
        private void ColorButton_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button == null) return;

            Color current = button.Tag is Color ? (Color)button.Tag : button.BackColor;
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = current;
                dialog.FullOpen = true;
                // Cancelling the dialog leaves the swatch, the preset and the preview as they
                // were.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                SetColor(button, dialog.Color);
                MarkAsCustom();
                RefreshPreview();
            }
        }

        /// <summary>
        /// Builds a new settings object from the controls each time, so callers may change the
        /// result freely. MutedText has no swatch. It is always derived as Text moved 27% toward
        /// Surface, so any MutedText loaded from a preset or file is replaced here.
        /// </summary>
        private ModernTheme.ThemeSettings ReadSettings()
        {
            Color text = ColorFrom(btnTextColor);
            Color surface = ColorFrom(btnSurfaceColor);
            return new ModernTheme.ThemeSettings
            {
                FontFamily = string.IsNullOrWhiteSpace(cboFontFamily.Text) ? "Segoe UI" : cboFontFamily.Text,
                BaseFontSize = (float)numBaseFontSize.Value,
                ButtonFontSize = (float)numButtonFontSize.Value,
                TitleFontSize = (float)numTitleFontSize.Value,
                MetricFontSize = (float)numMetricFontSize.Value,
                Density = SelectedDensity(),
                Primary = ColorFrom(btnPrimaryColor),
                PrimaryBright = ColorFrom(btnPrimaryBrightColor),
                PrimaryDark = ColorFrom(btnPrimaryDarkColor),
                Accent = ColorFrom(btnAccentColor),
                Canvas = ColorFrom(btnCanvasColor),
                Surface = surface,
                Border = ColorFrom(btnBorderColor),
                Text = text,
                MutedText = BlendColors(text, surface, 0.27f),
                Danger = ColorFrom(btnDangerColor),
                ButtonText = ColorFrom(btnButtonTextColor)
            };
        }

        /// <summary>
        /// Index 0 gives Compact and index 1, or a missing combo box, gives Comfortable. Any other
        /// index, including 2, gives Spacious.
        /// </summary>
        private string SelectedDensity()
        {
            if (cboDensity == null || cboDensity.SelectedIndex == 1) return "Comfortable";
            return cboDensity.SelectedIndex == 0 ? "Compact" : "Spacious";
        }

        /// <summary>
        /// Reads the Tag set by SetColor and falls back to BackColor for a swatch that has never
        /// been set.
        /// </summary>
        private static Color ColorFrom(Button button)
        {
            return button.Tag is Color ? (Color)button.Tag : button.BackColor;
        }

        /// <summary>
        /// Runs the contrast check first. If the user declines the automatic fix, nothing is saved.
        /// After a fix the check runs again, and the save stops if any pair still fails.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            ModernTheme.ThemeSettings settings = ReadSettings();
            List<string> issues = GetContrastIssues(settings);
            if (issues.Count > 0)
            {
                DialogResult decision = MessageBox.Show(this,
                    "Một số cặp màu khó đọc:\r\n• " + string.Join("\r\n• ", issues.ToArray())
                    + "\r\n\r\nTự điều chỉnh màu để bảo đảm dễ đọc trước khi áp dụng?",
                    "Kiểm tra độ tương phản", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
                if (decision != DialogResult.Yes) return;

                // The fix writes its result back into the controls, so the settings are read
                // again.
                ApplyAutomaticContrastFix();
                settings = ReadSettings();
                issues = GetContrastIssues(settings);
                if (issues.Count > 0)
                {
                    MessageBox.Show(this,
                        "Chưa thể tạo độ tương phản phù hợp. Hãy chọn mẫu \"Tương phản cao\" hoặc điều chỉnh màu trong chế độ nâng cao.",
                        "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The scope is chosen by the text prefix of the selected entry, which
            // InitializeSaveScopeOptions only gives to the system default item.
            bool saveAsDefault = cboSaveScope != null
                && Convert.ToString(cboSaveScope.SelectedItem).StartsWith("Mặc định", StringComparison.OrdinalIgnoreCase);
            string error = string.Empty;
            if (saveAsDefault)
            {
                ModernTheme.ApplySettings(settings, true);
            }
            else
            {
                // A personal save is written first. If it fails, the function returns before
                // ApplySettings, so the live theme and the baseline stay unchanged. A null user
                // passes an empty account name.
                if (!ModernTheme.SaveForUser(currentUser == null ? string.Empty : currentUser.Account, settings, out error))
                {
                    MessageBox.Show(this, "Không thể lưu cấu hình cá nhân: " + error, "QualeTro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                ModernTheme.ApplySettings(settings, false);
            }
            // The applied settings become the new baseline for Undo and Cancel. The controls are
            // reloaded from that baseline, and the current advanced mode is applied again.
            savedSettings = ModernTheme.CloneSettings(settings);
            ModernTheme.Apply(this);
            LoadSettingsToControls(savedSettings);
            SetAdvancedMode(advancedMode);
            UserActivityLogger.Write("Lưu cấu hình giao diện", "Cấu hình giao diện",
                "Đã cập nhật màu sắc, font chữ, cỡ chữ và mật độ hiển thị " + (saveAsDefault ? "mặc định hệ thống" : "cá nhân"));
            UpdatePreview();
            MessageBox.Show(this, saveAsDefault
                ? "Đã lưu giao diện mặc định. Các màn hình đang mở đã được cập nhật."
                : "Đã lưu giao diện riêng cho tài khoản này. Các màn hình đang mở đã được cập nhật.",
                "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Loads the defaults into the controls only, and nothing is saved until Apply. The preset
        /// index is set after the guard is off, so Preset_SelectedIndexChanged runs with index 1,
        /// and CreatePreset(1) returns the unchanged defaults again.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Khôi phục giao diện mặc định?", "QualeTro",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            LoadSettingsToControls(ModernTheme.CreateDefaultSettings());
            cboPreset.SelectedIndex = 1;
        }

        /// <summary>
        /// Returns the controls to the last applied theme without a message. CancelChanges_Click
        /// does the same and then confirms it.
        /// </summary>
        private void Undo_Click(object sender, EventArgs e)
        {
            LoadSettingsToControls(savedSettings);
        }

        private void CancelChanges_Click(object sender, EventArgs e)
        {
            LoadSettingsToControls(savedSettings);
            MessageBox.Show(this, "Đã hủy các thay đổi chưa áp dụng.", "QualeTro",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// An imported file only fills the controls. It is neither saved nor applied until the user
        /// presses Apply, and a read failure leaves the controls as they were.
        /// </summary>
        private void Import_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "Nhập mẫu giao diện";
                dialog.Filter = "Cấu hình giao diện (*.xml)|*.xml|Tất cả tệp (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                ModernTheme.ThemeSettings imported;
                string error;
                if (!ModernTheme.TryLoadSettingsFile(dialog.FileName, out imported, out error))
                {
                    MessageBox.Show(this, "Không thể đọc mẫu giao diện: " + error, "QualeTro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                LoadSettingsToControls(imported);
                MessageBox.Show(this, "Đã nạp mẫu để xem trước. Bấm Áp dụng nếu bạn muốn sử dụng mẫu này.",
                    "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Exports what the controls hold now, including edits not yet applied, and not the saved
        /// baseline.
        /// </summary>
        private void Export_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Xuất mẫu giao diện";
                dialog.Filter = "Cấu hình giao diện (*.xml)|*.xml";
                dialog.DefaultExt = "xml";
                dialog.AddExtension = true;
                dialog.FileName = "QualeTro-theme.xml";
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                string error;
                if (!ModernTheme.SaveSettingsFile(dialog.FileName, ReadSettings(), out error))
                {
                    MessageBox.Show(this, "Không thể xuất mẫu giao diện: " + error, "QualeTro",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(this, "Đã xuất mẫu giao diện.", "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Index 0 means custom and loads nothing. LoadSettingsToControls resets the preset to 0,
        /// so the chosen index is put back under the guard to keep this handler from running again.
        /// </summary>
        private void Preset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updatingControls || cboPreset.SelectedIndex <= 0) return;

            int selectedPreset = cboPreset.SelectedIndex;
            ModernTheme.ThemeSettings preset = CreatePreset(selectedPreset);
            LoadSettingsToControls(preset);
            updatingControls = true;
            cboPreset.SelectedIndex = selectedPreset;
            updatingControls = false;
        }

        /// <summary>
        /// Every preset starts from the defaults. Index 1 and any index without a case return the
        /// defaults unchanged. Presets 4 to 6 change only font sizes and density, not colours.
        /// </summary>
        private ModernTheme.ThemeSettings CreatePreset(int selectedPreset)
        {
            ModernTheme.ThemeSettings settings = ModernTheme.CreateDefaultSettings();
            switch (selectedPreset)
            {
                case 2:
                    settings.Primary = Color.FromArgb(47, 111, 175);
                    settings.PrimaryBright = Color.FromArgb(78, 137, 199);
                    settings.PrimaryDark = Color.FromArgb(24, 58, 90);
                    settings.Accent = Color.FromArgb(20, 125, 126);
                    settings.Canvas = Color.FromArgb(239, 245, 251);
                    settings.Surface = Color.White;
                    settings.Border = Color.FromArgb(201, 216, 231);
                    settings.Text = Color.FromArgb(36, 54, 75);
                    settings.MutedText = Color.FromArgb(92, 109, 128);
                    settings.Danger = Color.FromArgb(185, 58, 73);
                    break;
                case 3:
                    settings = CreateHighContrastSettings();
                    break;
                case 4:
                    // Scale index 3 sets content and button size to 12.25, title to 21.25 and
                    // metric to 30.
                    SetScale(settings, 3);
                    settings.Density = "Spacious";
                    break;
                case 5:
                    SetScale(settings, 0);
                    settings.Density = "Compact";
                    break;
                case 6:
                    SetScale(settings, 2);
                    settings.Density = "Comfortable";
                    break;
            }
            return settings;
        }

        /// <summary>
        /// Returns new default settings with a fixed palette. IsHighContrastPalette recognises this
        /// palette only by its Primary and PrimaryDark values, so those two must match the values
        /// checked there.
        /// </summary>
        private static ModernTheme.ThemeSettings CreateHighContrastSettings()
        {
            ModernTheme.ThemeSettings settings = ModernTheme.CreateDefaultSettings();
            settings.Primary = Color.FromArgb(11, 61, 116);
            settings.PrimaryBright = Color.FromArgb(18, 76, 137);
            settings.PrimaryDark = Color.FromArgb(7, 30, 51);
            settings.Accent = Color.FromArgb(0, 100, 93);
            settings.Canvas = Color.FromArgb(244, 247, 250);
            settings.Surface = Color.White;
            settings.Border = Color.FromArgb(107, 114, 128);
            settings.Text = Color.FromArgb(17, 17, 17);
            settings.MutedText = Color.FromArgb(73, 80, 89);
            settings.Danger = Color.FromArgb(139, 24, 43);
            settings.ButtonText = Color.White;
            return settings;
        }

        /// <summary>
        /// Applies the chosen scale to the current sizes and keeps the font family and colours. For
        /// example, index 2 sets base and button to 10.75, title to 18.5 and metric to 26.5. The
        /// four boxes are written under the guard, so their ValueChanged handlers do not run, and
        /// the preview is refreshed once at the end.
        /// </summary>
        private void DisplayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updatingControls || cboDisplayScale.SelectedIndex < 0) return;
            ModernTheme.ThemeSettings settings = ReadSettings();
            SetScale(settings, cboDisplayScale.SelectedIndex);
            updatingControls = true;
            numBaseFontSize.Value = ToDecimal(settings.BaseFontSize, numBaseFontSize);
            numButtonFontSize.Value = ToDecimal(settings.ButtonFontSize, numButtonFontSize);
            numTitleFontSize.Value = ToDecimal(settings.TitleFontSize, numTitleFontSize);
            numMetricFontSize.Value = ToDecimal(settings.MetricFontSize, numMetricFontSize);
            cboPreset.SelectedIndex = 0;
            updatingControls = false;
            RefreshPreview();
        }

        /// <summary>
        /// The three arrays are read by the same index, so they must keep the same length. An
        /// out-of-range index is clamped to 0..4 instead of throwing. Button size always equals the
        /// content size.
        /// </summary>
        private static void SetScale(ModernTheme.ThemeSettings settings, int scaleIndex)
        {
            float[] content = { 8.75f, 9.75f, 10.75f, 12.25f, 13.75f };
            float[] title = { 15.5f, 17f, 18.5f, 21.25f, 23.75f };
            float[] metric = { 21.5f, 24f, 26.5f, 30f, 33.5f };
            scaleIndex = Math.Max(0, Math.Min(content.Length - 1, scaleIndex));
            settings.BaseFontSize = content[scaleIndex];
            settings.ButtonFontSize = content[scaleIndex];
            settings.TitleFontSize = title[scaleIndex];
            settings.MetricFontSize = metric[scaleIndex];
        }

        /// <summary>
        /// Wired to the density combo box. Any change there turns the preset into custom and
        /// redraws the preview.
        /// </summary>
        private void QuickSettingChanged(object sender, EventArgs e)
        {
            if (updatingControls) return;
            MarkAsCustom();
            RefreshPreview();
        }

        /// <summary>
        /// Starts from the current settings, so accent, danger, fonts and density are kept. It
        /// derives the palette from the brand colour and runs the contrast fix before loading, so
        /// the result already passes the checks that Apply runs.
        /// </summary>
        private void BrandColor_Click(object sender, EventArgs e)
        {
            ModernTheme.ThemeSettings settings = ReadSettings();
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = settings.Primary;
                dialog.FullOpen = true;
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                ApplyBrandPalette(settings, dialog.Color);
                FixSettingsContrast(settings);
                LoadSettingsToControls(settings);
                MarkAsCustom();
            }
        }

        /// <summary>
        /// Each derived colour is a linear blend. For example, brand (0,100,200) gives
        /// PrimaryBright (46,128,210) at 18% toward white, PrimaryDark (0,62,124) at 38% toward
        /// black, and Canvas (237,244,251) at 7% from white toward the brand.
        /// </summary>
        private static void ApplyBrandPalette(ModernTheme.ThemeSettings settings, Color brand)
        {
            settings.Primary = brand;
            settings.PrimaryBright = BlendColors(brand, Color.White, 0.18f);
            settings.PrimaryDark = BlendColors(brand, Color.Black, 0.38f);
            settings.Canvas = BlendColors(Color.White, brand, 0.07f);
            settings.Surface = Color.White;
            settings.Border = BlendColors(Color.White, brand, 0.22f);
            settings.Text = Color.FromArgb(31, 41, 55);
            // Uses the same 27% blend as ReadSettings, so MutedText agrees with what a read would
            // produce.
            settings.MutedText = BlendColors(settings.Text, settings.Surface, 0.27f);
        }

        private void HighContrast_CheckedChanged(object sender, EventArgs e)
        {
            if (updatingControls) return;
            // Clearing the box restores the snapshot, or the defaults if none exists. The snapshot
            // is then cleared, so a later check takes a fresh one.
            if (!chkHighContrast.Checked)
            {
                ModernTheme.ThemeSettings restored = settingsBeforeHighContrast == null
                    ? ModernTheme.CreateDefaultSettings()
                    : ModernTheme.CloneSettings(settingsBeforeHighContrast);
                settingsBeforeHighContrast = null;
                LoadSettingsToControls(restored);
                MarkAsCustom();
                return;
            }

            ModernTheme.ThemeSettings current = ReadSettings();
            // A snapshot is only taken when the current palette is not already high contrast, so
            // switching on twice never replaces the user's palette with the high-contrast one.
            if (!IsHighContrastPalette(current))
                settingsBeforeHighContrast = ModernTheme.CloneSettings(current);
            // Only the colours change. Font family, sizes and density are copied over from the
            // current settings.
            ModernTheme.ThemeSettings high = CreateHighContrastSettings();
            high.FontFamily = current.FontFamily;
            high.BaseFontSize = current.BaseFontSize;
            high.ButtonFontSize = current.ButtonFontSize;
            high.TitleFontSize = current.TitleFontSize;
            high.MetricFontSize = current.MetricFontSize;
            high.Density = current.Density;
            LoadSettingsToControls(high);
            // Sets preset 3 and the box under the guard, because LoadSettingsToControls reset the
            // preset to custom, and the handlers must not run again.
            updatingControls = true;
            cboPreset.SelectedIndex = 3;
            chkHighContrast.Checked = true;
            updatingControls = false;
        }

        /// <summary>
        /// ToArgb compares the colour values only. Color equality also compares whether a colour is
        /// named, so a named and an unnamed colour with the same channels would not be equal.
        /// </summary>
        private static bool IsHighContrastPalette(ModernTheme.ThemeSettings settings)
        {
            return settings != null
                && settings.Primary.ToArgb() == Color.FromArgb(11, 61, 116).ToArgb()
                && settings.PrimaryDark.ToArgb() == Color.FromArgb(7, 30, 51).ToArgb();
        }

        private void Advanced_CheckedChanged(object sender, EventArgs e)
        {
            if (updatingControls) return;
            SetAdvancedMode(chkAdvanced.Checked);
        }

        /// <summary>
        /// The checkbox is set under the guard so that Advanced_CheckedChanged does not call back
        /// into this method. Layout is suspended while the row styles change, so the table is
        /// arranged once.
        /// </summary>
        private void SetAdvancedMode(bool enabled)
        {
            advancedMode = enabled;
            updatingControls = true;
            chkAdvanced.Checked = enabled;
            updatingControls = false;

            layoutMain.SuspendLayout();
            grpTypography.Visible = enabled;
            grpColors.Visible = enabled;
            if (enabled)
            {
                layoutMain.RowStyles[0].SizeType = SizeType.Percent;
                layoutMain.RowStyles[0].Height = 45F;
                layoutMain.RowStyles[1].SizeType = SizeType.Percent;
                layoutMain.RowStyles[1].Height = 55F;
                lblPreviewDescription.Visible = false;
                pnlPreviewGrid.Height = 56;
                grpPreview.Text = "Xem trước trực tiếp — thay đổi chi tiết";
            }
            else
            {
                // Simple mode hides the editing groups and gives row 0 an absolute height of 0, so
                // the preview fills the whole table.
                layoutMain.RowStyles[0].SizeType = SizeType.Absolute;
                layoutMain.RowStyles[0].Height = 0;
                layoutMain.RowStyles[1].SizeType = SizeType.Percent;
                layoutMain.RowStyles[1].Height = 100F;
                lblPreviewDescription.Visible = true;
                pnlPreviewGrid.Height = 66;
                grpPreview.Text = "Xem trước trực tiếp — chỉ áp dụng sau khi xác nhận";
            }
            layoutMain.ResumeLayout(true);
            // Runs after the row change because the preview's height decides its compact state,
            // which can override the grid height and description set above.
            UpdateResponsivePreviewLayout();
            RefreshPreview();
        }

        private void Preview_Resize(object sender, EventArgs e)
        {
            UpdateResponsivePreviewLayout();
        }

        /// <summary>
        /// Below 300 pixels of client height, the secondary preview parts are hidden and the grid
        /// shrinks to 29, the height of its header label, so the row is cut off. The description
        /// only shows in simple mode, and only when the preview is not compact.
        /// </summary>
        private void UpdateResponsivePreviewLayout()
        {
            if (grpPreview == null || pnlPreviewGrid == null) return;
            bool compactPreview = grpPreview.ClientSize.Height < 300;
            lblPreviewDescription.Visible = !advancedMode && !compactPreview;
            pnlPreviewTabs.Visible = !compactPreview;
            lblPreviewFontInfo.Visible = !compactPreview;
            lblPreviewMetric.Visible = !compactPreview;
            lblPreviewGridRow.Visible = !compactPreview;
            pnlPreviewGrid.Height = compactPreview ? 29 : (advancedMode ? 56 : 66);
            pnlPreviewContent.PerformLayout();
        }

        private void AutoContrast_Click(object sender, EventArgs e)
        {
            ApplyAutomaticContrastFix();
            MarkAsCustom();
        }

        /// <summary>
        /// The fix works on a fresh read of the controls and loads the result back.
        /// LoadSettingsToControls then refreshes the preview and the contrast status.
        /// </summary>
        private void ApplyAutomaticContrastFix()
        {
            ModernTheme.ThemeSettings settings = ReadSettings();
            FixSettingsContrast(settings);
            LoadSettingsToControls(settings);
        }

        /// <summary>
        /// Order matters. Text is picked first for both backgrounds, then each background is pushed
        /// until it reaches 4.5:1 against that text. ButtonText is picked for all five button
        /// colours before they are adjusted. MutedText is recomputed last from the final Text and
        /// Surface. Border is not changed.
        /// </summary>
        private static void FixSettingsContrast(ModernTheme.ThemeSettings settings)
        {
            settings.Text = BestForeground(settings.Surface, settings.Canvas);
            settings.Surface = EnsureContrast(settings.Surface, settings.Text, 4.5);
            settings.Canvas = EnsureContrast(settings.Canvas, settings.Text, 4.5);

            settings.ButtonText = BestForeground(settings.Primary, settings.PrimaryBright,
                settings.PrimaryDark, settings.Accent, settings.Danger);
            settings.Primary = EnsureContrast(settings.Primary, settings.ButtonText, 4.5);
            settings.PrimaryBright = EnsureContrast(settings.PrimaryBright, settings.ButtonText, 4.5);
            settings.PrimaryDark = EnsureContrast(settings.PrimaryDark, settings.ButtonText, 4.5);
            settings.Accent = EnsureContrast(settings.Accent, settings.ButtonText, 4.5);
            settings.Danger = EnsureContrast(settings.Danger, settings.ButtonText, 4.5);
            settings.MutedText = BlendColors(settings.Text, settings.Surface, 0.27f);
        }

        /// <summary>
        /// Compares the worst case over all backgrounds. White wins if its lowest ratio is at least
        /// black's lowest, so ties go to white.
        /// </summary>
        private static Color BestForeground(params Color[] backgrounds)
        {
            double white = backgrounds.Min(color => ContrastRatio(Color.White, color));
            double black = backgrounds.Min(color => ContrastRatio(Color.Black, color));
            return white >= black ? Color.White : Color.Black;
        }

        /// <summary>
        /// Moves the background away from the foreground: toward black when the foreground is
        /// light, toward white otherwise. Each step closes 8% of the remaining gap. After the
        /// 32-step cap about 7% of the starting gap is left (0.92^32), and the colour at that point
        /// is returned even if it is still below the target. That is why Apply checks the contrast
        /// again.
        /// </summary>
        private static Color EnsureContrast(Color background, Color foreground, double requiredRatio)
        {
            Color adjusting = foreground.GetBrightness() > 0.5f ? Color.Black : Color.White;
            Color adjusted = background;
            for (int i = 0; i < 32 && ContrastRatio(foreground, adjusted) < requiredRatio; i++)
                adjusted = BlendColors(adjusted, adjusting, 0.08f);
            return adjusted;
        }

        /// <summary>
        /// Checks seven text and background pairs, each against 4.5:1. Border and MutedText are not
        /// checked.
        /// </summary>
        private static List<string> GetContrastIssues(ModernTheme.ThemeSettings settings)
        {
            List<string> issues = new List<string>();
            AddContrastIssue(issues, "Chữ / nền nội dung", settings.Text, settings.Surface, 4.5);
            AddContrastIssue(issues, "Chữ / nền ứng dụng", settings.Text, settings.Canvas, 4.5);
            AddContrastIssue(issues, "Chữ nút / màu chính", settings.ButtonText, settings.Primary, 4.5);
            AddContrastIssue(issues, "Chữ header / màu sáng", settings.ButtonText, settings.PrimaryBright, 4.5);
            AddContrastIssue(issues, "Chữ menu / màu đậm", settings.ButtonText, settings.PrimaryDark, 4.5);
            AddContrastIssue(issues, "Chữ nút / màu cập nhật", settings.ButtonText, settings.Accent, 4.5);
            AddContrastIssue(issues, "Chữ nút / màu cảnh báo", settings.ButtonText, settings.Danger, 4.5);
            return issues;
        }

        /// <summary>
        /// The ratio is formatted to one decimal with the current culture, so 3.24 appears as
        /// "3.2:1".
        /// </summary>
        private static void AddContrastIssue(List<string> issues, string name, Color foreground, Color background, double requiredRatio)
        {
            double ratio = ContrastRatio(foreground, background);
            if (ratio >= requiredRatio) return;
            issues.Add(name + " (" + ratio.ToString("0.0") + ":1)");
        }

        /// <summary>
        /// Swapping puts the lighter colour on top, so the argument order does not matter. For
        /// example, white against black gives (1 + 0.05) / (0 + 0.05) = 21, the largest possible
        /// ratio, and identical colours give 1.
        /// </summary>
        private static double ContrastRatio(Color first, Color second)
        {
            double firstLuminance = RelativeLuminance(first);
            double secondLuminance = RelativeLuminance(second);
            if (firstLuminance < secondLuminance)
            {
                double swap = firstLuminance;
                firstLuminance = secondLuminance;
                secondLuminance = swap;
            }
            return (firstLuminance + 0.05) / (secondLuminance + 0.05);
        }

        /// <summary>
        /// Weighted sum of the linearised sRGB channels, as in the WCAG relative luminance formula.
        /// White gives 1 and black gives 0.
        /// </summary>
        private static double RelativeLuminance(Color color)
        {
            return 0.2126 * LinearChannel(color.R)
                + 0.7152 * LinearChannel(color.G)
                + 0.0722 * LinearChannel(color.B);
        }

        /// <summary>
        /// Undoes sRGB gamma. Channel 10 gives 0.0392, which is under the 0.03928 cut, so it is
        /// divided by 12.92. Channel 255 gives 1 through the power branch.
        /// </summary>
        private static double LinearChannel(byte channel)
        {
            double value = channel / 255.0;
            return value <= 0.03928 ? value / 12.92
                : Math.Pow((value + 0.055) / 1.055, 2.4);
        }

        /// <summary>
        /// Moves each channel from first toward second by the given fraction, clamped to 0..1. For
        /// example, R 0 toward 255 at 0.08 gives 20.4, which rounds to 20. Alpha is dropped, so the
        /// result is always opaque.
        /// </summary>
        private static Color BlendColors(Color first, Color second, float amount)
        {
            amount = Math.Max(0f, Math.Min(1f, amount));
            return Color.FromArgb(
                (int)Math.Round(first.R + (second.R - first.R) * amount),
                (int)Math.Round(first.G + (second.G - first.G) * amount),
                (int)Math.Round(first.B + (second.B - first.B) * amount));
        }

        /// <summary>
        /// Called after a user edit. It shows the preset as custom and keeps the high-contrast box
        /// in step with the palette, under the guard so that neither handler runs.
        /// </summary>
        private void MarkAsCustom()
        {
            if (cboPreset == null) return;
            updatingControls = true;
            cboPreset.SelectedIndex = 0;
            chkHighContrast.Checked = IsHighContrastPalette(ReadSettings());
            updatingControls = false;
        }

        /// <summary>
        /// Rereads the controls and shows only the first failing pair, together with its ratio.
        /// </summary>
        private void UpdateContrastStatus()
        {
            if (lblContrastStatus == null) return;
            List<string> issues = GetContrastIssues(ReadSettings());
            if (issues.Count == 0)
            {
                lblContrastStatus.Text = "✓ Độ tương phản tốt — nội dung dễ đọc";
                lblContrastStatus.ForeColor = Color.FromArgb(20, 117, 75);
            }
            else
            {
                lblContrastStatus.Text = "⚠ Cần chỉnh tương phản: " + issues[0];
                lblContrastStatus.ForeColor = Color.FromArgb(185, 42, 58);
            }
        }

        /// <summary>
        /// Reads the swatches and size boxes directly instead of calling ReadSettings. Every
        /// preview font is rebuilt from the current family on each call, so a family or size change
        /// reaches every preview part.
        /// </summary>
        private void UpdatePreview()
        {
            Color primary = ColorFrom(btnPrimaryColor);
            Color bright = ColorFrom(btnPrimaryBrightColor);
            Color dark = ColorFrom(btnPrimaryDarkColor);
            Color canvas = ColorFrom(btnCanvasColor);
            Color surface = ColorFrom(btnSurfaceColor);
            Color text = ColorFrom(btnTextColor);
            Color buttonText = ColorFrom(btnButtonTextColor);
            Color accent = ColorFrom(btnAccentColor);
            Color danger = ColorFrom(btnDangerColor);
            float baseSize = (float)numBaseFontSize.Value;
            float buttonSize = (float)numButtonFontSize.Value;
            float titleSize = (float)numTitleFontSize.Value;
            float metricSize = (float)numMetricFontSize.Value;

            pnlPreviewHeader.BackColor = primary;
            pnlPreviewSidebar.BackColor = dark;
            grpPreview.BackColor = canvas;
            grpPreview.ForeColor = text;
            lblPreviewMenu.BackColor = dark;
            lblPreviewMenu.ForeColor = buttonText;
            SetPreviewFont(lblPreviewMenu, baseSize, FontStyle.Regular);

            btnPreviewPrimary.BackColor = primary;
            btnPreviewPrimary.ForeColor = buttonText;
            SetPreviewFont(btnPreviewPrimary, buttonSize, FontStyle.Bold);
            btnPreview.BackColor = accent;
            btnPreview.ForeColor = buttonText;
            SetPreviewFont(btnPreview, buttonSize, FontStyle.Bold);
            btnPreviewDanger.BackColor = danger;
            btnPreviewDanger.ForeColor = buttonText;
            SetPreviewFont(btnPreviewDanger, buttonSize, FontStyle.Bold);

            pnlPreviewContent.BackColor = surface;
            pnlPreviewGrid.BackColor = surface;
            pnlPreviewGrid.BorderStyle = BorderStyle.None;
            lblPreviewGridHeader.BackColor = dark;
            lblPreviewGridHeader.ForeColor = buttonText;
            SetPreviewFont(lblPreviewGridHeader, buttonSize, FontStyle.Bold);
            lblPreviewGridRow.BackColor = canvas;
            lblPreviewGridRow.ForeColor = text;
            SetPreviewFont(lblPreviewGridRow, baseSize, FontStyle.Regular);
            string density = SelectedDensity();
            // Row height follows density: 25 for Compact, 31 for Comfortable and 37 for Spacious.
            lblPreviewGridRow.Height = density == "Compact" ? 25 : (density == "Spacious" ? 37 : 31);

            lblPreviewDescription.ForeColor = text;
            lblPreviewDescription.BackColor = surface;
            SetPreviewFont(lblPreviewDescription, baseSize, FontStyle.Regular);
            lblPreviewFontInfo.ForeColor = text;
            lblPreviewFontInfo.BackColor = canvas;
            SetPreviewFont(lblPreviewFontInfo, baseSize, FontStyle.Italic);
            lblPreviewMetric.BackColor = canvas;
            lblPreviewMetric.ForeColor = text;
            SetPreviewFont(lblPreviewMetric, metricSize, FontStyle.Bold);
            // Height is the metric size times 1.45, rounded up, plus 12, kept within 42..72. For
            // example, 24 gives 35 + 12 = 47, 16 gives 36 and is raised to 42, and 42 gives 73 and
            // is cut to 72.
            lblPreviewMetric.Height = Math.Max(42, Math.Min(72, (int)Math.Ceiling((double)numMetricFontSize.Value * 1.45) + 12));

            lblPreviewTabSelected.BackColor = primary;
            lblPreviewTabSelected.ForeColor = buttonText;
            SetPreviewFont(lblPreviewTabSelected, buttonSize, FontStyle.Bold);
            lblPreviewTabNormal.BackColor = canvas;
            lblPreviewTabNormal.ForeColor = text;
            SetPreviewFont(lblPreviewTabNormal, buttonSize, FontStyle.Regular);

            lblPreviewMetric.Text = "Số giao dịch: 24   |   Tổng doanh thu: 8.450.000 đ";
            SetPreviewFont(lblPreviewTitle, titleSize, FontStyle.Bold);
            lblPreviewTitle.ForeColor = buttonText;
            SetPreviewFont(lblPreviewText, baseSize, FontStyle.Regular);
            lblPreviewText.ForeColor = buttonText;
            pnlPreviewTabs.BackColor = canvas;
            pnlPreviewButtons.BackColor = canvas;

            lblPreviewFontInfo.Text = "Font đang xem: " + cboFontFamily.Text
                + "  |  Nội dung " + numBaseFontSize.Value.ToString("0.0")
                + "  |  Nút/bảng " + numButtonFontSize.Value.ToString("0.0")
                + "  |  Tiêu đề " + numTitleFontSize.Value.ToString("0.0")
                + "  |  Số liệu " + numMetricFontSize.Value.ToString("0.0")
                + "  |  Mật độ " + cboDensity.Text;
            // Despite its name, the called method writes the hex summary into the description
            // label.
            lblPreviewHeaderHint(bright, primary, dark, text, accent, danger, ColorFrom(btnBorderColor), canvas, surface);
            UpdateContrastStatus();
            // Invalidate only queues the painting. RefreshPreview forces an immediate repaint when
            // the form has a handle.
            pnlPreviewHeader.Invalidate();
            pnlPreviewGrid.Invalidate();
            pnlPreviewContent.Invalidate();
        }

        /// <summary>
        /// An empty family name or any exception from the Font constructor falls back to Segoe UI
        /// at the same size and style, so a bad family never stops the preview.
        /// </summary>
        private Font CreatePreviewFont(float size, FontStyle style)
        {
            string family = cboFontFamily == null ? string.Empty : cboFontFamily.Text;
            try
            {
                if (string.IsNullOrWhiteSpace(family))
                    family = "Segoe UI";
                return new Font(family, size, style, GraphicsUnit.Point);
            }
            catch
            {
                return new Font("Segoe UI", size, style, GraphicsUnit.Point);
            }
        }

        /// <summary>
        /// Gives the control a new preview font. A control keeps its font when the new one is
        /// equal, so the unused one is disposed; otherwise the font it replaced is disposed if
        /// this form created it.
        /// </summary>
        private void SetPreviewFont(Control control, float size, FontStyle style)
        {
            Font old = control.Font;
            Font font = CreatePreviewFont(size, style);
            control.Font = font;
            if (!ReferenceEquals(control.Font, font))
            {
                font.Dispose();
                return;
            }
            previewFonts.Add(font);
            if (previewFonts.RemoveAll(f => ReferenceEquals(f, old)) > 0)
                old.Dispose();
        }

        /// <summary>
        /// Builds one line that names each preview colour as hex. The label uses AutoEllipsis, so a
        /// narrow preview cuts off the end of the line.
        /// </summary>
        private void lblPreviewHeaderHint(Color bright, Color primary, Color dark, Color text, Color accent,
            Color danger, Color border, Color canvas, Color surface)
        {
            lblPreviewDescription.Text = "Xem trước trực tiếp: header chuyển từ " + ToHex(bright)
                + " sang " + ToHex(primary)
                + "; menu/grid đậm " + ToHex(dark)
                + "; chữ " + ToHex(text)
                + "; nút lưu " + ToHex(accent)
                + "; cảnh báo " + ToHex(danger)
                + "; viền " + ToHex(border)
                + "; nền " + ToHex(canvas) + "/" + ToHex(surface) + ".";
        }

        /// <summary>
        /// Alpha is not written. For example, (47,111,175) gives "#2F6FAF".
        /// </summary>
        private static string ToHex(Color color)
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        /// <summary>
        /// Paints the header as a left-to-right gradient from PrimaryBright to Primary. It returns
        /// on an empty area, because LinearGradientBrush does not accept a rectangle with zero
        /// width or height.
        /// </summary>
        private void PnlPreviewHeader_Paint(object sender, PaintEventArgs e)
        {
            Rectangle area = pnlPreviewHeader.ClientRectangle;
            if (area.Width <= 0 || area.Height <= 0) return;
            Color bright = ColorFrom(btnPrimaryBrightColor);
            Color primary = ColorFrom(btnPrimaryColor);
            using (LinearGradientBrush brush = new LinearGradientBrush(area, bright, primary, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(brush, area);
            }
        }

        private void PnlPreviewGrid_Paint(object sender, PaintEventArgs e)
        {
            DrawPreviewBorder(e.Graphics, pnlPreviewGrid.ClientRectangle);
        }

        private void PnlPreviewContent_Paint(object sender, PaintEventArgs e)
        {
            DrawPreviewBorder(e.Graphics, pnlPreviewContent.ClientRectangle);
        }

        /// <summary>
        /// DrawRectangle covers width + 1 by height + 1 pixels, so the size is reduced by one to
        /// keep the right and bottom lines inside the client area. Math.Max keeps the size from
        /// going negative.
        /// </summary>
        private void DrawPreviewBorder(Graphics graphics, Rectangle bounds)
        {
            using (Pen pen = new Pen(ColorFrom(btnBorderColor), 1f))
            {
                bounds.Width = Math.Max(0, bounds.Width - 1);
                bounds.Height = Math.Max(0, bounds.Height - 1);
                graphics.DrawRectangle(pen, bounds);
            }
        }

        /// <summary>
        /// Also handles font family changes. It returns under the guard, so loading settings does
        /// not mark the theme as custom.
        /// </summary>
        private void NumericValueChanged(object sender, EventArgs e)
        {
            if (updatingControls) return;
            MarkAsCustom();
            RefreshPreview();
        }

        /// <summary>
        /// UpdatePreview sets the values. Forced repaints only happen once a window handle exists
        /// and the form is not disposed, because Refresh and PerformLayout before then would have
        /// nothing to draw.
        /// </summary>
        private void RefreshPreview()
        {
            UpdatePreview();
            if (IsDisposed || !IsHandleCreated) return;
            pnlPreviewContent.PerformLayout();
            pnlPreviewHeader.Refresh();
            pnlPreviewSidebar.Refresh();
            pnlPreviewTabs.Refresh();
            pnlPreviewGrid.Refresh();
            pnlPreviewContent.Refresh();
            pnlPreviewButtons.Refresh();
        }

        /// <summary>
        /// Disposes the designer container, when one exists, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
            if (disposing)
            {
                foreach (Font font in previewFonts)
                    font.Dispose();
                previewFonts.Clear();
            }
        }
    }
}
