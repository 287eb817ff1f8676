/*
 * Opens the vehicle card screen and the combined pricing formula screen through Screens, drives
 * them as a user would, and checks the stored rows afterwards. CardScreen.NewPart inserts a
 * vehicle type for each test class instance. Each class's Dispose deletes that type together with
 * the rows its test made under it. The assembly attribute makes the assembly's test classes run
 * one at a time. The formula class shares the Settings row collection with DataLayerTests, since
 * it switches the settings' pricing kind and later puts it back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using LorveLio.C.Controller;
using Xunit;

// Screens run on the test thread with their own message loop, and a test that answers message
// boxes would answer another test's; the classes therefore run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorveLio.Tests
{
    // A vehicle type of the card tests' own; the screens open through Screens.
    static class CardScreen
    {
        /// <summary>
        /// Builds an id in 300000 to 899999 and a sign from the key's first four characters. The
        /// insert must report thanhcong, so a clash on name or sign fails the test while the class
        /// is being constructed.
        /// </summary>
        public static int NewPart()
        {
            string key = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            PartProcess process = new PartProcess();
            process.part.Id = (300000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 600000).ToString();
            process.part.Name = "Loại " + key;
            process.part.Sign = key.Substring(0, 4);
            process.part.Amount = "100000";
            process.part.Limit = "3";
            Assert.Equal(PartStatus.thanhcong, process.InsertPart());
            return int.Parse(process.part.Id);
        }
    }

    [Collection("Screens")]
    public class VehicleCardScreenTests : IDisposable
    {
        /// <summary>
        /// Each test gets a type of its own, so card numbering for it starts at 1.
        /// </summary>
        readonly int part = CardScreen.NewPart();

        public void Dispose()
        {
            // One batch of two statements: the type's cards are deleted first, then the type.
            UsingSql.Proccess("delete from smartcard where type = " + part + "; delete from part where id = " + part);
        }

        // The overview and its filter by type rest on SmartCardProcess.getTotalSmartCard, which the
        // SQL Server stand-in cannot run yet; the card list, its search and the edits do not.
        [Fact]
        public void SwipedCard_IsRegistered_ADuplicateRefused_AndItsInUseFlagChanged()
        {
            // The card code, sent in as a reader would deliver it: eight upper-case hex digits.
            string code = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            VehicleCardManagementForm form = Screens.Open(new VehicleCardManagementForm(new UserCar { NameUser = "admin" }));
            try
            {
                Screens.Find<ComboBox>(form, "cbLoaiXeThem").SelectedValue = part;
                // With no cards of the new type, the next sequence number is 1. After one card is
                // registered it becomes 2.
                Assert.Equal("1", Screens.Find<TextBox>(form, "tbTaoTheChip_STT").Text);
                Assert.True(form.CanReceiveCardCode);
                // Answer's result is compared with the message texts expected. Empty means the
                // registration raised no message box.
                Assert.Empty(Screens.Answer(DialogResult.OK, () => form.ReceiveCardCode(code)));
                SmartCardM card = SmartCardProcess.getSmartCardbyId(code);
                // The stored card has identify 1, the selected type, and is in use.
                Assert.Equal(new object[] { 1, part, true }, new object[] { card.Identify, card.Type, card.Using });
                Assert.Equal("2", Screens.Find<TextBox>(form, "tbTaoTheChip_STT").Text);

                // Sending the same code again shows no message box. The label marks the code as
                // existing, and the table still holds one row for it.
                Assert.Empty(Screens.Answer(DialogResult.OK, () => form.ReceiveCardCode(code)));
                Assert.Equal("(*) đã tồn tại", Screens.Find<Label>(form, "lbdatontaithe").Text);
                Assert.Equal(1, SmartCardProcess.getSmartCard(code).Rows.Count);

                // Switches to the tab that holds the card list. Its search box filters the grid
                // named btImportDSXe.
                Screens.Find<DevComponents.DotNetBar.TabControl>(form, "groupNhanDangTheChip").SelectedTab = Screens.Find<TabControlPanel>(form, "tabControlPanel10").TabItem;
                Screens.Find<TextBox>(form, "tb_timKiemTheChip").Text = code;
                DataGridView list = Screens.Find<DataGridView>(form, "btImportDSXe");
                Assert.Equal(new[] { code }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["tmathe"].Value.ToString()));
                // Filtering also fills the edit box with the code.
                Assert.Equal(code, Screens.Find<TextBox>(form, "tb_timKiemTheChipMa").Text);
                // x1 is not a number, so the save is refused with the check-information message.
                Screens.Find<TextBox>(form, "tbTimTheChipSTT").Text = "x1";
                Assert.Equal(new[] { "Vui lòng kiểm tra thông tin" }, Screens.Answer(DialogResult.OK, () => Screens.Find<Button>(form, "btTimTheChipLuu").PerformClick()));
                Screens.Find<TextBox>(form, "tbTimTheChipSTT").Text = "1";
                Screens.Find<CheckBox>(form, "cbTimTheChipUsing").Checked = false;
                // With a valid STT and the in-use box cleared, the save raises no message and the
                // card's Using flag is stored as false.
                Assert.Empty(Screens.Answer(DialogResult.OK, () => Screens.Find<Button>(form, "btTimTheChipLuu").PerformClick()));
                Assert.False(SmartCardProcess.getSmartCardbyId(code).Using);
            }
            finally
            {
                // Closed in finally, so a failed assertion does not leave the form open for the
                // next test.
                Screens.Close(form);
            }
        }
    }

    [Collection("Settings row")]
    public class CombinedPricingFormulaScreenTests : IDisposable
    {
        /// <summary>
        /// A type of the test's own. Dispose removes its formula rows first, then the type.
        /// </summary>
        readonly int part = CardScreen.NewPart();

        public void Dispose()
        {
            UsingSql.Proccess("delete from computer where idpart = " + part + "; delete from part where id = " + part);
        }

        [Fact]
        public void Formula3_IsSavedReadBack_AndPricesAStayAcrossTheNight()
        {
            // The first form enters the formula 3 values and saves them. A second form then loads
            // them back, so the check reads stored data and not the open form.
            CombinedPricingFormulaForm form = Screens.Open(new CombinedPricingFormulaForm());
            try
            {
                Screens.Find<ComboBox>(form, "thcomLoaiXe").SelectedValue = part;
                // Opens formula 3 for editing. The inputs below set the night window 22 to 6, the
                // night price 20000, two hour thresholds of 2 at 5000 and 3000, and 1000 in
                // thTien3.
                Screens.Find<Button>(form, "btChinhSuaTT3").PerformClick();
                Screens.Find<IntegerInput>(form, "thBDD").Value = 22;
                Screens.Find<IntegerInput>(form, "thKTD").Value = 6;
                Screens.Find<IntegerInput>(form, "giadem").Value = 20000;
                Screens.Find<IntegerInput>(form, "thGio1").Value = 2;
                Screens.Find<TextBox>(form, "thTien1").Text = "5000";
                Screens.Find<IntegerInput>(form, "thGio2").Value = 2;
                Screens.Find<TextBox>(form, "thTien2").Text = "3000";
                Screens.Find<TrackBar>(form, "stlluot").Value = 1;
                Screens.Find<TextBox>(form, "thTien3").Text = "1000";
                Screens.Find<RadioButton>(form, "thDon2").Checked = true;
                Assert.Equal(new[] { "Đã cập nhật" }, Screens.Answer(DialogResult.OK, () => Screens.Find<Button>(form, "thCapNhat").PerformClick()));
            }
            finally
            {
                Screens.Close(form);
            }

            form = Screens.Open(new CombinedPricingFormulaForm());
            try
            {
                Screens.Find<ComboBox>(form, "thcomLoaiXe").SelectedValue = part;
                // Each value must come back as it was saved, in the order the names are listed.
                Assert.Equal(new[] { 22, 6, 20000, 2, 2 }, new[] { "thBDD", "thKTD", "giadem", "thGio1", "thGio2" }.Select(n => Screens.Find<IntegerInput>(form, n).Value));
                Assert.Equal(new[] { "5000", "3000", "1000" }, new[] { "thTien1", "thTien2", "thTien3" }.Select(n => Screens.Find<TextBox>(form, n).Text));
                Assert.True(Screens.Find<RadioButton>(form, "thDon2").Checked);
            }
            finally
            {
                Screens.Close(form);
            }

            // 14:00 to 07:30 the next day: eight day hours, both thresholds added (5000 + 3000 +
            // 4 x 1000), the night (20000), then 1.5 day hours counted as two (5000).
            SetCard settings = SetCardProcess.getSetCard();
            // The previous kind is kept and restored in finally, so other tests keep their pricing
            // kind.
            string kind = settings.Kind;
            settings.Kind = "3";
            Assert.True(SetCardProcess.updateSetCard(settings, new UserCar { NameUser = "test" }));
            try
            {
                DateTime day = new DateTime(2024, 3, 4);
                // 31.5 hours after midnight is 07:30 the next day. The car has no monthly ticket,
                // so the formula applies.
                Car car = new Car { IdPart = part.ToString(), TimeStart = day.AddHours(14), TimeEnd = day.AddHours(31.5), ticketMonth = new TicketMonth { isTicketmoth = false } };
                // Traced: 12000 by day up to 22:00, then 20000 for 22:00 to 06:00, then 5000 for
                // 06:00 to 07:30, making 37000 in all.
                Assert.Equal(37000, MoneyProcess.GetCost(car));
            }
            finally
            {
                settings.Kind = kind;
                SetCardProcess.updateSetCard(settings, new UserCar { NameUser = "test" });
            }
        }

        [Fact]
        public void OneDigitTypedIntoAnHourBox_IsSaved()
        {
            CombinedPricingFormulaForm form = Screens.Open(new CombinedPricingFormulaForm());
            try
            {
                Screens.Find<ComboBox>(form, "thcomLoaiXe").SelectedValue = part;
                Screens.Find<Button>(form, "btChinhSuaTT3").PerformClick();
                // As a user types it: 7 over the 0 in the box's text, then Tab leaves the box.
                IntegerInput box = Screens.Find<IntegerInput>(form, "thGio1");
                // The box gets focus, its own text editor takes the digit, and SelectNextControl
                // then moves focus on as Tab would. The value therefore comes from typed text, not
                // from setting Value.
                box.Focus();
                // The IntegerInput's editor is the single TextBox among its children.
                TextBox text = box.Controls.OfType<TextBox>().Single();
                text.SelectAll();
                text.SelectedText = "7";
                form.SelectNextControl(box, true, true, true, true);
                Assert.Equal(new[] { "Đã cập nhật" }, Screens.Answer(DialogResult.OK, () => Screens.Find<Button>(form, "thCapNhat").PerformClick()));
                // Formula 3's row for the type keeps the thGio1 value in hourbegin, read back as a
                // double.
                Assert.Equal(7.0, Screens.Query("select hourbegin from computer where id = 3 and idpart = @p0", part).Rows[0][0]);
            }
            finally
            {
                Screens.Close(form);
            }
        }
    }
}
