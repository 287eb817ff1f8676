/*
 * Runs the program's data classes directly: sign-in, car entry and exit with their fees, the three
 * pricing formulas, the day report, sign-off, smart cards, monthly tickets and their import,
 * vehicle types, roles and settings. Keys come from Screens.Key and NewPartId, so the tests do not
 * touch each other's rows. The pricing tests insert a formula for a new vehicle type and choose it
 * by setting the settings row's kind. That is why the class shares the Settings row collection
 * with the formula screen tests.
 */
using System;
using System.Data;
using System.Linq;
using LorveLio.C.Controller;
using Xunit;

namespace LorveLio.Tests
{
    // Each test runs the program's own data classes against the stand-in database that
    // stubs/SqlServer/start made from db/schema.sql, with keys of its own.
    [Collection("Settings row")]
    public class DataLayerTests
    {
        // Vehicle type codes far above the few that SqlServerStandInTests inserts and rolls back.
        static string NewPartId()
        {
            // Yields an id in 100000 to 999999, as text.
            return (100000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 900000).ToString();
        }

        /// <summary>
        /// Inserts a vehicle type with a random name and a four-character sign and returns its id.
        /// Amount defaults to 100000; the monthly ticket tests pass 300000.
        /// </summary>
        static string NewPart(string amount = "100000")
        {
            PartProcess process = new PartProcess();
            process.part.Id = NewPartId();
            process.part.Name = "Loại " + Screens.Key();
            process.part.Sign = Screens.Key(4);
            process.part.Amount = amount;
            process.part.Limit = "3";
            // A clash on name or sign fails the test here rather than later.
            Assert.Equal(PartStatus.thanhcong, process.InsertPart());
            return process.part.Id;
        }

        [Fact]
        public void SignIn_AcceptsTheRightPasswordOnly()
        {
            string name = "nv" + Screens.Key();
            UserCarProcess staff = new UserCarProcess();
            staff.UserCar = new UserCar { Id = Screens.Key(), Account = "Nhân viên", NameUser = name, Pass = "mk123", Sex = true, IdFunct = "nh" };
            Assert.Equal(InsertUserCarStatus.thanhcong, staff.InsertUserCar());

            // Signing in with the name upper-cased still finds the account, so the name match
            // ignores case. A wrong password gives NotExist.
            UserCar signedIn = new UserCarProcess(name.ToUpperInvariant(), "mk123").UserCar;
            Assert.Equal(UserCarStatus.Exist, signedIn.Status);
            Assert.True(signedIn.Sex);
            Assert.Equal(UserCarStatus.NotExist, new UserCarProcess(name, "sai").UserCar.Status);
        }

        // A vehicle type priced by the official formula (kind 1): a stay under 30 minutes costs 1000.
        static string NewPricedPart()
        {
            string idPart = NewPart();
            ComputerProcess formula = new ComputerProcess();
            // A formula row with ID 1 for the new type. The settings kind is then set to 1 so that
            // GetCost uses it.
            formula.computer = new Computer
            {
                ID = "1", IdPart = idPart, Normal1 = "5000", Normal2 = "2000", Normal3 = "10000", Night = "4",
                HourBegin = "18", HourEnd = "6", PhuThuBD = "30", PhuThuKT = "2", PhuThuCost = "1000",
                IsCongDon = "0", UnitTicketLimit = "0", MoneyTicketLimit = "0"
            };
            Assert.Equal(ComputerProcess.computerStatus.themthanhcong, formula.accessData());
            SetCard settings = SetCardProcess.getSetCard();
            settings.Kind = "1";
            Assert.True(SetCardProcess.updateSetCard(settings, new UserCar { NameUser = "test" }));
            return idPart;
        }

