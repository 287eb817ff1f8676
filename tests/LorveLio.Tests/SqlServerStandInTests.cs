/*
 * Runs SQL shaped the way CarProcess, TicketMonthProcess, SmartCardProcess and UserCarProcess
 * build it against the database named by the "LorveLio" connection string, then checks the rows,
 * counts and converted types that come back. xUnit creates a new instance for each test, so the
 * constructor gives every test its own open connection and transaction, and Dispose rolls that
 * transaction back. Proccess and GetQuery both run their commands inside that transaction.
 * GivenSql lifts a query out of the program's source, so a test can run it as written or after
 * swapping dates and filters. The Sql types come from the assembly referenced under the alias
 * lorvelio.
 */
extern alias lorvelio;
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using SqlCommand = lorvelio::System.Data.SqlClient.SqlCommand;
using SqlConnection = lorvelio::System.Data.SqlClient.SqlConnection;
using SqlDataAdapter = lorvelio::System.Data.SqlClient.SqlDataAdapter;
using SqlTransaction = lorvelio::System.Data.SqlClient.SqlTransaction;

namespace LorveLio.Tests
{
    /// <summary>
    /// The given SQL of CarProcess, TicketMonthProcess, SmartCardProcess and UserCarProcess, as those
    /// classes build it, on the database of stubs/SqlServer/start. Each test rolls its rows back.
    /// </summary>
    public class SqlServerStandInTests : IDisposable
    {
        /// <summary>
        /// The connection string is read under the name "LorveLio" from the test configuration;
        /// without that entry the indexer returns null and every test fails while the fields
        /// initialise.
        /// </summary>
        readonly SqlConnection connection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["LorveLio"].ConnectionString);
        readonly SqlTransaction transaction;

        /// <summary>
        /// The connection must be open before BeginTransaction is called, so these two steps stay
        /// in this order.
        /// </summary>
        public SqlServerStandInTests()
        {
            connection.Open();
            transaction = connection.BeginTransaction();
        }

        /// <summary>
        /// xUnit calls Dispose after each test, whether it passes or fails, so rolling back here
        /// discards everything the test inserted, including shared keys such as part id 1.
        /// </summary>
        public void Dispose()
        {
            transaction.Rollback();
            connection.Close();
        }

        /// <summary>
        /// Returns the affected row count, which tests assert as 1 or 0 to show whether a guarded
        /// update matched.
        /// </summary>
        int Proccess(string sql) => new SqlCommand(sql, connection, transaction).ExecuteNonQuery();

        DataTable GetQuery(string sql)
        {
            var table = new DataTable();
            new SqlDataAdapter(new SqlCommand(sql, connection, transaction)).Fill(table);
            return table;
        }

        /// <summary>The verbatim string that method's "string sql = @" statement holds in src/file.</summary>
        static string GivenSql(string file, string method)
        {
            string source = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../src", file));
            // Matches a space, the method name and "(", then lazily takes the first `string sql =
            // @"` after it, and captures the verbatim body as runs of non-quote characters or
            // doubled quotes. The leading space keeps a longer name that merely ends with the
            // method name from matching.
            Match match = new Regex(" " + method + @"\(.*?string sql = @""((?:[^""]|"""")*)""", RegexOptions.Singleline).Match(source);
            // Verbatim strings write a quote as two quotes; undoing that gives the text the
            // program sends.
            return match.Groups[1].Value.Replace("\"\"", "\"");
        }

