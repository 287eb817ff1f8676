/*
 * Five result states whose members take the default values zero to four.
 */
using System.Windows;

namespace LorveLio.C.Controller
{
    public enum ChoTrongStatus
    {
        thanhcong,
        thatbai,
        trungmathe,
        trungten,
        trungkyhieu,
    }

}
