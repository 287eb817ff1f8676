/*
 * Drives the access lookup screen through its controls and checks its four searches, the totals
 * behind its export, its four photos and its lost-card save, all against rows each test inserts
 * itself. The constructor points the server settings at a photo folder of the test's own and
 * inserts a vehicle type whose sign is the plate fragment. AddCar inserts cars of that type and
 * records their codes. Dispose removes those cars, their smart cards, the type and the folder, and
 * puts the settings back. OpenScreen must run before Search, since Search reads the form it
 * creates.
 */
extern alias lorvelio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using SqlParameter = lorvelio::System.Data.SqlClient.SqlParameter;

namespace LorveLio.Tests
{
    // The "Tra cứu vào ra" screen as ModernMainForm.CreateFeatureForm opens it, driven through its
    // controls on cars each test inserts under a vehicle type and a plate fragment of its own.
    public class AccessLookupTests : IDisposable
    {
        /// <summary>
        /// Plate fragment: Q plus six upper-case hex digits. It is the vehicle type's sign and part
        /// of every plate AddCar writes, so a search on it finds only this test's cars.
        /// </summary>
        readonly string fragment = "Q" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
        /// <summary>
        /// Vehicle type id in 100000 to 999999. AddCar stores it as text in idpart, and OpenScreen
        /// selects it as an int.
        /// </summary>
        readonly string partId = (100000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 900000).ToString();
        /// <summary>
        /// Codes of the cars AddCar inserts. Dispose deletes the car and smartcard rows of each,
        /// and the list's count numbers the plates.
        /// </summary>
        readonly List<string> cards = new List<string>();
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the settings in force
        /// before the constructor replaces them; Dispose restores them.
        /// </summary>
        readonly ServerConfigObj savedConfig = MyServerConfig.serverConfigObj;
        /// <summary>
        /// Photos saved during a test land under this folder. Dispose deletes it recursively if it
        /// was created.
        /// </summary>
        readonly string photoRoot = Path.Combine(Path.GetTempPath(), "lorvelio-photos-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by OpenScreen and null until then, which Dispose allows for.
        /// </summary>
        AccessLookupForm form;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own vehicle type,
        /// fragment and photo folder.
        /// </summary>
        public AccessLookupTests()
        {
            // The program reads its server settings at start; here the photos live under a folder of the test's own.
            MyServerConfig.serverConfigObj = new ServerConfigObj { ServerAdd = "127.0.0.1", FolderRoot = photoRoot + Path.DirectorySeparatorChar, FolderName = "anh", FolderUSB = "" };
            // Both the name and the sign of the type carry the fragment; amount and limit are 0.
            UsingSql.Execute("insert into part (id, name, amount, sign, [limit]) values (@id, @name, 0, @sign, 0)",
                new SqlParameter("@id", int.Parse(partId)), new SqlParameter("@name", "Loại " + fragment), new SqlParameter("@sign", fragment));
        }

        public void Dispose()
        {
            if (form != null) form.Dispose();
            // The smartcard delete finds a row only where a test inserted one, as the lost-card
            // test does; for the other tests it deletes nothing.
            foreach (string card in cards)
            {
                UsingSql.Execute("delete from car where id = @id", new SqlParameter("@id", card));
                UsingSql.Execute("delete from smartcard where id = @id", new SqlParameter("@id", card));
            }
            UsingSql.Execute("delete from part where id = @id", new SqlParameter("@id", int.Parse(partId)));
            MyServerConfig.serverConfigObj = savedConfig;
            if (Directory.Exists(photoRoot)) Directory.Delete(photoRoot, true);
        }

        /// <summary>
        /// Inserts one car of the test's type and returns its 8-character code. A null timeEnd
        /// leaves timeend NULL and idout empty, meaning a car still in the lot; otherwise idout is
        /// nv. The four image columns hold the code plus a to d, the names the photo test saves
        /// under. dateupdate gets timeEnd only when a lost-card fee is given. Example: the third
        /// call in a test writes the plate 51A + fragment + 3.
        /// </summary>
        string AddCar(DateTime timeStart, DateTime? timeEnd, int cost, int lostCardFee = 0)
        {
            string card = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            cards.Add(card);
            UsingSql.Execute("insert into car (id, timestart, timeend, digit, idin, idout, cost, part, idticketmonth, idpart, images, images2, images3, images4, matthe, computer, dateupdate) " +
                "values (@id, @start, @end, @digit, 'nv', @out, @cost, '', '', @part, @id + 'a', @id + 'b', @id + 'c', @id + 'd', @lost, 'PC', @update)",
                new SqlParameter("@id", card), new SqlParameter("@start", timeStart), new SqlParameter("@end", (object)timeEnd ?? DBNull.Value),
                new SqlParameter("@digit", "51A" + fragment + cards.Count), new SqlParameter("@out", timeEnd == null ? "" : "nv"),
                new SqlParameter("@cost", cost), new SqlParameter("@part", partId), new SqlParameter("@lost", lostCardFee),
                new SqlParameter("@update", lostCardFee == 0 ? (object)DBNull.Value : timeEnd));
            return card;
        }

        /// <summary>
        /// Searches the form's whole control tree by name. Single throws unless exactly one control
        /// has that name.
        /// </summary>
        T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        // Opens the screen for the given day with the test's vehicle type and plate fragment.
        void OpenScreen(DateTime day, string user = "admin")
        {
            // The form is shown so that its Load handling runs and its controls exist before the
            // filters are set.
            form = new AccessLookupForm(new UserCar { NameUser = user });
            form.Show();
            // The from and to pickers both get the same day, so the range is that day alone.
            Find<DateTimePicker>("NgayVao").Value = day;
            Find<DateTimePicker>("NgayRa").Value = day;
            Find<ComboBox>("cbIDPart").SelectedValue = int.Parse(partId);
            Find<TextBox>("txtBienSo").Text = fragment;
        }

        /// <summary>
        /// Picks the query by its item text, clicks the search button and returns the result grid
        /// for Cards to read.
        /// </summary>
        DataGridView Search(string query)
        {
            Find<ComboBox>("cbLoaiTruyVan").SelectedItem = query;
            Find<Button>("butTim").PerformClick();
            return Find<DataGridView>("GridViewV");
        }

        static string[] Cards(DataGridView grid)
        {
            // Reads the id of each row's bound DataRowView and sorts them, so comparing with
            // Sorted ignores the grid's order.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["id"].ToString()).OrderBy(c => c).ToArray();
        }

        static string[] Sorted(params string[] cards) { return cards.OrderBy(c => c).ToArray(); }

        static DataRow GrandTotal(DataTable totals)
        {
            // Single fails if the grand total row is missing or appears twice.
            return totals.Rows.Cast<DataRow>().Single(r => r["name"].ToString() == "____Tổng cộng");
        }

        [Fact]
        public void EachQuery_FindsItsCarsOfTheRange_AndItsTotals()
        {
            // A day between 2001-01-01 and about eight years later, so runs rarely share a day.
            // The car two days earlier must fall outside the range.
            DateTime day = new DateTime(2001, 1, 1).AddDays(Math.Abs(Guid.NewGuid().GetHashCode()) % 3000);
            string exited = AddCar(day.AddHours(8), day.AddHours(9), 5000);
            string parked = AddCar(day.AddHours(10), null, 0);
            string lost = AddCar(day.AddHours(7), day.AddHours(11), 3000, 50000);
            AddCar(day.AddDays(-2).AddHours(8), day.AddDays(-2).AddHours(9), 7000);
            OpenScreen(day);

            // Xe vào ra lists all three cars of the day, Xe đã ra the two with an end time, Xe
            // chưa ra the one still parked, and Xe mất thẻ the one with a lost-card fee. The car
            // two days earlier appears in none of them.
            Assert.Equal(Sorted(exited, parked, lost), Cards(Search("Xe vào ra")));
            Assert.Equal(Sorted(exited, lost), Cards(Search("Xe đã ra")));
            Assert.Equal(Sorted(parked), Cards(Search("Xe chưa ra")));
            Assert.Equal(Sorted(lost), Cards(Search("Xe mất thẻ")));

            // The totals the export adds, for the screen's range, vehicle type and plate fragment.
            string from = day.ToString("yyyy-MM-dd 00:00:00"), to = day.ToString("yyyy-MM-dd 23:59:00"), part = " and idpart = '" + partId + "'";
            DataRow all = GrandTotal(CarProcess.getXeVaoRaTotal(from, to, "", "", "", fragment, "", part));
            // Worked totals: three cars entered and two left, and tien is 5000 + 3000 = 8000. The
            // lost card's 50000 is not part of it.
            Assert.Equal(new[] { "3", "2", "8000" }, new[] { all["vao"].ToString(), all["ra"].ToString(), all["tien"].ToString() });
            DataRow out_ = GrandTotal(CarProcess.getXeDaRaTotal(from, to, "", "", "", fragment, "", part));
            Assert.Equal(new[] { "2", "8000" }, new[] { out_["ra"].ToString(), out_["tien"].ToString() });
            Assert.Equal("1", GrandTotal(CarProcess.getXeChuaRaTotal(from, to, "", "", "", fragment, "", part))["ra"].ToString());
            DataRow lostTotal = GrandTotal(CarProcess.getXeMaTtheTotal(from, to, "", "", "", fragment, "", part));
            // The lost-card table is read by position: column 1 holds the count and column 2 the
            // fees, which come to 50000.
            Assert.Equal(new[] { "1", "50000" }, new[] { lostTotal[1].ToString(), lostTotal[2].ToString() });
        }

        [Fact]
        public void SelectingACar_ShowsItsTwoEntryAndTwoExitPhotos()
        {
            // A car that entered today and left a minute later, so Xe đã ra finds it for today.
            string card = AddCar(DateTime.Today, DateTime.Today.AddMinutes(1), 1000);
            Color[] colours = { Color.Red, Color.Lime, Color.Blue, Color.Yellow };
            string[] names = { card + "a", card + "b", card + "c", card + "d" };
            for (int i = 0; i < 4; i++)
            {
                Bitmap placeholder = new Bitmap(40, 30);
                using (Graphics g = Graphics.FromImage(placeholder)) g.Clear(colours[i]);
                // The first two images go under XeVao and the last two under XeRa, named card + a
                // to d as the car row's image columns say.
                Assert.True(SaveDb.ThreadProcSafe(i < 2 ? "XeVao" : "XeRa", names[i], placeholder));
            }
            OpenScreen(DateTime.Today);

            DataGridView grid = Search("Xe đã ra");
            Assert.Equal(new[] { card }, Cards(grid));
            // Clearing first makes selecting row 0 a change of selection. The photo boxes are
            // checked right after it.
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            for (int i = 0; i < 4; i++)
            {
                Bitmap shown = (Bitmap)Find<PictureBox>("pic" + (i + 1)).Image;
                Assert.Equal(new Size(40, 30), shown.Size);
                Color pixel = shown.GetPixel(20, 15);
                // The centre pixel must be within 40 of each channel of the colour saved, which
                // allows some shift in how the image is stored and read back. The failure message
                // names the box and the pixel found.
                Assert.True(Math.Abs(pixel.R - colours[i].R) < 40 && Math.Abs(pixel.G - colours[i].G) < 40 && Math.Abs(pixel.B - colours[i].B) < 40, "pic" + (i + 1) + " shows " + pixel);
            }
        }

        [Fact]
        public void SavingALostCard_StoresTheFeeOnTheCar()
        {
            DateTime day = DateTime.Today;
            // A car still parked today, so Xe chưa ra lists it as row 0.
            string card = AddCar(day, null, 0);
            // The car's smart card, with an identify number in 900000 to 989999.
            UsingSql.Execute("insert into smartcard (identify, id, [using], [type]) values (@n, @id, 1, 1)",
                new SqlParameter("@n", 900000 + Math.Abs(card.GetHashCode()) % 90000), new SqlParameter("@id", card));
            // The current lost-card fee is kept and written back in finally. An empty value goes
            // back as 0.
            string previousFee = SetCardProcess.getSetCard().LostCard;
            UsingSql.Execute("update setcard set lostcard = 50000");
            try
            {
                // The screen runs as user nv + fragment, the name the save must record in idout.
                OpenScreen(day, "nv" + fragment);
                DataGridView grid = Search("Xe chưa ra");
                grid.Rows[0].Selected = true;
                // Answers the confirmation with Yes and closes the notice that follows.
                Screens.Answer(DialogResult.Yes, Find<Button>("btLuuMatThe").PerformClick);

                // The save must store the fee 50000 in matthe, set an end time and record the
                // user. The grid row must show the fee too.
                DataRow stored = UsingSql.Query("select matthe, timeend, idout from car where id = @id", new SqlParameter("@id", card)).Rows[0];
                Assert.Equal("50000", stored["matthe"].ToString());
                Assert.NotEqual(DBNull.Value, stored["timeend"]);
                Assert.Equal("nv" + fragment, stored["idout"].ToString());
                Assert.Equal("50000", ((DataRowView)grid.Rows[0].DataBoundItem)["matthe"].ToString());
            }
            finally
            {
                UsingSql.Execute("update setcard set lostcard = @fee", new SqlParameter("@fee", int.Parse(previousFee == "" ? "0" : previousFee)));
            }
        }
    }
}
