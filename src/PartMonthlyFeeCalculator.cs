/*
 * Computes a fee for a part id over a date span by splitting the days into 30-day months plus
 * leftover days. Months are priced at the part's Amount and leftover days at its Limit value.
 * Rates come from dbo.Part through an in-process cache keyed by the trimmed id, ignoring case and
 * guarded by one lock. Entries live 30 seconds, and InvalidatePart drops one sooner. If the direct
 * query throws, rates are read through PartProcess.getPart instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace LorveLio
{
    internal static class PartMonthlyFeeCalculator
    {
        /// <summary>
        /// RateCache is a plain Dictionary, so every read and write of it takes this lock.
        /// </summary>
        private static readonly object CacheLock = new object();
        private static readonly Dictionary<string, CachedRates> RateCache =
            new Dictionary<string, CachedRates>(StringComparer.OrdinalIgnoreCase);

        internal static decimal CalculateFee(string idPart, DateTime dateStart, DateTime dateEnd)
        {
            if (string.IsNullOrWhiteSpace(idPart))
                return 0M;

            DateTime startDate = dateStart.Date;
            DateTime endDate = dateEnd.Date;
            // Times of day are dropped first, so a same-day or reversed range costs 0.
            if (endDate <= startDate)
                return 0M;

            CachedRates rates = GetRates(idPart);
            int totalDays = (endDate - startDate).Days;
            // Example: 1 Jan to 15 Feb is 45 days, giving 1 month and 15 days. With a monthly rate
            // of 300000 and a daily rate of 12000, the fee is 300000 + 180000 = 480000. The result
            // is rounded to a whole unit, with halves rounded away from zero.
            int months = totalDays / 30;
            int remainingDays = totalDays % 30;
            decimal fee = months * rates.MonthlyAmount + remainingDays * rates.DailyAmount;
            return Math.Round(fee, 0, MidpointRounding.AwayFromZero);
        }

        internal static void InvalidatePart(string idPart)
        {
            if (string.IsNullOrWhiteSpace(idPart))
                return;

            lock (CacheLock)
            {
                // The id is trimmed to match the key under which GetRates stores it.
                RateCache.Remove(idPart.Trim());
            }
        }

        private static CachedRates GetRates(string idPart)
        {
            string key = idPart.Trim();
            // The lock is released before the database read, so concurrent misses may each query,
            // and the last write to the cache wins.
            lock (CacheLock)
            {
                CachedRates cached;
                if (RateCache.TryGetValue(key, out cached)
                    && cached.ExpiresAt > DateTime.UtcNow)
                    return cached;
            }

            // If the query finds no row, both rates stay 0 and those zero rates are cached like
            // any others.
            decimal monthlyAmount = 0M;
            decimal dailyAmount = 0M;

            try
            {
                using (SqlConnection connection = new SqlConnection(
                    LorveLio.C.Controller.LogProcess.GetConnectionString()))
                using (SqlCommand command = new SqlCommand(@"
select convert(decimal(18,2), isnull(Amount, 0)) as MonthlyAmount,
       convert(decimal(18,2), isnull([Limit], 0)) as DailyAmount
from dbo.Part
where convert(nvarchar(100), ID) = @idPart;", connection))
                {
                    command.Parameters.Add("@idPart", SqlDbType.NVarChar, 100).Value = key;
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            monthlyAmount = Convert.ToDecimal(
                                reader["MonthlyAmount"], CultureInfo.InvariantCulture);
                            dailyAmount = Convert.ToDecimal(
                                reader["DailyAmount"], CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            catch
            {
                // TryParse leaves 0 on failure. A zero from the invariant culture is therefore
                // retried with the current culture, which covers values written with a local
                // decimal separator.
                DataRow row = PartProcess.getPart(key);
                if (row != null)
                {
                    decimal.TryParse(
                        Convert.ToString(row["Amount"]),
                        NumberStyles.Any,
                        CultureInfo.InvariantCulture,
                        out monthlyAmount);
                    if (monthlyAmount == 0M)
                        decimal.TryParse(
                            Convert.ToString(row["Amount"]),
                            NumberStyles.Any,
                            CultureInfo.CurrentCulture,
                            out monthlyAmount);

                    decimal.TryParse(
                        Convert.ToString(row["Limit"]),
                        NumberStyles.Any,
                        CultureInfo.InvariantCulture,
                        out dailyAmount);
                    if (dailyAmount == 0M)
                        decimal.TryParse(
                            Convert.ToString(row["Limit"]),
                            NumberStyles.Any,
                            CultureInfo.CurrentCulture,
                            out dailyAmount);
                }
                else
                    return new CachedRates();
            }

            // Negative stored rates are clamped to 0, and the entry expires 30 seconds after this
            // moment.
            CachedRates rates = new CachedRates
            {
                MonthlyAmount = Math.Max(0M, monthlyAmount),
                DailyAmount = Math.Max(0M, dailyAmount),
                ExpiresAt = DateTime.UtcNow.AddSeconds(30)
            };

            lock (CacheLock)
            {
                RateCache[key] = rates;
            }
            return rates;
        }

        /// <summary>
        /// Rates and expiry time for one part, held in RateCache.
        /// </summary>
        private sealed class CachedRates
        {
            internal decimal MonthlyAmount;
            internal decimal DailyAmount;
            internal DateTime ExpiresAt;
        }
    }
}
