/*
 * Computes monthly expiry dates from a rule code, a holiday list and a year range. The two public
 * static entry points build a fresh engine and call GenerateExpirires with a roll step of -1,
 * which picks one generator per code. Each generator walks every month of every year in the range
 * and finds that rule's calendar anchor: an nth or last weekday, the last day, a fixed day, or a
 * date derived from the next month. Most generators then move the anchor off weekends and listed
 * holidays. GetExpiry keeps one month from that list, while GenerateExpiryList returns it whole;
 * nothing is shared between calls beyond the arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public class ExpiryRectifierEngine
    {
        /// <summary>
        /// Matching uses each resulting date's own year and month, so the first list entry that
        /// falls in the requested month is returned. The cast to DateTime? makes FirstOrDefault
        /// return null rather than DateTime.MinValue when nothing matches. The lower bound follows
        /// the current clock, so a future year also generates every year from now up to it. A month
        /// outside 1 to 12 matches nothing and then makes the fallback constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime GetExpiry(string expiryDayInMonthCode, List<DateTime> holiday, int month, int year)
        {
            // Generates every expiry from the earlier of the current year and the requested year
            // through year + 1 with backward holiday roll, then picks the one in the requested month.
            DateTime? expiry = new ExpiryRectifierEngine().GenerateExpirires("", expiryDayInMonthCode, Math.Min(DateTime.Now.Year, year), year + 1, holiday, -1).Cast<DateTime?>().FirstOrDefault(d => d.Value.Year == year && d.Value.Month == month);

            if (expiry.HasValue)
                return expiry.Value;
            // Fallback for an unknown rule code: the 20th of the month, without any holiday roll.
            return new DateTime(year, month, 20);
        }
        /// <summary>
        /// Returns twelve dates per year, from lowerYear to higherYear inclusive, in the
        /// year-then-month order they were generated, with the same backward roll as GetExpiry. An
        /// unknown code, or a lowerYear greater than higherYear, gives an empty list.
        /// </summary>
        public static List<DateTime> GenerateExpiryList(string expiryDayInMonthCode, int lowerYear, int higherYear, List<DateTime> holidays)
        {
            return new ExpiryRectifierEngine().GenerateExpirires("", expiryDayInMonthCode, lowerYear, higherYear, holidays, -1);
        }

        /// <summary>
        /// Dispatches on the exact, case-sensitive rule code, and several codes share one
        /// generator; a null or unknown code falls to default and yields an empty list. _switch is
        /// the day step a generator takes to leave a weekend or holiday, except where a generator
        /// hard-codes its own step. Both public callers pass -1, so those rolls move backward one
        /// day at a time.
        /// </summary>
        private List<DateTime> GenerateExpirires(string locationCode, string expiryDayInMonthCode, int lowerYear, int higherYear, List<DateTime> holidays, int _switch)
        {
            switch (expiryDayInMonthCode)
            {
                case "2ndFRI": return GetSecondFriday(locationCode, lowerYear, higherYear, holidays, _switch);
                case "2ndTHU":
                case "2ndTHUJK": return GetSecondThursday(locationCode, lowerYear, higherYear, holidays, _switch);
                case "2ndWED": return GetSecondWednesday(locationCode, lowerYear, higherYear, holidays, _switch);
                case "3rdFRI":
                case "3rdFRIHK":
                case "3rdFRIAT":
                case "3rdFRIST":
                case "3rdFRIBU":
                case "3rdFRICH":
                case "3rdFRISH":
                case "3rdFRICO":
                case "3rdFRIMO":
                case "3rdFRIDB":
                case "3rdFRIHE":
                case "3rdFRIMI":
                case "3rdFRIMX":
                case "3rdFRINY":
                case "3rdFRIOS":
                case "3rdFRISG":
                case "3rdFRIVA":
                case "3FRIWEU":
                case "3FRIWNY":
                case "3FRIWFF": return GetThirdFriday(locationCode, lowerYear, higherYear, holidays, _switch);
                case "3rdTHU":
                case "3rdTHUJO":
                case "3rdTHUSY":
                case "3rdTHUOS": return GetThirdThursday(locationCode, lowerYear, higherYear, holidays, _switch);

                case "3rdWED": return GetThirdWednesday(locationCode, lowerYear, higherYear, holidays, _switch);
                case "4thFRI": return GetForthFriday(locationCode, lowerYear, higherYear, holidays, _switch);
                // Same generator with workingDaysToAdd = 1: after the usual roll, the date moves
                // on to the next working day.
                case "A3rdFRI": return GetThirdFriday(locationCode, lowerYear, higherYear, holidays, _switch, 1);
                case "BLWDFRI":
                case "BLFRISY": return GetWDBeforeLastWDFriday(locationCode, lowerYear, higherYear, holidays, _switch);
                case "BLstFri": return GetBeforeLastFriday(locationCode, lowerYear, higherYear, holidays, _switch);
                case "BLstWD":
                case "BLstWDBK":
                case "BLstWDHK":
                case "BLstWDSH":
                case "BLstWDSG":
                case "BLstWDTW": return GetBeforeLastWorkDay(locationCode, lowerYear, higherYear, holidays, _switch);
                case "B2ndFRI": return GetBeforeSecondFriday(locationCode, lowerYear, higherYear, holidays, _switch);
                case "LastTHU": return GetLastThursday(locationCode, lowerYear, higherYear, holidays, _switch);
                case "LastWD":
                case "LastWDIS":
                case "LstWDSG":
                case "LstWDKL": return GetLastWorkDay(locationCode, lowerYear, higherYear, holidays, _switch);

                case "LstFRI":
                case "LstFRITA": return GetLastFriday(locationCode, lowerYear, higherYear, holidays, _switch);
                case "VIXWED":
                case "V2XWED": return GetWed30DaysBeforeThirdFridayOfNextMonth(locationCode, lowerYear, higherYear, holidays, _switch);
                case "VOLHK": return Get30DaysBeforeSecondLastWDOfNextMonth(locationCode, lowerYear, higherYear, holidays, _switch);
                case "MONTH15": return GetMonth15(locationCode, lowerYear, higherYear, holidays, _switch);
                case "LstDinM": return GetLastDayInMonth(lowerYear, higherYear, holidays, _switch);
                default: return new List<DateTime>();
            }
        }

        #region Expirires Generation


        /// <summary>
        /// Saturday and Sunday are the weekend; together with the holidays list this defines a
        /// working day for every roll below.
        /// </summary>
        private bool IsWeekend(string locationCode, DateTime date)
        {
            return date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday;
        }

        /// <summary>
        /// Takes the 1st, adds a month and steps back one day to get the last calendar day, such as
        /// the 29th for a leap-year February, or the 31st for December, where AddMonths crosses
        /// into January. That date is kept even when it is a weekend or a holiday.
        /// </summary>
        private List<DateTime> GetLastDayInMonth(int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1).AddMonths(1).AddDays(-1);
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// Uses the 15th of each month and, unlike most rules, always rolls forward one day at a
        /// time whatever _switch is, so a Saturday 15th becomes Monday the 17th unless that is a
        /// holiday.
        /// </summary>
        private List<DateTime> GetMonth15(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 15);
                    // List.Contains compares whole DateTime values by ticks, so a holiday matches
                    // only if stored at midnight, as every generated date is; each check scans the
                    // whole list.
                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(1);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// Starts at the 1st of the next month and steps back one day before each check, so the
        /// first Friday met is the month's last Friday, or the last day itself when that is a
        /// Friday.
        /// </summary>
        private List<DateTime> GetLastFriday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1).AddMonths(1);
                    int occurence = 0;

                    while (occurence < 1)
                    {
                        dt = dt.AddDays(-1);
                        if (dt.DayOfWeek == DayOfWeek.Friday)
                        {
                            occurence++;
                        }
                    }

                    // A Friday is never a weekend, so only a holiday moves it, and it moves by a
                    // whole week to the previous Friday rather than by _switch.
                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(-7);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// Finds the second Friday and returns the day before it. If the 1st is a Friday, the
        /// second Friday is the 8th and the result the 7th; if the 1st is a Saturday, the Fridays
        /// are the 7th and 14th and the result is the 13th.
        /// </summary>
        private List<DateTime> GetBeforeSecondFriday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1);
                    // Counting the 1st when it already is the target weekday makes the loop stop
                    // on the nth occurrence, which always falls between day 7(n-1)+1 and day 7n.
                    // The other nth-weekday generators use the same idiom.
                    int occurence = dt.DayOfWeek == DayOfWeek.Friday ? 1 : 0;

                    while (occurence < 2)
                    {
                        dt = dt.AddDays(1);
                        if (dt.DayOfWeek == DayOfWeek.Friday)
                        {
                            occurence++;
                        }
                    }
                    dt = dt.AddDays(-1);
                    // The Thursday is rolled by _switch, so with -1 a holiday Thursday becomes the
                    // Wednesday.
                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// December starts from the 23rd and other months from their last day; dt first steps back
        /// to the latest Friday on or before that start.
        /// </summary>
        private List<DateTime> GetWDBeforeLastWDFriday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt;
                    if (month == 12)
                        dt = new DateTime(year, 12, 23);
                    else
                        dt = new DateTime(year, month, 1).AddMonths(1).AddDays(-1);
                    while (dt.DayOfWeek != DayOfWeek.Friday)
                    {
                        dt = dt.AddDays(-1);
                    }

                    // Steps back one day at a time until dt and the day before it are both working
                    // days, then returns that earlier day. If neither Friday nor Thursday is
                    // blocked the result is Thursday; if only Thursday is a holiday, dt moves past
                    // Thursday to Wednesday and the result is Tuesday.
                    while (holidays.Contains(dt) || holidays.Contains(dt.AddDays(-1)) || IsWeekend(locationCode, dt) || IsWeekend(locationCode, dt.AddDays(-1)))
                    {
                        dt = dt.AddDays(-1);
                    }
                    dateList.Add(dt.AddDays(-1));
                }
            }
            return dateList;
        }

        /// <summary>
        /// Finds the third Friday of the next month, where AddMonths(1) on a December 1st gives
        /// January of the following year. It then subtracts 30 days, steps back to a Wednesday and
        /// rolls that by _switch.
        /// </summary>
        private List<DateTime> GetWed30DaysBeforeThirdFridayOfNextMonth(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1).AddMonths(1);
                    int occurence = dt.DayOfWeek == DayOfWeek.Friday ? 1 : 0;

                    while (occurence < 3)
                    {
                        dt = dt.AddDays(1);
                        if (dt.DayOfWeek == DayOfWeek.Friday)
                        {
                            occurence++;
                        }
                    }
                    // Thirty days is four weeks plus two days, so a Friday minus 30 days is always
                    // a Wednesday and the search below stops at once. For example, a third Friday
                    // on the 15th after a 31-day month gives Wednesday the 16th.
                    dt = dt.AddDays(-30);
                    occurence = dt.DayOfWeek == DayOfWeek.Wednesday ? 1 : 0;
                    while (occurence < 1)
                    {
                        dt = dt.AddDays(-1);
                        if (dt.DayOfWeek == DayOfWeek.Wednesday)
                        {
                            occurence++;
                        }
                    }
                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// Starts from the last day of the next month (the 1st plus two months minus a day). It
        /// rolls back with a fixed -1 step to the last working day, moves one more day and rolls
        /// back again to the second-to-last working day, then subtracts 30 days.
        /// </summary>
        private List<DateTime> Get30DaysBeforeSecondLastWDOfNextMonth(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1).AddMonths(2).AddDays(-1);

                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(-1);
                    }
                    dt = dt.AddDays(-1);
                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(-1);
                    }
                    // Example: if the next month ends on a Sunday and has no holidays, the two
                    // rolls reach Friday and then Thursday, and 30 days before that Thursday is a
                    // Tuesday, which is then rolled by _switch.
                    dt = dt.AddDays(-30);

                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// Takes the last calendar day and rolls it by _switch; with -1 this is the month's last
        /// working day, such as Friday the 29th when the 31st is a Sunday.
        /// </summary>
        private List<DateTime> GetLastWorkDay(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1).AddMonths(1).AddDays(-1);
                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// Finds the last Thursday the same way GetLastFriday finds its Friday, but rolls by
        /// _switch one day at a time, so with -1 a holiday Thursday becomes the Wednesday before
        /// it.
        /// </summary>
        private List<DateTime> GetLastThursday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1).AddMonths(1);
                    int occurence = 0;

                    while (occurence < 1)
                    {
                        dt = dt.AddDays(-1);
                        if (dt.DayOfWeek == DayOfWeek.Thursday)
                        {
                            occurence++;
                        }
                    }

                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// Rolls the last calendar day back to the last working day with a fixed -1 step, then
        /// moves one more day and rolls by _switch to give the second-to-last working day. If the
        /// month ends on a Saturday, the last working day is Friday and the result is Thursday.
        /// </summary>
        private List<DateTime> GetBeforeLastWorkDay(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1).AddMonths(1).AddDays(-1);
                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(-1);
                    }
                    dt = dt.AddDays(-1);
                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// Finds the month's last Friday and takes the Thursday before it. A holiday on that
        /// Thursday moves it back a whole week to the previous Thursday instead of using _switch.
        /// </summary>
        private List<DateTime> GetBeforeLastFriday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1).AddMonths(1);
                    int occurence = 0;

                    while (occurence < 1)
                    {
                        dt = dt.AddDays(-1);
                        if (dt.DayOfWeek == DayOfWeek.Friday)
                        {
                            occurence++;
                        }
                    }

                    dt = dt.AddDays(-1);
                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(-7);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// Counts to the fourth Friday, which falls between the 22nd and the 28th (the 22nd when
        /// the 1st is a Friday), then rolls it by _switch.
        /// </summary>
        private List<DateTime> GetForthFriday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1);
                    int occurence = dt.DayOfWeek == DayOfWeek.Friday ? 1 : 0;

                    while (occurence < 4)
                    {
                        dt = dt.AddDays(1);
                        if (dt.DayOfWeek == DayOfWeek.Friday)
                        {
                            occurence++;
                        }
                    }
                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// The third Wednesday falls between the 15th and the 21st and is rolled by _switch.
        /// </summary>
        private List<DateTime> GetThirdWednesday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1);
                    int occurence = dt.DayOfWeek == DayOfWeek.Wednesday ? 1 : 0;
                    while (occurence < 3)
                    {
                        dt = dt.AddDays(1);
                        if (dt.DayOfWeek == DayOfWeek.Wednesday)
                        {
                            occurence++;
                        }
                    }

                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// The third Thursday falls between the 15th and the 21st and is rolled by _switch.
        /// </summary>
        private List<DateTime> GetThirdThursday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1);
                    int occurence = dt.DayOfWeek == DayOfWeek.Thursday ? 1 : 0;
                    while (occurence < 3)
                    {
                        dt = dt.AddDays(1);
                        if (dt.DayOfWeek == DayOfWeek.Thursday)
                        {
                            occurence++;
                        }
                    }

                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// Finds the third Friday (the 15th to the 21st) and rolls it by _switch. It then moves
        /// workingDaysToAdd working days, forward when positive and backward when negative.
        /// </summary>
        private List<DateTime> GetThirdFriday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch, int workingDaysToAdd)
        {
            List<DateTime> dateList = new List<DateTime>();

            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1);
                    int occurence = dt.DayOfWeek == DayOfWeek.Friday ? 1 : 0;
                    while (occurence < 3)
                    {
                        dt = dt.AddDays(1);
                        if (dt.DayOfWeek == DayOfWeek.Friday)
                        {
                            occurence++;
                        }
                    }

                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }

                    if (workingDaysToAdd != 0)
                    {
                        // step is +1 or -1, and each outer pass moves at least one day and stops
                        // only on a working day. For A3rdFRI with a holiday third Friday, the roll
                        // gives Thursday; the first step lands on the holiday Friday and carries
                        // on over the weekend to Monday.
                        int step = workingDaysToAdd / Math.Abs(workingDaysToAdd);
                        for (int i = 0; i != workingDaysToAdd; i += step)
                        {
                            do
                            {
                                dt = dt.AddDays(step);
                            }
                            while (holidays.Contains(dt) || IsWeekend(locationCode, dt));
                        }
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }
        /// <summary>
        /// Passes zero extra working days, so the result is the rolled third Friday alone.
        /// </summary>
        private List<DateTime> GetThirdFriday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            return GetThirdFriday(locationCode, startYear, endYear, holidays, _switch, 0);
        }

        /// <summary>
        /// The second Wednesday falls between the 8th and the 14th and is rolled by _switch.
        /// </summary>
        private List<DateTime> GetSecondWednesday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1);
                    int occurence = dt.DayOfWeek == DayOfWeek.Wednesday ? 1 : 0;
                    while (occurence < 2)
                    {
                        dt = dt.AddDays(1);
                        if (dt.DayOfWeek == DayOfWeek.Wednesday)
                        {
                            occurence++;
                        }
                    }

                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// The second Thursday falls between the 8th and the 14th and is rolled by _switch.
        /// </summary>
        private List<DateTime> GetSecondThursday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1);
                    int occurence = dt.DayOfWeek == DayOfWeek.Thursday ? 1 : 0;
                    while (occurence < 2)
                    {
                        dt = dt.AddDays(1);
                        if (dt.DayOfWeek == DayOfWeek.Thursday)
                        {
                            occurence++;
                        }
                    }

                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }

        /// <summary>
        /// The second Friday falls between the 8th and the 14th and is rolled by _switch.
        /// </summary>
        private List<DateTime> GetSecondFriday(string locationCode, int startYear, int endYear, List<DateTime> holidays, int _switch)
        {
            List<DateTime> dateList = new List<DateTime>();
            for (int year = startYear; year <= endYear; year++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    DateTime dt = new DateTime(year, month, 1);
                    int occurence = dt.DayOfWeek == DayOfWeek.Friday ? 1 : 0;
                    while (occurence < 2)
                    {
                        dt = dt.AddDays(1);
                        if (dt.DayOfWeek == DayOfWeek.Friday)
                        {
                            occurence++;
                        }
                    }

                    while (holidays.Contains(dt) || IsWeekend(locationCode, dt))
                    {
                        dt = dt.AddDays(_switch);
                    }
                    dateList.Add(dt);
                }
            }
            return dateList;
        }
        #endregion
    }
}
