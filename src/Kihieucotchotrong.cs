namespace LorveLio
{
    // Column indexes of the ChoTrong grid, in the order of "select * from ChoTrong".
    public enum Kihieucotchotrong
    {
        MaBai,
        TenBai,
        ChoToiDa,
        ChoHienTai
    }
}
