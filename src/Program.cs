using System.Windows;
using LorveLio;
using LorveLio.C.Controller;
using LorveLio.C.Other.RfidInterface;

namespace LorveLio
{
    public enum PartStatus
    {
        thanhcong,
        thatbai,
        trungmathe,
        trungten,
        trungkyhieu,
    }
    public enum UserCarStatus
    {
        Exist,
        NotExist
    }
    public enum CarStatus
    {
        ChuaDK,//0
        DaSuDung,//1
        KoTrongBai,//2
        Trungso,//3
        Ok,//4
        Error,//5
        KLuuHinh,//6
        Limit//7
    }

    public enum InserUserCarStatus
    {
        trungmathe,
        trungusername,
        thanhcong,
        thatbai
    }
    public enum TicketType
    {
        Hethan = 0,
        ConHan = 1,
        MienPhiTuDo = 2,
        MienPhiKoTuDo,
        GioiHanTGTuDo,
        GioiHanTGkoTUDo
    }
}
