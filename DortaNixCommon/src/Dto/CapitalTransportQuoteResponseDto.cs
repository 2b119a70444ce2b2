/*
 * A quote reply in three levels: a status code and description at the top, a list of offered
 * services, and a nested cost breakdown for each service. Constructors create the list and each
 * cost object, so a new reply has zero services but no null members to guard against. Prices are
 * held as strings, so any arithmetic needs parsing first.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class CapitalTransportQuoteResponseDto
    {
        public CapitalTransportQuoteResponseDto()
        {
            this.StatusCode = 0;
            this.StatusDescription = string.Empty;
            this.QuoteService = new List<CapitalTransportQuoteResponseDto2>();
        }

        public int StatusCode
        {
            get;
            set;
        }

        public string StatusDescription
        {
            get;
            set;
        }

        public List<CapitalTransportQuoteResponseDto2> QuoteService
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One offered service: its code, its description, pickup and delivery ETAs as text, and its
    /// FreightCost.
    /// </summary>
    public class CapitalTransportQuoteResponseDto2
    {
        public CapitalTransportQuoteResponseDto2()
        {
            this.ServiceCode = string.Empty;
            this.Description = string.Empty;
            this.PickupEta = string.Empty;
            this.DeliveryEta = string.Empty;
            this.FreightCost = new CapitalTransportQuoteResponseDto3();
        }

        public string ServiceCode
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string PickupEta
        {
            get;
            set;
        }

        public string DeliveryEta
        {
            get;
            set;
        }

        public CapitalTransportQuoteResponseDto3 FreightCost
        {
            get;
            set;
        }
    }

    /// <summary>
    /// A price split into the amount before GST, the GST, and the total. The three amounts are
    /// separate strings, so the total is whatever the sender supplied.
    /// </summary>
    public class CapitalTransportQuoteResponseDto3
    {
        public CapitalTransportQuoteResponseDto3()
        {
            this.JobPriceExGst = string.Empty;
            this.Gst = string.Empty;
            this.JobTotalPrice = string.Empty;
        }

        public string JobPriceExGst
        {
            get;
            set;
        }

        public string Gst
        {
            get;
            set;
        }

        public string JobTotalPrice
        {
            get;
            set;
        }
    }
}
