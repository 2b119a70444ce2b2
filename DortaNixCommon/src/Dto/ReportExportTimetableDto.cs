/*
 * Holds a weekly or monthly schedule and works out the next moment a report export should run.
 * GetNextRunTime first gets a candidate from the weekday flags, the up to four minute-of-day slots
 * and either DayofMonth or WeekofMonth. When public holidays are excluded, it then moves the
 * candidate forward day by day. DateTime.MinValue means no run could be found.
 */
using System;
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.Dto;

/// <summary>
///     TIMETABLE class for scheduled report export
/// </summary>
[Serializable]
public class ReportExportTimetableDto
{
    /// <summary>
    ///     TIMETABLE class for scheduled report export
    /// </summary>
    public ReportExportTimetableDto()
    {
        // Defaults run on every day except Sunday and skip public holidays. All time slots start
        // unset, and the trigger is period based every two minutes.
        SunAct = false;
        MonAct = true;
        TuesAct = true;
        WedAct = true;
        ThurAct = true;
        FriAct = true;
        SatAct = true;
        ExclPublicHol = true;
        // Minus one marks a slot as unset; a set slot is minutes after midnight.
        TimeofDayMins1 = -1;
        TimeofDayMins2 = -1;
        TimeofDayMins3 = -1;
        TimeofDayMins4 = -1;
        DayofMonth = 0;
        WeekofMonth = 0;

        TriggerIsPeriodBased = true;
        TriggerPeriodMins = 2;
    }

    #region Properties

    public int TriggerPeriodMins { get; set; }
    public bool TriggerIsPeriodBased { get; set; }
    public bool SunAct { get; set; }
    public bool MonAct { get; set; }
    public bool TuesAct { get; set; }
    public bool WedAct { get; set; }
    public bool ThurAct { get; set; }
    public bool FriAct { get; set; }
    public bool SatAct { get; set; }

    public double TimeofDayMins1 { get; set; }

    public double TimeofDayMins2 { get; set; }

    public double TimeofDayMins3 { get; set; }
    public double TimeofDayMins4 { get; set; }

    /// <summary>
    ///     to cater for 29th, 30th, 31st of the month may or may not exists.
    /// </summary>
    public int DayofMonth { get; set; }

    public int WeekofMonth { get; set; }

    public bool ExclPublicHol { get; set; }

    #endregion

    #region Methods

    /// <summary>
    ///     Next datetime that this TIMETABLE focus on.
    /// </summary>
    /// <returns></returns>
    public DateTime GetNextRunTime(DateTime clientDateTime, long idClient)
    {
        // A MinValue result means no schedule slot was found, and it is returned without any
        // holiday handling.
        var result = GetnextRunTimePrePublicHoliday(clientDateTime);
        if (result == DateTime.MinValue)
        {
            return result;
        }

        if (ExclPublicHol)
        {
            // Whole days are added, so the time of day stays the same; days reached this way are
            // not rechecked against the weekday flags.
            while (PublicHolidayHelper.IsPublicHoliday(result, idClient) || result < clientDateTime)
            {
                result = result.AddDays(1);
            }
        }

        return result;
    }

