using System;
using System.Linq;
using System.Data;

namespace LorveLio
{
    /// <summary>
    /// Class is used to UserCar session
    /// </summary>
    public class UserCarProcess
    {
        DataTable tblUserCar;
        UserCar usercar;
        public UserCar UserCar
        {
            get { return usercar; }
            set { usercar = value; }
        }

        public UserCarProcess()
        {
            usercar = new UserCar();
        }

        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Return all infomation in database of employee
        /// </summary>
        public static DataTable getUserCar()
        {
            string sql = " select id,account,pass,nameuser,(case sex when 'True' then N'Nam' else N'Nữ' end) as sex, idfunct, (select top 1 name from functional " +
            " where id = idfunct )as Functional from usercar where idfunct <> 'Ad'";
            DataTable tbl = UsingSql.GetQuery(sql);
            if (tbl == null)
                return null;
            else
            {
                tbl.Columns["Functional"].ReadOnly = false;
                tbl.Columns["sex"].ReadOnly = false;
                return tbl;
            }
        }

        public static DataTable getUserCar(bool isnhanvien)
        {
            string sql = " select id,account,pass,nameuser,(case sex when 'True' then N'Nam' else N'Nữ' end) as sex, idfunct, (select top 1 name from functional " +
                " where id = idfunct )as Functional from usercar";
            DataTable tbl = UsingSql.GetQuery(sql);
            if (tbl == null)
                return null;
            else
            {
                tbl.Columns["Functional"].ReadOnly = false;
                tbl.Columns["sex"].ReadOnly = false;
                return tbl;
            }
        }

        public static UserCar getUserCar(WorkAssign nhanvien)
        {
            UserCar usa = new UserCar();
            string sql = "select  top 1 * from usercar where id = '" + SqlValue(nhanvien.Id) + "' ";
            DataTable tbl = UsingSql.GetQuery(sql);
            if (tbl != null && tbl.Rows.Count > 0)
            {
                usa.Id = tbl.Rows[0]["id"].ToString();
                usa.Account = tbl.Rows[0]["account"].ToString();
                usa.Pass = tbl.Rows[0]["pass"].ToString();
                usa.NameUser = tbl.Rows[0]["NameUser"].ToString();
                usa.Sex = (bool)tbl.Rows[0]["sex"];
                usa.Working = (bool)tbl.Rows[0]["working"];
                usa.IdFunct = tbl.Rows[0]["idFunct"].ToString();
                usa.Status = UserCarStatus.Exist;
            }
            else
                usa.Status = UserCarStatus.NotExist;
            return usa;
        }

        public static DataRow getUserCar(string id)
        {
            string sql = " select id,account,pass,nameuser,(case sex when 'True' then 'Nam' else N'Nữ' end) as sex, idfunct, (select top 1 name from functional " +
            " where id = idfunct )as Functional from usercar where id = '" + SqlValue(id) + "' and  idfunct <> 'Ad'";
            DataTable tbl = UsingSql.GetQuery(sql);
            if (tbl != null && tbl.Rows.Count > 0)
            {
                return tbl.Rows[0];
            }
            else
                return null;
        }
       

        /// <summary>
        /// Construct of UserCar
        /// </summary>
        /// <param name="username">name of user</param>
        /// <param name="pass">pass</param>
        public UserCarProcess(string username, string pass)
        {
            usercar = new UserCar();
            string sql = "select * from usercar where nameuser = '" + SqlValue(username) + "' and pass='" +
                SqlValue(UsingSql.Encrypt(pass)) + "'";
            tblUserCar = UsingSql.GetQuery(sql);
            if (tblUserCar != null && tblUserCar.Rows.Count > 0)
            {
                usercar.Id = tblUserCar.Rows[0]["id"].ToString();
                usercar.Account = tblUserCar.Rows[0]["account"].ToString();
                usercar.Pass = tblUserCar.Rows[0]["pass"].ToString();
                usercar.NameUser = tblUserCar.Rows[0]["NameUser"].ToString();
                usercar.Sex = (bool)tblUserCar.Rows[0]["sex"];
                usercar.Working = (bool)tblUserCar.Rows[0]["working"];
                usercar.IdFunct = tblUserCar.Rows[0]["idFunct"].ToString();
                usercar.Status = UserCarStatus.Exist;
            }
            else
                usercar.Status = UserCarStatus.NotExist;
        }
      

        /// <summary>
        /// construct of Usercar
        /// </summary>
        /// <param name="id">ID of user</param>
        public UserCarProcess(string id)
        {
            usercar = new UserCar();
            string sql = "select * from usercar where id = '" + SqlValue(id) + "'";
            tblUserCar = UsingSql.GetQuery(sql);

            if (tblUserCar != null && tblUserCar.Rows.Count > 0)
            {
                usercar.Id = tblUserCar.Rows[0]["id"].ToString();
                usercar.Account = tblUserCar.Rows[0]["account"].ToString();
                usercar.Pass = tblUserCar.Rows[0]["pass"].ToString();
                usercar.NameUser = tblUserCar.Rows[0]["NameUser"].ToString();
                usercar.Sex = (bool)tblUserCar.Rows[0]["sex"];
                usercar.Working = (bool)tblUserCar.Rows[0]["working"];
                usercar.IdFunct = tblUserCar.Rows[0]["idFunct"].ToString();
                usercar.Status = UserCarStatus.Exist;
            }
            else
                usercar.Status = UserCarStatus.NotExist;

        }

