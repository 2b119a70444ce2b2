using System;
using System.Globalization;
using DortaNix.Common;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

public static class DateTimeExtensions {
    /// <summary>
    /// Gets the next day of week. Near the start or end of a month the date is moved to the last day of the month
    /// </summary>
    public static DateTime GetNextNextDayOfWeekWithMonthEndingLogic(this DateTime datetime, DayOfWeek endOfWeek) {
        // received starts on the first endOfWeek on or after datetime; if datetime already falls
        // on that day it is returned unchanged (daysToAdd is 0).
        DateTime received = datetime.GetNextDayOfWeek(endOfWeek);

        //if tuesday falls into the last week of month, force last end of month
        int weeksLeftInMonth = 0;
        DateTime testDate = received;
        // Counts how many earlier endOfWeek days share the month, stepping back a week at a time.
        // Example: received on the 24th steps to the 17th, 10th and 3rd, then leaves the month, so
        // weeksLeftInMonth is 3.
        while (received.Day <= testDate.Day && testDate.Month == received.Month) {
            received = received.AddDays(-7);
            if (testDate.Month == received.Month) {
                weeksLeftInMonth++;
            }
        }

        // In the first four days of a month, the working days from the 1st up to testDate are
        // counted. Fewer than 3 pushes the end date a week later so a short opening stub is not
        // billed alone.
        if (testDate.Day <= 4) {
            int workdays = 0;
            for (DateTime checkDate = testDate; checkDate.Month == testDate.Month; checkDate = checkDate.AddDays(-1)) {
                // Casting to 0 is the same test as DayOfWeek.Sunday, so both weekend days are
                // skipped.
                if (checkDate.DayOfWeek != DayOfWeek.Saturday && checkDate.DayOfWeek != DayOfWeek.Sunday) {
                    workdays++;
                }
            }
            if (workdays < 3) {
                testDate = testDate.AddDays(7);
            }
        }

        // 3 or more weeks before it in the month, go to last day of month if 3 or fewer work days remain
        if (weeksLeftInMonth >= 3) {
            int workdays = 0;
            // Counts working days from testDate through the month end, testDate included. With 3
            // or fewer left, the end date moves to the last day of the month so the remainder is
            // not left over as a tiny week.
            for (DateTime checkDate = testDate; checkDate.Month == testDate.Month; checkDate = checkDate.AddDays(1)) {
                if (checkDate.DayOfWeek != DayOfWeek.Saturday && checkDate.DayOfWeek != DayOfWeek.Sunday) {
                    workdays++;
                }
            }
            if (workdays <= 3) {
                testDate = testDate.GetLastDayMonth();
            }
        }

        // The week push or the forward search can cross into the next month. In that case the
        // result falls back to the last day of the input's own month, so it never goes past that
        // month end.
        if (testDate.Month != datetime.Month) {
            testDate = datetime.GetLastDayMonth();
        }

        return testDate;
    }

    /// <summary>
    /// Week of year, with weeks starting Monday and week 1 holding 1 January. When 1 January is a
    /// Friday, Saturday or Sunday that short week is not counted, so the next Monday begins week 1.
    /// </summary>
    public static int GetWeekNumberBasedJan(this DateTime dateTime) {
        GregorianCalendar gc = new GregorianCalendar(GregorianCalendarTypes.Localized);
        int weekNumber = gc.GetWeekOfYear(dateTime.Date, CalendarWeekRule.FirstDay, DayOfWeek.Monday);

        //check if this January has 1st Friday, Saturday or Sunday. then -1 week
        DateTime firstDayOfYear = new DateTime(dateTime.Year, 1, 1);
        if (firstDayOfYear.DayOfWeek == DayOfWeek.Friday || firstDayOfYear.DayOfWeek == DayOfWeek.Saturday || firstDayOfYear.DayOfWeek == DayOfWeek.Sunday) {
            weekNumber--;
        }

        // just default in case, we always want a week number
        if (weekNumber == 0) {
            weekNumber = 1;
        }

        return weekNumber;
    }

