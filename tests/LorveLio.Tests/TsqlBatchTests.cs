/*
 * Drives the program's classes whose statements are multi-statement T-SQL batches: table variables
 * with OUTPUT, guarded CREATE and ALTER, update-else-insert, sp_executesql, RAISERROR, temporary
 * tables and catalog reads. Each test then checks what the batch wrote or returned. These writes
 * go through UsingSql and are not wrapped in a transaction, so each test deletes its own rows at
 * the end, and a failed assertion leaves them in place. Keys come from Screens.Key and from random
 * row ids in ranges set apart for each test.
 */
using System;
using System.Data;
using LorveLio.C.Controller;
using Xunit;

namespace LorveLio.Tests
{
    // The program's procedural T-SQL batches, each sent by the method that sends it, on the stand-in database.
    public class TsqlBatchTests
    {
        // DECLARE @T TABLE ... UPDATE ... OUTPUT inserted.* INTO @T ... SELECT * FROM @T (and CAST(INSERTED.Cost ...) INTO @p)
        [Fact]
        public void CarCostEdits_ComeBackThroughTheTableVariable()
        {
            string card = Screens.Key();
            DateTime start = new DateTime(2001, 2, 3, 8, 0, 0);
            // An open car row (timeend NULL) with cost 5000, which gives the edits below a known
            // before-value.
            Assert.Equal(1, UsingSql.Proccess("insert into car values('" + card + "','2001-02-03 08:00:00',NULL,'51A1','nv','',"
                + "5000,'','','','1','','','','',0,'PC',NULL,NULL,0,NULL,newid())"));

            // The first edit returns the updated row with cost 7000, costbefore 5000 and account
            // nv2; an identical repeat returns null instead of a row.
            DataRow edited = CarProcess.updateCostCar(card, "51A1", start, "7000", "", "nv2");
            Assert.Equal(7000, edited["cost"]);
            Assert.Equal(5000, edited["costbefore"]);
            Assert.Equal("nv2", edited["account"]);
            Assert.Null(CarProcess.updateCostCar(card, "51A1", start, "7000", "", "nv2"));

            // The lost-card edit writes its amount into matthe and returns a row noted 'Cập nhật
            // tiền thẻ mất'.
            DataRow lost = CarProcess.updateCostLostCar(card, "51A1", "50000", start, "7000", "", "nv2");
            Assert.Equal("Cập nhật tiền thẻ mất", lost["note"]);
            Assert.Equal(50000, UsingSql.GetQuery("select matthe from car where id = '" + card + "'").Rows[0][0]);

            CarProcess leaving = new CarProcess(card, null);
            // checkExist must load the open car before setLuuMatThe, which closes it using the
            // loaded Car and its IdOut.
            leaving.checkExist(false);
            leaving.Car.IdOut = "nv3";
            string cost = CarProcess.setLuuMatThe(leaving);
            DataRow stored = UsingSql.GetQuery("select cost, timeend, idout from car where id = '" + card + "'").Rows[0];
            // The returned cost string must match what was stored, and timeend is no longer NULL
            // once the car is closed.
            Assert.Equal(stored["cost"].ToString(), cost);
            Assert.NotEqual(DBNull.Value, stored["timeend"]);
            Assert.Equal("nv3", stored["idout"]);
            UsingSql.Proccess("delete car where id = '" + card + "'");
        }

