/*
 * ISO week arithmetic on the current culture's calendar, plus an extension that replaces a
 * DateTime's time of day. Both week methods anchor on a Thursday, because the FirstFourDayWeek
 * rule with Monday-start weeks numbers a week by the year that holds its Thursday.
 */
using System;
using System.Globalization;

namespace PeltaZa.Common.Model.Helper
{
    public static class WeekHelper
    {
        public static DateTime FirstDateOfWeekIso8601(int year, int weekOfYear)
        {
            var jan1 = new DateTime(year, 1, 1);
            // When Jan 1 is a Saturday the offset is 4 - 6 = -2, giving Thursday Dec 30 of the
            // prior year in that year's last week, so no week is subtracted. Week 1 is then Dec 30
            // + 7 - 3 = Monday Jan 3.
            var daysOffset = DayOfWeek.Thursday - jan1.DayOfWeek;

            var firstThursday = jan1.AddDays(daysOffset);

            var cal = CultureInfo.CurrentCulture.Calendar;
            var firstWeek = cal.GetWeekOfYear(firstThursday, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);

            var weekNum = weekOfYear;
            if (firstWeek == 1)
            {
                weekNum -= 1;
            }
            var result = firstThursday.AddDays(weekNum * 7);
            return result.AddDays(-3);
        }


        public static int GetWeekOfYear(DateTime date)
        {
            var currentDayOfWeek = date.DayOfWeek;

            // Sunday is the last day of a Monday-start week, so it moves back 3 days (4 - 0 - 7)
            // instead of forward 4; Wednesday moves +1.
            var addDays = currentDayOfWeek == DayOfWeek.Sunday ? DayOfWeek.Thursday - currentDayOfWeek - 7 : DayOfWeek.Thursday - currentDayOfWeek;

            date = date.AddDays(addDays);

            var cultureInfo = CultureInfo.CurrentCulture;

            return cultureInfo.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        //Renvoi la date avec l'heure modifiée
        //Exemple  : DateTime.Now.ChangeTime(10,30,0,0);//11 janvier 2009 14h53
        //Donnera la date 11 janvier 2009 10h30
        public static DateTime ChangeTime(this DateTime dateTime, int hours, int minutes, int seconds, int milliseconds)
        {
            return new DateTime(
                dateTime.Year,
                dateTime.Month,
                dateTime.Day,
                hours,
                minutes,
                seconds,
                milliseconds,
                dateTime.Kind
            );
        }
    }
}
