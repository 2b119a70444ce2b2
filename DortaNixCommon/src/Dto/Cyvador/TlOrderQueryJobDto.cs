/*
 * Builds a second order query that fetches full details for detail line ids the caller already
 * has, together with several nested sub-queries for related records. Init(sessionId, ids) sets the
 * session, copies the ids into queries.detailLineId and replaces items with a long field list. The
 * detail, ILT, dangerous-goods and charge sub-queries hold the string
 * "customTlorderQuery.detailLineId" in their link field. This string names a field of the outer
 * query rather than a literal id. Some sub-queries raise their page size to 1000, while the outer
 * query keeps 100.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Cyvador
{
    /// <summary>
    /// Init must run before sending; until then the id filter and the items list are both empty.
    /// </summary>
    public class TlOrderQueryJobDto
    {
        public TlOrderQueryJobDto()
        {
            sessionId = string.Empty;
            customTlorderQuery = new TlOrderQueryJobDto2();
        }

        /// <summary>
        /// The ids are ints, so string ids taken from TlOrderQueryDto10 must be parsed before they
        /// are passed here.
        /// </summary>
        public void Init(string sessionId, List<int> detailLineIdList)
        {
            this.sessionId = sessionId;
            customTlorderQuery.Init(detailLineIdList);
        }

        public string sessionId { get; set; }
        public TlOrderQueryJobDto2 customTlorderQuery { get; set; }
    }

    /// <summary>
    /// Outer query node. Its sub-query nodes are created in the constructor with their own field
    /// lists and links, and Init changes only queries and items.
    /// </summary>
    public class TlOrderQueryJobDto2
    {
        public TlOrderQueryJobDto2()
        {
            controls = new TlOrderQueryJobDto3();
            queries = new TlOrderQueryJobDto4();
            // Empty until Init replaces it with the full field list.
            items = new List<string>();
            customTldtlQuery = new TlOrderQueryJobDto3B();
            customTlorderIltQuery = new TlOrderQueryJobDto7();
            customDgTldtlQuery = new TlOrderQueryJobDto9();
            customAchargeTlorderQuery = new TlOrderQueryJobDto10();
            customTraceQuery = new TlOrderQueryJobDto11();
            customNotesQuery = new TlOrderQueryJobDto12();
        }


        public TlOrderQueryJobDto3 controls { get; set; }
        public TlOrderQueryJobDto4 queries { get; set; }
        public List<string> items { get; set; }

        public TlOrderQueryJobDto3B customTldtlQuery { get; set; }
        public TlOrderQueryJobDto7 customTlorderIltQuery { get; set; }
        public TlOrderQueryJobDto9 customDgTldtlQuery { get; set; }
        public TlOrderQueryJobDto10 customAchargeTlorderQuery { get; set; }
        public TlOrderQueryJobDto11 customTraceQuery { get; set; }
        public TlOrderQueryJobDto12 customNotesQuery { get; set; }



        /// <summary>
        /// Fills the id filter first and then assigns a new items list, so each call discards the
        /// previous ids and fields.
        /// </summary>
        internal void Init(List<int> detailLineIdList)
        {
            queries.Init(detailLineIdList);
 
            // Fixed list of order columns to return, which covers status, timing, measurements,
            // user fields and the caller, origin, destination, care-of and pickup contact blocks.
            items = new List<string>() { "detailLineId", "billNumber", "currentStatus", "pickUpBy", "deliverBy", "createdTime", "modifiedTime", "rowTimestamp" , "startZone", "endZone",
                "interfaceStatusF", "siteId", "documentType", "opCode", "approved", "weight", "pieces", "cube", "pallets", "volume", "dangerousGoods", "tempControlled", "cubeWeight", "billTo",
                "traceNo", "billToCode", "billToName", "pickUpByEnd", "deliverByEnd", "user1", "user2", "user3", "user4", "user5", "user6", "user7", "user8", "user9", "user10",
                "careOf", "careOfName", "careOfAddr1", "careOfAddr2", "careOfCity", "careOfProv", "careOfPc", "careOfPhone", "careOfContact", "careOfZone", "careOfEmail", "careOfCell",
                "careOfFax", "webUsername", "careOfPhoneext", "callcaller", "pickupAt", "pickupAtName", "pickupAtAddr1", "pickupAtAddr2", "pickupAtCity", "pickupAtProv", "pickupAtPc", "pickupAtPhone",
                "pickupAtPhoneext", "pickupAtContact", "pickupAtEmail", "pickupAtCell", "pickupAtFax", "pickupAtUnit", "pickupAtZone", "startZoneDesc", "endZoneDesc", "customer", "callname",
                "calladdr1", "calladdr2", "callcity", "callprov", "callpc", "callphone", "callphoneext", "callfax", "callcell", "callcontact", "callemail", "origin", "origname", "origaddr1",
                "origaddr2", "origcity", "origprov", "origpc", "origphone", "origphoneext", "origfax", "origcell", "origcontact", "origemail", "destination", "destname", "destaddr1", "destaddr2",
                "destcity", "destprov", "destpc", "destphone", "destphoneext", "destfax", "destcell", "destcontact", "destemail", "additionalContact", "cname", "caddr1", "caddr2", "ccity", "cprov",
                "cpc", "cphone", "cphoneext", "cfax", "ccell", "ccontact", "cemail", "pickupTerminal", "deliveryTerminal", "isDelivered" };
        }
    }

    /// <summary>
    /// Same defaults as TlOrderQueryDto3: offset 0 and 100 rows.
    /// </summary>
    public class TlOrderQueryJobDto3
    {
        public TlOrderQueryJobDto3()
        {
            logic = 0;
            start = 0;
            num = 100;
        }

        public int logic { get; set; }
        public int start { get; set; }
        public int num { get; set; }
    }

    /// <summary>
    /// Detail-line sub-query that lists its own fields and links orderId to the outer detailLineId
    /// through TlOrderQueryJobDto6.
    /// </summary>
    public class TlOrderQueryJobDto3B
    {
        public TlOrderQueryJobDto3B()
        {
            queries = new TlOrderQueryJobDto6();
            items = new List<string>();
            items.Add("orderId");
            items.Add("sequence");
            items.Add("sortOrder");
            items.Add("rowTimestamp");
            items.Add("commodity");
            items.Add("description");
            items.Add("pieces");
            items.Add("length1");
            items.Add("width");
            items.Add("height");
            items.Add("weight");
            items.Add("cube");
            items.Add("dimWeight");
            items.Add("netWeight");
            items.Add("dangerousGoods");
            items.Add("field2");

            controls = new TlOrderQueryDto3();
            // Overrides the 100 set by the TlOrderQueryDto3 constructor, so this sub-query asks
            // for up to 1000 rows.
            controls.num = 1000;
        }

        public TlOrderQueryDto3 controls { get; set; }
        public TlOrderQueryJobDto6 queries { get; set; }
        public List<string> items { get; set; }
    }

    /// <summary>
    /// Holds the id filter for the outer query.
    /// </summary>
    public class TlOrderQueryJobDto4
    {
        public TlOrderQueryJobDto4()
        {
            detailLineId = new TlOrderQueryJobDto5();
        }

        /// <summary>
        /// Starts a fresh filter on each call, so earlier ids are dropped. Duplicates are kept in
        /// order, an empty list yields an empty filter, and a null list throws
        /// NullReferenceException at the foreach.
        /// </summary>
        public void Init(List<int> detailLineIdList)
        {
            detailLineId = new TlOrderQueryJobDto5();
            foreach (int d  in detailLineIdList)
            {
                detailLineId.value.Add(d);
            }
        }

        public TlOrderQueryJobDto5 detailLineId { get; set; }
    }

    /// <summary>
    /// Integer id list matched exactly; it is empty until Init adds ids.
    /// </summary>
    public class TlOrderQueryJobDto5
    {
        public TlOrderQueryJobDto5()
        {
            value = new List<int>();
            exact = true;
        }

        public List<int> value { get; set; }
        public bool exact { get; set; }
    }

    /// <summary>
    /// Link for the detail-line sub-query.
    /// </summary>
    public class TlOrderQueryJobDto6
    {
        public TlOrderQueryJobDto6()
        {
            // The value is a path string naming the outer query's detailLineId field, not an id
            // value.
            orderId = "customTlorderQuery.detailLineId";
        }

        public string orderId  {get;set;}
    }

    /// <summary>
    /// Sub-query that requests every field through "*" and also raises its page size to 1000.
    /// </summary>
    public class TlOrderQueryJobDto7
    {
        public TlOrderQueryJobDto7()
        {
            queries = new TlOrderQueryJobDto8();
            items = new List<string>();
            items.Add("*");

            controls = new TlOrderQueryDto3();
            controls.num = 1000;
        }

        public TlOrderQueryDto3 controls { get; set; }
        public TlOrderQueryJobDto8 queries { get; set; }
        public List<string> items { get; set; }
    }

    /// <summary>
    /// Link for the "*" sub-query, pointing its detailLineId at the outer query's field.
    /// </summary>
    public class TlOrderQueryJobDto8
    {
        public TlOrderQueryJobDto8()
        {
            detailLineId = "customTlorderQuery.detailLineId";
        }

        public string detailLineId { get; set; }
    }

    /// <summary>
    /// Dangerous-goods sub-query that lists its fields and links orderId to the outer detailLineId.
    /// It has no controls property, so unlike TlOrderQueryJobDto3B and TlOrderQueryJobDto7 it sends
    /// no page size.
    /// </summary>
    public class TlOrderQueryJobDto9
    {
        public TlOrderQueryJobDto9()
        {
            queries = new TlOrderQueryJobDto9B();
            items = new List<string>();
            items.Add("orderId");
            items.Add("sequence");
            items.Add("rowTimestamp");
            items.Add("unNumber");
            items.Add("id");
            items.Add("shippingName");
            items.Add("class");
            items.Add("subsidiaryClass");
            items.Add("compatibilityGroup");
            items.Add("packingGroup");
            items.Add("volume");
            items.Add("volumeUnits");
            items.Add("mass");
            items.Add("massUnits");
            items.Add("explosivesQuantity");
            items.Add("explosivesUnits");
            items.Add("containers");
            items.Add("controlTemp");
            items.Add("emergencyTemp");
            items.Add("marinePollutant");
            items.Add("rq");
            items.Add("marinePollutantPrnt");
            items.Add("limitedQuantity");
            items.Add("inhalationHazard");
            items.Add("inhHzrdZoneType");
            items.Add("actualName");
        }

        public TlOrderQueryJobDto9B queries { get; set; }

        public List<string> items { get; set; }
    }

    public class TlOrderQueryJobDto9B
    {
        public TlOrderQueryJobDto9B()
        {
            orderId = "customTlorderQuery.detailLineId";
        }

        public string orderId { get; set; }
    }

    /// <summary>
    /// Exact-match filter with the two values "B" and "3".
    /// </summary>
    public class TlOrderQueryJobDto9C
    {
        public TlOrderQueryJobDto9C()
        {
            value = new List<string>();
            value.Add(@"B");
            value.Add(@"3");
            exact = true;
        }

        public List<string> value { get; set; }
        public bool exact { get; set; }
    }

    /// <summary>
    /// Charge sub-query with its field list. Like TlOrderQueryJobDto9, it has no controls property.
    /// </summary>
    public class TlOrderQueryJobDto10
    {
        public TlOrderQueryJobDto10()
        {
            queries = new TlOrderQueryJobDto10B();
            items = new List<string>();
            items.Add("actId");
            items.Add("detailLineId");
            items.Add("requestedCode");
            items.Add("acodeId");
            items.Add("rowTimestamp");
            items.Add("quantity");
        }

        public TlOrderQueryJobDto10B queries { get; set; }

        public List<string> items { get; set; }
    }

    /// <summary>
    /// Links the charge rows to the outer detailLineId and restricts requestedCode to a fixed code
    /// list.
    /// </summary>
    public class TlOrderQueryJobDto10B
    {
        public TlOrderQueryJobDto10B()
        {
            detailLineId = "customTlorderQuery.detailLineId";
            requestedCode = new TlOrderQueryJobDto10C();
        }

        public string detailLineId { get; set; }
        public TlOrderQueryJobDto10C requestedCode { get; set; }
    }

    /// <summary>
    /// Fixed list of 22 codes, stored as strings and matched exactly.
    /// </summary>
    public class TlOrderQueryJobDto10C
    {
        public TlOrderQueryJobDto10C()
        {
            value = new List<string>();
            value.Add(@"33");
            value.Add(@"70");
            value.Add(@"71");
            value.Add(@"77");
            value.Add(@"78");
            value.Add(@"112");
            value.Add(@"116");
            value.Add(@"252");
            value.Add(@"468");
            value.Add(@"470");
            value.Add(@"471");
            value.Add(@"886");
            value.Add(@"893");
            value.Add(@"953");
            value.Add(@"959");
            value.Add(@"964");
            value.Add(@"966");
            value.Add(@"967");
            value.Add(@"968");
            value.Add(@"976");
            value.Add(@"1138");
            value.Add(@"1143");

            exact = true;
        }

        public List<string> value { get; set; }
        public bool exact { get; set; }
    }
}
