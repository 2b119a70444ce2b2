/*
 * Holds a date range whose ends both default to today's local date at midnight.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class DateRangeDto
    {
        public DateRangeDto()
        {
            From = DateTime.Today;
            To = DateTime.Today;
        }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }
}