    /// <summary>
    /// Week number in a year that begins 1 July. Dates before July belong to the year that started
    /// the previous July.
    /// </summary>
    public static int GetWeekNumberBasedJul(this DateTime dateTime) {
        dateTime = dateTime.Date;
        DateTime firstDayOfYear = new DateTime(dateTime.Year, 7, 1);

        if (dateTime.Month < 7) {
            firstDayOfYear = firstDayOfYear.AddYears(-1);
        }

        int weekNumber = 1;
        int daysSinceStart = 0;
        // Walks forward to the first Monday, stopping early if the target date comes first.
        while (firstDayOfYear.DayOfWeek != DayOfWeek.Monday && firstDayOfYear <= dateTime) {
            firstDayOfYear = firstDayOfYear.AddDays(1);
            daysSinceStart++;
        }

        // A lead-in of more than 3 days before the first Monday counts as its own week 1, so that
        // Monday starts week 2. A lead-in of 3 or fewer days is merged into week 1.
        if (daysSinceStart > 3 && firstDayOfYear <= dateTime) {
            weekNumber++;
        }

        firstDayOfYear = firstDayOfYear.AddDays(7);
        while (firstDayOfYear <= dateTime) {
            firstDayOfYear = firstDayOfYear.AddDays(7);
            weekNumber++;
        }

        return weekNumber;
    }