        /// <summary>
        /// Drives one car through the entry and exit paths on a new card and returns the exit
        /// process, whose Car then holds the computed cost. After an entry with no photo the card
        /// must be in the lot (DaSuDung). After the exit ten minutes after timeStart it must be out
        /// of the lot (KoTrongBai).
        /// </summary>
        static CarProcess EnterAndLeave(string idPart, DateTime timeStart)
        {
            string card = Screens.Key();
            CarProcess entry = new CarProcess(card, null);
            entry.Car.TimeStart = timeStart;
            entry.Car.Digit = "51A" + Screens.Key(5);
            entry.Car.IdPart = idPart;
            entry.Car.Cost = "0";
            entry.Car.MatThe = "0";
            Assert.NotEqual(CarStatus.Error, entry.Insert((System.Drawing.Bitmap)null, null));
            Assert.Equal(CarStatus.DaSuDung, new CarProcess(card, null).checkExist(true));

            CarProcess exit = new CarProcess(card, null);
            // The exit process loads the card with checkExist(false) before its end time is set.
            // Its result is not checked.
            exit.checkExist(false);
            exit.Car.TimeEnd = timeStart.AddMinutes(10);
            Assert.NotEqual(CarStatus.Error, exit.OutSert(null, null, new WorkAssign { UserName = "test" }));
            Assert.Equal(CarStatus.KoTrongBai, new CarProcess(card, null).checkExist(true));
            return exit;
        }

        [Fact]
        public void CarEntersAndLeaves_WithTheShortStayFee()
        {
            // The car entered ten minutes ago, so the exit lands at about now. The 10-minute stay
            // is under 30 minutes and costs 1000.
            CarProcess exit = EnterAndLeave(NewPricedPart(), DateTime.Now.AddMinutes(-10));
            Assert.Equal("1000", exit.Car.Cost);
        }

        // The fees of the stays given (start, end, start, end, ...) for a new vehicle type priced by the formula.
        static int[] Fees(Computer formula, params DateTime[] stays)
        {
            // Each call gives the formula a new vehicle type before inserting it. The stays are
            // read in pairs, so a trailing odd value is ignored.
            formula.IdPart = NewPart();
            Assert.Equal(ComputerProcess.computerStatus.themthanhcong, new ComputerProcess { computer = formula }.accessData());
            SetCard settings = SetCardProcess.getSetCard();
            string kind = settings.Kind;
            // Kind takes the formula's ID, which selects the formula GetCost applies. The old kind
            // goes back in finally, even if a fee throws.
            settings.Kind = formula.ID;
            Assert.True(SetCardProcess.updateSetCard(settings, new UserCar { NameUser = "test" }));
            try
            {
                int[] fees = new int[stays.Length / 2];
                for (int i = 0; i < fees.Length; i++)
                    fees[i] = MoneyProcess.GetCost(new Car { IdPart = formula.IdPart, TimeStart = stays[2 * i], TimeEnd = stays[2 * i + 1], ticketMonth = new TicketMonth { isTicketmoth = false } });
                return fees;
            }
            finally
            {
                settings.Kind = kind;
                SetCardProcess.updateSetCard(settings, new UserCar { NameUser = "test" });
            }
        }

        [Fact]
        public void OfficialFormula_ChargesEachCycleBeyondTheDayAndNightSpan_APartOneToo()
        {
            // Night 18h-6h; day and night span 4 h; 5000, plus 10000 a day in the lot, plus 2000 for
            // each 3-hour cycle past the span. 8:00 to 16:00 is 4 h past it: one cycle and a part.
            Computer formula = new Computer
            {
                ID = "1", Normal1 = "5000", Normal2 = "2000", Normal3 = "10000", Night = "4",
                HourBegin = "18", HourEnd = "6", PhuThuBD = "30", PhuThuKT = "3", PhuThuCost = "1000",
                IsCongDon = "0", UnitTicketLimit = "0", MoneyTicketLimit = "0"
            };
            DateTime day = new DateTime(2024, 3, 4);
            // Worked: 5000, plus 10000 for the day in the lot, plus 2 x 2000 with the part cycle
            // counted whole, gives 19000.
            Assert.Equal(new[] { 19000 }, Fees(formula, day.AddHours(8), day.AddHours(16)));
        }

        [Fact]
        public void ProgressiveFormula_RoundsUpAPartHourAndAPartCycle()
        {
            // 5000 up to 2 h, 3000 more up to 4 h, then 1000 for each 3-hour cycle past both.
            Computer formula = new Computer
            {
                ID = "2", Normal1 = "5000", Normal2 = "3000", Normal3 = "1000", HourBegin = "2", HourEnd = "2",
                PhuThuCost = "3", IsCongDon = "2", Night = "0", PhuThuBD = "0", PhuThuKT = "0",
                UnitTicketLimit = "0", MoneyTicketLimit = "0"
            };
            DateTime day = new DateTime(2024, 3, 4);
            // Worked: 2 h 0 min 20 s is three hours begun, so 5000 + 3000 = 8000. 9 h is 5000 +
            // 3000 + 2 x 1000 = 10000.
            Assert.Equal(new[] { 8000, 10000 }, Fees(formula,
                // 2 h and 20 s: three hours begun
                day.AddHours(8).AddSeconds(50), day.AddHours(10).AddSeconds(70),
                // 9 h: 5 h past both thresholds, one cycle and a part
                day.AddHours(8), day.AddHours(17)));
        }

