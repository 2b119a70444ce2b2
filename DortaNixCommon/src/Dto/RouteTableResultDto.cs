/*
 * Carries expected first-scan and delivery times, a minimum delivery time and display text; each
 * DateTime defaults to DateTime.Now in local time, read in separate calls, so the defaults may
 * differ by a few ticks.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class RouteTableResultDto
    {
        public RouteTableResultDto()
        {
            ExpectedDeliveryDateTime = DateTime.Now;
            ExpectedFirstScanDateTime = DateTime.Now;
            TransitTimeDisplayText = string.Empty;
            ExpectedDeliveryDateTimeMin = DateTime.Now; 
        }

        public DateTime ExpectedDeliveryDateTime { get; set; }

        public DateTime ExpectedDeliveryDateTimeMin { get; set; }
        public DateTime ExpectedFirstScanDateTime { get; set; }
        public string TransitTimeDisplayText { get; set; }
    }
}