        [Fact]
        public void CarProcess_InsertOutSertAndReports()
        {
            // The report looks up part names, so part 1 must exist for the rows to be grouped
            // under 'Xe máy'.
            Proccess("insert into part (id, name) values (1, N'Xe máy')");
            foreach (string id in new[] { "C1", "C2" })
            {
                // Each pass enters one car and closes it with cost 5000. The `timeend is null`
                // guard means the update only touches the open row.
                Assert.Equal(1, Proccess("insert into car values('" + id + "','2024-03-05 08:00:00',\r\n            NULL,'59A1','nv1','',\r\n"
                    + "            '0','Xe máy','','','1',\r\n            '', '','','','0','PC1',NULL,NULL,0,NULL,newid())"));
                Assert.Equal(1, Proccess("update car set computer = N'PC1', timeend = '2024-03-05 09:30:00',idout ='nv1', cost ='5000',images3='',images4='' where id ='" + id + "' and timeend is null"));
            }
            // CarProcess.Insert with Cost and MatThe left empty: SQL Server stores 0
            Proccess("insert into car values('C1','2024-03-05 10:00:00',\r\n            NULL,'59A1','nv1','',\r\n"
                + "            '','Xe máy','','','1',\r\n            '', '','','','','PC1',NULL,NULL,0,NULL,newid())");

            // The second C1 row starts at 10:00, later than the 08:00 rows, so `top 1` ordered by
            // timestart desc picks it.
            DataTable latest = GetQuery("select top 1 * from car where id = 'C1' order by timestart desc");
            Assert.Equal(new DateTime(2024, 3, 5, 10, 0, 0), (DateTime)latest.Rows[0]["TimeStart"]);
            Assert.Equal(1, latest.Rows.Count);
            // Assert.Equal compares boxed values here, so this passes only if the column comes
            // back as an int and not as a decimal or a long.
            Assert.Equal(0, latest.Rows[0]["Cost"]);
            Assert.Equal(0, latest.Rows[0]["MatThe"]);

            // Moves the source's fixed report window onto the test day, and drops the filters on
            // who let the car in and out so every row counts.
            string sql = GivenSql("CarProcess.cs", "getReportTotal").Replace("2013-11-11 00:00:00", "2024-03-05 00:00:00")
                .Replace("2013-11-12 00:00:00", "2024-03-06 00:00:00").Replace("and idin ='1'", "").Replace("and idout ='1'", "");
            // The report's part name carries five leading spaces. Traced: xevao 3 is the two
            // closed cars plus the open C1, xera 2 the closed ones, and tien 10000 is 2 × 5000.
            // All of these are compared as text.
            DataRow row = GetQuery(sql).Select("name = '     Xe máy'")[0];
            Assert.Equal("3", row["xevao"]);
            Assert.Equal("2", row["xera"]);
            Assert.Equal("10000", row["tien"]);
            Assert.Equal("0", row["tienmt"]);
        }

        [Fact]
        public void TicketMonthProcess_ImportLogAndRevenue()
        {
            Proccess("insert into part (id, name) values (2, N'Ô tô')");
            // a row id that no ticket the other tests committed holds
            int rowId = Convert.ToInt32(GetQuery("select isnull(max(rowid), 0) + 1 from (select rowid from ticketmonth union all select rowid from ticketlog) r").Rows[0][0]);
            Assert.Equal(1, Proccess("insert into ticketmonth values (" + rowId + ",5,'T1','2024-03-05 08:00:00','51F1',N'Nguyễn Văn A','',N'Công ty A','',N'Q1','Ô tô',2,"
                + "'2024-03-01 00:00:00','2024-03-31 23:59:59',N'',800000,800000,0,'nv1','','2024-03-01 00:00:00',newid())"));
            // Copies the ticket into the log, replacing idpart with the part's name and formatting
            // the dates with style 3 (dd/mm/yy), so 2024-03-01 becomes "01/03/24".
            Assert.Equal(1, Proccess("insert into ticketlog select rowid,N'Thêm vé tháng',stt,id,getdate(),digit,tenkh,cmnd,company,email,address,carkind,(select top 1 name from part where id = idpart),CONVERT(VARCHAR(8), datestart, 3),CONVERT(VARCHAR(8), dateend, 3),note,amount,0,account,images,dayunlimit,newid() \r\n                        from ticketmonth where rowid = " + rowId));

            DataRow log = GetQuery("select * from ticketlog where rowid = " + rowId).Rows[0];
            Assert.Equal("01/03/24", log["DateStart"]);
            Assert.Equal("31/03/24", log["DateEnd"]);
            Assert.Equal("Ô tô", log["IDPart"]);
            // Looking up 't1' finds the row stored as 'T1' only under a case-insensitive
            // collation.
            Assert.Equal(0, GetQuery("select top 1 status from ticketmonth where id = 't1' order by ProcessDate desc").Rows[0][0]);

            // One revenue row per part plus the '____TỔNG' total row. With a single part sold that
            // day, that makes 2 rows and a total of 800000.
            DataTable revenue = GetQuery(@"SELECT * FROM ( SELECT (SELECT NAME FROM Part P WHERE P.ID =T.IDPart) AS IDPART ,ISNULL(COUNT( AMOUNT ),0) AS TOTAL ,ISNULL(SUM(CONVERT(INT,AMOUNT)),0) AS COST FROM TicketMonth T WHERE Amount>0 AND Status IN (0,1) AND T.ProcessDate BETWEEN '2024-03-05 00:00:00' AND '2024-03-06 00:00:00'  GROUP BY IDPart
                            UNION
                            SELECT N'____TỔNG'T,ISNULL(COUNT( AMOUNT ),0) AS TOTAL,ISNULL(SUM(CONVERT(INT,AMOUNT)),0) AS COS FROM TicketMonth T WHERE Amount>0 AND Status IN (0,1)  AND T.ProcessDate BETWEEN '2024-03-05 00:00:00' AND '2024-03-06 00:00:00' ) L ORDER BY IDPART");
            Assert.Equal(2, revenue.Rows.Count);
            Assert.Equal(800000L, Convert.ToInt64(revenue.Select("IDPART = '____TỔNG'")[0]["COST"]));
        }

