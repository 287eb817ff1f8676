using System;
using System.Collections.Generic;
using System.Drawing;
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
    // Opens a screen as ModernMainForm embeds it and answers the message boxes it raises.
    static class CardScreen
    {
        public static T Open<T>(T form) where T : Form
        {
            Form host = new Form { Size = new Size(1280, 760) };
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            host.Controls.Add(form);
            host.Show();
            form.Show();
            ((LegacyFeatureFormBase)(object)form).FitEmbeddedContent(form.ClientSize);
            return form;
        }

        public static void Close(Form form)
        {
            Form host = form.Parent as Form;
            form.Dispose();
            if (host != null) host.Dispose();
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return form.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>Runs the action, answering each modal box with OK; returns the texts shown.</summary>
        public static List<string> Answer(Action action)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        shown.Add(text == null ? box.Text : (string)text.GetValue(box));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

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
        readonly int part = CardScreen.NewPart();

        public void Dispose()
        {
            UsingSql.Proccess("delete from smartcard where type = " + part + "; delete from part where id = " + part);
        }

        // The overview and its filter by type rest on SmartCardProcess.getTotalSmartCard, which the
        // SQL Server stand-in cannot run yet; the card list, its search and the edits do not.
        [Fact]
        public void SwipedCard_IsRegistered_ADuplicateRefused_AndItsInUseFlagChanged()
        {
            string code = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            VehicleCardManagementForm form = CardScreen.Open(new VehicleCardManagementForm(new UserCar { NameUser = "admin" }));
            try
            {
                CardScreen.Find<ComboBox>(form, "cbLoaiXeThem").SelectedValue = part;
                Assert.Equal("1", CardScreen.Find<TextBox>(form, "tbTaoTheChip_STT").Text);
                Assert.True(form.CanReceiveCardCode);
                Assert.Empty(CardScreen.Answer(() => form.ReceiveCardCode(code)));
                SmartCardM card = SmartCardProcess.getSmartCardbyId(code);
                Assert.Equal(new object[] { 1, part, true }, new object[] { card.Identify, card.Type, card.Using });
                Assert.Equal("2", CardScreen.Find<TextBox>(form, "tbTaoTheChip_STT").Text);

                Assert.Empty(CardScreen.Answer(() => form.ReceiveCardCode(code)));
                Assert.Equal("(*) đã tồn tại", CardScreen.Find<Label>(form, "lbdatontaithe").Text);
                Assert.Equal(1, SmartCardProcess.getSmartCard(code).Rows.Count);

                CardScreen.Find<DevComponents.DotNetBar.TabControl>(form, "groupNhanDangTheChip").SelectedTab = CardScreen.Find<TabControlPanel>(form, "tabControlPanel10").TabItem;
                CardScreen.Find<TextBox>(form, "tb_timKiemTheChip").Text = code;
                DataGridView list = CardScreen.Find<DataGridView>(form, "btImportDSXe");
                Assert.Equal(new[] { code }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["tmathe"].Value.ToString()));
                Assert.Equal(code, CardScreen.Find<TextBox>(form, "tb_timKiemTheChipMa").Text);
                CardScreen.Find<CheckBox>(form, "cbTimTheChipUsing").Checked = false;
                Assert.Empty(CardScreen.Answer(() => CardScreen.Find<Button>(form, "btTimTheChipLuu").PerformClick()));
                Assert.False(SmartCardProcess.getSmartCardbyId(code).Using);
            }
            finally
            {
                CardScreen.Close(form);
            }
        }
    }

    [Collection("Settings row")]
    public class CombinedPricingFormulaScreenTests : IDisposable
    {
        readonly int part = CardScreen.NewPart();

        public void Dispose()
        {
            UsingSql.Proccess("delete from computer where idpart = " + part + "; delete from part where id = " + part);
        }

        [Fact]
        public void Formula3_IsSavedReadBack_AndPricesAStayAcrossTheNight()
        {
            CombinedPricingFormulaForm form = CardScreen.Open(new CombinedPricingFormulaForm());
            try
            {
                CardScreen.Find<ComboBox>(form, "thcomLoaiXe").SelectedValue = part;
                CardScreen.Find<Button>(form, "btChinhSuaTT3").PerformClick();
                CardScreen.Find<IntegerInput>(form, "thBDD").Value = 22;
                CardScreen.Find<IntegerInput>(form, "thKTD").Value = 6;
                CardScreen.Find<IntegerInput>(form, "giadem").Value = 20000;
                CardScreen.Find<IntegerInput>(form, "thGio1").Value = 2;
                CardScreen.Find<TextBox>(form, "thTien1").Text = "5000";
                CardScreen.Find<IntegerInput>(form, "thGio2").Value = 2;
                CardScreen.Find<TextBox>(form, "thTien2").Text = "3000";
                CardScreen.Find<TrackBar>(form, "stlluot").Value = 1;
                CardScreen.Find<TextBox>(form, "thTien3").Text = "1000";
                CardScreen.Find<RadioButton>(form, "thDon2").Checked = true;
                Assert.Equal(new[] { "Đã cập nhật" }, CardScreen.Answer(() => CardScreen.Find<Button>(form, "thCapNhat").PerformClick()));
            }
            finally
            {
                CardScreen.Close(form);
            }

            form = CardScreen.Open(new CombinedPricingFormulaForm());
            try
            {
                CardScreen.Find<ComboBox>(form, "thcomLoaiXe").SelectedValue = part;
                Assert.Equal(new[] { 22, 6, 20000, 2, 2 }, new[] { "thBDD", "thKTD", "giadem", "thGio1", "thGio2" }.Select(n => CardScreen.Find<IntegerInput>(form, n).Value));
                Assert.Equal(new[] { "5000", "3000", "1000" }, new[] { "thTien1", "thTien2", "thTien3" }.Select(n => CardScreen.Find<TextBox>(form, n).Text));
                Assert.True(CardScreen.Find<RadioButton>(form, "thDon2").Checked);
            }
            finally
            {
                CardScreen.Close(form);
            }

            // 14:00 to 07:30 the next day: eight day hours, both thresholds added (5000 + 3000 +
            // 4 x 1000), the night (20000), then 1.5 day hours counted as two (5000).
            SetCard settings = SetCardProcess.getSetCard();
            string kind = settings.Kind;
            settings.Kind = "3";
            Assert.True(SetCardProcess.updateSetCard(settings, new UserCar { NameUser = "test" }));
            try
            {
                DateTime day = new DateTime(2024, 3, 4);
                Car car = new Car { IdPart = part.ToString(), TimeStart = day.AddHours(14), TimeEnd = day.AddHours(31.5), ticketMonth = new TicketMonth { isTicketmoth = false } };
                Assert.Equal(37000, MoneyProcess.GetCost(car));
            }
            finally
            {
                settings.Kind = kind;
                SetCardProcess.updateSetCard(settings, new UserCar { NameUser = "test" });
            }
        }
    }
}