    /// <summary>
    /// Round UP always rounds forward, Down rounds backwards
    /// </summary>
    public static DateTime Round(this DateTime dateTime, int roundMinutes, RoundDirection roundDirection) {
        // Seconds and smaller units are dropped first, so 10:07:59 rounds as 10:07.
        DateTime truncateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0);
        TimeSpan d = TimeSpan.FromMinutes(roundMinutes);
        if (roundDirection == RoundDirection.Up) {
            // Ceiling to a multiple of roundMinutes. With 15: 10:07 becomes 10:15, and 10:15 stays
            // 10:15 because of the -1 tick.
            return new DateTime(((truncateTime.Ticks + d.Ticks) - 1) / d.Ticks * d.Ticks, dateTime.Kind);
        } else {
            // Floor to a multiple. The +1 tick does not move an exact boundary, so 10:14 becomes
            // 10:00. A roundMinutes of 0 divides by zero.
            return new DateTime(((truncateTime.Ticks + 1) / d.Ticks) * d.Ticks, dateTime.Kind);
        }
    }

    public static string ConvertSuffixDate(this DateTime date) {
        string suffix;
        // The teens, 11 to 13, always take "th", e.g. 11th, 12th, 13th, but 21st, 22nd, 23rd.
        if (date.Day % 10 == 1 && date.Day != 11) {
            suffix = "st";
        } else if (date.Day % 10 == 2 && date.Day != 12) {
            suffix = "nd";
        } else if (date.Day % 10 == 3 && date.Day != 13) {
            suffix = "rd";
        } else {
            suffix = "th";
        }

        // "V" is not a DateTime format character, so it passes through literally and is then
        // swapped for the suffix. Any "V" in the month name would be replaced too.
        return date.ToString("dV MMMM yyyy").Replace("V", suffix);
    }

    #region Get Day Of Week

    public static DateTime GetNextDayOfWeek(this DateTime dateTime, DayOfWeek day) {
        // Casting through ToInt gives Sunday=0 to Saturday=6. A negative gap wraps into next week,
        // so the result is always 0 to 6 days ahead.
        int daysToAdd = day.ToInt() - dateTime.DayOfWeek.ToInt();
        if (daysToAdd < 0) {
            daysToAdd += 7;
        }

        return dateTime.AddDays(daysToAdd);
    }

    #endregion
    #region Get First Day of Next Month

    public static DateTime GetLastDayMonth(this DateTime datetime) {
        return datetime.GetFirstDayNextMonth().AddDays(-1);
    }

    public static DateTime GetFirstDayNextMonth(this DateTime datetime) {
        // Moves to the 1st of this month before adding a month, so 31 January gives 1 March minus
        // 1 day = 28/29 February, not a clamped date.
        DateTime firstDayThisMonth = datetime.AddDays(1 - datetime.Day);
        firstDayThisMonth = firstDayThisMonth.AddMonths(1);
        return firstDayThisMonth;
    }

    #endregion

    #region Time Zone Conversion

    /// <summary>
    /// Converts datetime to selected time zone. If the year is 2000, we force it current year so timezones are comparable in the same year <para />
    /// Passing a p place holder year, such as 2000 will force a time conversion, and set the date to current year
    /// </summary>
    public static DateTime ConvertTimeFromUtc(this DateTime datetime, TimeZoneInfo timeZoneInfo) {
        // Kind is forced to Utc whatever it was, so Local or Unspecified input is read as UTC.
        DateTime newDateTime = DateTime.SpecifyKind(datetime, DateTimeKind.Utc);

        // 00:00:01 marks a manually entered date (see ConvertTimeToUtc) and is set back to
        // midnight before converting.
        if (newDateTime.Hour == 0 && newDateTime.Minute == 0 && newDateTime.Second == 1) {
            newDateTime = newDateTime.AddSeconds(-1);
        }  //11/10/2014 - After Timezone calculations, save returns a startTime of the day before but at 12:00:01 (letting us know it was manually entered). We need to remove this second.

        int yearSwitch = 0;
        // Year 2000 is treated as a placeholder. It is shifted to the current year so the
        // daylight-saving rules of this year apply, then shifted back after converting.
        if (newDateTime.Year == 2000) {
            yearSwitch = DateTime.Today.Year - newDateTime.Year;
        }

        newDateTime = newDateTime.AddYears(yearSwitch);  // ensure years are the same. Not sure why we did this.... probably a SQL SERVER conversion issue

        newDateTime = System.TimeZoneInfo.ConvertTimeFromUtc(newDateTime, timeZoneInfo);

        newDateTime = newDateTime.AddYears(0 - yearSwitch);
        return newDateTime;
    }

    /// <summary>
    /// When passing a Year 2000 Place Holder will cause comparison on the same year
    /// </summary>
    public static DateTime ConvertTimeToUtc(this DateTime datetime, TimeZoneInfo timeZoneInfo) {
        // Unspecified is required by TimeZoneInfo.ConvertTimeToUtc for a non-UTC source zone. A
        // Local or Utc kind that disagrees with timeZoneInfo would make it throw.
        DateTime newDateTime = DateTime.SpecifyKind(datetime, DateTimeKind.Unspecified);

        int yearSwitch = 0;
        if (newDateTime.Year == 2000) {
            yearSwitch = DateTime.Today.Year - newDateTime.Year;
        }

        newDateTime = newDateTime.AddYears(yearSwitch);  // ensure years are the same. Not sure why we did this.... probably a SQL SERVER conversion issue

        newDateTime = System.TimeZoneInfo.ConvertTimeToUtc(newDateTime, timeZoneInfo);

        newDateTime = newDateTime.AddYears(0 - yearSwitch);

        // Exact UTC midnight is nudged to 00:00:01 so ConvertTimeFromUtc can tell it apart and
        // strip it again.
        if (newDateTime.Hour == 0 && newDateTime.Minute == 0 && newDateTime.Second == 0) {  // we only do this check for some reason
            newDateTime = newDateTime.AddSeconds(1);
        }  //After Timezone calculations, save returns a startTime of the day before but at 12:00:00 (letting us know it was manually entered). We add a second.

        return newDateTime;
    }
    #endregion
    #region ToString with TimeCulture

    public static string ToString_SimpleDate(this DateTime datetime, TimeCultureDto timeCulture) {
        // A value at exact midnight is taken as a pure date and printed without any time zone
        // conversion.
        if (datetime.Hour > 0 || datetime.Minute > 0 || datetime.Second > 0 || datetime.Millisecond > 0) {
            int yearSwitch = 0;
            if (datetime.Year == 2000) {
                yearSwitch = DateTime.Today.Year - datetime.Year;
            }
            datetime = datetime.AddYears(yearSwitch);  // ensure years are the same. Not sure why we did this.... probably a SQL SERVER conversion issue

            //Convert datetime to time zone specified. Time Zone specified is always UTC
            if (datetime.Kind == DateTimeKind.Unspecified || datetime.Kind == DateTimeKind.Utc) {
                datetime = datetime.ConvertTimeFromUtc(timeCulture.UserTimeZone);
            }
            datetime = datetime.AddYears(0 - yearSwitch);

        }

        // A null OverrideDateFormatString is not equal to string.Empty, so ToString(null) runs,
        // which uses the general format.
        if (timeCulture.OverrideDateFormatString != string.Empty)
            return string.Format("{0}", datetime.ToString(timeCulture.OverrideDateFormatString));
        return string.Format("{0}", datetime.ToString("d", timeCulture.Culture));

    }

    public static string ToString_LongDate(this DateTime datetime, TimeCultureDto timeCulture) {
        if (datetime.Hour > 0 || datetime.Minute > 0 || datetime.Second > 0 || datetime.Millisecond > 0) {
            int yearSwitch = 0;
            if (datetime.Year == 2000) {
                yearSwitch = DateTime.Today.Year - datetime.Year;
            }
            datetime = datetime.AddYears(yearSwitch);  // ensure years are the same. Not sure why we did this.... probably a SQL SERVER conversion issue

            //Convert datetime to time zone specified. Time Zone specified is always UTC
            if (datetime.Kind == DateTimeKind.Unspecified || datetime.Kind == DateTimeKind.Utc) {
                datetime = datetime.ConvertTimeFromUtc(timeCulture.UserTimeZone);
            }
            datetime = datetime.AddYears(0 - yearSwitch);

        }

        if (timeCulture.OverrideDateFormatString != string.Empty)
            return string.Format("{0}", datetime.ToString(timeCulture.OverrideDateFormatString));
        return string.Format("{0}", datetime.ToString("D", timeCulture.Culture));

    }

    public static string ToString_SimpleDateTime(this DateTime datetime, TimeCultureDto timeCulture) {
        return datetime.ToString_SimpleDateTime(timeCulture, false);
    }


    public static string ToString_SimpleDateTime(this DateTime datetime, TimeCultureDto timeCulture, bool ignoreTimeZoneDisplay) {
        return datetime.ToString_SimpleDateTime(timeCulture, ignoreTimeZoneDisplay, false);
    }



    /// <param name="forceTime"> this is when user enters a date, date should never have a time 
    /// conversion applied. Forcing time allows a hack into HR where DateTime's are normal entered 
    /// but represent time and should have a conversion.  DO NOT USE THIS except for hack on HR 
    /// </param>
    public static string ToString_SimpleDateTime(this DateTime datetime, TimeCultureDto timeCulture, bool ignoreTimeZoneDisplay, bool forceTime) {
        // MinValue means no date and prints as empty text.
        if (datetime == DateTime.MinValue) { // alway return nulls when possible
            return string.Empty;
        }

        // forceTime converts even a midnight value, which would otherwise print as a plain date.
        if (forceTime || datetime.Hour > 0 || datetime.Minute > 0 || datetime.Second > 0 || datetime.Millisecond > 0) {
            int yearSwitch = 0;
            if (datetime.Year == 2000) {
                yearSwitch = DateTime.Today.Year - datetime.Year;
            }
            datetime = datetime.AddYears(yearSwitch);  // ensure years are the same. Not sure why we did this.... probably a SQL SERVER conversion issue

            //Convert datetime to time zone specified. Time Zone specified is always UTC
            if (datetime.Kind == DateTimeKind.Unspecified || datetime.Kind == DateTimeKind.Utc) {
                datetime = datetime.ConvertTimeFromUtc(timeCulture.UserTimeZone);
            }
            datetime = datetime.AddYears(0 - yearSwitch);

            // The abbreviation is taken after conversion, so it matches daylight saving on that
            // local date.
            string timeZoneType = timeCulture.UserTimeZone.Abbreviation(datetime).Trim();
            if (ignoreTimeZoneDisplay) {
                timeZoneType = string.Empty;
            }

            if (timeCulture.OverrideDateTimeFormatString != string.Empty)
                return string.Format("{0} {1}", datetime.ToString(timeCulture.OverrideDateTimeFormatString), timeZoneType).Trim();
            return string.Format("{0} {1}", datetime.ToString("g", timeCulture.Culture), timeZoneType).Trim();
        }
        if (timeCulture.OverrideDateTimeFormatString != string.Empty)
            return string.Format("{0}", datetime.ToString(timeCulture.OverrideDateTimeFormatString));
        return string.Format("{0}", datetime.ToString("d", timeCulture.Culture));
    }

    public static string ToString_LongDateTime(this DateTime datetime, TimeCultureDto timeCulture) {
        // Unlike the short form, this output is not trimmed, so an empty abbreviation leaves a
        // trailing space.
        if (datetime.Hour > 0 || datetime.Minute > 0 || datetime.Second > 0 || datetime.Millisecond > 0) {
            int yearSwitch = 0;
            if (datetime.Year == 2000) {
                yearSwitch = DateTime.Today.Year - datetime.Year;
            }
            datetime = datetime.AddYears(yearSwitch);  // ensure years are the same. Not sure why we did this.... probably a SQL SERVER conversion issue

            //Convert datetime to time zone specified. Time Zone specified is always UTC
            if (datetime.Kind == DateTimeKind.Unspecified || datetime.Kind == DateTimeKind.Utc) {
                datetime = datetime.ConvertTimeFromUtc(timeCulture.UserTimeZone);
            }
            datetime = datetime.AddYears(0 - yearSwitch);

            string timeZoneType = timeCulture.UserTimeZone.Abbreviation(datetime);

            if (timeCulture.OverrideDateTimeFormatString != string.Empty)
                return string.Format("{0} {1}", datetime.ToString(timeCulture.OverrideDateTimeFormatString), timeZoneType);
            return string.Format("{0} {1}", datetime.ToString("f", timeCulture.Culture), timeZoneType);
        }
        if (timeCulture.OverrideDateTimeFormatString != string.Empty)
            return string.Format("{0}", datetime.ToString(timeCulture.OverrideDateTimeFormatString));
        return string.Format("{0}", datetime.ToString("D", timeCulture.Culture));

    }

    public static string ToString_Time(this DateTime datetime, TimeCultureDto timeCulture) {
        return datetime.ToString_Time(timeCulture, false);
    }

    public static string ToString_Time(this DateTime datetime, TimeCultureDto timeCulture, bool ignoreTimeZoneDisplay) {
        // With no culture, the time is printed as given in the current thread culture, with no
        // zone conversion.
        if (timeCulture == null) {
            return datetime.ToString("t");
        } else {
            int yearSwitch = 0;
            if (datetime.Year == 2000) {
                yearSwitch = DateTime.Today.Year - datetime.Year;
            }
            datetime = datetime.AddYears(yearSwitch);  // ensure years are the same. Not sure why we did this.... probably a SQL SERVER conversion issue

            //Convert datetime to time zone specified. Time Zone specified is always UTC
            if (datetime.Kind == DateTimeKind.Unspecified || datetime.Kind == DateTimeKind.Utc) {
                datetime = datetime.ConvertTimeFromUtc(timeCulture.UserTimeZone);
            }
            datetime = datetime.AddYears(0 - yearSwitch);

            string timeZoneType = timeCulture.UserTimeZone.Abbreviation(datetime);
            if (ignoreTimeZoneDisplay) {
                timeZoneType = string.Empty;
            }

            if (timeCulture.OverrideDateTimeFormatString != string.Empty)
                return string.Format("{0} {1}", datetime.ToString(timeCulture.OverrideDateTimeFormatString), timeZoneType).Trim();
            return string.Format("{0} {1}", datetime.ToString("t", timeCulture.Culture), timeZoneType).Trim();
        }

    }
    #endregion

    /// <summary>
    /// Generates elapsed time since timeUTC and returns string 
    /// (Xd time / Xh time / Xm time / Xs time)
    /// </summary>
    /// <param name="datetimeUTC"></param>
    /// <returns></returns>
    public static string GenerateTimeStamp(this DateTime datetimeUTC) {
        return datetimeUTC.GenerateTimeStamp(null);
    }
    /// <summary>
    /// Generates elapsed time since timeUTC and returns string 
    /// (Xd time / Xh time / Xm time / Xs time)
    /// </summary>
    /// <param name="datetimeUTC"></param>
    /// <returns></returns>
    public static string GenerateTimeStamp(this DateTime datetimeUTC, TimeCultureDto timeCulture) {
        // The gap is always positive, so future times read the same as past ones.
        TimeSpan timeDifference = DateTime.UtcNow.Subtract(datetimeUTC);
        if (datetimeUTC > DateTime.UtcNow) {
            timeDifference = datetimeUTC.Subtract(DateTime.UtcNow);
        }
        return timeDifference.GenerateTimeStamp(datetimeUTC, timeCulture);
    }

    /// <summary>
    /// The span in its largest whole unit: Xd, Xh, Xm or Xs.
    /// </summary>
    public static string GenerateTimeStamp(this TimeSpan timeDifference) {
        if (timeDifference < TimeSpan.Zero) {
            timeDifference = timeDifference.Negate();
        }
        if (timeDifference.TotalDays >= 1) {
            return (int)timeDifference.TotalDays + "d";
        }
        if (timeDifference.TotalHours >= 1) {
            return (int)timeDifference.TotalHours + "h";
        }
        if (timeDifference.TotalMinutes >= 1) {
            return (int)timeDifference.TotalMinutes + "m";
        }
        return (int)timeDifference.TotalSeconds + "s";
    }

    /// <summary>
    /// The span in its largest whole unit followed by the moment shown in the culture: its time
    /// within a day, else its date and time. Without a culture only the span is given.
    /// </summary>
    public static string GenerateTimeStamp(this TimeSpan timeDifference, DateTime datetimeUTC, TimeCultureDto timeCulture) {
        string span = timeDifference.GenerateTimeStamp();
        if (timeCulture == null) {
            return span;
        }
        if (timeDifference.Duration().TotalDays >= 1) {
            return span + " " + datetimeUTC.ToString_SimpleDateTime(timeCulture);
        }
        return span + " " + datetimeUTC.ToString_Time(timeCulture);
    }

    /// <summary>
    /// Rounds the span to the nearest whole number of minutes given.
    /// </summary>
    public static TimeSpan RoundTo(this TimeSpan timeSpan, int minutes) {
        if (minutes <= 0) {
            return timeSpan;
        }
        long step = TimeSpan.FromMinutes(minutes).Ticks;
        return TimeSpan.FromTicks((long)Math.Round((decimal)timeSpan.Ticks / step, MidpointRounding.AwayFromZero) * step);
    }

    public static TimeSpan RoundTo(this TimeSpan timeSpan, TimeRoundToOptions option) {
        return timeSpan.RoundTo((int)option);
    }

    /// <summary>
    /// The zone's short name at that local date (daylight or standard): names of several words give
    /// their initials, "AUS Eastern Standard Time" gives "AEST"; a one-word name (as "AEST") is kept.
    /// </summary>
    public static string Abbreviation(this TimeZoneInfo timeZone, DateTime localDateTime) {
        if (timeZone == null) {
            return string.Empty;
        }
        string name = timeZone.IsDaylightSavingTime(localDateTime) ? timeZone.DaylightName : timeZone.StandardName;
        if (name == null || !name.Trim().Contains(" ")) {
            return (name ?? string.Empty).Trim();
        }
        string result = string.Empty;
        foreach (string word in name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) {
            result += word.Length > 1 && word.ToUpper() == word ? word.Substring(0, 1) : char.ToUpper(word[0]).ToString();
        }
        return result;
    }

    public static bool IsPublicHoliday(this DateTime date, long idClient) {
        return DortaNix.Common.DataAssistance.PublicHolidayHelper.IsPublicHoliday(date, idClient);
    }
}
