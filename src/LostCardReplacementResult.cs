/*
 * A mutable result holder with a success flag, error text, a row id, old and new card values, a
 * sequence number and a fee.
 */
namespace LorveLio
{
    internal sealed class LostCardReplacementResult
    {
        internal bool Success { get; set; }
        internal string ErrorMessage { get; set; }
        internal int RowId { get; set; }
        internal string OldCard { get; set; }
        internal string NewCard { get; set; }
        internal int NewSequence { get; set; }
        internal decimal LostCardFee { get; set; }
    }
}