    /// <summary>
    ///     Next datetime that this TIMETABLE focus on without concerning with Public Holidays.
    /// </summary>
    /// <returns></returns>
    private DateTime GetnextRunTimePrePublicHoliday(DateTime clientDateTime)
    {
        // If no slot is set, slot one becomes midnight. This changes the instance, so the change
        // persists after the call.
        if (TimeofDayMins1 < 0 && TimeofDayMins2 < 0 && TimeofDayMins3 < 0 && TimeofDayMins4 < 0)
        {
            TimeofDayMins1 = 0;
        }

        var nextDateTime = clientDateTime.Date;

        // DayofMonth mode runs once a month at slot one.
        if (DayofMonth > 0)
        {
            // The current UTC day of the month decides whether to start from next month. The check
            // below moves on another month if the result is still before clientDateTime.
            if (DayofMonth < DateTime.UtcNow.Day)
            {
                nextDateTime = nextDateTime.AddMonths(1);
            }

            // Stepping back by the day number lands on the last day of the previous month, so
            // adding DayofMonth reaches that day. In a 30-day month, DayofMonth 31 lands on the
            // first of the following month.
            nextDateTime = nextDateTime.AddDays(0 - nextDateTime.Day); //minus tilll day=0
            nextDateTime = nextDateTime.AddDays(DayofMonth);
            nextDateTime = nextDateTime.AddMinutes(TimeofDayMins1);

            if (nextDateTime < clientDateTime)
            {
                // The recursive call passes a date that includes a time, but the recursion starts
                // again from its date part.
                return GetnextRunTimePrePublicHoliday(nextDateTime.AddMonths(1));
            }

            return nextDateTime;
        }

        if (WeekofMonth > 0)
        {
            nextDateTime = nextDateTime.AddDays(0 - nextDateTime.Day); //minus tilll day=0
            // For WeekofMonth 2 the search begins one week after the previous month's last day, so
            // the first day checked is the 8th.
            var adder = (WeekofMonth - 1) * 7;
            nextDateTime = nextDateTime.AddDays(adder); 

            // Up to eight days are checked, and the first allowed weekday whose slot-one time is
            // after clientDateTime is taken. If none qualifies, the date is left eight days on at
            // midnight, and the check below decides whether to try the next month.
            for (var dayCount = 8; dayCount > 0; dayCount--)
            {
                nextDateTime = nextDateTime.AddDays(1); //add today day and continue.
                if (IsPossibleDayToRun(nextDateTime) && nextDateTime.AddMinutes(TimeofDayMins1) > clientDateTime)
                {
                    nextDateTime = nextDateTime.AddMinutes(TimeofDayMins1);
                    break;
                }
            }

            if (nextDateTime < clientDateTime)
            {
                return GetnextRunTimePrePublicHoliday(nextDateTime.AddMonths(1));
            }

            return nextDateTime;
        }
        else
        {
            // Daily mode checks today and the next seven days, taking the first allowed weekday
            // with a set slot later than clientDateTime.
            var dayCount = 8;
            nextDateTime = nextDateTime.AddDays(-1); //minus a day so today is checked too
            for (; dayCount > 0; dayCount--)
            {
                nextDateTime = nextDateTime.AddDays(1); //add today day and continue.

                if (IsPossibleDayToRun(nextDateTime))
                {
                    // Slots are tried in order one to four, not by time, so the first matching
                    // slot in that order wins.
                    if (TimeofDayMins1 > -1 && nextDateTime.AddMinutes(TimeofDayMins1) > clientDateTime)
                    {
                        return nextDateTime.AddMinutes(TimeofDayMins1);
                    }

                    if (TimeofDayMins2 > -1 && nextDateTime.AddMinutes(TimeofDayMins2) > clientDateTime)
                    {
                        return nextDateTime.AddMinutes(TimeofDayMins2);
                    }

                    if (TimeofDayMins3 > -1 && nextDateTime.AddMinutes(TimeofDayMins3) > clientDateTime)
                    {
                        return nextDateTime.AddMinutes(TimeofDayMins3);
                    }

                    if (TimeofDayMins4 > -1 && nextDateTime.AddMinutes(TimeofDayMins4) > clientDateTime)
                    {
                        return nextDateTime.AddMinutes(TimeofDayMins4);
                    }
                }
            }
        }

        //no next operation
        return DateTime.MinValue;
    }

    /// <summary>
    ///     judge whether this date can pass or not
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    private bool IsPossibleDayToRun(DateTime date)
    {
        // Maps the day of the week to its flag; the default case returns false.
        switch (date.DayOfWeek)
        {
            case DayOfWeek.Saturday:
                return SatAct;

            case DayOfWeek.Sunday:
                return SunAct;

            case DayOfWeek.Monday:
                return MonAct;

            case DayOfWeek.Tuesday:
                return TuesAct;

            case DayOfWeek.Wednesday:
                return WedAct;

            case DayOfWeek.Thursday:
                return ThurAct;

            case DayOfWeek.Friday:
                return FriAct;

            default:
                return false;
        }
    }

    #endregion
}
