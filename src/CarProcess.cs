/*
 * Records and queries parking turns in a car table. Each row is one entry by card id; it stays
 * open while timeend is null and closes when an exit writes timeend, cost and the exit image
 * names. An instance is built for one card id: the constructor loads smart-card and month-ticket
 * data, checkExist and checkDigit then fill the shared car and carTS objects, and Insert, OutSert,
 * outvethang or UpdateImg write that turn and save camera images through SaveDb. The static
 * methods run reports and admin edits over the same table, most by replacing literal text inside
 * SQL templates and passing the result to UsingSql. EscapeSql doubles single quotes in values
 * placed inside quoted literals.
 */
namespace LorveLio
{
    public class CarProcess
    {
        /// <summary>
        /// Created once in the constructor for the card id; its smartCard result is copied onto
        /// car.smartCard there and the object is not used again afterwards.
        /// </summary>
        private SmartCardProcess smartCardProcess;
        /// <summary>
        /// Built in the constructor from the month-ticket id of the card's open turn, found through
        /// getCar. A card with no open row gets whatever IdTicketMonth a fresh Car holds.
        /// </summary>
        private TicketMonthProcess ticketMonthProcess;
        /// <summary>
        /// The turn this instance works on. The constructor sets its Id and TimeEnd;
        /// checkExist(false) copies row data into it; the field-based Insert, OutSert and
        /// outvethang read and write it; UpdateDigit reads its ticketMonth.Id even when another Car
        /// is passed in.
        /// </summary>
        private Car car;
        /// <summary>
        /// Set by checkDigit to the open turn that already holds the same plate, and read by
        /// ShowInputCar to load that turn's images. It stays null until checkDigit finds a match or
        /// the CarTS setter is used.
        /// </summary>
        private Car carTS;

        /// <summary>
        /// Assigning a different Car here changes the turn that every instance method reads,
        /// including the ticketMonth that UpdateDigit writes for any Car it is given.
        /// </summary>
        public Car Car
        {
            get { return car; }
            set { car = value; }
        }
        public Car CarTS
        {
            get { return carTS; }
            set { carTS = value; }
        }

        /// <summary>
        /// Khi xe vào từ đầu đầu đọc thẻ
        /// </summary>
        /// <returns></returns>
        public CarStatus Insert(System.Drawing.Bitmap face, System.Drawing.Bitmap feet)
        {
            try
            {
                // The values are positional, so their order must follow the column order of the
                // car table. timeend and the trailing columns are written as NULL or 0, and
                // newid() supplies a new unique identifier. Id and Digit pass through EscapeSql,
                // and Digit is upper-cased. TimeStart is written to whole seconds, which is the
                // precision that the exact timestart matches in DestroyCarOut and updateDigitCar
                // compare against.
                string sql = "insert into car values('" + EscapeSql(car.Id) + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n" +
                    "            NULL,'" + EscapeSql(car.Digit.ToUpper()) + "','" + car.IdIn + "','" + car.IdOut + "',\r\n" +
                    "            '" + car.Cost + "','" + car.Part + "','" + car.Seri + "','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n" +
                    "            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "',NULL,NULL,0,NULL,newid())";
                // The text is passed through UsingSql.insertQuery with the table name before it
                // runs. The row counts as written only when UsingSql.Proccess reports more than
                // zero affected rows; otherwise Error is returned and no image is saved.
                if (UsingSql.Proccess(UsingSql.insertQuery("car", sql)) > 0)
                {
                    // kluuhinh counts the image saves that succeed. Entry images go under "XeVao",
                    // named by car.Image and car.Image2. KLuuHinh is returned only when both saves
                    // fail; one success is enough for Ok. Example: face saved and feet not saved
                    // gives kluuhinh 1, so the result is Ok.
                    int kluuhinh = 0;
                    if (SaveDb.ThreadProcSafe("XeVao", car.Image, face)) kluuhinh++;
                    if (SaveDb.ThreadProcSafe("XeVao", car.Image2, feet)) kluuhinh++;
                    if (kluuhinh == 0)
                    {
                        // The turn is already stored whether or not any image was saved. For that
                        // reason carStatus is Ok in both branches, and only the return value tells
                        // the caller about the images.
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }
                }
                else
                {
                    return CarStatus.Error;
                }
            }
            catch
            {
                // Any exception is turned into Error. This includes a null car.ticketMonth or a
                // null car.Digit, where ToUpper throws. An exception thrown after the insert also
                // returns Error, but the row stays in the table.
                return CarStatus.Error;
            }
        }

        /// <summary>
        /// Same insert as the two-image Insert above. Every value and the carStatus update come
        /// from the car argument, which hides the field of the same name, so this instance's own
        /// car is left untouched.
        /// </summary>
        public CarStatus Insert(Car car, System.Drawing.Bitmap face, System.Drawing.Bitmap feet)
        {
            try
            {
                string sql = "insert into car values('" + EscapeSql(car.Id) + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n" +
                    "            NULL,'" + EscapeSql(car.Digit.ToUpper()) + "','" + car.IdIn + "','" + car.IdOut + "',\r\n" +
                    "            '" + car.Cost + "','" + car.Part + "','" + car.Seri + "','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n" +
                    "            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "',NULL,NULL,0,NULL,newid())";
                if (UsingSql.Proccess(UsingSql.insertQuery("car", sql)) > 0)
                {
                    int kluuhinh = 0;
                    if (SaveDb.ThreadProcSafe("XeVao", car.Image, face)) kluuhinh++;
                    if (SaveDb.ThreadProcSafe("XeVao", car.Image2, feet)) kluuhinh++;
                    if (kluuhinh == 0)
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }
                }
                else
                {
                    return CarStatus.Error;
                }
            }
            catch
            {
                return CarStatus.Error;
            }
        }

