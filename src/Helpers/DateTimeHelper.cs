/*
 * Formats DateTime values as Danish display text: clock times, short dates, labels relative to
 * today, and a UTC string. Each HtmlHelper overload forwards to its static twin. Month
 * abbreviations come from a fixed table, while weekday and full month names come from the da-DK
 * culture. Each relative label compares the calendar date against the date of DateTime.Now at the
 * moment of the call.
 */
#region using

using System;
using System.Globalization;
using System.Web.Mvc;

#endregion

namespace EVVEVAN.Web.UI.Helpers
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// Indexed by Month - 1, so months 1 to 12 map to entries 0 to 11. For example, month 5
        /// gives "Maj".
        /// </summary>
        private static readonly string[] MonthShorts = new[]
                                                           {
                                                               "Jan.", "Feb.", "Mar.", "Apr.", "Maj", "Jun.", "Jul.",
                                                               "Aug.", "Sep.", "Okt.", "Nov.", "Dec."
                                                           };
        /// <summary>
        /// Passed to the formats that use dddd or MMMM so that weekday and month names come out in
        /// Danish. The second argument lets user overrides of the culture settings apply.
        /// </summary>
        private static readonly IFormatProvider _cultureInfo = new CultureInfo("da-DK", true);

        public static string GetShortedDateTime(this HtmlHelper helper, DateTime dateTime)
        {
            return GetShortedDateTime(dateTime);
        }

        public static string GetShortedDateTime(DateTime dateTime)
        {
            // This test asks whether dateTime, in local time as it is shown, falls within today.
            var localTime = dateTime.ToLocalTime();
            if (localTime.Date == DateTime.Now.Date)
            {
                // A time of 14:05 on today's date gives "kl. 14:05". Any other day adds the day,
                // the month abbreviation and the year before the time.
                return string.Format("kl. {0:HH:mm}",localTime);
            }
            else
                return string.Format("{0:dd}. {1} {0:yyyy} kl. {0:HH:mm}", 
                    localTime, 
                    MonthShorts[localTime.Month - 1]);
        }

        /// <summary>
        /// Unlike GetShortedDateTime, no local-time conversion is done, so the value is printed as
        /// given.
        /// </summary>
        public static string GetTime(this HtmlHelper helper, DateTime dateTime)
        {
            return string.Format("kl. {0:HH:mm}", dateTime);
        }

        public static string GetTimeWithoutPrefix(DateTime dateTime)
        {
            return string.Format("{0:HH:mm}", dateTime);
        }

        /// <summary>
        /// Form 01. April
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string GetShortedDate(this HtmlHelper helper, DateTime dateTime)
        {
            return GetShortedDate(dateTime);
        }

        /// <summary>
        /// Formats the value as given, without converting to local time. Day 3 of month 5 becomes
        /// "03. Maj" followed by the year.
        /// </summary>
        public static string GetShortedDate(DateTime dateTime)
        {
            return string.Format("{0:dd}. {1} {0:yyyy}", dateTime, MonthShorts[dateTime.Month - 1]);
        }

        public static string Html5DateTime(this HtmlHelper helper, DateTime dateTime)
        {
            string html5dateTime = "";
            // DateTime.MinValue counts as "no date" and yields an empty string.
            if (dateTime != DateTime.MinValue)
            {
                // The output is in UTC, marked with Z, and has a space between date and time.
                html5dateTime = String.Format("{0:yyyy-MM-dd} {0:HH:mm}Z", dateTime.ToUniversalTime());
            }
            return html5dateTime;
        }

        public static string DateTimeToNearestDay(DateTime dateTime)
        {
            string dateString;
            // The value is compared as given, with no local-time conversion.
            if (dateTime.Date == DateTime.Now.Date)
            {
                dateString = string.Format(_cultureInfo, "I dag kl. {0:HH:mm}", dateTime);
            }
            else if (dateTime.Date == DateTime.Now.AddDays(1).Date)
            {
                dateString = string.Format(_cultureInfo, "I morgen kl. {0:HH:mm}", dateTime);
            }
            else
            {
                // Neither today nor tomorrow, so only the Danish weekday name and the time are
                // shown. A date a week away, or one in the past, looks the same as a near day.
                dateString = string.Format(_cultureInfo, "{0:dddd} kl. {0:HH:mm}", dateTime);
            }

            return dateString;
        }

        public static string DateTimeToNearestDayOrNow(DateTime startDateTime, DateTime endDateTime)
        {
            string dateString;
            // Both comparisons are strict and each one reads the clock separately. If the current
            // moment lies inside the interval the result is "Lige nu". Otherwise the start time
            // gets the same today, tomorrow or weekday labelling as DateTimeToNearestDay.
            if ((startDateTime < DateTime.Now) && (endDateTime > DateTime.Now))
            {
                dateString = "Lige nu";
            } else
            {
                if (startDateTime.Date == DateTime.Now.Date)
                {
                    dateString = string.Format(_cultureInfo, "I dag kl. {0:HH:mm}", startDateTime);
                }
                else if (startDateTime.Date == DateTime.Now.AddDays(1).Date)
                {
                    dateString = string.Format(_cultureInfo, "I morgen kl. {0:HH:mm}", startDateTime);
                }
                else
                {
                    dateString = string.Format(_cultureInfo, "{0:dddd} kl. {0:HH:mm}", startDateTime);
                }                
            }

            return dateString;
        }

        public static string DateTimeToNearestDayWithMonth(DateTime dateTime)
        {
            string dateString;
            if (dateTime.Date == DateTime.Now.Date)
            {
                dateString = string.Format(_cultureInfo, "I dag kl. {0:HH:mm}", dateTime);
            }
            else if (dateTime.Date == DateTime.Now.AddDays(1).Date)
            {
                dateString = string.Format(_cultureInfo, "I morgen kl. {0:HH:mm}", dateTime);
            }
            else
            {
                // MMMM takes the full Danish month name from _cultureInfo.
                dateString = string.Format(_cultureInfo, "{0:dd}. {0:MMMM} kl. {0:HH:mm}", dateTime);
            }

            return dateString;
        }

        public static string DateTimeToLastBroadcastDate(this HtmlHelper htmlHelper, DateTime dateTime)
        {
            return DateTimeToLastBroadcastDate(dateTime);
        }

        public static string DateTimeToLastBroadcastDate(DateTime dateTime)
        {
            string dateString;
            if (dateTime.Date == DateTime.Now.Date)
            {
                dateString = string.Format(_cultureInfo, "I dag kl. {0:HH:mm}", dateTime);
            }
            else if (dateTime.Date == DateTime.Now.AddDays(-1).Date)
            {
                dateString = string.Format(_cultureInfo, "I går kl. {0:HH:mm}", dateTime);
            }
            else
            {
                dateString = string.Format(_cultureInfo, "{0:dd}. {0:MMMM} kl. {0:HH:mm}", dateTime);
            }

            return dateString;
        }
    }
}
