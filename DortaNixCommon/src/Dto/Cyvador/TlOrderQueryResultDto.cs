/*
 * Shapes an order-query response: a session id plus a node that echoes the paging controls and
 * filters and returns a list of items, a description and counts. Every list, string and number
 * starts as empty or zero.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Cyvador
{
    /// <summary>
    /// One result row, holding only detailLineId as a string; this matches the single field that
    /// TlOrderQueryDto2 requests by default.
    /// </summary>
    public class TlOrderQueryDto10
    {
        public TlOrderQueryDto10()
        {
            detailLineId = string.Empty;
        }

        public string detailLineId { get; set; }


    }

    public class TlOrderQueryResultDto
    {
        public TlOrderQueryResultDto()
        {
            sessionId = string.Empty;
            customTlorderQuery = new TlOrderQueryResultDto2();
        }
        public string sessionId { get; set; }
        public TlOrderQueryResultDto2 customTlorderQuery {get; set;}
    }

    /// <summary>
    /// controls and queries reuse the request types, so the response can carry the same paging and
    /// filter shape back.
    /// </summary>
    public class TlOrderQueryResultDto2
    {
        public TlOrderQueryResultDto2()
        {
            items = new List<TlOrderQueryDto10>();
            description = string.Empty;
            count = 0;
            totalCount = 0;
            startIndex = 0;

            controls = new TlOrderQueryDto3();
            queries = new TlOrderQueryDto4();
        }

        public TlOrderQueryDto3 controls { get; set; }
        public TlOrderQueryDto4 queries { get; set; }

        public List<TlOrderQueryDto10> items { get; set; }
        public string description {get; set;}
        /// <summary>
        /// count, totalCount and startIndex all start at 0, so a zero means either no rows or no
        /// value supplied.
        /// </summary>
        public int count {get; set;}
        public int totalCount {get; set;}
        public int startIndex {get; set;}
    }
}
