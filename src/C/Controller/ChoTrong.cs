/*
 * Plain data holder with two string fields and two integer counts; it has only auto-properties and
 * does no checks.
 */
namespace LorveLio.C.Controller
{
    public class ChoTrong
    {
        public string MaBai { get; set; }
        public string TenBai { get; set; }
        public int ChoTrongToiDa { get; set; }
        public int ChoTrongHienTai { get; set; }
    }
}
