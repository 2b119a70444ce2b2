/*
 * A single latitude and longitude pair as decimals, both zero by default.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class PolygonMapPathDto
    {
        public PolygonMapPathDto()
        {
            lat = 0;
            lng = 0;
        }

        public Decimal lat { get; set; }

        public Decimal lng { get; set; }
    }
}
