/*
 * Builds a request in two parts. The queries part holds detailNumber, set to the path string
 * customTlorderQuery.detailLineId, and traceType, a string filter with exact and exclusive flags.
 * The items part lists field names. The six names in items match the six properties of
 * TlOrderQueryJobResult8B one for one.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Cyvador
{
    public class TlOrderQueryJobDto11
    {
        public TlOrderQueryJobDto11()
        {
            queries = new TlOrderQueryJobDto11B();
            items = new List<string>();
            items.Add("traceId");
            items.Add("detailNumber");
            items.Add("traceType");
            items.Add("desc");
            items.Add("traceNumber");
            items.Add("rowTimestamp"); 
        }
        public TlOrderQueryJobDto11B queries { get; set; }
        public List<string> items { get; set; }
    }
    public class TlOrderQueryJobDto11B
    {
        public TlOrderQueryJobDto11B()
        {
            detailNumber = "customTlorderQuery.detailLineId";
            traceType = new TlOrderQueryJobDto11C();
        }
        public string detailNumber { get; set; }
        public TlOrderQueryJobDto11C traceType { get; set; }
    }

    public class TlOrderQueryJobDto11C
    {
        public TlOrderQueryJobDto11C()
        {
            value = new List<string>();
            // Three entries, each beginning with <>, fill the list before any caller can set or
            // replace it.
            value.Add("<>X");
            value.Add("<>F");
            value.Add("<>Z");
            exact = true;
            exclusive = true; 
        }
        public List<string> value { get; set; }
        public bool exact { get; set; }
        public bool exclusive { get; set; }
    }
}