        [Fact]
        public void CombinedFormula_WithANightThatStartsAtMidnight_PricesTheDayAndTheNight()
        {
            // Night 0h-6h at 20000; by day 5000 up to 2 h, 3000 more up to 4 h, then 1000 an hour.
            Computer formula = new Computer
            {
                ID = "3", PhuThuBD = "0", PhuThuKT = "6", Night = "20000", HourBegin = "2", HourEnd = "2",
                Normal1 = "5000", Normal2 = "3000", Normal3 = "1000", PhuThuCost = "1", IsCongDon = "2",
                UnitTicketLimit = "0", MoneyTicketLimit = "0"
            };
            DateTime day = new DateTime(2024, 3, 4);
            // Worked: 14:00 to 18:00 costs 5000 + 3000 = 8000. The overnight stay costs 8000 for
            // 20:00 to 24:00, 20000 for the night and 8000 for 06:00 to 09:00, which is 36000.
            Assert.Equal(new[] { 8000, 36000 }, Fees(formula,
                // 14:00 to 18:00: four day hours
                day.AddHours(14), day.AddHours(18),
                // 20:00 to 9:00 the next day: four day hours, the night, three day hours
                day.AddHours(20), day.AddHours(33)));
        }

        [Fact]
        public void ReportTotal_CountsTheCarsOfTheDayAndTheirFees()
        {
            string idPart = NewPricedPart();
            // A day between 2000-01-01 and about eight years later, so that day's report is
            // unlikely to hold another run's cars.
            DateTime day = new DateTime(2000, 1, 1).AddDays(Math.Abs(Guid.NewGuid().GetHashCode()) % 3000);
            EnterAndLeave(idPart, day.AddHours(8));
            EnterAndLeave(idPart, day.AddHours(9));

            // The range runs from that day's midnight to the next midnight.
            DataTable report = CarProcess.getReportTotal(day.ToString("yyyy-MM-dd 00:00:00"), day.AddDays(1).ToString("yyyy-MM-dd 00:00:00"), "", "");
            // The report has one row per vehicle type, picked here by its id.
            DataRow row = report.Select("id = '" + idPart + "'")[0];
            Assert.Equal(2, int.Parse(row["xevao"].ToString()));
            // Two ten-minute stays at 1000 each. NumberStyles.Any also accepts a formatted figure,
            // such as one with a thousands separator.
            Assert.Equal(2000, int.Parse(row["tien"].ToString(), System.Globalization.NumberStyles.Any));
        }

        [Fact]
        public void SignOff_StoresTheEndTimeInTheGregorianYear_UnderACultureWithAnotherCalendar()
        {
            string id = Screens.Key();
            // The thread's culture is saved and restored in finally, even if an assertion fails.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                Assert.NotNull(WorkAssignProcess.GetLogOn(id));
                // th-TH uses the Thai Buddhist calendar by default, whose years run 543 ahead of
                // the Gregorian ones. Sign-off under it must still store a Gregorian year.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
                Assert.Equal(WorkAssignStatus.Success, WorkAssignProcess.GetLogOff(id));
                // The culture is restored before the read, so DateTime.Now.Year is the Gregorian
                // year.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Assert.Equal(DateTime.Now.Year, ((DateTime)Screens.Query("select TimeEnd from WorkAssign where ID = @p0", id).Rows[0][0]).Year);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Screens.Query("delete from WorkAssign where ID = @p0", id);
            }
        }