        /// <summary>
        /// update pass of admin
        /// </summary>
        public static bool updateAdminPass(string user,string newpass,string oldPass)
        {
            string sql = " select * from usercar where nameUser = N'" + SqlValue(user) + "' and pass = '" + SqlValue(UsingSql.Encrypt(oldPass))+ "' ";
            DataTable tbl = UsingSql.GetQuery(sql);
            if (tbl != null && tbl.Rows.Count > 0)
            {
                sql = @"UPDATE UserCar SET Pass=N'" + SqlValue(UsingSql.Encrypt(newpass)) + "' WHERE nameUser=N'" + SqlValue(user) +"'";
                if (UsingSql.Proccess(sql) > 0)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// insert useCar
        /// </summary>
        /// <returns>status of the insert</returns>
        public InsertUserCarStatus InsertUserCar()
        {
            string sql = "select top 1 '1' from usercar where id = '" + SqlValue(usercar.Id) + "' union" +
                " select top 1 '2' from usercar where nameuser = '" + SqlValue(usercar.NameUser) + "'";
            DataTable tbl = UsingSql.GetQuery(sql);
            if (tbl != null && tbl.Rows.Count > 0)
                if (tbl.Rows[0][0].ToString() == "1")
                    return InsertUserCarStatus.trungmathe;
                else
                    return InsertUserCarStatus.trungusername;
            else
            {
                sql = "insert into usercar values('" + SqlValue(usercar.Id) + "',N'" + SqlValue(usercar.Account) +
                    "','" + SqlValue(usercar.Pass) + "','" + SqlValue(usercar.NameUser) + "','" + usercar.Sex.ToString() + "','True','" + SqlValue(usercar.IdFunct) + "',newid())";
                if (UsingSql.Proccess(UsingSql.insertQuery("usercar", sql)) > 0)
                    return InsertUserCarStatus.thanhcong;
                else
                    return InsertUserCarStatus.thatbai;
            }
        }

        /// <summary>
        /// update UserCar
        /// </summary>
        /// <returns>status of the update</returns>
        public InsertUserCarStatus UpdateUserCar()
        {
            string sql = "update usercar set  account= N'" + SqlValue(usercar.Account) + "', pass='" + SqlValue(usercar.Pass) + "',nameuser='" +
                SqlValue(usercar.NameUser) + "', sex='" + usercar.Sex.ToString()+ "',idfunct = '" + SqlValue(usercar.IdFunct) + "' where id = '" + SqlValue(usercar.Id) + "'";
            if (UsingSql.Proccess(sql) > 0)
                return InsertUserCarStatus.thanhcong;
            else
                return InsertUserCarStatus.thatbai;
        }

        public InsertUserCarStatus DeleteUserCar()
        {
            string sql = "delete usercar where id = '" + SqlValue(usercar.Id) + "'";
            if (UsingSql.Proccess(sql) > 0)
                return InsertUserCarStatus.thanhcong;
            else
                return InsertUserCarStatus.thatbai;
        }

        public static DataTable getWorkAssign(string id, string timeStart, string timeEnd)
        {
            string sql = @" Select ROW_NUMBER() OVER( ORDER BY b.NameUser ) AS 'rownumber', b.NameUser,a.TimeStart,a.TimeEnd,a.computer,CONVERT(varchar, datediff(mi,TimeStart, TimeEnd )) as totalMinute,
                            CONVERT(varchar, datediff(mi,TimeStart, TimeEnd )/60) +'h' + CONVERT(varchar,datediff(mi, TimeStart, TimeEnd)% 60) as totalHour
                            From WorkAssign a,UserCar b 
                            Where a.ID=b.ID
                            And a.ID='" + SqlValue(id) + "' And Convert(Char(8),a.TimeStart,112)>='" + SqlValue(timeStart) + "' And Convert(Char(8),a.TimeStart,112)<='" + SqlValue(timeEnd) + "'";
            return UsingSql.GetQuery(sql);
        }

        /// <summary>
        /// hàm lấy pass của user
        /// </summary>
        public  static string getPassword(string id)
        {
            string sql = "select pass from usercar where id = '" + SqlValue(id) + "'";
            DataTable pass1 = UsingSql.GetQuery(sql);
            return (pass1 != null && pass1.Rows.Count > 0) ? pass1.Rows[0][0].ToString() : "";

        }
        /// <summary>
        /// update UserCar
        /// </summary>
        /// <returns>status of the update</returns>
        public InsertUserCarStatus UpdateUserCarNoPass()
        {
            string sql = "update usercar set  account= N'" + SqlValue(usercar.Account) + "',nameuser='" +
                SqlValue(usercar.NameUser) + "', sex='" + usercar.Sex.ToString() + "',idfunct = '" + SqlValue(usercar.IdFunct) + "' where id = '" + SqlValue(usercar.Id) + "'";
            if (UsingSql.Proccess(sql) > 0)
                return InsertUserCarStatus.thanhcong;
            else
                return InsertUserCarStatus.thatbai;
        }
    }
}
