/*
 * Holds a date in one of three forms, and GetValue turns it into a DateTime by trying them in
 * order. First come positive androidTicks, read as milliseconds after the Unix epoch in UTC, so
 * 1000 gives one second past it. Next is a DateTime passed to the constructor, and last the
 * separate parts with a zero-based month. JSON carries only the ticks and parts, because date and
 * setViaMillisec are ignored.
 */
using Newtonsoft.Json;
using System;

namespace DortaNix.Common.Dto.Mobile
{
    // This is a customised version of the DateDto from the mobile side
    public class DateDto
    {
        static readonly DateTime UnixEpoch =
            new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public DateDto()
        {
            year = 2010;
            month = 1;
            day = 1;
            hour = 9;
            min = 0;
            sec = 0;
            androidTicks = 0;
            setViaMillisec = false;
        }

        /// <summary>
        /// The separate parts keep the month as 0 to 11, as GetValue expects. GetValue returns date directly, so the
        /// month shift does not apply here.
        /// </summary>
        public DateDto(DateTime date)
        {
            year = date.Year;
            month = date.Month - 1;
            day = date.Day;
            hour = date.Hour;
            min = date.Minute;
            sec = date.Second;
            androidTicks = 0;
            setViaMillisec = true;
            this.date = date;
        }

        public long androidTicks;
        public int year;
        public int month;
        public int day;
        public int hour;
        public int min;
        public int sec;
        [JsonIgnore]
        public bool setViaMillisec;
        [JsonIgnore]
        public DateTime date = DateTime.MinValue;

        public DateTime GetValue()
        {
            DateTime rtnVal;

            try
            {
                if (androidTicks > 0)
                {
                    setViaMillisec = true;
                    rtnVal = UnixEpoch;
                    rtnVal = rtnVal.AddMilliseconds(androidTicks);
                    return rtnVal;
                }

                // DateTime.MinValue counts as unset here, so new DateDto(DateTime.MinValue) falls
                // through to the parts and yields year 1, January, day 1, midnight UTC.
                if (date != DateTime.MinValue)
                {
                    setViaMillisec = true;
                    rtnVal = date;
                    return rtnVal;
                }

                // Shifts the zero-based month, so 11 gives December. The check below holds 12 at
                // December rather than letting it fail.
                var dtMonth = month + 1;

                if (dtMonth > 12)
                {
                    dtMonth--;
                }

                rtnVal = new DateTime(year, dtMonth, day, hour, min, sec, DateTimeKind.Utc);
            }
            catch (Exception ex)
            {
                // Impossible parts, such as day 30 with month 1 (February), end up here; the
                // current UTC time is returned in their place.
                ex.Log($"{year}-{month}-{day}-{hour}-{min}-{sec}");
                return DateTime.UtcNow;
            }

            return rtnVal;
        }


    }
}