        // IF OBJECT_ID ... CREATE TABLE, IF COL_LENGTH ... ALTER TABLE ADD, UPDATE; IF @@ROWCOUNT = 0 INSERT
        [Fact]
        public void MachineSettings_AreSavedAndLoadedBack()
        {
            // ServerAdd and Location change on every run, so matching them after the load shows
            // they came from this save.
            var settings = new ServerConfigObj { TicketType = "1", Version = "C", ServerAdd = "10.0.0." + Screens.Key(2), RFID1 = 7, LED2 = 9, Location = "KHU" + Screens.Key(3) };
            MyServerConfig.serverConfigObj = new ServerConfigObj();
            Assert.True(MyServerConfig.SaveServerConfig(settings), MyServerConfig.LastError);
            settings.RFID2 = 8;
            // The second save changes only RFID2. The count of 1 below shows it updated this
            // machine's row instead of inserting another.
            Assert.True(MyServerConfig.SaveServerConfig(settings), MyServerConfig.LastError);

            // The static config is cleared before the load, so the values checked can only come
            // from the database.
            MyServerConfig.serverConfigObj = new ServerConfigObj();
            Assert.True(MyServerConfig.LoadServerConfigFromDatabase(), MyServerConfig.LastError);
            ServerConfigObj loaded = MyServerConfig.serverConfigObj;
            Assert.Equal(settings.ServerAdd, loaded.ServerAdd);
            Assert.Equal(settings.Location, loaded.Location);
            Assert.Equal(new[] { 7, 8, 9 }, new[] { loaded.RFID1, loaded.RFID2, loaded.LED2 });
            Assert.Equal(1, Convert.ToInt32(UsingSql.GetQuery("select count(*) from dbo.AppMachineConfig where MachineName = '" + Environment.MachineName + "'").Rows[0][0]));
            // The program's next start makes this machine's row again from its ServerConfig.xml.
            UsingSql.Proccess("delete dbo.AppMachineConfig where MachineName = '" + Environment.MachineName + "'");
        }

        // the table guards, the import through sp_executesql (LIKE with [0-9] classes), RAISERROR for a duplicate
        [Fact]
        public void Companies_AreImportedAddedAndADuplicateIsRaised()
        {
            string imported = "Công ty " + Screens.Key();
            string card = "CD" + Screens.Key(6);
            // A company that exists only on a monthly ticket, so finding it in the directory later
            // proves the import ran.
            UsingSql.Proccess("insert into ticketmonth (rowid, id, company, status) values (" + (700000 + new Random().Next(99999)) + ", '" + card + "', N'" + imported + "', 1)");
            // the guards and the import run the first time the program uses the directory in a process
            typeof(CompanyDirectoryProcess).GetField("schemaReady", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0);
            string name = "Công ty " + Screens.Key();
            Assert.True(CompanyDirectoryProcess.AddCompany(name, "Q1", "0301", "a@b.vn"), CompanyDirectoryProcess.LastError);
            // The upper-cased name is refused, so the duplicate check ignores case, and the
            // RAISERROR text reaches LastError.
            Assert.False(CompanyDirectoryProcess.AddCompany(name.ToUpperInvariant(), "", "", ""));
            Assert.Contains("đã tồn tại", CompanyDirectoryProcess.LastError);

            DataTable companies = CompanyDirectoryProcess.GetCompanies();
            Assert.Single(companies.Select("company = '" + name + "' and taxcode = '0301'"));
            Assert.Single(companies.Select("company = '" + imported + "'"));
            UsingSql.Proccess("delete from ticketmonth where id = '" + card + "'");
        }

        // DECLARE @Now = getdate(); SELECT @Now = ...; SELECT @Now, and SELECT @WriteTime = ... into an output parameter
        [Fact]
        public void LogTimes_AreReservedThroughVariables()
        {
            var log = new Log { loaiThaoTac = "Thử " + Screens.Key(), thongTin = "x", nguoiXuLy = "nv", ngayXuLy = new DateTime(2002, 1, 1, 8, 0, 0), may = "PC" };
            Assert.True(LogProcess.insertLog(log));
            Assert.True(LogProcess.insertLog(log));
            DataTable times = UsingSql.GetQuery("select ngayxuly from dbo.[Log] where loaithaotac = N'" + log.loaiThaoTac + "' order by ngayxuly");
            // Both entries ask for 08:00:00.000, yet the second is stored 4 ms later, so the two
            // entries never share a time.
            Assert.Equal(new DateTime(2002, 1, 1, 8, 0, 0).AddMilliseconds(4), (DateTime)times.Rows[1][0]);

            string id = "TL" + Screens.Key(6);
            int rowId = 900000 + new Random().Next(99999);
            UsingSql.Proccess("insert into ticketmonth (rowid, stt, id, status, datestart, dateend) values (" + rowId + ", 1, '" + id + "', 1, getdate(), getdate())");
            // Deleting through TicketLogProcess also writes exactly one 'Xóa vé tháng' log row for
            // the ticket.
            Assert.True(TicketLogProcess.DeleteTicketWithLog(id, rowId.ToString(), "nv"), TicketLogProcess.LastQueryError);
            Assert.Equal(1, Convert.ToInt32(UsingSql.GetQuery("select count(*) from ticketlog where id = '" + id + "' and processtype = N'Xóa vé tháng'").Rows[0][0]));
            UsingSql.Proccess("delete from ticketlog where id = '" + id + "'");
        }