        [Fact]
        public void SmartCardProcess_InsertListAndRelease()
        {
            // Reusing part id 1 does not clash with the car test, because each test's inserts are
            // rolled back.
            Proccess("insert into part (id, name) values (1, N'Xe máy')");
            // The string 'True' converts to 1 in the bit column, and it reads back as a bool.
            Assert.Equal(1, Proccess("insert into SmartCard values(7,'AB12CD34','True',1,getdate(),newid())"));

            const string list = "select identify, id, using,type, ( case using when 'True' then N'Dùng' else N'Không dùng' end ) as isUsing ,(select top 1 name from part where id = type) as typename from SmartCard where id = 'ab12cd34' order by identify";
            DataRow card = GetQuery(list).Rows[0];
            Assert.True((bool)card["using"]);
            Assert.Equal("Dùng", card["isUsing"]);
            Assert.Equal("Xe máy", card["typename"]);

            // The `using <> 0` guard makes a release count once: the first call changes 1 row and
            // a repeat changes 0.
            Assert.Equal(1, Proccess("update SmartCard set using  = 0 where id = 'AB12CD34' and using <> 0"));
            Assert.Equal(0, Proccess("update SmartCard set using  = 0 where id = 'AB12CD34' and using <> 0"));
            Assert.Equal("Không dùng", GetQuery(list).Rows[0]["isUsing"]);
        }

        [Fact]
        public void SmartCardProcess_TotalsUnionABitColumnWithNumbers()
        {
            Proccess("insert into SmartCard values(1,'TT01','True',77,getdate(),newid())");
            Proccess("insert into SmartCard values(2,'TT02','False',77,getdate(),newid())");
            // Runs the program's getTotalSmartCard query exactly as written in its source.
            DataTable totals = GetQuery(GivenSql("SmartCardProcess.cs", "getTotalSmartCard"));
            // Unioning the bit column with numbers makes it come back as an int, so it equals 1
            // and not true.
            Assert.Equal(1, totals.Select("type = 77 and using = 1 and isusing = 'Dùng'")[0]["using"]);
            Assert.Single(totals.Select("type = 77 and using = 0 and isusing = 'Không dùng'"));
            // In the query's result, the type -3 row's total must equal the sum of the totals for
            // -1 and -2.
            long all = Convert.ToInt64(totals.Select("type = -3")[0]["total"]);
            Assert.Equal(all, Convert.ToInt64(totals.Select("type = -1")[0]["total"]) + Convert.ToInt64(totals.Select("type = -2")[0]["total"]));
        }

        [Fact]
        public void UserCarProcess_LoginDuplicatesAndShifts()
        {
            // 'ADMIN' finds the seeded 'admin' only because the collation ignores case.
            DataTable login = GetQuery("select * from usercar where nameuser = 'ADMIN' and pass='admin'");
            Assert.Equal(1, login.Rows.Count);
            Assert.True((bool)login.Rows[0]["working"]);

            // No user has id 'nv9', so the only row is '2' from the name match. It shows a name
            // clash even though the case differs.
            DataTable duplicate = GetQuery("select top 1 '1' from usercar where id = 'nv9' union select top 1 '2' from usercar where nameuser = 'Admin'");
            Assert.Equal("2", duplicate.Rows[0][0]);

            Proccess("insert into workassign values('admin','2024-03-05 06:00:00',NULL,'PC1',newid())");
            Proccess("update workassign set timeend = '2024-03-05 07:30:00' where id = 'admin'");
            // The shift runs from 06:00 to 07:30, so datediff gives 90 minutes, and 90/60 = 1 with
            // 90 % 60 = 30, giving "1h30". Style 112 turns dates into yyyymmdd strings, so a text
            // comparison bounds a single day.
            DataTable shifts = GetQuery(@" Select ROW_NUMBER() OVER( ORDER BY b.NameUser ) AS 'rownumber', b.NameUser,a.TimeStart,a.TimeEnd,a.computer,CONVERT(varchar, datediff(mi,TimeStart, TimeEnd )) as totalMinute,
                            CONVERT(varchar, datediff(mi,TimeStart, TimeEnd )/60) +'h' + CONVERT(varchar,datediff(mi, TimeStart, TimeEnd)% 60) as totalHour
                            From WorkAssign a,UserCar b 
                            Where a.ID=b.ID
                            And a.ID='admin' And Convert(Char(8),a.TimeStart,112)>='20240305' And Convert(Char(8),a.TimeStart,112)<='20240305'");
            // ROW_NUMBER returns bigint, which arrives as a long.
            Assert.Equal(1L, shifts.Rows[0]["rownumber"]);
            Assert.Equal("90", shifts.Rows[0]["totalMinute"]);
            Assert.Equal("1h30", shifts.Rows[0]["totalHour"]);
        }
    }
}
