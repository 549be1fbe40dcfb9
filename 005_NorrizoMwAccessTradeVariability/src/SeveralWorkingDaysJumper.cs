/*
 * Moves dates across working days, meaning Monday to Friday dates that are not in the holiday
 * list. Compute first rolls the start onto a working day in the requested direction and then
 * repeats a one-working-day jump the requested number of times. Imply counts forward jumps from
 * one date until it reaches or passes another. Holidays match by DateTime equality, so a date
 * carrying a time of day never equals a midnight holiday.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
    public static class SeveralWorkingDaysJumper
    {
        /// <summary>
        /// Returns a working date as is; otherwise it steps forward one day at a time until it
        /// lands on one.
        /// </summary>
        static DateTime jumpToTheNextWorkingDayIfNotAWorkingDay(DateTime providedDate, List<DateTime> holidays)
        {
            DateTime returnedDate = providedDate;
            while (holidays.Contains(returnedDate)
                || returnedDate.DayOfWeek == DayOfWeek.Saturday
                || returnedDate.DayOfWeek == DayOfWeek.Sunday )
            {
                returnedDate = returnedDate.AddDays(1);
            }
            return returnedDate;
        }
        static DateTime jumpToThePriorWorkingDayIfNotAWorkingDay(DateTime providedDate, List<DateTime> holidays)
        {
            DateTime returnedDate = providedDate;
            while (holidays.Contains(returnedDate)
                || returnedDate.DayOfWeek == DayOfWeek.Saturday
                || returnedDate.DayOfWeek == DayOfWeek.Sunday)
            {
                returnedDate = returnedDate.AddDays(-1);
            }
            return returnedDate;
        }

        /// <summary>
        /// Always moves at least one day. Friday and Saturday go straight to Monday, so weekends
        /// are skipped without being tested, and the loop retries only while it lands on a holiday.
        /// Example: Thursday with Friday a holiday lands on Friday and then moves to Monday.
        /// </summary>
        static DateTime jumpToTheNextWorkingDay(DateTime providedDate, List<DateTime> holidays)
        {
            DateTime returnedDate = providedDate;
            do
            {
                // We jump from Friday. And not to Friday
                if (returnedDate.DayOfWeek == DayOfWeek.Friday)
                {
                    returnedDate = returnedDate.AddDays(3);
                }
                else if (returnedDate.DayOfWeek == DayOfWeek.Saturday)
                {
                    returnedDate = returnedDate.AddDays(2);
                }
                else
                {
                    returnedDate = returnedDate.AddDays(1);
                }

            } while (holidays.Contains(returnedDate));

            return returnedDate;
        }
        /// <summary>
        /// Mirrors the forward jump: Monday and Sunday go straight to the previous Friday, and the
        /// loop retries only on holidays.
        /// </summary>
        static DateTime jumpToThePriorWorkingDay(DateTime providedDate, List<DateTime> holidays)
        {
            DateTime returnedDate = providedDate;
            do
            {
                // We jump from Monday. And not to Monday
                if (returnedDate.DayOfWeek == DayOfWeek.Monday)
                {
                    returnedDate = returnedDate.AddDays(-3);
                }
                else if (returnedDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    returnedDate = returnedDate.AddDays(-2);
                }
                else
                {
                    returnedDate = returnedDate.AddDays(-1);
                }
            } while (holidays.Contains(returnedDate));

            return returnedDate;
        }

        public static DateTime Compute(DateTime providedDate, int numberOfWorkingDays, string direction_F_or_B, List<DateTime> holidays)
        {
            DateTime returnedDate = providedDate;

            // Normalising first makes a non-working start count as its nearest working day in that
            // direction, so a count of zero returns that day. Example: Saturday, 2, "F" with no
            // holidays gives Monday, then Tuesday, then Wednesday.
            if (direction_F_or_B == "F")
            {
                returnedDate = jumpToTheNextWorkingDayIfNotAWorkingDay(returnedDate, holidays);
            }
            else if (direction_F_or_B == "B")
            {
                returnedDate = jumpToThePriorWorkingDayIfNotAWorkingDay(returnedDate, holidays);
            }
            else
            {
                throw new Exception();
            }

            // A zero or negative count skips this loop and returns the normalised date.
            for (int dayNbr = 0; dayNbr < numberOfWorkingDays; dayNbr++)
            { // can not be done mathematically
                if (direction_F_or_B == "F")
                {
                    returnedDate = jumpToTheNextWorkingDay(returnedDate, holidays);
                }
                else if (direction_F_or_B == "B")
                {
                    returnedDate = jumpToThePriorWorkingDay(returnedDate, holidays);
                }
                else
                {
                    throw new Exception();
                }
            }
            return returnedDate;
        }

        /// <summary>
        /// Counts forward jumps until current reaches or passes finalDate, so a non-working
        /// finalDate rounds up. Example: Friday to the next Tuesday jumps to Monday and then
        /// Tuesday, giving 2, while Friday to Saturday gives 1 after landing on Monday. Equal dates
        /// give 0, and a start later than finalDate throws.
        /// </summary>
        public static int Imply(DateTime startDate, DateTime finalDate, List<DateTime> holidays)
        {
            // Remark : support only a positive number of working days.
            // "F" direction

            if (startDate == finalDate)
            {
                return 0;
            }
            if (startDate > finalDate)
            {
                throw new Exception();
            }

            int workingDaysNbr = 0;
            DateTime current = startDate;
            while (current < finalDate)
            { 
                workingDaysNbr++;
                current = jumpToTheNextWorkingDay(current, holidays);
            }
            return workingDaysNbr;
        }
    }
}
