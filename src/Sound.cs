/*
 * Fourteen sound cue names, numbered zero to thirteen in declaration order, with no explicit
 * values.
 */
namespace LorveLio
{
    /// <summary>
    /// file âm đi kèm
    /// </summary>
    public enum sound
    {
        chuaDangNhap,
        matKetNoi,
        chuaDKThe,
        theDaHuy,
        theDaDung,
        trungSo,
        moiXeVao,
        veThangVao,
        moiXeRa,
        veThangRa,
        xeKoTrongBai,
        veThangHetHan,
        kiemTra,
        biensoden,
    }
}
