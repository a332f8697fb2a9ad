/*
 * Checks the Danish wording of DateTimeHelper's formatters against two inputs. One is today at
 * 09:05 and the other is a fixed past Monday afternoon. Between them they cover the phrases for
 * today, tomorrow, yesterday and a weekday, running broadcasts, short dates, bare times and the
 * HTML5 form.
 */
using System;
using EVVEVAN.Web.UI.Helpers;
using Xunit;

namespace EVVEVAN.Web.UI.Tests
{
	// Danish dates, computed from DateTime.Now so that they pass on any day.
	public class DateTimeHelperTests
	{
		/// <summary>
		/// Taken from the current date so the relative phrases resolve against the day the test
		/// runs, with the minutes fixed so the expected text is stable.
		/// </summary>
		private static readonly DateTime Today = DateTime.Now.Date.AddHours(9).AddMinutes(5);
		/// <summary>
		/// A fixed local Monday that is neither today nor tomorrow, so the formatters fall back to
		/// a weekday name or a day and month.
		/// </summary>
		private static readonly DateTime Monday = new DateTime(2020, 1, 6, 14, 30, 0, DateTimeKind.Local);

		[Fact]
		public void DatesAreWrittenInDanish()
		{
			Assert.Equal("I dag kl. 09:05", DateTimeHelper.DateTimeToNearestDay(Today));
			// The short date gives the month as a capitalised abbreviation with a trailing dot,
			// and keeps the year.
			Assert.Equal("06. Jan. 2020", DateTimeHelper.GetShortedDate(Monday));
			Assert.Equal("06. januar kl. 14:30", DateTimeHelper.DateTimeToNearestDayWithMonth(Monday));
		}

		[Fact]
		public void NearestDayNamesTodayTomorrowOrTheWeekday()
		{
			Assert.Equal("I morgen kl. 09:05", DateTimeHelper.DateTimeToNearestDay(Today.AddDays(1)));
			// A date long past gets only its weekday name, with no day of month.
			Assert.Equal("mandag kl. 14:30", DateTimeHelper.DateTimeToNearestDay(Monday));
			Assert.Equal("I morgen kl. 09:05", DateTimeHelper.DateTimeToNearestDayWithMonth(Today.AddDays(1)));
			Assert.Equal("I dag kl. 09:05", DateTimeHelper.DateTimeToNearestDayWithMonth(Today));
		}

		[Fact]
		public void NearestDayOrNowSaysLigeNuWhileRunning()
		{
			// A start an hour ago and an end in an hour straddle now, so the "now" phrase replaces
			// any day wording.
			Assert.Equal("Lige nu", DateTimeHelper.DateTimeToNearestDayOrNow(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)));
			// With start equal to end, the wording is the same as DateTimeToNearestDay gives.
			Assert.Equal("I dag kl. 09:05", DateTimeHelper.DateTimeToNearestDayOrNow(Today, Today));
			Assert.Equal("I morgen kl. 09:05", DateTimeHelper.DateTimeToNearestDayOrNow(Today.AddDays(1), Today.AddDays(1).AddHours(1)));
			Assert.Equal("mandag kl. 14:30", DateTimeHelper.DateTimeToNearestDayOrNow(Monday, Monday.AddHours(1)));
		}

		[Fact]
		public void LastBroadcastSaysTodayYesterdayOrTheDate()
		{
			Assert.Equal("I dag kl. 09:05", DateTimeHelper.DateTimeToLastBroadcastDate(Today));
			Assert.Equal("I går kl. 09:05", DateTimeHelper.DateTimeToLastBroadcastDate(Today.AddDays(-1)));
			// A date older than yesterday gives day and month without the year.
			Assert.Equal("06. januar kl. 14:30", DateTimeHelper.DateTimeToLastBroadcastDate(Monday));
		}

		[Fact]
		public void ShortDatesShowOnlyTheTimeWithinToday()
		{
			var soon = DateTime.Now.AddMinutes(1);
			// The expected text is formatted from the same instant, so hour and minute match
			// exactly.
			Assert.Equal(string.Format("kl. {0:HH:mm}", soon), DateTimeHelper.GetShortedDateTime(soon));
			Assert.Equal("06. Jan. 2020 kl. 14:30", DateTimeHelper.GetShortedDateTime(Monday));
			Assert.Equal("14:30", DateTimeHelper.GetTimeWithoutPrefix(Monday));
			// A null helper is accepted, and the result is the time with the kl. prefix that
			// GetTimeWithoutPrefix leaves off.
			Assert.Equal("kl. 14:30", DateTimeHelper.GetTime(null, Monday));
		}

		[Fact]
		public void Html5DateIsUniversalAndEmptyWhenUnset()
		{
			var utc = new DateTime(2020, 1, 6, 14, 30, 0, DateTimeKind.Utc);
			// The UTC instant is written with a space between date and time and a Z suffix.
			Assert.Equal("2020-01-06 14:30Z", DateTimeHelper.Html5DateTime(null, utc));
			// DateTime.MinValue counts as unset and gives an empty string.
			Assert.Equal("", DateTimeHelper.Html5DateTime(null, DateTime.MinValue));
		}
	}
}
