/*
 * Turns a year, month and expiry-day code into an expiry date for listed equity derivatives.
 * Compute parses the holiday strings with the invariant culture and passes them, with the code,
 * month and year, to ExpiryRectifierEngine.GetExpiry, returning its result. A private helper rolls
 * a date off weekends and holidays by matching the raw "yyyy-MM-dd" strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Norrizo.MwAccess.TradeVariability
{
    public static class EquityListedDerivativeExpiryCalculator
    {
        public static DateTime Compute(int yearId, int monthId, string expiryDayInMonthCode, 
            List<string> holidays_yyyy_mm_dd, string directionIfHoliday) 
        {
            // A single entry that fails to parse makes DateTime.Parse throw before any expiry is
            // computed.
            List<DateTime> holidays = holidays_yyyy_mm_dd.Select(s => DateTime.Parse(s, CultureInfo.InvariantCulture)).ToList();
            return ExpiryRectifierEngine.GetExpiry(expiryDayInMonthCode, holidays, monthId, yearId);
        }

        /// <summary>
        /// Steps one day at a time, forward for "F" and backward for "B", until the date is neither
        /// a weekend nor listed. A working start date returns unchanged without the direction being
        /// checked, so an unknown direction throws only for non-working dates. Example: Saturday
        /// with "F" and an empty list gives the following Monday.
        /// </summary>
        static DateTime moveToTheFirstWorkingDay(DateTime date, List<string> holidays_yyyy_mm_dd, string directionIfHoliday) 
        {
            string yyyy_mm_dd = date.ToString("yyyy-MM-dd");
            // Holidays match as exact strings, so entries in any other layout never match.
            bool dateIsHoliday = holidays_yyyy_mm_dd.Contains(yyyy_mm_dd);
            bool dateIsWeekend = ( date.DayOfWeek == DayOfWeek.Sunday || date.DayOfWeek == DayOfWeek.Saturday );

            while (dateIsHoliday || dateIsWeekend)
            {
                if (directionIfHoliday == "F")
                {
                    date = date.AddDays(1);
                }
                else if (directionIfHoliday == "B")
                {
                    date = date.AddDays(-1);
                }
                else
                {
                    throw new Exception("Undefined DirectionIfHoliday for an Exchange.");
                }

                yyyy_mm_dd = date.ToString("yyyy-MM-dd");
                dateIsHoliday = holidays_yyyy_mm_dd.Contains(yyyy_mm_dd);
                dateIsWeekend = (date.DayOfWeek == DayOfWeek.Sunday || date.DayOfWeek == DayOfWeek.Saturday);
            }

            return date;
        }
    }
}