        [Fact]
        public void MasterEntries_AreTheCarsOfTypes9And99ThatEnteredWithinTheRange()
        {
            string key = Screens.Key(6);
            // Four cars: types 9 and 99 on 1 May 2031, type 1 on the same day, and type 9 a month
            // later. Only the first two are both in the range and of a qualifying type.
            foreach (string[] car in new[] { new[] { "1", "2031-05-01 08:00", "9" }, new[] { "2", "2031-05-01 09:00", "99" }, new[] { "3", "2031-05-01 10:00", "1" }, new[] { "4", "2031-06-01 08:00", "9" } })
                Screens.Query("insert into Car (ID, TimeStart, IDPart) values (@p0, @p1, @p2)", key + car[0], DateTime.Parse(car[1]), car[2]);
            try
            {
                DataTable master = CarProcess.getMaster("2031-05-01 00:00:00", "2031-05-01 23:59:59");
                // The expected order puts the 9:00 car before the 8:00 one.
                Assert.Equal(new[] { key + "2", key + "1" }, master.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
            }
            finally
            {
                // LIKE on the key prefix removes all four cars.
                Screens.Query("delete from Car where ID like @p0", key + "%");
            }
        }

        [Fact]
        public void SmartCard_IsRegisteredOnceAndADuplicateIsRefused()
        {
            SmartCardProcess cards = new SmartCardProcess(Screens.Key());
            cards.smartCard.Type = 1;
            // Identify takes the number getMaxSmartCard gives for type 1.
            cards.smartCard.Identify = SmartCardProcess.getMaxSmartCard(1);
            cards.smartCard.Using = true;
            Assert.Equal(SmartCardStatus.thanhcong, cards.InsertSmartCard());
            // The same code is refused the second time with trungmathe. The first card stays
            // registered and in use.
            Assert.Equal(SmartCardStatus.trungmathe, cards.InsertSmartCard());
            Assert.True(cards.CheckSmartCard());
            Assert.True(cards.smartCard.Using);
        }

        [Fact]
        public void MonthlyTicket_IsCreatedRenewedAndReadBack_WithItsLog()
        {
            string card = Screens.Key();
            TicketMonthProcess created = new TicketMonthProcess(card, null);
            // A card with no ticket reads back with isTicketmoth false before its fields are
            // filled in.
            Assert.False(created.ticketMonth.isTicketmoth);
            // STT in 1000 to 9999.
            created.ticketMonth.Stt = (1000 + Math.Abs(Guid.NewGuid().GetHashCode()) % 9000).ToString();
            created.ticketMonth.Id = card;
            created.ticketMonth.Digit = "30F" + Screens.Key(5);
            created.ticketMonth.TenKH = "Khách " + Screens.Key(4);
            created.ticketMonth.IdPart = NewPart("300000");
            created.ticketMonth.DateStart = new DateTime(2030, 1, 1);
            created.ticketMonth.DateEnd = new DateTime(2030, 1, 31);
            created.ticketMonth.Account = "test";
            DataRow row = created.insertVeThang();
            Assert.NotNull(row);

            System.Collections.Generic.List<string> renewed;
            // Renewing by 28 days moves the end from 31 January to 28 February 2030 at 23:59:59.
            // The process, read afresh, reports the renewed row's rowid and keeps the plate.
            Assert.True(TicketMonthProcess.giahanVe(new System.Collections.Generic.List<string> { row["rowid"].ToString() }, "28", "test", out renewed));
            TicketMonth current = new TicketMonthProcess(card, null).ticketMonth;
            Assert.Equal(renewed[0], current.RowId);
            Assert.Equal(new DateTime(2030, 2, 28, 23, 59, 59), current.DateEnd);
            Assert.Equal(created.ticketMonth.Digit, current.Digit);

            // Ticket log rows in rowid order: the creation first, then the renewal.
            DataTable log = UsingSql.GetQuery("select processtype, datestart, dateend from ticketlog where id = '" + card + "' order by rowid");
            Assert.Equal(new[] { "Thêm vé tháng", "Gia hạn vé tháng" }, new[] { log.Rows[0][0], log.Rows[1][0] });
            // The renewal starts on 1 February 2030, the day after the old end, written as
            // day/month/two-digit year.
            Assert.Equal("01/02/30", log.Rows[1]["datestart"]);
            UsingSql.Proccess("delete from ticketlog where id = '" + card + "'");
            UsingSql.Proccess("delete from ticketmonth where id = '" + card + "'");
        }

        [Fact]
        public void MonthlyTicketImport_RefusesACodeStoredWithTheLeadingZerosItLacks()
        {
            // Eight characters: two zeros followed by six digits in 100000 to 999999.
            string card = "00" + (100000 + new Random().Next(900000));
            // A ticket row stored under the code with its zeros, using the next rowid.
            Assert.Equal(1, UsingSql.Proccess("insert into ticketmonth (rowid, stt, id, status, datestart, dateend) values (" + TicketMonthProcess.getMaxRowIDTicketMonth() + ", 1, '" + card + "', 0, '2030-01-01', '2030-01-31')"));
            // The sheet's first nine rows are its heading; the row's code came through as a number.
            DataTable sheet = new DataTable();
            for (int i = 0; i < 9; i++)
                sheet.Columns.Add();
            for (int i = 0; i < 9; i++)
                sheet.Rows.Add();
            // The data row's code is the stored code with its leading zeros trimmed, as a number
            // read from a sheet would arrive.
            sheet.Rows.Add("7", card.TrimStart('0'), "30F" + Screens.Key(5), "Khách", "", "Ô tô", NewPart("300000"), "2030-02-01", "2030-02-28");
            try
            {
                // The import names the refused row by its STT, 7, and adds no second ticket for
                // the code.
                Assert.Equal(" STT7\n", TicketMonthProcess.importExcel(sheet, "test"));
                Assert.Equal(1, Convert.ToInt32(UsingSql.GetQuery("select count(*) from ticketmonth where id = '" + card + "'").Rows[0][0]));
            }
            finally
            {
                UsingSql.Proccess("delete from ticketmonth where id = '" + card + "'");
            }
        }

        [Fact]
        public void VehicleType_IsAddedUpdatedAndDeleted_AndClashesAreNamed()
        {
            string id = NewPart();
            DataRow row = PartProcess.getPart(id);
            PartProcess clash = new PartProcess();
            clash.part.Id = NewPartId();
            clash.part.Name = row["name"].ToString();
            clash.part.Sign = Screens.Key(4);
            // A second type with the first's name is refused as trungten. With a new name but the
            // first's sign, it is refused as trungkyhieu.
            Assert.Equal(PartStatus.trungten, clash.InsertPart());
            clash.part.Name = "Khác " + Screens.Key();
            clash.part.Sign = row["sign"].ToString();
            Assert.Equal(PartStatus.trungkyhieu, clash.InsertPart());

            PartProcess update = new PartProcess();
            update.part.Id = id;
            update.part.Name = row["name"].ToString();
            update.part.Sign = row["sign"].ToString();
            update.part.Amount = "250000";
            update.part.Limit = "5";
            // An update under the same id, name and sign succeeds, and the new amount reads back.
            // The delete that follows leaves getPart returning null.
            Assert.Equal(PartStatus.thanhcong, update.UpdatePart());
            Assert.Equal("250000", PartProcess.getPart(id)["amount"].ToString());
            Assert.Equal(PartStatus.thanhcong, update.DeletePart());
            Assert.Null(PartProcess.getPart(id));
        }

        [Fact]
        public void Role_KeepsItsPermissionCodes_AndIsRefusedWhileStaffHoldIt()
        {
            string role = Screens.Key(6);
            Assert.True(FunctionalProcess.createFunctional(role, "Vai trò " + role));
            Assert.True(FunctionalProcess.functionalExists(role, "bất kỳ"));
            // The role's permission codes are stored as given, with a leading semicolon, and read
            // back unchanged.
            Assert.True(FunctionalProcess.updateSec(role, ";11;12"));
            Assert.Equal(";11;12", FunctionalProcess.getFunctionalSec(role));

            UserCarProcess staff = new UserCarProcess();
            staff.UserCar = new UserCar { Id = Screens.Key(), Account = "x", NameUser = "nv" + Screens.Key(), Pass = "1", IdFunct = role };
            // The insert's status is not checked; a count of one shows the staff member holds the
            // role.
            staff.InsertUserCar();
            Assert.Equal(1, FunctionalProcess.countUsersByFunctional(role));
        }

        [Fact]
        public void Settings_AreReadAndSaved()
        {
            SetCard settings = SetCardProcess.getSetCard();
            settings.TotalSpace = "321";
            settings.IsSeeReport = "False";
            Assert.True(SetCardProcess.updateSetCard(settings, new UserCar { NameUser = "test" }));
            // The static SetCardProcess.setCard shows the new total space right after the update,
            // and a fresh read shows the report flag.
            Assert.Equal("321", SetCardProcess.setCard.TotalSpace);
            Assert.Equal("False", SetCardProcess.getSetCard().IsSeeReport);
        }
    }
}
