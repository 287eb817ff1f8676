/*
 * Checks the Vietnamese wording of NumberToText from zero to two billion, covering teens, a
 * hundred with an empty tens place, and round thousands, millions and billions, each ending in the
 * same suffix.
 */
using LorveLio.C.Other.Invoice;
using Xunit;

namespace LorveLio.Tests
{
    public class MoneyToTextTests
    {
        [Theory]
        [InlineData(0, "không đồng chẵn")]
        [InlineData(15, "mười lăm đồng chẵn")]
        [InlineData(105, "một trăm lẻ năm đồng chẵn")]
        [InlineData(21000, "hai mươi mốt nghìn đồng chẵn")]
        [InlineData(1500000, "một triệu năm trăm nghìn đồng chẵn")]
        [InlineData(2000000000, "hai tỷ đồng chẵn")]
        public void NumberToText_ReadsVietnameseAmounts(double amount, string expected)
        {
            Assert.Equal(expected, MoneyToText.NumberToText(amount));
        }
    }
}
