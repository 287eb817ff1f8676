/*
 * Tests per-account theme storage and the theme file format. Each test instance makes its own
 * temporary folder and points XDG_CONFIG_HOME at it in the constructor. Dispose resets the static
 * theme to defaults, restores the variable and deletes the folder, so saved themes and theme state
 * do not carry over between tests. Sharing the Screens collection keeps these tests from running
 * in parallel with the others in it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorveLio.Tests
{
    /// <summary>
    /// The theme files live under the application-data folder, which Mono takes from
    /// XDG_CONFIG_HOME at each call; the tests point it at a temporary folder.
    /// </summary>
    [Collection("Screens")]
    public class ModernThemeTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh folder named with
        /// 32 hex digits.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "lorvelio-theme-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the value before it
        /// is overwritten.
        /// </summary>
        private readonly string savedConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public ModernThemeTests()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
        }

        public void Dispose()
        {
            // The theme is static, so later tests would otherwise start with this test's colours
            // and sizes.
            ModernTheme.ApplySettings(ModernTheme.CreateDefaultSettings(), false);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedConfigHome);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SaveForUser_KeepsTheThemeForThatAccountOnly()
        {
            ModernTheme.ThemeSettings settings = ModernTheme.CreateDefaultSettings();
            settings.Primary = Color.FromArgb(11, 61, 116);
            settings.BaseFontSize = 12.25f;
            string error;
            // The theme is saved under a mixed-case account and loaded in lower case below, so the
            // account lookup must ignore case.
            Assert.True(ModernTheme.SaveForUser("ThuNgan", settings, out error), error);
            int changes = 0;
            EventHandler counter = (s, e) => changes++;
            ModernTheme.ThemeChanged += counter;
            try
            {
                ModernTheme.LoadForUser("thungan");
                Assert.Equal(settings.Primary.ToArgb(), ModernTheme.Primary.ToArgb());
                Assert.Equal(12.25f, ModernTheme.BaseFontSize);

                ModernTheme.LoadForUser("baove");
                Assert.Equal(ModernTheme.CreateDefaultSettings().Primary.ToArgb(), ModernTheme.Primary.ToArgb());
                // The two loads together raise ThemeChanged twice, counting the one that falls
                // back to defaults for an account with nothing saved.
                Assert.Equal(2, changes);
            }
            finally
            {
                ModernTheme.ThemeChanged -= counter;
            }
        }

        [Fact]
        public void ThemeScreen_SavesAPresetForTheSignedInAccount()
        {
            float defaultSize = ModernTheme.CreateDefaultSettings().BaseFontSize;
            ThemeConfigurationForm form = Screens.Open(new ThemeConfigurationForm(new UserCar { Account = "ketoan", NameUser = "Kế toán" }));
            try
            {
                // Preset index 4 must carry a larger base font than the default, as checked after
                // the form closes.
                Screens.Find<ComboBox>(form, "cboPreset").SelectedIndex = 4;
                // Confirmations are answered Yes; the last message shown must be the per-account
                // save notice.
                var shown = Screens.Answer(DialogResult.Yes, Screens.Find<Button>(form, "btnApply").PerformClick);
                Assert.StartsWith("Đã lưu giao diện riêng cho tài khoản này.", shown.Last());
            }
            finally
            {
                Screens.Close(form);
            }
            float saved = ModernTheme.BaseFontSize;
            Assert.True(saved > defaultSize);
            // Switching accounts back and forth shows the preset was stored for this account
            // alone.
            ModernTheme.LoadForUser("baove");
            Assert.Equal(defaultSize, ModernTheme.BaseFontSize);
            ModernTheme.LoadForUser("ketoan");
            Assert.Equal(saved, ModernTheme.BaseFontSize);
        }

        [Fact]
        public void SettingsFile_RoundTripsColoursSizesAndDensity()
        {
            ModernTheme.ThemeSettings settings = ModernTheme.CreateDefaultSettings();
            settings.FontFamily = "Tahoma";
            settings.TitleFontSize = 21.25f;
            settings.Density = "Spacious";
            settings.Danger = Color.FromArgb(139, 24, 43);
            settings.Canvas = Color.FromArgb(244, 247, 250);
            string path = Path.Combine(folder, "QualeTro-theme.xml");
            string error;
            Assert.True(ModernTheme.SaveSettingsFile(path, settings, out error), error);

            ModernTheme.ThemeSettings loaded;
            Assert.True(ModernTheme.TryLoadSettingsFile(path, out loaded, out error), error);
            // Every public property is compared, so a setting the file drops or alters fails here.
            foreach (var property in typeof(ModernTheme.ThemeSettings).GetProperties())
            {
                object expected = property.GetValue(settings), actual = property.GetValue(loaded);
                // Colours are compared by ARGB value, because Color equality also compares name
                // and kind, which a colour read back from a file need not share.
                if (expected is Color) Assert.Equal(((Color)expected).ToArgb(), ((Color)actual).ToArgb());
                else Assert.Equal(expected, actual);
            }
        }

        /// <summary>
        /// One file has the wrong root element, and the other has the right root with a colour
        /// value that is no colour code; both must fail with a null result and an error text.
        /// </summary>
        [Theory]
        [InlineData("<Settings><Primary>#195291</Primary></Settings>")]
        [InlineData("<ThemeSettings><Primary>xanh đậm</Primary></ThemeSettings>")]
        public void TryLoadSettingsFile_RefusesAFileThatIsNotATheme(string content)
        {
            string path = Path.Combine(folder, "bad.xml");
            File.WriteAllText(path, content);
            ModernTheme.ThemeSettings loaded;
            string error;
            Assert.False(ModernTheme.TryLoadSettingsFile(path, out loaded, out error));
            Assert.Null(loaded);
            Assert.False(string.IsNullOrEmpty(error));
        }
    }
}
