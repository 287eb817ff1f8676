using System;

namespace LorveLio
{
    public enum SmartCardStatus
    {
        thanhcong,
        thatbai,
        trungmathe,
        yes,
        no,
        trungstt
        
    }
    public enum WorkAssignStatus
    {
       
        Success,
        UNSuccess
    }
    public struct limitTicket
    {
        public int isLimit;// null = not install, 0 = isLimit = false, 1 = isLimit = true
        public DateTime recentDayLog; // dang ky co limit thi cap nhat ngay day
    }
}
