using System;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;

namespace DortaNix.Common.DataAssistance.Report.Dto
{
    /// <summary>
    ///     Base class for the query generation
    /// </summary>
    public class QueryGenerateBaseDto
    {

        /// <summary>
        /// The defaults give an unrestricted query for today only. The client Id is 0, both limit
        /// lists are empty, and both range ends are DateTime.Today, which is local midnight.
        /// </summary>
        public QueryGenerateBaseDto()
        {

            IdClient = 0;
            // The lists are created here so callers can call Add without first checking for null.
            LimitCustomerIdClient = new List<long>();
            LimitAgentIdClient = new List<long>();


            DateRangeFrom = DateTime.Today;
            DateRangeTo = DateTime.Today;

            IdSearchQueries = 0;

            InlineFilterSql = string.Empty;

            SortField = string.Empty;

            // SortDir takes the enum's default (zero) member, and SortField starts empty.
            SortDir = default(esOrderByDirection);

            DateStartsDayCount = 0;

            DateEndsDayCount = 0;

            // A null TimeZone leaves the choice of zone to the code that builds the query.
            TimeZone = null;

        }

        public TimeZoneInfo TimeZone { get; set; }

        public int DateStartsDayCount { get; set; }

        public int DateEndsDayCount { get; set; }

        /// <summary>
        /// The login user's login ClientID
        /// </summary>
        public long IdClient { get; set; }

        /// <summary>
        /// Usually client will be the client of the user that is logged in, but maybe the user has limited access to a 
        /// few customers, in which case this list is the list of customers this data should be limited too
        /// </summary>
        public List<long> LimitCustomerIdClient { get; set; }


        public List<long> LimitAgentIdClient { get; set; }

        public long IdSearchQueries { get; set; }

        public DateTime DateRangeFrom { get; set; }

        public DateTime DateRangeTo { get; set; }

        public string InlineFilterSql { get; set; }


        public esOrderByDirection SortDir { get; set; }
        public string SortField { get; set; }

    }
}