        /// <summary>
        /// Rewrites the open turn through UpdateDigit first and returns false if no open row was
        /// changed. With both bitmaps null it returns true without saving. Otherwise it saves under
        /// "XeVao" using XeVao's image names and returns true when at least one save succeeds. Any
        /// exception gives false.
        /// </summary>
        public bool UpdateImg(Car XeVao, System.Drawing.Bitmap face, System.Drawing.Bitmap feet)
        {
            try
            {
                if (!UpdateDigit(XeVao)) return false;
                // Only the case where both bitmaps are null skips the saves; if just one is null,
                // both save calls are still made.
                if (face == null && feet == null) return true;
                else
                {
                    int kluuhinh = 0;
                    if (SaveDb.ThreadProcSafe("XeVao", XeVao.Image, face)) kluuhinh++;
                    if (SaveDb.ThreadProcSafe("XeVao", XeVao.Image2, feet)) kluuhinh++;
                    if (kluuhinh == 0) return false;
                    else
                        return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Closes the open turn for car.Id. timeend comes from car.TimeEnd (the construction time
        /// unless checkExist replaced it), idout from the staff account and cost from
        /// MoneyProcess.GetCost. The where clause matches only the row with timeend null, so a
        /// second call for a turn already closed changes nothing and returns Error. Exit images are
        /// saved under "XeRa" and reported the same way as in Insert.
        /// </summary>
        public CarStatus OutSert(System.Drawing.Bitmap face, System.Drawing.Bitmap feet, WorkAssign nhanvien)
        {
            try
            {
                // A null nhanvien writes an empty idout, so the exit is stored without a staff
                // name; getReportGiaoCa, which matches idout to the shift user, will then not
                // count it.
                if (nhanvien == null)
                    car.IdOut = "";
                else
                    car.IdOut = nhanvien.UserName;
                // The exit row stores the entry file names in images3 and images4. The exit
                // pictures are saved under those same names in the "XeRa" category, which is where
                // ShowInputCar looks for indices 3 and above.
                car.Image3 = car.Image;
                car.Image4 = car.Image2;
                // TimeStart is saved before GetCost and written back after it, so car.TimeStart
                // still holds the entry time after this method, whatever GetCost does with the Car
                // it receives.
                System.DateTime oldtimestart = car.TimeStart;
                car.Cost = LorveLio.C.Controller.MoneyProcess.GetCost(car).ToString();
                car.TimeStart = oldtimestart;
                // computer is set to this machine's name. getReportGiaoCa matches that column
                // against the shift's computer when it adds up takings.
                string sql = "update car set computer = N'" + System.Environment.MachineName + "', timeend = '" + car.TimeEnd.ToString("yyyy-MM-dd HH:mm:ss") + "',idout ='" + EscapeSql(car.IdOut) + "', cost ='" + car.Cost + "',images3='" + car.Image3 + "',images4='" + car.Image4 + "' where id ='" + EscapeSql(car.Id) + "' and timeend is null";
                if (UsingSql.Proccess(sql) > 0)
                {
                    int kluuhinh = 0;
                    if (SaveDb.ThreadProcSafe("XeRa", car.Image, face)) kluuhinh++;
                    if (SaveDb.ThreadProcSafe("XeRa", car.Image2, feet)) kluuhinh++;
                    if (kluuhinh == 0)
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }
                }
                else
                    return CarStatus.Error;
            }
            catch
            {
                return CarStatus.Error;
            }
        }


        /// <summary>
        /// Reads the open turn for id and returns a new Car with only Digit and IdTicketMonth taken
        /// from it. With no open row, or a null table, the Car comes back with its default values.
        /// The constructor uses it to choose the month ticket.
        /// </summary>
        private Car getCar(string id)
        {
            Car xe = new Car();
            string sql = "select * from car where timeend is null and id='" + EscapeSql(id) + "'";
            System.Data.DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                xe.Digit = dt.Rows[0]["digit"].ToString();
                xe.IdTicketMonth = dt.Rows[0]["idticketmonth"].ToString();
            }
            return xe;
        }

        /// <summary>
        /// Holds the text and result of the most recent checkExist or checkDigit query on this
        /// instance; each of those calls overwrites both.
        /// </summary>
        private string sql = "";
        private System.Data.DataTable dtcar = new System.Data.DataTable();



        /// <summary>
        /// Builds the turn for card id. TimeEnd is stamped with the current time, so an OutSert on
        /// this instance records the moment the instance was made unless checkExist overwrites it.
        /// The smart card is checked before the month ticket is loaded. The month ticket comes from
        /// the card's open turn, so the constructor already queries the database. win is passed on
        /// to TicketMonthProcess.
        /// </summary>
        public CarProcess(string id, System.Windows.Forms.IWin32Window win)
        {
            car = new Car();
            car.Id = id;
            car.TimeEnd = System.DateTime.Now;
            smartCardProcess = new SmartCardProcess(car.Id);
                smartCardProcess.CheckSmartCard();
                car.smartCard = smartCardProcess.smartCard;
               
                // getCar runs its own query here, separate from checkExist. A card with no open
                // turn therefore builds TicketMonthProcess from an empty or default month-ticket
                // id.
                ticketMonthProcess = new TicketMonthProcess(getCar(car.Id).IdTicketMonth,win);
                car.ticketMonth = ticketMonthProcess.ticketMonth;
        }

        /// <summary>
        /// Looks for an open turn for car.Id. If one exists, it returns DaSuDung and, on the exit
        /// side (isIn false), copies that row's entry data into car for OutSert. Otherwise it
        /// returns KoTrongBai; on the exit side it also loads the card's newest turn, whether open
        /// or closed. carStatus is stored on car in both outcomes. Example: a card parked since
        /// morning, checked with isIn false, fills car from that row and returns DaSuDung.
        /// </summary>
        public CarStatus checkExist(bool isIn)
        {
            sql = "select * from car where id='" + EscapeSql(car.Id) + "'  and timeend is null";
            dtcar = UsingSql.GetQuery(sql);
            if (dtcar != null && dtcar.Rows.Count > 0)
            {
                // On the entry side nothing is copied, so the caller keeps the values it set up
                // for the new turn and only learns that the card is already inside.
                if (!isIn)
                {
                    // car can only be null here if the Car setter was given null; a fresh Car is
                    // then created so the copy below has a target.
                    if (car == null) car = new Car();
                    car.Id = dtcar.Rows[0]["id"].ToString();
                    // The cast requires TimeStart to be a non-null datetime. A DBNull value
                    // throws, and this method has no catch around it.
                    car.TimeStart = (System.DateTime)dtcar.Rows[0]["TimeStart"];
                    car.Digit = dtcar.Rows[0]["digit"].ToString();
                    car.Image = dtcar.Rows[0]["images"].ToString();
                    car.Image2 = dtcar.Rows[0]["images2"].ToString();
                    car.Part = dtcar.Rows[0]["part"].ToString();
                    car.IdPart = dtcar.Rows[0]["idpart"].ToString();
                    car.IdIn = dtcar.Rows[0]["idin"].ToString();
                    car.IdOut = dtcar.Rows[0]["idout"].ToString();
                    car.IdTicketMonth = dtcar.Rows[0]["idticketmonth"].ToString();
                    car.MatThe = dtcar.Rows[0]["matthe"].ToString();
                    car.Note = dtcar.Rows[0]["note"].ToString();
                }
                car.carStatus = CarStatus.DaSuDung;
                return CarStatus.DaSuDung;
            }
            else
            {
                // With no open turn, the newest row by timestart is read instead. For a card that
                // has never been used this finds nothing, and car keeps its current values.
                sql = "select top 1 * from car where id = '" + EscapeSql(car.Id) + "' order by timestart desc";
                dtcar = UsingSql.GetQuery(sql);
                if (dtcar != null && dtcar.Rows.Count > 0)
                {
                    if (!isIn)
                    {
                        if (car == null) car = new Car();
                        car.Id = dtcar.Rows[0]["id"].ToString();
                        car.TimeStart = (System.DateTime)dtcar.Rows[0]["TimeStart"];
                        
                        // TimeEnd of that row can be DBNull. The cast then throws, and the empty
                        // catch leaves car.TimeEnd at its earlier value, which is the construction
                        // time unless it was set since.
                        try
                        {
                            car.TimeEnd = (System.DateTime)dtcar.Rows[0]["TimeEnd"];
                        }
                        catch
                        { }
                        car.Digit = dtcar.Rows[0]["digit"].ToString();
                        car.IdTicketMonth = dtcar.Rows[0]["idticketmonth"].ToString();
                    }
                }
                // KoTrongBai is returned whether or not a past turn was found. The caller can only
                // tell the two cases apart by what car now holds.
                car.carStatus = CarStatus.KoTrongBai;
                return CarStatus.KoTrongBai;
            }
        }

        /// <summary>
        /// Runs the same open-turn test as checkExist(bool) but copies nothing and leaves
        /// car.carStatus unchanged.
        /// </summary>
        public CarStatus checkExist()
        {
            sql = "select * from car where id='" + EscapeSql(car.Id) + "'  and timeend is null";
            dtcar = UsingSql.GetQuery(sql);
            if (dtcar != null && dtcar.Rows.Count > 0)
                return CarStatus.DaSuDung;
            else
                return CarStatus.KoTrongBai;
        }

        /// <summary>
        /// Rejects a plate that is already on another open turn. Plates of three characters or
        /// fewer skip the check and return Ok: "123" is Ok at once, while "51F12345" is looked up.
        /// A match fills carTS with that turn's entry time and images for ShowInputCar and returns
        /// Trungso.
        /// </summary>
        public CarStatus checkDigit()
        {
            if (car.Digit.Length <= 3)
            {
                return CarStatus.Ok;
            }
            else
            {
                // Empty plates and "0000" are excluded, so turns stored without a plate never
                // count as duplicates of each other. The query does not exclude car.Id, so the
                // card's own open turn, if it has one, also counts as a match.
                sql = "select * from car where timeend is null and digit <> '' and digit <> '0000' and digit ='" + EscapeSql(car.Digit) + "'";
                dtcar = UsingSql.GetQuery(sql);
                if (dtcar != null && dtcar.Rows.Count > 0)
                {
                    // Only TimeStart, Image, Image2 and carStatus are set on the new carTS. With
                    // several matches, the first row returned is used.
                    carTS = new Car();
                    carTS.TimeStart = (System.DateTime)dtcar.Rows[0]["timeStart"];
                    carTS.Image = dtcar.Rows[0]["images"].ToString();
                    carTS.Image2 = dtcar.Rows[0]["images2"].ToString();
                    carTS.carStatus = CarStatus.Trungso;
                    return CarStatus.Trungso;
                }
                else
                {
                    return CarStatus.Ok;
                }
            }
        }

        /// <summary>
        /// Deletes every open turn for id. When at least one row is deleted, it writes an audit log
        /// entry with this machine, the staff name, the card id, a fixed plate text and the
        /// timestart string; timestart is used only in that log. Closed turns are never touched. It
        /// returns false when nothing was deleted, and in that case no log is written.
        /// </summary>
        public static bool deleteRecycle(string id, string timestart,string nhanvien)
        {
            string query = "delete car where timeend is null and id = '" + EscapeSql(id) + "'";
            // Proccess returns the affected row count, so a card with two open rows deletes both
            // and still writes a single log entry.
            if (UsingSql.Proccess(query) > 0)
            {
                LorveLio.C.Controller.Log log = new LorveLio.C.Controller.Log();
                log.loaiThaoTac = "Xóa xe rác ";
                log.may = System.Environment.MachineName;
                log.nguoiXuLy = nhanvien;
                log.ngayXuLy = System.DateTime.Now;
                log.thongTin += "\n   -Mã th? : " + id;
                log.thongTin += "\n   -Bi?n s? : 0000";
                log.thongTin += "\n   -Th?i gian vào : " + timestart.ToString();
                LorveLio.C.Controller.LogProcess.insertLog(log);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Message from the last DeleteVehicleTurn call. It is static, so it is shared by all
        /// callers and threads, and a later call replaces it. It is empty after a successful
        /// delete.
        /// </summary>
        internal static string LastDeleteVehicleTurnError { get; private set; }
    
        /// <summary>
        /// Deletes one turn, open or closed, identified by card id and exact entry time. Unlike the
        /// other queries here, it uses SqlParameter values on its own SqlConnection, built from the
        /// connection string that LogProcess supplies. It returns true only when exactly one row
        /// was deleted; every false result leaves a message in LastDeleteVehicleTurnError.
        /// </summary>
        internal static bool DeleteVehicleTurn(string id, System.DateTime timeStart)
        {
            // Cleared first so that a message left from an earlier call is never reported for this
            // one.
            LastDeleteVehicleTurnError = string.Empty;

            // DateTime.MinValue counts as a missing entry time, just as a null, empty or all-space
            // id counts as a missing id; neither reaches the database.
            if (string.IsNullOrWhiteSpace(id) || timeStart == System.DateTime.MinValue)
            {
                LastDeleteVehicleTurnError = "Lượt xe không có đủ mã thẻ hoặc thời gian vào.";
                return false;
            }

            string connectionString = LorveLio.C.Controller.LogProcess.GetConnectionString();
            // Without a connection string no connection is opened, and the caller gets a
            // configuration message instead.
            if (string.IsNullOrWhiteSpace(connectionString))
            {
                LastDeleteVehicleTurnError = "Không tìm thấy cấu hình kết nối cơ sở dữ liệu.";
                return false;
            }

            try
            {
                using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(connectionString))
                using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(
                    @"
delete top (1)
from dbo.Car
where ID = @ID and TimeStart = @TimeStart;",
                    connection))
                {
                    // Fifteen-second limit. A timeout surfaces as an exception and is reported
                    // through the catch below.
                    command.CommandTimeout = 15;
                    // The id is trimmed before matching, so " A12 " and "A12" select the same row.
                    // TimeStart must equal the stored datetime value exactly.
                    command.Parameters.Add("@ID", System.Data.SqlDbType.NVarChar, 50).Value = id.Trim();
                    command.Parameters.Add("@TimeStart", System.Data.SqlDbType.DateTime).Value = timeStart;
                    connection.Open();
                    // delete top (1) removes at most one row, so the only other outcome is zero.
                    // That means the turn was already deleted, or its id or entry time changed
                    // after the caller read it.
                    if (command.ExecuteNonQuery() == 1)
                    {
                        return true;
                    }

                    LastDeleteVehicleTurnError = "Lượt xe không còn tồn tại hoặc đã được thay đổi bởi người dùng khác.";
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                // The exception text becomes the error message. The using blocks dispose the
                // command and connection in every case.
                LastDeleteVehicleTurnError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Single-camera form of Insert. It writes the same row but saves only car.Image, so
        /// KLuuHinh means that one save failed.
        /// </summary>
        public CarStatus Insert(System.Drawing.Bitmap face)
        {
            try
            {
                string sql = "insert into car values('" + EscapeSql(car.Id) + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n" +
                    "            NULL,'" + EscapeSql(car.Digit.ToUpper()) + "','" + car.IdIn + "','" + car.IdOut + "',\r\n" +
                    "            '" + car.Cost + "','" + car.Part + "','" + car.Seri + "','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n" +
                    "            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "',NULL,NULL,0,NULL,newid())";
                if (UsingSql.Proccess(UsingSql.insertQuery("car", sql)) > 0)
                {
                    int kluuhinh = 0;
                    if (SaveDb.ThreadProcSafe("XeVao", car.Image, face)) kluuhinh++;
                    if (kluuhinh == 0)
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }
                }
                else
                {
                    return CarStatus.Error;
                }
            }
            catch
            {
                return CarStatus.Error;
            }
        }

        /// <summary>
        /// Single-camera form of Insert(Car, ...): it writes the argument's row and saves only the
        /// argument's first image.
        /// </summary>
        public CarStatus Insert(Car car, System.Drawing.Bitmap face)
        {
            try
            {
                string sql = "insert into car values('" + EscapeSql(car.Id) + "','" + car.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "',\r\n" +
                    "            NULL,'" + EscapeSql(car.Digit.ToUpper()) + "','" + car.IdIn + "','" + car.IdOut + "',\r\n" +
                    "            '" + car.Cost + "','" + car.Part + "','" + car.Seri + "','" + car.ticketMonth.Id + "','" + car.IdPart + "',\r\n" +
                    "            '" + car.Image + "', '" + car.Image2 + "','" + car.Image3 + "','" + car.Image4 + "','" + car.MatThe + "','" + car.Computer + "',NULL,NULL,0,NULL,newid())";
                if (UsingSql.Proccess(UsingSql.insertQuery("car", sql)) > 0)
                {
                    int kluuhinh = 0;
                    if (SaveDb.ThreadProcSafe("XeVao", car.Image, face)) kluuhinh++;
                    if (kluuhinh == 0)
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }
                }
                else
                {
                    return CarStatus.Error;
                }
            }
            catch
            {
                return CarStatus.Error;
            }
        }

        /// <summary>
        /// Rewrites the open turn of XeVao.Id with XeVao's plate, part and entry image names. It
        /// also resets timeStart to the current time, so the entry time becomes the moment of this
        /// update. The month-ticket id comes from this instance's car, not from XeVao. idpart is
        /// placed without quotes, so XeVao.IdPart must be text the SQL reads as a value, such as
        /// "3". Returns true when at least one row changed.
        /// </summary>
        public bool UpdateDigit(Car XeVao)
        {
            string sql = "update car set digit= '" + EscapeSql(XeVao.Digit) + "',timeStart =  '"+System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"',idticketmonth= '" + car.ticketMonth.Id + "', computer = '" + System.Environment.MachineName + "', idpart=" + XeVao.IdPart + ",part = '" + XeVao.Part + "',images = '" + XeVao.Image + "', images2 = '" + XeVao.Image2 + "' where id='" + EscapeSql(XeVao.Id) + "' and timeend is null";
            if (UsingSql.Proccess(sql) > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Same update as UpdateDigit but without the images and images2 columns, so the stored
        /// entry image names stay as they were.
        /// </summary>
        public bool UpdateDigit2(Car XeVao)
        {
            string sql = "update car set digit= '" + EscapeSql(XeVao.Digit) + "',timeStart =  '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',idticketmonth= '" + car.ticketMonth.Id + "', computer = '" + System.Environment.MachineName + "', idpart=" + XeVao.IdPart + ",part = '" + XeVao.Part + "' where id='" + EscapeSql(XeVao.Id) + "' and timeend is null";
            if (UsingSql.Proccess(sql) > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Single-image form of UpdateImg. After UpdateDigit succeeds, a null face returns true;
        /// otherwise the result is whether saving face under "XeVao" as XeVao.Image succeeded.
        /// </summary>
        public bool UpdateImg(Car XeVao, System.Drawing.Bitmap face)
        {
            try
            {
                if (!UpdateDigit(XeVao)) return false;
                if (face == null) return true;
                else
                {
                    int kluuhinh = 0;
                    if (SaveDb.ThreadProcSafe("XeVao", XeVao.Image, face)) kluuhinh++;
                    if (kluuhinh == 0) return false;
                    else
                        return true;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Row-only form: it calls UpdateDigit alone and turns any exception into false.
        /// </summary>
        public bool UpdateImg(Car XeVaoNew)
        {
            try
            {
                return UpdateDigit(XeVaoNew);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Single-camera exit. Unlike the two-image OutSert, it does not save and restore TimeStart
        /// around GetCost, and it saves only car.Image under "XeRa".
        /// </summary>
        public CarStatus OutSert(System.Drawing.Bitmap face, WorkAssign nhanvien)
        {
            try
            {
                if (nhanvien == null)
                    car.IdOut = "";
                else
                    car.IdOut = nhanvien.UserName;
                car.Image3 = car.Image;
                car.Image4 = car.Image2;
                car.Cost = LorveLio.C.Controller.MoneyProcess.GetCost(car).ToString();
                string sql = "update car set computer = N'" + System.Environment.MachineName + "', timeend = '" + car.TimeEnd.ToString("yyyy-MM-dd HH:mm:ss") + "',idout ='" + EscapeSql(car.IdOut) + "', cost ='" + car.Cost + "',images3='" + car.Image3 + "',images4='" + car.Image4 + "' where id ='" + EscapeSql(car.Id) + "' and timeend is null";
                if (UsingSql.Proccess(sql) > 0)
                {
                    int kluuhinh = 0;
                    if (SaveDb.ThreadProcSafe("XeRa", car.Image, face)) kluuhinh++;
                    if (kluuhinh == 0)
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }
                }
                else
                    return CarStatus.Error;
            }
            catch
            {
                return CarStatus.Error;
            }
        }

        /// <summary>
        /// Cancels an entry by deleting every open turn for XeVao.Id. It returns Ok when any row
        /// was deleted and Error when there was none. The status is written to the argument, not to
        /// this instance's car.
        /// </summary>
        public CarStatus DestroyCarIn(Car XeVao)
        {
            string sql = "delete car where id ='" + EscapeSql(XeVao.Id) + "' and timeend is null ";
            if (UsingSql.Proccess(sql) > 0)
            {
                XeVao.carStatus = CarStatus.Ok;
                return CarStatus.Ok;
            }
            else
            {
                XeVao.carStatus = CarStatus.Error;
                return CarStatus.Error;
            }
        }

        /// <summary>
        /// Undoes an exit by setting timeend back to null on the turn matching XeRa.Id and
        /// XeRa.TimeStart to the second. cost, idout, images3 and images4 keep their exit values.
        /// Matching to the second works for timestart values written by Insert or UpdateDigit,
        /// which both format the time without fractions.
        /// </summary>
        public CarStatus DestroyCarOut(Car XeRa)
        {
            string sql = "update car set timeend = null where id ='" + EscapeSql(XeRa.Id) + "' and timestart='" + XeRa.TimeStart.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
            if (UsingSql.Proccess(sql) > 0)
            {
                XeRa.carStatus = CarStatus.Ok;
                return CarStatus.Ok;
            }
            else
            {
                XeRa.carStatus = CarStatus.Error;
                return CarStatus.Error;
            }
        }
        
        /// <summary>
        /// Loads an image of the duplicate-plate turn held in carTS. Indices 1 and 2 load the entry
        /// images from "XeVao" in the folder for the entry date. Index 3 loads Image3 from "XeRa"
        /// by the exit date, and every other value, such as 4 or 0, loads Image4. carTS must be set
        /// first; checkDigit fills only its TimeStart, Image and Image2.
        /// </summary>
        public System.Drawing.Bitmap ShowInputCar(int imgIndex)
        {
            switch (imgIndex)
            {
                case 1: return SaveDb.ShowImage("XeVao", carTS.TimeStart.ToString("yyyy-MM-dd"), carTS.Image);
                case 2: return SaveDb.ShowImage("XeVao", carTS.TimeStart.ToString("yyyy-MM-dd"), carTS.Image2);
                case 3: return SaveDb.ShowImage("XeRa", carTS.TimeEnd.ToString("yyyy-MM-dd"), carTS.Image3);
                default: return SaveDb.ShowImage("XeRa", carTS.TimeEnd.ToString("yyyy-MM-dd"), carTS.Image4);
            }
        }

        /// <summary>
        /// Returns, as text, the cost of a row with the given idpart, or null when the part has no
        /// rows. There is no ordering, so the server decides which row's cost is returned. A DBNull
        /// cost comes back as an empty string.
        /// </summary>
        public static string GiaLoaiXe(string idpart)
        {
            System.Data.DataTable dtcar;
            string sql = "select cost from car where idpart='" + EscapeSql(idpart) + "'";
            dtcar = UsingSql.GetQuery(sql);
            if (dtcar != null && dtcar.Rows.Count > 0)
            {
                return dtcar.Rows[0][0].ToString();
            }
            else { return null; }
        }

        /// <summary>
        /// Builds the summary table for a period. It has one row per part for ordinary turns (no
        /// month-ticket id), an ordinary subtotal with id -1, one row per part for month-ticket
        /// turns, a month subtotal with id -2 and a grand total with id -3. xevao counts entries in
        /// the period, xera exits, xeton turns still in at the end, xemt lost-card turns updated in
        /// it, tien the summed exit cost and tienmt the lost-card charges.
        /// </summary>
        public static System.Data.DataTable getReportTotal(string timestart, string timeend, string idin, string idout)
        {
            // union removes duplicate rows. The outer query sorts only by name, so the leading
            // spaces, underscores and month prefix in each label decide where detail and subtotal
            // rows fall. xeton counts a turn when it entered before the end and had not left by
            // then: a car in at 22:00 that leaves after the end is counted. Every figure is
            // converted to varchar.
            string sql = @"select * from (
                                select id,'     '+name as name, 
                                (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timestart >= '2013-11-11 00:00:00' and timestart <'2013-11-12 00:00:00'  and (1=1  and idin ='1') )as xevao,
                                (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as xera,
                                (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timestart <'2013-11-12 00:00:00'  and (TimeEnd is null or timeend > '2013-11-12 00:00:00'))as xeton,
                                (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'  and matthe <>0 and (1=1  and idout ='1'))as xemt,
                                (select  convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00' and (1=1  and idout ='1') )as tien,
                                (select  convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as tienmt
                                 from (select distinct idpart as id,(select top 1 name from part where id = idpart) as name from car where idticketmonth = '')  a
                                union 
                                 (select '-1' as id,N'    ___Tổng xe thường' as name,
                                    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timestart >= '2013-11-11 00:00:00' and timestart <'2013-11-12 00:00:00'  and (1=1  and idin ='1'))as xevao,
                                    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as xera,
                                    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timestart <'2013-11-12 00:00:00' and (TimeEnd is null or timeend > '2013-11-12 00:00:00'))as xeton,
			                        (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as xemt,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where  (c.idticketmonth ='' or c.idticketmonth is null)  and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as tien,
                                    (select convert(varchar,isnull(sum(matthe),0)) from car c where  (c.idticketmonth ='' or c.idticketmonth is null)  and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'    and matthe <>0 and (1=1  and idout ='1'))as tienmt
                                    )
                                union
                                select id,'   '+name as name, 
                                (select convert(varchar,count(id)) from car c where c.idpart = b.id and c.idticketmonth <>'' and timestart >= '2013-11-11 00:00:00' and timestart <'2013-11-12 00:00:00'  and (1=1  and idin ='1'))as xevao,
                                (select convert(varchar,count(id)) from car c where c.idpart = b.id and c.idticketmonth <>'' and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as xera,
                                (select convert(varchar,count(id)) from car c where c.idpart = b.id and c.idticketmonth <>'' and timestart <'2013-11-12 00:00:00'   and (TimeEnd is null or timeend > '2013-11-12 00:00:00') )as xeton,
                                (select convert(varchar,count(id)) from car c where c.idpart = b.id and c.idticketmonth <>'' and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'    and matthe <>0 and (1=1  and idout ='1'))as xemt,
                                (select convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = b.id and c.idticketmonth <>'' and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as tien,
                                (select convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = b.id and c.idticketmonth <>'' and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'    and matthe <>0 and (1=1  and idout ='1'))as tienmt
                                 from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') b
                                union 
                                 (select '-2' as id,N'  ____Tổng xe tháng' as name,
                                    (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and timestart >= '2013-11-11 00:00:00' and timestart <'2013-11-12 00:00:00'  and (1=1  and idin ='1'))as xevao,
                                    (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as xera,
                                    (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and timestart <'2013-11-12 00:00:00'  and (TimeEnd is null or timeend > '2013-11-12 00:00:00'))as xeton,
                                    (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as xemt,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where  c.idticketmonth <>'' and timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as tien,
                                    (select convert(varchar,isnull(sum(matthe),0)) from car c where  c.idticketmonth <>'' and dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as tienmt
                                    )
                                union 
                                 (select '-3' as id,N'______Tổng cộng' as name,
                                    (select convert(varchar,count(id)) from car c where timestart >= '2013-11-11 00:00:00' and timestart <'2013-11-12 00:00:00'  and (1=1  and idin ='1'))as xevao,
                                    (select convert(varchar,count(id)) from car c where timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as xera,
                                    (select convert(varchar,count(id)) from car c where timestart <'2013-11-12 00:00:00'  and (TimeEnd is null or timeend >'2013-11-12 00:00:00'))as xeton,
                                    (select convert(varchar,count(id)) from car c where dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as xemt,
                                    (select convert(varchar,isnull(sum(cost),0)) from car c where timeend >= '2013-11-11 00:00:00' and timeend <'2013-11-12 00:00:00'  and (1=1  and idout ='1'))as tien,
                                    (select convert(varchar,isnull(sum(matthe),0)) from car c where dateupdate >= '2013-11-11 00:00:00' and dateupdate <'2013-11-12 00:00:00'   and matthe <>0 and (1=1  and idout ='1'))as tienmt
                                    )
                        ) a order by name asc";
            // The literal timestamps in the template are replaced by timestart and timeend, and
            // the fragments and idin ='1' and and idout ='1' by idin and idout. Callers therefore
            // pass complete fragments such as " and idout ='admin'", or an empty string, which
            // leaves (1=1 ) and drops that filter. timestart and timeend must be text the server
            // reads as dates.
            sql = sql.Replace("2013-11-11 00:00:00", timestart).Replace("2013-11-12 00:00:00", timeend).Replace("and idin ='1'", idin).Replace("and idout ='1'", idout);
            System.Data.DataTable dt = UsingSql.GetQuery(sql);
            // The query returns these columns as text. They are made writable so that the loop
            // below can store formatted strings. A missing column throws here, and the catch skips
            // the remaining columns.
            try
            {
                dt.Columns["xevao"].ReadOnly = false;
                dt.Columns["xera"].ReadOnly = false;
                dt.Columns["xemt"].ReadOnly = false;
                dt.Columns["xeton"].ReadOnly = false;
                dt.Columns["tien"].ReadOnly = false;
                dt.Columns["tienmt"].ReadOnly = false;
            }
            catch (System.Exception) { }
            // Each value is parsed as int and written back with group separators for the current
            // culture: "1234567" becomes "1,234,567" under en-US or "1.234.567" under vi-VN. A
            // value that does not parse as int, such as a sum above int.MaxValue, stops that row
            // at that column; earlier columns stay formatted and later ones keep the raw text.
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                try
                {
                    dr["xevao"] = int.Parse(dr["xevao"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                    dr["xera"] = int.Parse(dr["xera"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                    dr["xemt"] = int.Parse(dr["xemt"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                    dr["xeton"] = int.Parse(dr["xeton"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                    dr["tien"] = int.Parse(dr["tien"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                    dr["tienmt"] = int.Parse(dr["tienmt"].ToString()).ToString("#,##0", System.Globalization.CultureInfo.CurrentCulture);
                }
                catch { }
            }
            return dt;
        }

        /// <summary>
        /// Returns three tables for vehicles still parked (timeend null). Table 0 holds counts per
        /// part and subtotals in the same label layout as getReportTotal. Table 1 lists each open
        /// turn with its card identify, part name, and holder name and address. Table 2 lists the
        /// distinct parts with their names. The Add order fixes each table's index in the DataSet.
        /// </summary>
        public static System.Data.DataSet getCarExist()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            string sql = @"select * from (
		            select '     '+name as name, 
		            (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null )as xeton  
		             from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car  )  a
		            union 
		             (select  N'    ____Tổng xe thường' as name,
			            (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null )as xeton
			            )
		            union
		            select  '   '+name as name, 
		            (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>'' and   timeend is null )as xeton
		             from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
		            union 
		             (select  N'  ____Tổng xe tháng' as name,
			            (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and   timeend is null)as xeton
			            )
		            union 
		             (select N'____Tổng cộng' as name,
			            (select convert(varchar,count(id)) from car c where   timeend is null )as xeton
			            )
            ) a order by name asc";
            System.Data.DataTable dt = UsingSql.GetQuery(sql);
            // The name and address subqueries use the ticketmonth row with the highest rowid for
            // the turn's month-ticket id, so the newest holder details are shown.
            sql = @"select (select top 1 identify from smartcard s where s.id = c.id) as stt ,
            id,timestart,digit,computer,idpart,
            (select top 1 name from part where id = idpart) as LoaiXe,idticketmonth,
            (select top 1 tenkh     from ticketmonth t where t.rowid in (select top 1 rowid from ticketmonth s where s.id = c.idticketmonth  order by rowid desc )) as Name,
            (select top 1 address   from ticketmonth t where t.rowid in (select top 1 rowid from ticketmonth s where s.id = c.idticketmonth  order by rowid desc )) as Address
            from car c where timeend is null order by idpart ,timestart desc";
            System.Data.DataTable dt1 = UsingSql.GetQuery(sql);
            // Parts are taken from the car table itself, so only parts that occur in at least one
            // turn are listed.
            sql = "select distinct idpart,(select top 1 name from part where id = idpart) as name from car order by name";
            System.Data.DataTable dt2 = UsingSql.GetQuery(sql);
            ds.Tables.Add(dt);
            ds.Tables.Add(dt1);
            ds.Tables.Add(dt2);
            return ds;
        }

        /// <summary>
        /// Returns two tables for turns charged a lost-card fee (matthe not '0' and not null) whose
        /// timeend lies in the period. The first holds per-part and subtotal counts with summed
        /// fees; the second is a detail list.
        /// </summary>
        public static System.Data.DataSet getCarLostCard(string timeStart,string timeEnd)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            // In a union the column names come from the first select. The result therefore has
            // name, xeton and tienphat, although later branches alias both values as xeton.
            string sql = @"select * from (
		                             select '     '+name as name, 
		                            (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' )as xeton  ,
		                            (select  convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' )as tienphat  
		                             from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car  )  a     
                                union  
		                            (select  N'    ____Tổng xe thường' as name,
		                            (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton,
		                            (select convert(varchar,isnull(sum(matthe),0)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton )
                                  
                                union
                                    select  '   '+name as name,
                                    (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>''  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton ,
                                    (select convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and c.idticketmonth <>''  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton
		                            from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a
                                union   
		                            (select  N'  ____Tổng xe tháng' as name,
		                            (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and    matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton, 
		                            (select convert(varchar,isnull(sum(matthe),0)) from car c where c.idticketmonth <>'' and    matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton)
                                union   
		                            (select N'____Tổng cộng' as name, 
		                            (select convert(varchar,count(id)) from car c where  matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton,
		                            (select convert(varchar,isnull(sum(matthe),0)) from car c where  matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')as xeton )
                            ) a order by name asc";
            // Both literal bounds are replaced by timeStart and timeEnd, in this query and again
            // in the detail query. between includes both ends.
            sql = sql.Replace("2000-11-11 11:11:11",timeStart).Replace("2222-11-11 11:11:11",timeEnd);
            System.Data.DataTable dt = UsingSql.GetQuery(sql);
            // Holder name, company and address come from ticketlog entries for the card with the
            // processtype text shown, not from ticketmonth.
            sql = @"    select (select top 1 identify from smartcard s where s.id = c.id) as stt ,
                        id,timestart,timeend,digit,computer,idpart,idout,
                        (select top 1 name from part where id = idpart) as LoaiXe,idticketmonth,
                        (select top 1 tenkh   from ticketlog t where t.id = c.id and processtype = N'Mất vé tháng' ) as Name,
                        (select top 1 company   from ticketlog t where t.id = c.id and processtype = N'Mất vé tháng' ) as Company,
                        (select top 1 address       from ticketlog t where t.id = c.id and processtype = N'Mất vé tháng' ) as Address,
                        matthe as tienphat
                        from car c where matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'
                        order by idpart ,timeend desc           
             ";
            sql = sql.Replace("2000-11-11 11:11:11", timeStart).Replace("2222-11-11 11:11:11", timeEnd);
            System.Data.DataTable dt1 = UsingSql.GetQuery(sql);
            ds.Tables.Add(dt);
            ds.Tables.Add(dt1);
            return ds;
        }

        /// <summary>
        /// Searches closed turns whose timeend falls between the start of ttTuNgay's day and
        /// 23:59:59 on ttDenNgay's day. ttTim matches the exact card id or any part of the plate.
        /// Results are ordered by newest exit first.
        /// </summary>
        public static System.Data.DataTable getCarOut(string ttTim,System.DateTime ttTuNgay,System.DateTime ttDenNgay)
        {
            string sql = @"select id,digit,timestart,timeend,cost,idticketmonth,note,account,costbefore,dateupdate ,images,images2,images3,images4 ,matthe, computer 
                            from car where timeend is not null and (id ='" + EscapeSql(ttTim) + "' or digit like N'%" + EscapeSql(ttTim) + "%') " +
                            "and timeend between '" + ttTuNgay.ToString("yyyy-MM-dd 00:00:00") + "' and '" + ttDenNgay.ToString("yyyy-MM-dd 23:59:59") + "'   order by timeend desc";
            int iStt = 0;
            // When ttTim parses as an integer, it is also tried as a smart-card identify. "125"
            // matches the card with identify 125, the id "125" and plates containing 125, while
            // "51F" searches only id and plate. The raw ttTim is placed unquoted in that subquery;
            // int.TryParse having succeeded is what makes it read as a number.
            if (int.TryParse(ttTim, out iStt))
                sql = @"select id,digit,timestart,timeend,cost,idticketmonth,note,account,costbefore,dateupdate ,images,images2,images3,images4 ,matthe, computer 
                            from car where timeend is not null and (id ='" + EscapeSql(ttTim) + "' or id = (select top 1 id from SmartCard where identify = " + ttTim + ") or digit like N'%" + EscapeSql(ttTim) + "%') " +
                            "and timeend between '" + ttTuNgay.ToString("yyyy-MM-dd 00:00:00") + "' and '" + ttDenNgay.ToString("yyyy-MM-dd 23:59:59") + "'   order by timeend desc";

            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Changes the cost of one turn, matched by id, plate and exact entry time. It records the
        /// old value in costbefore, plus the note, the staff account and the update time, and
        /// returns the changed row's note, cost, costbefore and account. The cost &lt;&gt; filter
        /// means setting the same cost changes nothing: for a stored 20000, passing "20000" gives
        /// null. It also returns null when no turn matches.
        /// </summary>
        public static System.Data.DataRow updateCostCar(string id,string digit,System.DateTime timeStart,string cost,string note,string nhanvien)
        {
            // An empty note is replaced by a default text; a null note is passed on unchanged.
            if (note == "")
                note = "Chỉnh sửa thông tinh tiền xe";
            // costbefore = cost takes the value from before this update, because the right-hand
            // sides of an SQL Server UPDATE read the old row. OUTPUT INTO the table variable,
            // followed by the final SELECT, is what lets GetQuery return the changed row.
            string sql = @"DECLARE @T TABLE (
                          note NVARCHAR(350),
                          cost int,
                          costbefore int,
                          account nvarchar(50) ) update car set cost = '"+EscapeSql(cost)+"',note = N'"+EscapeSql(note)+"',account = '"+EscapeSql(nhanvien)+"',costbefore = cost, dateupdate = getdate() OUTPUT Inserted.note, Inserted.cost,inserted.costbefore,inserted.account  INTO @T where cost <>'" + EscapeSql(cost) + "' and id = '" + EscapeSql(id) + "' and digit = '" + EscapeSql(digit) + "' and timeStart = '" + timeStart.ToString("yyyy-MM-dd HH:mm:ss") + "' SELECT * FROM   @T ";
            System.Data.DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0];
            else
                return null;
        }

        /// <summary>
        /// Sets the lost-card charge matthe to tien on the turn matched by id, plate and exact
        /// entry time, with a note and the update time. Unlike updateCostCar, it writes no account
        /// or costbefore, and it has no filter on a changed value. It returns the row's stored
        /// note, cost, costbefore and account, or null when nothing matched. An empty note gets a
        /// default text.
        /// </summary>
        public static System.Data.DataRow updateCostLostCar(string id, string digit,string tien, System.DateTime timeStart, string cost, string note, string nhanvien)
        {
            if (note == "")
                note = "Cập nhật tiền thẻ mất";
            string sql = @"DECLARE @T TABLE (
                          note NVARCHAR(350),
                          cost int,
                          costbefore int,
                          account nvarchar(50) ) 
                          update car set matthe = '" + EscapeSql(tien) + "',note = N'" + EscapeSql(note) + "', dateupdate = getdate() OUTPUT Inserted.note, Inserted.cost,inserted.costbefore,inserted.account into @t where   id = '" + EscapeSql(id) + "' and digit = '" + EscapeSql(digit) + "' and timeStart = '" + timeStart.ToString("yyyy-MM-dd HH:mm:ss") + "'  SELECT * FROM   @T";
            System.Data.DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0];
            else
                return null;
        }

        /// <summary>
        /// Lists turns that have a note and whose dateupdate lies in the whole days from dateStart
        /// to dateEnd, numbered from the newest change. Null cost and costbefore show as 0.
        /// </summary>
        public static System.Data.DataTable getListCarChangeCost(System.DateTime dateStart,System.DateTime dateEnd)
        {
            string sql = @"SELECT  ROW_NUMBER() OVER(ORDER BY dateupdate DESC) AS Row,ID,DIGIT,
                            ISNULL(COSTBEFORE, 0) AS COSTBEFORE,
                            ISNULL(COST, 0) AS COST,NOTE,TIMESTART,TIMEEND,
                            DATEUPDATE,ACCOUNT FROM CAR  where note is not null and dateupdate 
                            between '"+dateStart.ToString("yyyy-MM-dd 00:00:00")+"' and '"+dateEnd.ToString("yyyy-MM-dd 23:59:59")+"'";
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Lists turns that entered or left in the period. The optional filters are built first: a
        /// nonzero stt selects cards with that smart-card identify, bienso matches part of the
        /// plate, and mavach matches the exact card id. stt "abc" or "0" both give 0 and add no
        /// filter. idin, idout and idpart replace literal fragments of the template, so callers
        /// pass whole fragments or empty strings.
        /// </summary>
        public static System.Data.DataTable getXeVaoRa(string timestart,string timeend,string idin,string idout,string stt,string bienso,string mavach,string idpart)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            // Rows are numbered by entry time, newest first. Holder name and company come from the
            // newest ticketmonth row for the card whose processdate is not after the entry time,
            // so a card shows the holder it had when it entered.
            string sql = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4, account,dateupdate,
                        (select top 1 tenkh from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from car c where (timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' or timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11') and idpart = '1'
                        and (1=1  and idin  = '1' and idout ='1') " + text2 + coton;
               
            // text2 and coton are appended before the Replace calls run, so Replace also passes
            // over them. A filter value that contained one of the literal dates or fragments would
            // be rewritten as well.
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idpart = '1'", idpart).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Covers only month-ticket turns (non-empty idticketmonth) that entered or left in the
        /// period. bienso matches part of the plate or part of a holder name in ticketmonth, and
        /// congty matches an exact company. Rows are numbered by company, then name, then newest
        /// entry.
        /// </summary>
        public static System.Data.DataTable getXeVaoRaVT(string timestart, string timeend, string stt, string bienso, string congty)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and (digit like N'%" + EscapeSql(bienso) + "%' or id in (select distinct id from ticketmonth where  tenkh like N'%" + EscapeSql(bienso) + "%'))";
            if (congty != "")
                coton = " and id in (select distinct id from ticketmonth where  company = N'" + EscapeSql(congty) + "')";
            
            string sql = @"select  ROW_NUMBER() OVER(ORDER BY company,name,timestart desc) AS stt,* from (select id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe, 
                        (select top 1 tenkh from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from car c where idticketmonth <>'' and (timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' or timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11')
                         " + text2 + coton + ") t";

            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend);
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Like getXeVaoRa, but only closed turns whose exit time lies in the period are listed.
        /// </summary>
        public static System.Data.DataTable getXeDaRa(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach, string idpart)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4, 
                        (select top 1 tenkh  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc  ) as Company, computer 
                        from car c where (timeend is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11') and idpart = '1'
                        and (1=1  and idin  = '1' and idout ='1') " + text2 + coton;
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idpart = '1'", idpart).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Lists open turns (timeend null) that entered in the period, newest first, with the same
        /// optional filters. Here the idin and idout fragments are joined by or, not and.
        /// </summary>
        public static System.Data.DataTable getXeChuaRa(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach,string idpart)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"select ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4 ,account,dateupdate, 
                        (select top 1 tenkh   from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc  ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from car c where timeend is null and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and idpart = '1'
                        and (1=1  and idin  = '1' or idout ='1') " + text2 + coton+" order by timestart desc";
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idpart = '1'", idpart).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }
        /// <summary>
        /// Lists open turns counted as overnight. NightLitmit is read from the card settings on
        /// each use, and a value of 0 makes the condition false, so no rows are returned. Otherwise
        /// the span from the start of tomorrow back to timestart is compared with NightLitmit,
        /// which SQL Server datetime arithmetic treats as days. With NightLitmit 1, a car in since
        /// yesterday 22:00 has a span of 26 hours and is listed; one that came in today at 08:00
        /// has 16 hours and is not.
        /// </summary>
        public static System.Data.DataTable getXeQuaDem(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"select ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4 , 
                        (select top 1 tenkh   from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company, computer 
                        from car c where timeend is null and "+SetCardProcess.getSetCard().NightLitmit+ " <>0 AND ('"+ System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") +"' - timestart) >= " + SetCardProcess.getSetCard().NightLitmit+"   \r\n                        and (1=1  and idin  = '1' or idout ='1') "+text2+coton+" order by timestart desc";
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }
        /// <summary>
        /// Lists turns that entered or left in the period whose plate appears in the biensoden
        /// table, with the usual optional filters and no part filter.
        /// </summary>
        public static System.Data.DataTable getXeBienSoDen(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,matthe,images,images2,images3,images4 , 
                        (select top 1 tenkh   from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company   from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc  ) as Company, computer 
                        from car c where (timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' or timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11') and digit in (select distinct digit from biensoden)
                        and (1=1  and idin  = '1' and idout ='1') " + text2 + coton;
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Lists turns with a lost-card charge (matthe not 0) whose dateupdate, rather than the
        /// entry or exit time, lies in the period.
        /// </summary>
        public static System.Data.DataTable getXeMaTthe(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach,string idpart)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"select  ROW_NUMBER() OVER(ORDER BY timestart DESC) AS stt,(select top 1 identify from SmartCard s where s.id = c.id) as STTThe, id,digit,part,(select top 1 name from part p where p.id = c.idpart) as LOAIXE,timestart,timeend,cost,idticketmonth,idin,idout,account,dateupdate,matthe,images,images2,images3,images4 , 
                        (select top 1 tenkh  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Name,
                        (select top 1 company  from ticketmonth t where t.id = c.id and processdate <=timestart order by rowid desc ) as Company , computer 
                        from car c where matthe <> 0 and (dateupdate between '2000-11-11 11:11:11' and '2222-11-11 11:11:11') and idpart = '1'
                        and (1=1  and idin  = '1' or idout ='1') " + text2 + coton;
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idpart = '1'", idpart).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Summary form of getXeVaoRa: per-part and subtotal rows with entries (vao), exits (ra)
        /// and summed exit cost (tien), in the label layout of getReportTotal. text2 and coton are
        /// pasted into every subquery, and the later Replace calls then rewrite dates and fragments
        /// in all of them at once.
        /// </summary>
        public static System.Data.DataTable getXeVaoRaTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach,string idpart)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"select * from (
                                     select '     '+name as name, 
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as vao  ,\r\n" +
                                    "(select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + "  )as ra  ,\r\n" +
                                    "(select  convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton +" )as tien  \r\n" +
                                    " from (select distinct idpart as id,(select top (1) name from part where id = idpart ) as name from car  where idticketmonth ='' )  a     \r\n" +
                                    "union  \r\n" +
                                    "    (select  N'    ____Tổng xe thường' as name,\r\n" +
                                    "    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)   and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as vao,\r\n" +
                                    "    (select convert(varchar,count(id))  from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as ra,\r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as tien )\r\n" +
                                    "  \r\n" +
                                    "union\r\n" +
                                    "    select  '   '+name as name,\r\n" +
                                    "    (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>''   and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as vao ,\r\n" +
                                    "    (select convert(varchar,count(id))  from car c where c.idpart = a.id and c.idticketmonth <>''   and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as ra ,\r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as tien\r\n" +
                                    "    from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a\r\n" +
                                    "union   \r\n" +
                                    "    (select  N'  ____Tổng xe tháng' as name,\r\n" +
                                    "    (select convert(varchar,count(id)) from car c where c.idticketmonth <>''  and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as vao, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as ra, \r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idticketmonth <>''  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as tien)\r\n" +
                                    "union   \r\n" +
                                    "    (select N'____Tổng cộng' as name, \r\n" +
                                    "    (select convert(varchar,count(id)) from car c where  timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as vao,\r\n" +
                                    "    (select convert(varchar,count(id))  from car c where  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as ra,\r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where   timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " ) as tien)\r\n" +
                                    "            ) a order by name asc";
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idpart = '1'", idpart).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Summary of exits: per-part and subtotal rows with the exit count (ra) and summed cost
        /// (tien) over the period.
        /// </summary>
        public static System.Data.DataTable getXeDaRaTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach,string idpart)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"select * from (
                                     select '     '+name as name,  
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1'  and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as ra  ,\r\n" +
                                    "(select  convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as tien  \r\n" +
                                    " from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car    where idticketmonth ='')  a     \r\n" +
                                    "union  \r\n" +
                                    "    (select  N'    ____Tổng xe thường' as name, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as ra,\r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as tien )\r\n" +
                                    "  \r\n" +
                                    "union\r\n" +
                                    "    select  '   '+name as name, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where c.idpart = a.id and c.idticketmonth <>''   and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra ,\r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as tien\r\n" +
                                    "    from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a\r\n" +
                                    "union   \r\n" +
                                    "    (select  N'  ____Tổng xe tháng' as name, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra, \r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idticketmonth <>''  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as tien)\r\n" +
                                    "union   \r\n" +
                                    "    (select N'____Tổng cộng' as name,  \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra,\r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where   timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ") as tien)\r\n" +
                                    "            ) a order by name asc";
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idpart = '1'", idpart).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Counts turns still open per part and as subtotals, in a column named ra. The conditions
        /// are timeend null plus the part, staff and optional filters.
        /// </summary>
        public static System.Data.DataTable getXeChuaRaTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach,string idpart)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"
                            select * from (
                                     select '     '+name as name,  
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + " )as ra  \r\n" +
                                    " from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car    where idticketmonth ='')  a     \r\n" +
                                    "union  \r\n" +
                                    "    (select  N'    ____Tổng xe thường' as name, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra )\r\n" +
                                    "  \r\n" +
                                    "union\r\n" +
                                    "    select  '   '+name as name, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where c.idpart = a.id and c.idticketmonth <>''   and timeend is null and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra \r\n" +
                                    "    from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a\r\n" +
                                    "union   \r\n" +
                                    "    (select  N'  ____Tổng xe tháng' as name, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where c.idticketmonth <>'' and timeend is null and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra )\r\n" +
                                    "union   \r\n" +
                                    "    (select N'____Tổng cộng' as name,  \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where  timeend is null and idpart = '1' and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra )\r\n" +
                                    "            ) a order by name asc";
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idpart = '1'", idpart).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Summary form of getXeQuaDem using the same overnight test in every block.
        /// SetCardProcess.getSetCard() is called ten times, and the start of tomorrow is computed
        /// once per block, while the text is built.
        /// </summary>
        public static System.Data.DataTable getXeQuaDemTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"
                            select * from (
                                     select '     '+name as name,  
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null and " + SetCardProcess.getSetCard().NightLitmit+ " <> 0 and ('" + System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + "' - timestart) >= " + SetCardProcess.getSetCard().NightLitmit + "  and  (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as ra  \r\n" +
                                    " from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car    where idticketmonth ='')  a     \r\n" +
                                    "union  \r\n" +
                                    "    (select  N'    ____Tổng xe thường' as name, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend is null and " + SetCardProcess.getSetCard().NightLitmit+ " <> 0 and ('" + System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + "' - timestart) >= " + SetCardProcess.getSetCard().NightLitmit+ "  and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra )\r\n" +
                                    "  \r\n" +
                                    "union\r\n" +
                                    "    select  '   '+name as name, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where c.idpart = a.id and c.idticketmonth <>''   and timeend is null  and " + SetCardProcess.getSetCard().NightLitmit + " <> 0 and ('" + System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + "' - timestart) >= " + SetCardProcess.getSetCard().NightLitmit + " and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra \r\n" +
                                    "    from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a\r\n" +
                                    "union   \r\n" +
                                    "    (select  N'  ____Tổng xe tháng' as name, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where c.idticketmonth <>'' and timeend is null  and " + SetCardProcess.getSetCard().NightLitmit + " <> 0 and ('" + System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + "' - timestart) >=" + SetCardProcess.getSetCard().NightLitmit + " and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra )\r\n" +
                                    "union   \r\n" +
                                    "    (select N'____Tổng cộng' as name,  \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where  timeend is null  and " + SetCardProcess.getSetCard().NightLitmit + " <> 0 and ('" + System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd 00:00:00") + "' - timestart) >= " + SetCardProcess.getSetCard().NightLitmit + " and (1=1  and idin  = '1' and idout ='1') " + text2 + coton + ")as ra )\r\n" +
                                    "            ) a order by name asc";
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Summary form of getXeBienSoDen: entries, exits and summed cost for plates listed in
        /// biensoden.
        /// </summary>
        public static System.Data.DataTable getXeBienSoDenTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"select * from (
                                     select '     '+name as name, 
                                    (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')   " + text2 + coton + ")as vao  ,\r\n" +
                                    "(select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')   " + text2 + coton + ")as ra  ,\r\n" +
                                    "(select  convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as tien  \r\n" +
                                    " from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car  )  a     \r\n" +
                                    "union  \r\n" +
                                    "    (select  N'    ____Tổng xe thường' as name,\r\n" +
                                    "    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)   and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'   and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as vao,\r\n" +
                                    "    (select convert(varchar,count(id))  from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as ra,\r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as tien )\r\n" +
                                    "  \r\n" +
                                    "union\r\n" +
                                    "    select  '   '+name as name,\r\n" +
                                    "    (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>''   and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as vao ,\r\n" +
                                    "    (select convert(varchar,count(id))  from car c where c.idpart = a.id and c.idticketmonth <>''   and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as ra ,\r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idpart = a.id and c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as tien\r\n" +
                                    "    from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a\r\n" +
                                    "union   \r\n" +
                                    "    (select  N'  ____Tổng xe tháng' as name,\r\n" +
                                    "    (select convert(varchar,count(id)) from car c where c.idticketmonth <>''  and timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as vao, \r\n" +
                                    "    (select convert(varchar,count(id))  from car c where c.idticketmonth <>'' and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as ra, \r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where c.idticketmonth <>''  and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as tien)\r\n" +
                                    "union   \r\n" +
                                    "    (select N'____Tổng cộng' as name, \r\n" +
                                    "    (select convert(varchar,count(id)) from car c where  timestart between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as vao,\r\n" +
                                    "    (select convert(varchar,count(id))  from car c where  timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ")as ra,\r\n" +
                                    "    (select convert(varchar,isnull(sum(cost),0)) from car c where   timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11'  and digit in (select distinct digit from biensoden)and (1=1  and idin  = '1' and idout ='1')  " + text2 + coton + ") as tien)\r\n" +
                                    "            ) a order by name asc";
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// Summarises lost-card turns by exit time, with counts and summed matthe charges per part
        /// and as subtotals. As in getCarLostCard, the union takes its column names from the first
        /// select.
        /// </summary>
        public static System.Data.DataTable getXeMaTtheTotal(string timestart, string timeend, string idin, string idout, string stt, string bienso, string mavach,string idpart)
        {
            string coton = "";
            string text2 = "";
            int iStt = 0;
            int.TryParse(stt, out iStt);
            if (iStt != 0)
                text2 = " and id in (select id from smartcard where identify = " + iStt.ToString() + ")";
            if (bienso != "")
                text2 += " and digit like N'%" + EscapeSql(bienso) + "%'";
            if (mavach != "")
                coton = " and id = '" + EscapeSql(mavach) + "'";

            string sql = @"select * from (
		                             select '     '+name as name, 
		                            (select  convert(varchar,count(id)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' or idout ='1') " + text2 + coton + ")as xeton  ,\r\n" +
                            "(select  convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' or idout ='1') " + text2 + coton +")as tienphat  \r\n" +
                                    " from (select distinct idpart as id,(select top (1) name from part where id = idpart) as name from car  )  a     \r\n" +
                                    "union  \r\n" +
                                    "    (select  N'    ____Tổng xe thường' as name,\r\n" +
                                    "    (select convert(varchar,count(id)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' or idout ='1') " + text2 + coton + ")as xeton,\r\n" +
                                    "    (select convert(varchar,isnull(sum(matthe),0)) from car c where (c.idticketmonth ='' or c.idticketmonth is null)  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' or idout ='1') " + text2 + coton + ")as xeton )\r\n" +
                                    "  \r\n" +
                                    "union\r\n" +
                                    "    select  '   '+name as name,\r\n" +
                                    "    (select convert(varchar,count(id)) from car c where c.idpart = a.id and c.idticketmonth <>''  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' or idout ='1') " + text2 + coton + ")as xeton ,\r\n" +
                                    "    (select convert(varchar,isnull(sum(matthe),0)) from car c where c.idpart = a.id and c.idticketmonth <>''  and matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and (1=1  and idin  = '1' or idout ='1') " + text2+coton+")as xeton\r\n" +
                                    "    from (select distinct idpart as id,'Tháng: '+ (select top 1 name from part where id = idpart) as name from car where idticketmonth <>'') a\r\n" +
                                    "union   \r\n" +
                                    "    (select  N'  ____Tổng xe tháng' as name,\r\n" +
                                    "    (select convert(varchar,count(id)) from car c where c.idticketmonth <>'' and    matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' or idout ='1') " + text2 + coton + ")as xeton, \r\n" +
                                    "    (select convert(varchar,isnull(sum(matthe),0)) from car c where c.idticketmonth <>'' and    matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' or idout ='1') " + text2 + coton + ")as xeton)\r\n" +
                                    "union   \r\n" +
                                    "    (select N'____Tổng cộng' as name, \r\n" +
                                    "    (select convert(varchar,count(id)) from car c where  matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' or idout ='1') " + text2 + coton + ")as xeton,\r\n" +
                                    "    (select convert(varchar,isnull(sum(matthe),0)) from car c where  matthe <>'0' and matthe is not null and timeend between '2000-11-11 11:11:11' and '2222-11-11 11:11:11' and idpart = '1' and (1=1  and idin  = '1' or idout ='1') " + text2 + coton + ")as xeton )\r\n" +
                                    "            ) a order by name asc";
            sql = sql.Replace("2000-11-11 11:11:11", timestart).Replace("2222-11-11 11:11:11", timeend).Replace("and idpart = '1'", idpart).Replace("and idin  = '1'", idin).Replace("and idout ='1'", idout);
            return UsingSql.GetQuery(sql);
        }
      
        /// <summary>
        /// Records a lost card on the card's newest turn. matthe gets the LostCard fee from the
        /// settings. If the turn is still open, it is closed now, with idout and a cost from
        /// MoneyProcess.GetCost; a turn already closed keeps its timeend, idout and cost. account
        /// and dateupdate are written in both cases. Returns the stored cost as text, or "" when
        /// the card has no turn.
        /// </summary>
        public static string setLuuMatThe(CarProcess car)
        {
            // GetCost runs in C# while the text is built, whether or not the turn is open. The
            // newest turn is chosen by timestart desc in the subquery, and OUTPUT INTO @p with the
            // final select passes the cost back.
            string sql = "declare @p  table (cost varchar(30)); update car set matthe = " + SetCardProcess.getSetCard().LostCard + ",timeend = (case when timeend is null then getdate() else timeend  end ) ,dateupdate = '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' , idout=(case when timeend is null then '" + EscapeSql(car.car.IdOut) + "' else idout end) , account ='" + EscapeSql(car.Car.IdOut) + "',cost = (case  when timeend is null then " + LorveLio.C.Controller.MoneyProcess.GetCost(car.Car).ToString() + " else cost end) \r\n" +
                             "OUTPUT CAST(INSERTED.Cost AS varchar(30)) into @p   where id = '" + EscapeSql(car.Car.Id) + "' and timestart \r\n" +
	                        "in(select top 1 timestart from car where id = '" + EscapeSql(car.Car.Id) + "' order by timestart desc); select * from @p ";
            System.Data.DataTable dt = UsingSql.GetQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                
                LorveLio.C.Controller.Log log = new LorveLio.C.Controller.Log();
                // The log type depends on whether the Car has a month-ticket id; a null
                // IdTicketMonth is not equal to "" and takes the first branch.
                if (car.Car.IdTicketMonth != "")
                    log.loaiThaoTac = "Lưu mất thẻ tháng";
                else
                    log.loaiThaoTac = "Lưu mất thẻ ";
                log.may = System.Environment.MachineName;
                log.nguoiXuLy = car.Car.IdOut;
                log.ngayXuLy = System.DateTime.Now;
                log.thongTin += "\n   -Mã thẻ : " + car.Car.Id;
                log.thongTin += "\n   -Biển số : " + car.Car.Digit;
                log.thongTin += "\n   -Thời gian vào : " + car.Car.TimeStart.ToString("dd/MM/yyyy HH:mm");
                // The logged exit time is car.TimeEnd from the Car, whereas the row's timeend was
                // set by the server's getdate() if the turn was open.
                log.thongTin += "\n   -Thời gian ra  : " + car.car.TimeEnd.ToString("dd/MM/yyyy HH:mm");
                log.thongTin += "\n   -Tiền phạt mất thẻ : " + SetCardProcess.getSetCard().LostCard.ToString();
                log.thongTin += "\n   -Mã VT : " + car.Car.IdTicketMonth;
                LorveLio.C.Controller.LogProcess.insertLog(log);

                // The returned cost is the value after the update: the new GetCost figure for an
                // open turn, or the earlier cost for a closed one.
                return dt.Rows[0]["cost"].ToString();
            }
            else
                return "";
        }

        /// <summary>
        /// Returns two tables: exits in the period with optional plate, card id and staff filters,
        /// and the distinct part list. A nhanvien of "" or "Tất cả" applies no staff filter.
        /// SUBDATE shows the stay as hours and minutes without padding: 135 minutes gives "2H15"
        /// and 65 gives "1H5". Name and company come from a ticketmonth row for the turn's
        /// month-ticket id, chosen without ordering.
        /// </summary>
        public static System.Data.DataSet getReportDetails(System.DateTime fromdate, System.DateTime todate, string nhanvien, string digit, string id)
        {
            string query = "";
            if (digit != "")
                query += " and digit like N'%" + EscapeSql(digit) + "%'";
            if (id != "")
                query += " and id ='" + EscapeSql(id) + "'";
            if (nhanvien != "" && nhanvien != "Tất cả")
                query += " and idout ='" + EscapeSql(nhanvien) + "'";
            string sql = @"SELECT ROW_NUMBER() OVER( order by cost,timeend, timestart) AS STT,ID,DIGIT,TIMESTART,TIMEEND,IDPART,
                        COST,MATTHE,IDOUT,IDIN,ACCOUNT,IDTICKETMONTH,
                        convert(varchar,DATEDIFF(mi, TIMESTART,TIMEEND)/60)+'H'+ convert(varchar,DATEDIFF(mi, TIMESTART,TIMEEND)%60) AS SUBDATE,
                        (SELECT TOP 1 TENKH FROM TICKETMONTH T WHERE T.ID = C.IDTICKETMONTH) AS NAME,
                        (SELECT TOP 1 COMPANY FROM TICKETMONTH T WHERE T.ID = C.IDTICKETMONTH) AS COMPANY 
                        from CAR C where ((timeend between '" + fromdate.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + todate.ToString("yyyy-MM-dd HH:mm:ss") + "')) " +query+ "  order by cost,timeend, timestart";
            System.Data.DataSet dsCar = new System.Data.DataSet();
            System.Data.DataTable dt = UsingSql.GetQuery(sql);
            
            sql = @"select distinct idpart,(select top 1 name from part where id = idpart) as name from car order by name";
            System.Data.DataTable dtPart = UsingSql.GetQuery(sql);
            dsCar.Tables.Add(dt);
            dsCar.Tables.Add(dtPart);
            return dsCar;
        }

        /// <summary>
        /// Totals takings per shift. Each WorkAssign row overlapping the period (starting in it,
        /// ending in it, spanning it, or starting in it and still open) gets the summed cost of
        /// exits made on the same computer during the shift with the shift's user as idout; an open
        /// shift counts up to the current time. Shifts without a positive sum are dropped. The
        /// second table adds those sums per computer.
        /// </summary>
        public static System.Data.DataSet getReportGiaoCa(System.DateTime fromdate, System.DateTime todate, string nhanvien)
        {
            string query = "";
            // The same staff filter text is placed in both queries below, so the detail table and
            // the per-computer totals cover the same shifts.
            if (nhanvien != "" && nhanvien != "Tất cả")
                query = "AND NameUser = N'" + EscapeSql(nhanvien) + "'";
            string sql = @"SELECT * FROM ( SELECT Computer,(select top 1 nameuser from usercar where id =w.id) as NameUser, TimeStart,TimeEnd ,
		                    (SELECT SUM(COST) FROM Car WHERE Computer = W.Computer AND (TimeEnd between W.TimeStart  and case when w.TimeEnd IS null then GETDATE() else  w.TimeEnd end) 
						                            AND IDOut = (SELECT TOP 1 NAMEUSER FROM UserCar WHERE ID = W.ID)) as cost
                             FROM WorkAssign w WHERE 
								(TimeStart BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00')
								OR	(TimeEnd BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00') 
	                            OR 	(TimeStart < '2000-11-11 00:00:00' AND (TimeEnd > '2222-11-11 00:00:00' OR TimeEnd IS NULL))
	                            OR 	(TimeStart BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00' AND TimeEnd IS NULL)) T
                            WHERE T.cost IS NOT NULL AND T.cost>0 " + query + " ORDER BY Computer,TimeStart";
            sql = sql.Replace("2000-11-11 00:00:00", fromdate.ToString("yyyy-MM-dd HH:mm:ss")).Replace("2222-11-11 00:00:00", todate.ToString("yyyy-MM-dd HH:mm:ss"));
            System.Data.DataSet dsCar = new System.Data.DataSet();
            System.Data.DataTable dt = UsingSql.GetQuery(sql);

            sql = @"SELECT Computer,SUM(COST) AS COST FROM (
                    SELECT * FROM ( SELECT Computer,(select top 1 nameuser from usercar where id =w.id) as NameUser, TimeStart,TimeEnd ,
		                    (SELECT SUM(COST) FROM Car WHERE Computer = W.Computer AND (TimeEnd between W.TimeStart  and case when w.TimeEnd IS null then GETDATE() else  w.TimeEnd end ) 
						                    AND IDOut = (SELECT TOP 1 NAMEUSER FROM UserCar WHERE ID = W.ID)) as cost
                     FROM WorkAssign w WHERE 
								(TimeStart BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00')
								OR	(TimeEnd BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00') 
	                            OR 	(TimeStart < '2000-11-11 00:00:00' AND (TimeEnd > '2222-11-11 00:00:00' OR TimeEnd IS NULL))
	                            OR 	(TimeStart BETWEEN '2000-11-11 00:00:00' AND '2222-11-11 00:00:00' AND TimeEnd IS NULL) ) T
                    WHERE T.cost IS NOT NULL AND T.cost>0  " + query + ")KK GROUP BY COMPUTER";
            sql = sql.Replace("2000-11-11 00:00:00", fromdate.ToString("yyyy-MM-dd HH:mm:ss")).Replace("2222-11-11 00:00:00", todate.ToString("yyyy-MM-dd HH:mm:ss"));
            System.Data.DataTable dt1 = UsingSql.GetQuery(sql);

            dsCar.Tables.Add(dt);
            dsCar.Tables.Add(dt1);
            return dsCar;
        }

        /// <summary>
        /// Exit for a month-ticket card. It works like OutSert, but cost is forced to "0" when hhvt
        /// is later than now; otherwise it keeps whatever car.Cost already holds, and GetCost is
        /// not called. The returned status depends only on the turn update and the image saves.
        /// </summary>
        public CarStatus outvethang(System.Drawing.Bitmap face, System.Drawing.Bitmap feet, WorkAssign nhanvien,System.DateTime hhvt)
        {
            try
            {
                if (nhanvien == null)
                    car.IdOut = "";
                else
                    car.IdOut = nhanvien.UserName;
                car.Image3 = car.Image;
                car.Image4 = car.Image2;
                System.DateTime oldtimestart = car.TimeStart;
                // Example: with hhvt a week ahead, the turn closes with cost 0; with hhvt already
                // past, the cost set earlier on car is written unchanged.
                if (hhvt > System.DateTime.Now)
                {
                    car.Cost = "0";
                }
                car.TimeStart = oldtimestart;
                string sql = "update car set computer = N'" + System.Environment.MachineName + "', timeend = '" + car.TimeEnd.ToString("yyyy-MM-dd HH:mm:ss") + "',idout ='" + EscapeSql(car.IdOut) + "', cost ='" + car.Cost + "',images3='" + car.Image3 + "',images4='" + car.Image4 + "' where id ='" + EscapeSql(car.Id) + "' and timeend is null";
                if (UsingSql.Proccess(sql) > 0)
                {
                    // Runs only after the turn closed. It stamps dayunlimit with the server time
                    // on the card's ticketmonth and smartcard rows, and its row count is not
                    // checked.
                    sql = "update ticketmonth set dayunlimit = getdate() where id = '" + EscapeSql(car.Id) + "' update smartcard set dayunlimit = getdate() where id = '" + EscapeSql(car.Id) + "'";
                    UsingSql.Proccess(sql);
                    int kluuhinh = 0;
                    if (SaveDb.ThreadProcSafe("XeRa", car.Image, face)) kluuhinh++;
                    if (SaveDb.ThreadProcSafe("XeRa", car.Image2, feet)) kluuhinh++;
                    if (kluuhinh == 0)
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.KLuuHinh;
                    }
                    else
                    {
                        car.carStatus = CarStatus.Ok;
                        return CarStatus.Ok;
                    }
                }
                else
                    return CarStatus.Error;
            }
            catch
            {
                return CarStatus.Error;
            }
        }

        /// <summary>
        /// Returns every open turn for the card id; the table can be empty.
        /// </summary>
        public static System.Data.DataTable getCarTicketmonth(string id)
        {
            string sql = "select * from car where timeend is null and id='" + EscapeSql(id) + "'";
            return UsingSql.GetQuery(sql);
        }
        /// <summary>
        /// Sets the plate and month-ticket id on the open turn for id, and returns true when at
        /// least one row changed.
        /// </summary>
        public static bool updateTicketMonth(string id,string bs,string idtkm)
        {
            string sql = "update Car set Digit='" + EscapeSql(bs) + "', IDTicketMonth='" + EscapeSql(idtkm) + "' where Id='" + EscapeSql(id) + "' and timeend is null";
            if (UsingSql.Proccess(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the plate from the card's ticketmonth rows at the latest processdate, but only
        /// when such a row has status 0 or 1. If the newest row has another status, max still picks
        /// its date, nothing matches, and null is returned instead of an older plate.
        /// </summary>
        public static string getDigitTicketmonth(string idcard)
        {
            System.Data.DataTable dtcar;
            string sql = "select digit from ticketmonth where id='" + EscapeSql(idcard) + "' and status in (0,1) and processdate in (select max(processdate) from ticketmonth where id='" + EscapeSql(idcard) + "')";
            dtcar = UsingSql.GetQuery(sql);
            if (dtcar != null && dtcar.Rows.Count > 0)
            {
                return dtcar.Rows[0][0].ToString();
            }
            else { return null; }
        }

        /// <summary>
        /// Returns the last dash-separated part after the first that has at least four characters.
        /// "51F-12345" gives "12345", "51F-123-4567" gives "4567", "29-A1-678" gives "", and a
        /// plate with no dash also gives "". An empty string comes back unchanged; a null passes
        /// the empty check, and Split then throws.
        /// </summary>
        public static string SplitDiGit(string digit)
        {
            string sreturn = "";
            if (digit != "")
            {

                string[] examplello = digit.Split(new string[] { "-" }, System.StringSplitOptions.None);
                // The loop starts at index 1, so the part before the first dash is never returned,
                // however long it is.
                for (int j = 1; j < examplello.Length; j++)
                {
                    if (examplello[j].Length >= 4)
                    {
                        sreturn = examplello[j];
                    }
                }
                return sreturn;
            }
            else return digit;
        }

        /// <summary>
        /// Returns up to ten of the newest turns with idpart 9 or 99 that entered in the range,
        /// using SqlParameter values. The bounds are parsed with Convert.ToDateTime under the
        /// current culture, which throws FormatException on text it cannot read.
        /// </summary>
        public static System.Data.DataTable getMaster(string timestart, string timeend)
        {
            string sql = "select top 10 * from car c where idpart in ('9','99') and timestart between @timestart and @timeend order by timestart desc";
            return UsingSql.Query(sql, new System.Data.SqlClient.SqlParameter("@timestart", System.Convert.ToDateTime(timestart)), new System.Data.SqlClient.SqlParameter("@timeend", System.Convert.ToDateTime(timeend)));
        }

        /// <summary>
        /// Sets the plate on the turn with this id and entry time to the second, whether open or
        /// closed, and returns true if any row changed.
        /// </summary>
        public static bool updateDigitCar(string id, string digit,System.DateTime timeStart)
        {
            string sql = "update car set digit='" + EscapeSql(digit) + "' where  id = '" + EscapeSql(id) + "' and timeStart = '" + timeStart.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            if (UsingSql.Proccess(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside its quoted SQL literal: O'Neil
        /// becomes O''Neil. null is returned as is, and concatenation then adds nothing for it. No
        /// other character is changed.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
