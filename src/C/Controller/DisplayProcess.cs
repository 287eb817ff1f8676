/*
 * Builds today's dashboard figures in one query that the constructor runs: cars that entered since
 * midnight, cars that left since midnight, cars still inside, and free places left. Each figure is
 * stored as a string with thousands grouping, and stays empty when the query returns nothing.
 */
using System;
using System.Linq;
using System.Data;

namespace LorveLio.C.Controller
{
    public class DisplayProcess
    {
        string luongvao;

        private string luongra;
        private string ton;
        private string conlai;
        private DataTable thongtinHienThi;

        public string luongVao { set { luongvao = value; } get { return luongvao; } }
        public string luongRa { set { luongra = value; } get { return luongra; } }
        public string Ton { set { ton = value; } get { return ton; } }
        public string conLai { set { conlai = value; } get { return conlai; } }

        public DisplayProcess()
        {
            luongvao = "";
            luongra = "";
            ton = "";
            conlai = "";


            // Today's midnight is written into the SQL as text. conlai is totalspace minus
            // ticketspace minus the cars with no timeend, e.g. 500 - 100 - 150 = 250.
            string cmd1 = @"select 
	                        (select count(*) from car where timestart >='"+ DateTime.Now.ToString("yyyy-MM-dd 00:00:00") +"') as xevao,"+
	                     @"  (select count(*) from car where timeend is not null and timeend >='" + DateTime.Now.ToString("yyyy-MM-dd 00:00:00") + "') as xera," +
	                      @" (select count(*) from car where timeend is null) as xeton,
	                        (select (totalspace - ticketspace) - (select count(*) from car where timeend is null)  from setcard ) as conlai
                        ";
            thongtinHienThi = UsingSql.GetQuery(cmd1);
            if (thongtinHienThi != null && thongtinHienThi.Rows.Count > 0)
            {
                luongvao = int.Parse(thongtinHienThi.Rows[0]["xevao"].ToString()).ToString("#,##0");
                luongra = int.Parse(thongtinHienThi.Rows[0]["xera"].ToString()).ToString("#,##0");
                ton = int.Parse(thongtinHienThi.Rows[0]["xeton"].ToString()).ToString("#,##0");
                // The three counts are never NULL. conlai is NULL when setcard has no row, and
                // then it stays an empty string.
                if (thongtinHienThi.Rows[0]["conlai"] != DBNull.Value)
                    conlai = int.Parse(thongtinHienThi.Rows[0]["conlai"].ToString()).ToString("#,##0");
            }
        }
    }


}