        // SELECT ... INTO #InvoiceRows, two result sets read from it, DROP TABLE #InvoiceRows
        [Fact]
        public void InvoiceStatistics_ComeFromATempTable()
        {
            string card = Screens.Key();
            UsingSql.Proccess("insert into car (id, timestart, timeend, digit, cost, ikey, status) values ('" + card + "', '2003-04-05 07:00', '2003-04-05 08:00', '51A', 9000, 'K" + card + "', 1)");
            // The card id narrows the results to this row, so the summary counts 1 and sums 9000,
            // and Details returns this car.
            DataSet read = ElectronicInvoiceStatisticsProcess.Read(new DateTime(2003, 4, 5), new DateTime(2003, 4, 6), -1, 0, 0, card);
            Assert.Equal(1L, Convert.ToInt64(read.Tables["Summary"].Rows[0]["TotalCount"]));
            Assert.Equal(9000m, Convert.ToDecimal(read.Tables["Summary"].Rows[0]["SuccessfulAmount"]));
            Assert.Equal(card, read.Tables["Details"].Rows[0]["TurnID"]);
            UsingSql.Proccess("delete car where id = '" + card + "'");
        }

        // sys.columns and sys.types read back (nothing to widen), the invoice columns counted in sys.columns,
        // and IF COL_LENGTH(N'dbo.TicketLog', N'ArisingDate') IS NULL before the invoice candidates are read
        [Fact]
        public void MonthlyTicketColumns_AreCheckedInTheCatalog()
        {
            // On a database whose columns are already wide enough, the check succeeds and reports
            // that nothing needed widening.
            Assert.True(MonthlyTicketSchemaProcess.EnsureExpandedColumns(), MonthlyTicketSchemaProcess.LastError);
            Assert.Equal("Dung lượng các cột thông tin vé tháng đã phù hợp.", MonthlyTicketSchemaProcess.LastSummary);

            string oldCard = "OL" + Screens.Key(6), newCard = "NW" + Screens.Key(6);
            int rowId = 800000 + new Random().Next(99999);
            // The ticket's own amount is '0', so any nonzero candidate amount later has to come
            // from the replacement.
            UsingSql.Proccess("insert into ticketmonth (rowid, stt, id, idpart, status, amount) values (" + rowId + ", 1, '" + oldCard + "', 1, 1, '0')");
            UsingSql.Proccess("insert into smartcard values (" + (rowId % 100000) + ", '" + newCard + "', 'True', 1, getdate(), newid())");
            LostCardReplacementResult replaced = TicketMonthProcess.ReplaceLostMonthlyTicket(rowId, oldCard, newCard, 50000, "nv");
            Assert.True(replaced.Success, replaced.ErrorMessage);

            var candidates = MonthlyTicketInvoiceProcess.PrepareCandidates(new[] { rowId.ToString() }, "Mất thẻ tháng / Đổi mã thẻ");
            // The candidate's amount is the 50000 replacement fee, not the ticket's amount of 0.
            Assert.Equal(50000m, Assert.Single(candidates).Amount);
            UsingSql.Proccess("delete from ticketlog where rowid = " + rowId);
            UsingSql.Proccess("delete from ticketmonth where rowid = " + rowId);
            UsingSql.Proccess("delete smartcard where id = '" + newCard + "'");
        }
    }
}
