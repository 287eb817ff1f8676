/*
 * Spells a whole amount in Vietnamese words. The value is rounded to an integer string, then read
 * from the right in groups of three digits. Each group is spelled with the local forms (mốt, lăm,
 * lẻ, mười, mươi, trăm), and its place word is put in front of the text built so far, so the
 * result grows right to left. After tỷ the place words start again at nghìn, so larger amounts
 * read as repeated nghìn, triệu, tỷ.
 */
using System;

namespace LorveLio.C.Other.Invoice
{
    public class MoneyToText
    {
        // 1000->nghìn
        // 1.000.000->triệu
        // 1.000.000.000->tỷ
        // 1.000.000.000.000->nghìn tỷ
        public static string NumberToText(double inputNumber, bool suffix = true)
        {
            string[] unitNumbers = new string[] { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
            string[] placeValues = new string[] { "", "nghìn", "triệu", "tỷ" };
            bool isNegative = false;

            // -12345678.3445435 => "-12345678"
            string sNumber = inputNumber.ToString("#");
            // Formatting 0 with "#" gives an empty string, so zero goes straight to "không".
            double number = sNumber.Length == 0 ? 0 : Convert.ToDouble(sNumber);
            if (number < 0)
            {
                number = -number;
                // The minus sign is dropped from the digit string so every character parsed below
                // is a digit. isNegative puts "Âm" in front at the end.
                sNumber = number.ToString();
                isNegative = true;
            }

            int ones, tens, hundreds;

            int positionDigit = sNumber.Length;   // last -> first

            string result = " ";


            if (positionDigit == 0)
                result = unitNumbers[0] + result;
            else
            {
                // 0:       ###
                // 1: nghìn ###,###
                // 2: triệu ###,###,###
                // 3: tỷ    ###,###,###,###
                int placeValue = 0;

                while (positionDigit > 0)
                {
                    // Check last 3 digits remain ### (hundreds tens ones)
                    tens = hundreds = -1;
                    ones = Convert.ToInt32(sNumber.Substring(positionDigit - 1, 1));
                    positionDigit--;
                    if (positionDigit > 0)
                    {
                        tens = Convert.ToInt32(sNumber.Substring(positionDigit - 1, 1));
                        positionDigit--;
                        if (positionDigit > 0)
                        {
                            hundreds = Convert.ToInt32(sNumber.Substring(positionDigit - 1, 1));
                            positionDigit--;
                        }
                    }

                    // An all-zero group gets no place word, except tỷ, which is always written.
                    // With placeValue cycling 0,1,2,3,1,2,3, the number 1,000,000,000,000 reads
                    // "một nghìn tỷ".
                    if ((ones > 0) || (tens > 0) || (hundreds > 0) || (placeValue == 3))
                        result = placeValues[placeValue] + result;

                    placeValue++;
                    if (placeValue > 3) placeValue = 1;

                    // A 1 after a tens digit of 2 or more is "mốt" (21 → hai mươi mốt). A 5 after
                    // any nonzero tens digit is "lăm" (15 → mười lăm).
                    if ((ones == 1) && (tens > 1))
                        result = "mốt " + result;
                    else
                    {
                        if ((ones == 5) && (tens > 0))
                            result = "lăm " + result;
                        else if (ones > 0)
                            result = unitNumbers[ones] + " " + result;
                    }
                    // tens or hundreds stays -1 once the number runs out of digits. This ends the
                    // loop before a leading "lẻ" or "trăm" is written.
                    if (tens < 0)
                        break;
                    else
                    {
                        if ((tens == 0) && (ones > 0)) result = "lẻ " + result;
                        if (tens == 1) result = "mười " + result;
                        if (tens > 1) result = unitNumbers[tens] + " mươi " + result;
                    }
                    if (hundreds < 0) break;
                    else
                    {
                        // An inner group with a zero hundreds digit still reads "không trăm":
                        // 1,050 gives "một nghìn không trăm năm mươi", and 1,005 gives "một nghìn
                        // không trăm lẻ năm".
                        if ((hundreds > 0) || (tens > 0) || (ones > 0))
                            result = unitNumbers[hundreds] + " trăm " + result;
                    }
                    result = " " + result;
                }
            }
            result = result.Trim();
            if (isNegative) result = "Âm " + result;
            // "đồng chẵn" is appended unless suffix is false.
            return result + (suffix ? " đồng chẵn" : "");
        }
    }
}
