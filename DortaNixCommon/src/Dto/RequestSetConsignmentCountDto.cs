/*
 * Carries a consignment count with its moment as DateTime ticks; Date defaults to
 * DateTime.UtcNow.Ticks, so new DateTime(Date, DateTimeKind.Utc) restores it.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class RequestSetConsignmentCountDto
    {
        public RequestSetConsignmentCountDto()
        {
            Date = DateTime.UtcNow.Ticks;
            Count = 0;
        }

        public long Date { get; set; }

        public int Count { get; set; }
    }
}
