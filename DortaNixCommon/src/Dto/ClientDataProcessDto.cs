/*
 * Parameters for a client data processing run: a date range, zone ids, price-compare options and
 * an extra id. Both dates start at the same UTC moment, so the range has zero length until a
 * caller widens it.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class ClientDataProcessDto
    {
        public ClientDataProcessDto()
        {
            this.FromDate = DateTime.UtcNow;
            this.ToDate = DateTime.UtcNow;
            this.IdZones = new List<long>();
            this.PriceCompareRateCardForce = string.Empty;
            this.PriceCompareReportEmail = string.Empty;
            this.ExtraId = 0;
        }

        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public List<long> IdZones { get; set; }
        public string PriceCompareRateCardForce { get; set; }
        public string PriceCompareReportEmail { get; set; }
        public long ExtraId { get; set; }
    }
}
