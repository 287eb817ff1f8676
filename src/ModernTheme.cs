/*
 * Holds the live colour and typography theme that the shell and the feature screens read, and
 * restyles forms with it. A theme is a ThemeSettings object: each account may keep its own in an
 * XML file under the user's application-data folder, an administrator may save one as the system
 * default beside them, and the same XML is what the theme screen exports and imports. Applying a
 * theme raises ThemeChanged, so open screens restyle themselves at once.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace LorveLio
{
    public static class ModernTheme
    {
        /// <summary>
        /// Every colour is stored opaque; the three size fields beside BaseFontSize feed buttons and
        /// grid headers, titles, and large figures. Density is Compact, Comfortable or Spacious.
        /// </summary>
        public class ThemeSettings
        {
            public string FontFamily { get; set; }
            public float BaseFontSize { get; set; }
            public float ButtonFontSize { get; set; }
            public float TitleFontSize { get; set; }
            public float MetricFontSize { get; set; }
            public string Density { get; set; }
            public Color Primary { get; set; }
            public Color PrimaryBright { get; set; }
            public Color PrimaryDark { get; set; }
            public Color Accent { get; set; }
            public Color Canvas { get; set; }
            public Color Surface { get; set; }
            public Color Border { get; set; }
            public Color Text { get; set; }
            public Color MutedText { get; set; }
            public Color Danger { get; set; }
            public Color ButtonText { get; set; }

            internal ThemeSettings Clone() => (ThemeSettings)MemberwiseClone();
        }

        private static ThemeSettings current = CreateDefaultSettings();
        /// <summary>
        /// A control's own font or button colour as first seen, so a later theme restyles from the
        /// designer's choice and not from the previous theme. Ambient marks a control whose font
        /// comes from its parent.
        /// </summary>
        private static readonly ConditionalWeakTable<Control, object> DesignFonts = new ConditionalWeakTable<Control, object>();
        private static readonly ConditionalWeakTable<Control, object> DesignColors = new ConditionalWeakTable<Control, object>();
        private static readonly object Ambient = new object();
        private static readonly PropertyInfo[] SettingProperties = typeof(ThemeSettings).GetProperties();

        public static event EventHandler ThemeChanged;

        public static Color Primary => current.Primary;
        public static Color PrimaryBright => current.PrimaryBright;
        public static Color PrimaryDark => current.PrimaryDark;
        /// <summary>Pale band and selection colour: the primary colour 85% of the way to white.</summary>
        public static Color PrimaryLight => Color.FromArgb(
            current.Primary.R + (255 - current.Primary.R) * 85 / 100,
            current.Primary.G + (255 - current.Primary.G) * 85 / 100,
            current.Primary.B + (255 - current.Primary.B) * 85 / 100);
        public static Color Accent => current.Accent;
        public static Color Danger => current.Danger;
        public static Color Canvas => current.Canvas;
        public static Color Surface => current.Surface;
        public static Color MutedText => current.MutedText;
        public static float BaseFontSize => current.BaseFontSize;

        /// <summary>
        /// The palette the designers use, at the standard 100% scale. Accent is their teal
        /// (14,165,164) darkened until white button text reaches the 4.5:1 contrast that the theme
        /// screen asks for before it applies a theme.
        /// </summary>
        public static ThemeSettings CreateDefaultSettings()
        {
            return new ThemeSettings
            {
                FontFamily = "Segoe UI",
                BaseFontSize = 9.75f,
                ButtonFontSize = 9.75f,
                TitleFontSize = 17f,
                MetricFontSize = 24f,
                Density = "Comfortable",
                Primary = Color.FromArgb(25, 82, 145),
                PrimaryBright = Color.FromArgb(38, 112, 190),
                PrimaryDark = Color.FromArgb(17, 48, 83),
                Accent = Color.FromArgb(13, 128, 127),
                Canvas = Color.FromArgb(232, 241, 250),
                Surface = Color.White,
                Border = Color.FromArgb(211, 220, 230),
                Text = Color.FromArgb(31, 41, 55),
                MutedText = Color.FromArgb(91, 105, 123),
                Danger = Color.FromArgb(196, 55, 66),
                ButtonText = Color.White
            };
        }

        /// <summary>The live theme; callers that change it must clone it first.</summary>
        public static ThemeSettings GetSettings() => current;

        public static ThemeSettings CloneSettings(ThemeSettings settings) => settings?.Clone();

        /// <summary>
        /// Makes a copy of the settings the live theme. With saveAsDefault the copy is also written
        /// as the system default that accounts without their own theme load.
        /// </summary>
        public static void ApplySettings(ThemeSettings settings, bool saveAsDefault)
        {
            current = settings.Clone();
            if (saveAsDefault)
                SaveSettingsFile(DefaultThemePath, current, out _);
            ThemeChanged?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>
        /// Applies the account's own theme, or else the system default, or else the built-in
        /// defaults. A file that cannot be read counts as missing.
        /// </summary>
        public static void LoadForUser(string account)
        {
            ThemeSettings settings;
            if (!TryLoadSettingsFile(UserThemePath(account), out settings, out _)
                && !TryLoadSettingsFile(DefaultThemePath, out settings, out _))
                settings = CreateDefaultSettings();
            ApplySettings(settings, false);
        }

        public static bool SaveForUser(string account, ThemeSettings settings, out string error)
        {
            if (string.IsNullOrWhiteSpace(account))
            {
                error = "Chưa có tài khoản đăng nhập.";
                return false;
            }
            return SaveSettingsFile(UserThemePath(account), settings, out error);
        }

        private static string ThemeFolder => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorveLio", "Themes");

        private static string DefaultThemePath => Path.Combine(ThemeFolder, "default.xml");

        /// <summary>
        /// Accounts are compared without regard to case elsewhere, so the file name is lower case;
        /// characters a file name cannot hold become '_'. The files sit in their own folder, so no
        /// account name can reach the system default.
        /// </summary>
        private static string UserThemePath(string account)
        {
            if (string.IsNullOrWhiteSpace(account)) return null;
            string name = new string(account.Trim().ToLowerInvariant()
                .Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
            return Path.Combine(ThemeFolder, "users", name + ".xml");
        }

        /// <summary>
        /// Writes one element per setting: colours as #RRGGBB, sizes with the invariant culture.
        /// </summary>
        public static bool SaveSettingsFile(string path, ThemeSettings settings, out string error)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                new XDocument(new XElement("ThemeSettings", SettingProperties.Select(p =>
                    new XElement(p.Name, FormatValue(p.GetValue(settings)))))).Save(path);
                error = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Settings missing from the file keep their default values; a file that is not a theme, or
        /// a value that cannot be read, is refused with the reason in error.
        /// </summary>
        public static bool TryLoadSettingsFile(string path, out ThemeSettings settings, out string error)
        {
            settings = null;
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    error = "Không tìm thấy tệp " + path;
                    return false;
                }
                XElement root = XDocument.Load(path).Root;
                if (root == null || root.Name.LocalName != "ThemeSettings")
                {
                    error = "Tệp không phải mẫu giao diện.";
                    return false;
                }
                ThemeSettings loaded = CreateDefaultSettings();
                foreach (PropertyInfo property in SettingProperties)
                {
                    XElement element = root.Element(property.Name);
                    if (element == null) continue;
                    try
                    {
                        property.SetValue(loaded, ParseValue(property.PropertyType, element.Value.Trim()));
                    }
                    catch (Exception ex)
                    {
                        throw new FormatException(property.Name + " = \"" + element.Value + "\": " + ex.Message);
                    }
                }
                settings = loaded;
                error = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        private static string FormatValue(object value)
        {
            if (value is Color color) return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
            if (value is float size) return size.ToString(CultureInfo.InvariantCulture);
            return Convert.ToString(value);
        }

        private static object ParseValue(Type type, string text)
        {
            if (type == typeof(Color)) return ColorTranslator.FromHtml(text);
            if (type == typeof(float))
            {
                float size = float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                if (!(size > 0 && size < 100)) throw new FormatException("cỡ chữ không hợp lệ");
                return size;
            }
            return text;
        }

        /// <summary>
        /// Falls back to Segoe UI when the theme's family cannot be built, as the theme preview does.
        /// </summary>
        public static Font CreateUiFont(float size, FontStyle style)
        {
            try
            {
                return new Font(string.IsNullOrWhiteSpace(current.FontFamily) ? "Segoe UI" : current.FontFamily,
                    size, style, GraphicsUnit.Point);
            }
            catch
            {
                return new Font("Segoe UI", size, style, GraphicsUnit.Point);
            }
        }

        /// <summary>
        /// Restyles a form or control and everything in it: background and text colours, fonts,
        /// buttons, and grids with their row height taken from the density.
        /// </summary>
        public static void Apply(Control root)
        {
            if (root == null) return;
            root.BackColor = current.Canvas;
            root.ForeColor = current.Text;
            ApplyTypography(root);
            ApplyButtonStyles(root);
            int rowHeight = current.Density == "Compact" ? 25 : (current.Density == "Spacious" ? 37 : 31);
            foreach (DataGridView grid in ResponsiveFeatureLayout.GetAllControlsAndRoot(root).OfType<DataGridView>())
            {
                grid.EnableHeadersVisualStyles = false;
                grid.BackgroundColor = current.Surface;
                grid.GridColor = current.Border;
                grid.ColumnHeadersDefaultCellStyle.BackColor = current.PrimaryDark;
                grid.ColumnHeadersDefaultCellStyle.ForeColor = current.ButtonText;
                grid.DefaultCellStyle.BackColor = current.Surface;
                grid.DefaultCellStyle.ForeColor = current.Text;
                grid.DefaultCellStyle.SelectionBackColor = PrimaryLight;
                grid.DefaultCellStyle.SelectionForeColor = current.Text;
                grid.RowTemplate.Height = rowHeight;
            }
        }

        /// <summary>
        /// The root takes the content size. A control with a font of its own keeps its style and
        /// takes the button size if it is a button, the figure size if the designer gave it 20 points
        /// or more, the title size from 13 points, else the content size. Symbol fonts keep their
        /// family, since they draw the icons. Controls that inherit their font follow the root.
        /// </summary>
        public static void ApplyTypography(Control root)
        {
            if (root == null) return;
            foreach (Control control in ResponsiveFeatureLayout.GetAllControlsAndRoot(root))
            {
                Font design = DesignFonts.GetValue(control, c => c != root && c.Parent != null && c.Font.Equals(c.Parent.Font)
                    ? Ambient : (object)c.Font) as Font;
                if (control == root)
                {
                    control.Font = CreateUiFont(current.BaseFontSize, design == null ? FontStyle.Regular : design.Style);
                    continue;
                }
                if (control is DataGridView grid)
                {
                    grid.DefaultCellStyle.Font = CreateUiFont(current.BaseFontSize, FontStyle.Regular);
                    grid.ColumnHeadersDefaultCellStyle.Font = CreateUiFont(current.ButtonFontSize, FontStyle.Bold);
                }
                if (design == null) continue;
                float size = control is Button ? current.ButtonFontSize
                    : design.SizeInPoints >= 20f ? current.MetricFontSize
                    : design.SizeInPoints >= 13f ? current.TitleFontSize : current.BaseFontSize;
                control.Font = design.Name.IndexOf("Symbol", StringComparison.OrdinalIgnoreCase) >= 0
                    ? new Font(design.FontFamily, size, design.Style, GraphicsUnit.Point)
                    : CreateUiFont(size, design.Style);
            }
        }

        /// <summary>
        /// Buttons become flat with the button text colour. Each keeps the role its designer colour
        /// gives it (main, dark, update or warning, whichever default colour is nearest) and takes
        /// the theme's colour for that role; a plain or pale button counts as a main one.
        /// </summary>
        public static void ApplyButtonStyles(Control root)
        {
            if (root == null) return;
            ThemeSettings defaults = CreateDefaultSettings();
            Color[] roles = { defaults.Primary, defaults.PrimaryDark, defaults.Accent, defaults.Danger };
            foreach (Button button in ResponsiveFeatureLayout.GetAllControlsAndRoot(root).OfType<Button>())
            {
                Color design = (Color)DesignColors.GetValue(button, b => (b as Button).UseVisualStyleBackColor
                    ? Color.Empty : (object)b.BackColor);
                int role = design.IsEmpty || design.GetBrightness() > 0.85f ? 0 : Enumerable.Range(0, roles.Length)
                    .OrderBy(i => Math.Pow(roles[i].R - design.R, 2) + Math.Pow(roles[i].G - design.G, 2) + Math.Pow(roles[i].B - design.B, 2)).First();
                button.BackColor = new[] { current.Primary, current.PrimaryDark, current.Accent, current.Danger }[role];
                button.ForeColor = current.ButtonText;
                button.UseVisualStyleBackColor = false;
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.FlatAppearance.MouseOverBackColor = current.PrimaryBright;
                button.FlatAppearance.MouseDownBackColor = current.PrimaryDark;
            }
        }
    }
}
