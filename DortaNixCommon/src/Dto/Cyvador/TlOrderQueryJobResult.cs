/*
 * Models a nested response. The root carries sessionId and customTlorderQuery, which holds paging
 * controls, a detailLineId filter and a list of TlOrderQueryJobResult4 rows. Each row carries flat
 * order fields plus six nested sub-results. Every sub-result class repeats one shape: a queries
 * object, an items list, description, count, totalCount and startIndex. The queries members are
 * typed with the request classes TlOrderQueryJobDto8, Dto9B, Dto10B, Dto11B and Dto12B.
 * Constructors fill most members, so a fresh object can be read without null checks. Property
 * names serve as the JSON keys, as the single JsonProperty rename shows.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Cyvador
{
    /// <summary>
    /// Root object. sessionId starts as an empty string and customTlorderQuery as an empty result,
    /// so both are non-null before any data is read into them.
    /// </summary>
    public class TlOrderQueryJobResult
    {
        public TlOrderQueryJobResult()
        {
            sessionId = String.Empty;
            customTlorderQuery = new TlOrderQueryJobResult2();
        }
        public string sessionId { get; set; }
        public TlOrderQueryJobResult2 customTlorderQuery { get; set; }
    }
    /// <summary>
    /// Page-level result. controls and queries describe the request, and items holds one
    /// TlOrderQueryJobResult4 per order.
    /// </summary>
    public class TlOrderQueryJobResult2
    {
        public TlOrderQueryJobResult2()
        {
            controls = new TlOrderQueryJobResult3();
            queries = new TlOrderQueryJobResult3B();
            // Only the three object members are created here. The six string members below and
            // description stay null until assigned.
            items = new List<TlOrderQueryJobResult4>();
        }
        public TlOrderQueryJobResult3 controls { get; set; }
        public TlOrderQueryJobResult3B queries { get; set; }
        public List<TlOrderQueryJobResult4> items { get; set; }
        /// <summary>
        /// At this level the six custom*Query members are plain strings. Each
        /// TlOrderQueryJobResult4 row uses the same names for nested result objects, so mapping
        /// code for one level cannot reuse the other level's types.
        /// </summary>
        public string customTldtlQuery { get; set; }
        public string customTlorderIltQuery { get; set; }
        public string customDgTldtlQuery { get; set; }
        public string customAchargeTlorderQuery { get; set; }
        public string customTraceQuery { get; set; }
        public string customNotesQuery { get; set; }
        public string description { get; set; }
        /// <summary>
        /// count, totalCount and startIndex get no value in the constructor and so start at 0. They
        /// are independent properties, and this class derives none of them from another.
        /// </summary>
        public int count { get; set; }
        public int totalCount { get; set; }
        public int startIndex { get; set; }
    }

    /// <summary>
    /// Paging controls with defaults logic 0, start 0 and num 100. A caller that sets nothing keeps
    /// these values.
    /// </summary>
    public class TlOrderQueryJobResult3
    {
        public TlOrderQueryJobResult3()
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
    /// Filter wrapper whose only member, detailLineId, is created empty in the constructor.
    /// </summary>
    public class TlOrderQueryJobResult3B
    {
        public TlOrderQueryJobResult3B()
        {
            detailLineId = new TlOrderQueryJobResult3C();
        }
        public TlOrderQueryJobResult3C detailLineId { get; set; }
    }

    /// <summary>
    /// Integer counterpart of the string filters in the request classes: value starts as an empty
    /// List&lt;int&gt; and exact as true.
    /// </summary>
    public class TlOrderQueryJobResult3C
    {
        public TlOrderQueryJobResult3C()
        {
            value = new List<int>();
            exact = true;
        }
        /// <summary>
        /// With Newtonsoft's default settings an existing list is filled rather than replaced, so
        /// ids read from JSON are added to the list made in the constructor.
        /// </summary>
        public List<int> value { get; set; }
        public bool exact { get; set; }
    }

    /// <summary>
    /// One order row. Scalar fields come first, then six nested sub-results.
    /// </summary>
    public class TlOrderQueryJobResult4
    {
        public TlOrderQueryJobResult4()
        {
            // The constructor gives the strings empty values, the numbers zero and each nested
            // result a fresh object, so reading a member of a newly built row does not yield null.
            detailLineId = 0;
            billNumber = String.Empty;
            currentStatus = String.Empty;
            pickUpBy = String.Empty;
            deliverBy = String.Empty;
            createdTime = String.Empty;
            modifiedTime = String.Empty;
            rowTimestamp = String.Empty;
            startZone = String.Empty;
            endZone = String.Empty;
            // Besides detailLineId, interfaceStatusF is the only int field in this class.
            interfaceStatusF = 0;
            siteId = String.Empty;
            documentType = String.Empty;
            opCode = String.Empty;
            approved = String.Empty;
            // These quantities are decimals, so fractional pieces or pallets can be held.
            // TlOrderQueryJobResult6B stores pieces as an int instead.
            weight = 0.0M;
            pieces = 0.0M;
            cube = 0.0M;
            pallets = 0.0M;
            volume = 0.0M;
            dangerousGoods = String.Empty;
            tempControlled = String.Empty;
            cubeWeight = 0.0M;
            billTo = String.Empty;
            traceNo = String.Empty;
            billToCode = String.Empty;
            billToName = String.Empty;
            pickUpByEnd = String.Empty;
            deliverByEnd = String.Empty;
            user1 = String.Empty;
            user2 = String.Empty;
            user3 = String.Empty;
            user4 = String.Empty;
            user5 = String.Empty;
            user6 = String.Empty;
            user7 = String.Empty;
            user8 = String.Empty;
            user9 = String.Empty;
            user10 = String.Empty;
            careOf = String.Empty;
            careOfName = String.Empty;
            careOfAddr1 = String.Empty;
            careOfAddr2 = String.Empty;
            careOfCity = String.Empty;
            careOfProv = String.Empty;
            careOfPc = String.Empty;
            careOfPhone = String.Empty;
            careOfContact = String.Empty;
            careOfZone = String.Empty;
            careOfEmail = String.Empty;
            careOfCell = String.Empty;
            careOfFax = String.Empty;
            webUsername = String.Empty;
            careOfPhoneext = String.Empty;
            callcaller = String.Empty;
            pickupAt = String.Empty;
            pickupAtName = String.Empty;
            pickupAtAddr1 = String.Empty;
            pickupAtAddr2 = String.Empty;
            pickupAtCity = String.Empty;
            pickupAtProv = String.Empty;
            pickupAtPc = String.Empty;
            pickupAtPhone = String.Empty;
            pickupAtPhoneext = String.Empty;
            pickupAtContact = String.Empty;
            pickupAtEmail = String.Empty;
            pickupAtCell = String.Empty;
            pickupAtFax = String.Empty;
            pickupAtUnit = String.Empty;
            pickupAtZone = String.Empty;
            startZoneDesc = String.Empty;
            endZoneDesc = String.Empty;
            customer = String.Empty;
            callname = String.Empty;
            calladdr1 = String.Empty;
            calladdr2 = String.Empty;
            callcity = String.Empty;
            callprov = String.Empty;
            callpc = String.Empty;
            callphone = String.Empty;
            callphoneext = String.Empty;
            callfax = String.Empty;
            callcell = String.Empty;
            callcontact = String.Empty;
            callemail = String.Empty;
            origin = String.Empty;
            origname = String.Empty;
            origaddr1 = String.Empty;
            origaddr2 = String.Empty;
            origcity = String.Empty;
            origprov = String.Empty;
            origpc = String.Empty;
            origphone = String.Empty;
            origphoneext = String.Empty;
            origfax = String.Empty;
            origcell = String.Empty;
            origcontact = String.Empty;
            origemail = String.Empty;
            destination = String.Empty;
            destname = String.Empty;
            destaddr1 = String.Empty;
            destaddr2 = String.Empty;
            destcity = String.Empty;
            destprov = String.Empty;
            destpc = String.Empty;
            destphone = String.Empty;
            destphoneext = String.Empty;
            destfax = String.Empty;
            destcell = String.Empty;
            destcontact = String.Empty;
            destemail = String.Empty;
            additionalContact = String.Empty;
            cname = String.Empty;
            caddr1 = String.Empty;
            caddr2 = String.Empty;
            ccity = String.Empty;
            cprov = String.Empty;
            cpc = String.Empty;
            cphone = String.Empty;
            cphoneext = String.Empty;
            cfax = String.Empty;
            ccell = String.Empty;
            ccontact = String.Empty;
            cemail = String.Empty;
            pickupTerminal = String.Empty;
            deliveryTerminal = String.Empty;
            isDelivered = String.Empty;
            // Each queries member defaults to a different request type: Dto9B for
            // customDgTldtlQuery and customTldtlQuery, Dto10B for customAchargeTlorderQuery,
            // Dto11B for customTraceQuery, Dto12B for customNotesQuery and Dto8 for
            // customTlorderIltQuery.
            customDgTldtlQuery = new TlOrderQueryJobResult5();
            customTldtlQuery = new TlOrderQueryJobResult6();
            customAchargeTlorderQuery = new TlOrderQueryJobResult7();
            customTraceQuery = new TlOrderQueryJobResult8();
            customNotesQuery = new TlOrderQueryJobResult9();
            customTlorderIltQuery = new TlOrderQueryJobResult10();
        }
        /// <summary>
        /// Declared as int, so ids outside the Int32 range cannot be held here.
        /// </summary>
        public int detailLineId { get; set; }
        public string billNumber { get; set; }
        public string currentStatus { get; set; }
        /// <summary>
        /// Times such as pickUpBy, createdTime and rowTimestamp are kept as strings, so no parsing
        /// or time-zone conversion happens in this class.
        /// </summary>
        public string pickUpBy { get; set; }
        public string deliverBy { get; set; }
        public string createdTime { get; set; }
        public string modifiedTime { get; set; }
        public string rowTimestamp { get; set; }
        public string startZone { get; set; }
        public string endZone { get; set; }
        public int interfaceStatusF { get; set; }
        public string siteId { get; set; }
        public string documentType { get; set; }
        public string opCode { get; set; }
        public string approved { get; set; }
        public decimal weight { get; set; }
        public decimal pieces { get; set; }
        public decimal cube { get; set; }
        public decimal pallets { get; set; }
        public decimal volume { get; set; }
        public string dangerousGoods { get; set; }
        public string tempControlled { get; set; }
        public decimal cubeWeight { get; set; }
        public string billTo { get; set; }
        public string traceNo { get; set; }
        public string billToCode { get; set; }
        public string billToName { get; set; }
        public string pickUpByEnd { get; set; }
        public string deliverByEnd { get; set; }
        /// <summary>
        /// user1 through user10 are ten separate string properties, each starting empty.
        /// </summary>
        public string user1 { get; set; }
        public string user2 { get; set; }
        public string user3 { get; set; }
        public string user4 { get; set; }
        public string user5 { get; set; }
        public string user6 { get; set; }
        public string user7 { get; set; }
        public string user8 { get; set; }
        public string user9 { get; set; }
        public string user10 { get; set; }
        /// <summary>
        /// The address blocks that follow use the prefixes careOf, pickupAt, call, orig, dest and
        /// c. They repeat similar name, address, phone and contact fields with differing casing and
        /// suffixes, so map each one by its exact property name.
        /// </summary>
        public string careOf { get; set; }
        public string careOfName { get; set; }
        public string careOfAddr1 { get; set; }
        public string careOfAddr2 { get; set; }
        public string careOfCity { get; set; }
        public string careOfProv { get; set; }
        public string careOfPc { get; set; }
        public string careOfPhone { get; set; }
        public string careOfContact { get; set; }
        public string careOfZone { get; set; }
        public string careOfEmail { get; set; }
        public string careOfCell { get; set; }
        public string careOfFax { get; set; }
        public string webUsername { get; set; }
        public string careOfPhoneext { get; set; }
        public string callcaller { get; set; }
        public string pickupAt { get; set; }
        public string pickupAtName { get; set; }
        public string pickupAtAddr1 { get; set; }
        public string pickupAtAddr2 { get; set; }
        public string pickupAtCity { get; set; }
        public string pickupAtProv { get; set; }
        public string pickupAtPc { get; set; }
        public string pickupAtPhone { get; set; }
        public string pickupAtPhoneext { get; set; }
        public string pickupAtContact { get; set; }
        public string pickupAtEmail { get; set; }
        public string pickupAtCell { get; set; }
        public string pickupAtFax { get; set; }
        public string pickupAtUnit { get; set; }
        public string pickupAtZone { get; set; }
        public string startZoneDesc { get; set; }
        public string endZoneDesc { get; set; }
        public string customer { get; set; }
        public string callname { get; set; }
        public string calladdr1 { get; set; }
        public string calladdr2 { get; set; }
        public string callcity { get; set; }
        public string callprov { get; set; }
        public string callpc { get; set; }
        public string callphone { get; set; }
        public string callphoneext { get; set; }
        public string callfax { get; set; }
        public string callcell { get; set; }
        public string callcontact { get; set; }
        public string callemail { get; set; }
        public string origin { get; set; }
        public string origname { get; set; }
        public string origaddr1 { get; set; }
        public string origaddr2 { get; set; }
        public string origcity { get; set; }
        public string origprov { get; set; }
        public string origpc { get; set; }
        public string origphone { get; set; }
        public string origphoneext { get; set; }
        public string origfax { get; set; }
        public string origcell { get; set; }
        public string origcontact { get; set; }
        public string origemail { get; set; }
        public string destination { get; set; }
        public string destname { get; set; }
        public string destaddr1 { get; set; }
        public string destaddr2 { get; set; }
        public string destcity { get; set; }
        public string destprov { get; set; }
        public string destpc { get; set; }
        public string destphone { get; set; }
        public string destphoneext { get; set; }
        public string destfax { get; set; }
        public string destcell { get; set; }
        public string destcontact { get; set; }
        public string destemail { get; set; }
        public string additionalContact { get; set; }
        public string cname { get; set; }
        public string caddr1 { get; set; }
        public string caddr2 { get; set; }
        public string ccity { get; set; }
        public string cprov { get; set; }
        public string cpc { get; set; }
        public string cphone { get; set; }
        public string cphoneext { get; set; }
        public string cfax { get; set; }
        public string ccell { get; set; }
        public string ccontact { get; set; }
        public string cemail { get; set; }
        public string pickupTerminal { get; set; }
        public string deliveryTerminal { get; set; }
        public string isDelivered { get; set; }
        /// <summary>
        /// Nested sub-results are settable. Assigning null replaces the constructor's object, so
        /// non-null holds only until something external assigns these.
        /// </summary>
        public TlOrderQueryJobResult5 customDgTldtlQuery { get; set; }
        public TlOrderQueryJobResult6 customTldtlQuery { get; set; }
        public TlOrderQueryJobResult7 customAchargeTlorderQuery { get; set; }
        public TlOrderQueryJobResult8 customTraceQuery { get; set; }
        public TlOrderQueryJobResult9 customNotesQuery { get; set; }
        public TlOrderQueryJobResult10 customTlorderIltQuery { get; set; }
    }
    /// <summary>
    /// Sub-result for customDgTldtlQuery. Its queries is typed as TlOrderQueryJobDto9B, the same
    /// type TlOrderQueryJobResult6 uses.
    /// </summary>
    public class TlOrderQueryJobResult5
    {
        public TlOrderQueryJobResult5()
        {
            items = new List<TlOrderQueryJobResult5B>();
            description = String.Empty;
            count = 0;
            totalCount = 0;
            startIndex = 0;
            // A fresh TlOrderQueryJobDto9B is made per instance, so two rows never share one
            // queries object unless one is assigned to another.
            queries = new TlOrderQueryJobDto9B();
        }
        public TlOrderQueryJobDto9B queries { get; set; }
        public List<TlOrderQueryJobResult5B> items { get; set; }
        public string description { get; set; }
        public int count { get; set; }
        public int totalCount { get; set; }
        public int startIndex { get; set; }
    }
    /// <summary>
    /// One row of customDgTldtlQuery. orderId, sequenece and id are ints. The numeric measures are
    /// decimals that start from Convert.ToDecimal(0.0), which yields zero.
    /// </summary>
    public class TlOrderQueryJobResult5B
    {
        public TlOrderQueryJobResult5B()
        {
            orderId = 0;
            sequenece = 0;
            rowTimestamp = String.Empty;
            unNumber = String.Empty;
            id = 0;
            shippingName = String.Empty;
            clas = String.Empty;
            subsidiaryClass = String.Empty;
            compatibilityGroup = String.Empty;
            packingGroup = String.Empty;
            volume = Convert.ToDecimal(0.0);
            volumeUnits = String.Empty;
            mass = Convert.ToDecimal(0.0);
            massUnits = String.Empty;
            explosivesQuantity = Convert.ToDecimal(0.0);
            explosivesUnits = String.Empty;
            containers = Convert.ToDecimal(0.0);
            controlTemp = Convert.ToDecimal(0.0);
            emergencyTemp = Convert.ToDecimal(0.0);
            marinePollutant = String.Empty;
            rq = String.Empty;
            marinePollutantPrnt = String.Empty;
            limitedQuantity = String.Empty;
            inhalationHazard = String.Empty;
            inhHzrdZoneType = String.Empty;
            actualName = String.Empty;
        }
        public int orderId { get; set; }
        /// <summary>
        /// The property name is the JSON key, so renaming sequenece changes what is read and
        /// written.
        /// </summary>
        public int sequenece { get; set; }
        public string rowTimestamp { get; set; }
        public string unNumber { get; set; }
        public int id { get; set; }
        public string shippingName { get; set; }
        /// <summary>
        /// class is a C# keyword, so the property is named clas, and Newtonsoft maps it to and from
        /// the JSON key class.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "class")]
        public string clas { get; set; }
        public string subsidiaryClass { get; set; }
        public string compatibilityGroup { get; set; }
        public string packingGroup { get; set; }
        public decimal volume { get; set; }
        public string volumeUnits { get; set; }
        public decimal mass { get; set; }
        public string massUnits { get; set; }
        public decimal explosivesQuantity { get; set; }
        public string explosivesUnits { get; set; }
        public decimal containers { get; set; }
        public decimal controlTemp { get; set; }
        public decimal emergencyTemp { get; set; }
        public string marinePollutant { get; set; }
        public string rq { get; set; }
        public string marinePollutantPrnt { get; set; }
        public string limitedQuantity { get; set; }
        public string inhalationHazard { get; set; }
        public string inhHzrdZoneType { get; set; }
        public string actualName { get; set; }
    }

    /// <summary>
    /// Sub-result for customTldtlQuery, shaped like TlOrderQueryJobResult5 and sharing its
    /// TlOrderQueryJobDto9B queries type.
    /// </summary>
    public class TlOrderQueryJobResult6
    {
        public TlOrderQueryJobResult6()
        {
            items = new List<TlOrderQueryJobResult6B>();
            description = String.Empty;
            count = 0;
            totalCount = 0;
            startIndex = 0;
            queries = new TlOrderQueryJobDto9B();
        }
        public TlOrderQueryJobDto9B queries { get; set; }
        public List<TlOrderQueryJobResult6B> items { get; set; }
        public string description { get; set; }
        public int count { get; set; }
        public int totalCount { get; set; }
        public int startIndex { get; set; }
    }
    /// <summary>
    /// One row of customTldtlQuery. pieces is an int here, while length1, width, height, weight,
    /// cube, dimWeight and netWeight are decimals. No value is derived from another, so cube and
    /// dimWeight hold only what was read in.
    /// </summary>
    public class TlOrderQueryJobResult6B
    {
        public TlOrderQueryJobResult6B()
        {
            orderId = 0;
            sequence = 0;
            sortOrder = 0;
            rowTimestamp = String.Empty;
            commodity = String.Empty;
            description = String.Empty;
            pieces = 0;
            length1 = Convert.ToDecimal(0.0);
            width = Convert.ToDecimal(0.0);
            height = Convert.ToDecimal(0.0);
            weight = Convert.ToDecimal(0.0);
            cube = Convert.ToDecimal(0.0);
            dimWeight = Convert.ToDecimal(0.0);
            netWeight = Convert.ToDecimal(0.0);
            dangerousGoods = String.Empty;
            field2 = String.Empty;
        }
        public int orderId { get; set; }
        public int sequence { get; set; }
        public int sortOrder { get; set; }
        public string rowTimestamp { get; set; }
        public string commodity { get; set; }
        public string description { get; set; }
        public int pieces { get; set; }
        public decimal length1 { get; set; }
        public decimal width { get; set; }
        public decimal height { get; set; }
        public decimal weight { get; set; }
        public decimal cube { get; set; }
        public decimal dimWeight { get; set; }
        public decimal netWeight { get; set; }
        public string dangerousGoods { get; set; }
        public string field2 { get; set; }
    }

    /// <summary>
    /// Sub-result for customAchargeTlorderQuery. Its queries object is a TlOrderQueryJobDto10B.
    /// </summary>
    public class TlOrderQueryJobResult7
    {
        public TlOrderQueryJobResult7()
        {
            items = new List<TlOrderQueryJobResult7B>();
            description = String.Empty;
            count = 0;
            totalCount = 0;
            startIndex = 0;
            queries = new TlOrderQueryJobDto10B();
        }
        public TlOrderQueryJobDto10B queries { get; set; }
        public List<TlOrderQueryJobResult7B> items { get; set; }
        public string description { get; set; }
        public int count { get; set; }
        public int totalCount { get; set; }
        public int startIndex { get; set; }
    }
    public class TlOrderQueryJobResult7B
    {
        public TlOrderQueryJobResult7B()
        {

        }
    }

    /// <summary>
    /// Sub-result for customTraceQuery, carrying a TlOrderQueryJobDto11B as queries.
    /// </summary>
    public class TlOrderQueryJobResult8
    {
        public TlOrderQueryJobResult8()
        {
            items = new List<TlOrderQueryJobResult8B>();
            description = String.Empty;
            count = 0;
            totalCount = 0;
            startIndex = 0;
            // The TlOrderQueryJobDto11B constructor runs here, so queries already holds
            // detailNumber set to the customTlorderQuery.detailLineId path and a traceType filter
            // with three <> values.
            queries = new TlOrderQueryJobDto11B();

        }
        public TlOrderQueryJobDto11B queries { get; set; }
        public List<TlOrderQueryJobResult8B> items { get; set; }
        public string description { get; set; }
        public int count { get; set; }
        public int totalCount { get; set; }
        public int startIndex { get; set; }
    }
    /// <summary>
    /// One trace row. Its six properties are the six names TlOrderQueryJobDto11 lists in items.
    /// traceId and detailNumber are ints and the rest are strings.
    /// </summary>
    public class TlOrderQueryJobResult8B
    {
        public TlOrderQueryJobResult8B()
        {
            traceId = 0;
            detailNumber = 0;
            traceType = String.Empty;
            desc = String.Empty;
            traceNumber = String.Empty;
            rowTimestamp = String.Empty;
        }
        public int traceId { get; set; }
        public int detailNumber { get; set; }
        public string traceType { get; set; }
        public string desc { get; set; }
        public string traceNumber { get; set; }
        public string rowTimestamp { get; set; }
    }

    /// <summary>
    /// Sub-result for customNotesQuery, carrying a TlOrderQueryJobDto12B as queries.
    /// </summary>
    public class TlOrderQueryJobResult9
    {
        public TlOrderQueryJobResult9()
        {
            items = new List<TlOrderQueryJobResult9B>();
            description = String.Empty;
            count = 0;
            totalCount = 0;
            startIndex = 0;
            // Constructing TlOrderQueryJobDto12B here presets idKey to the same path string and
            // noteType to the values B and 3 with exact true.
            queries = new TlOrderQueryJobDto12B();

        }
        public TlOrderQueryJobDto12B queries { get; set; }
        public List<TlOrderQueryJobResult9B> items { get; set; }
        public string description { get; set; }
        public int count { get; set; }
        public int totalCount { get; set; }
        public int startIndex { get; set; }
    }
    /// <summary>
    /// One note row whose three string properties match the three names in TlOrderQueryJobDto12's
    /// items list.
    /// </summary>
    public class TlOrderQueryJobResult9B
    {
        public TlOrderQueryJobResult9B()
        {
            theNote = String.Empty;
            createdTime = String.Empty;
            noteType = String.Empty;
        }
        public string theNote { get; set; }
        public string createdTime { get; set; }
        public string noteType { get; set; }
    }

    /// <summary>
    /// Sub-result for customTlorderIltQuery, whose queries object is a TlOrderQueryJobDto8.
    /// </summary>
    public class TlOrderQueryJobResult10
    {
        public TlOrderQueryJobResult10()
        {
            items = new List<TlOrderQueryJobResult10B>();
            description = String.Empty;
            count = 0;
            totalCount = 0;
            startIndex = 0;
            queries = new TlOrderQueryJobDto8();
        }
        public TlOrderQueryJobDto8 queries { get; set; }
        public List<TlOrderQueryJobResult10B> items { get; set; }
        public string description { get; set; }
        public int count { get; set; }
        public int totalCount { get; set; }
        public int startIndex { get; set; }
    }
    /// <summary>
    /// One row of customTlorderIltQuery: four ints followed by four strings. Its detailLineId is an
    /// int, like TlOrderQueryJobResult4.detailLineId.
    /// </summary>
    public class TlOrderQueryJobResult10B
    {
        public TlOrderQueryJobResult10B()
        {
            iltId = 0;
            detailLineId = 0;
            itemId = 0;
            sequence = 0;
            altBarcode1 = String.Empty;
            handlingNotes = String.Empty;
            rowTimestamp = String.Empty;
            locDate = String.Empty;
        }
        public int iltId { get; set; }
        public int detailLineId { get; set; }
        public int itemId { get; set; }
        public int sequence { get; set; }
        public string altBarcode1 { get; set; }
        public string handlingNotes { get; set; }
        public string rowTimestamp { get; set; }
        public string locDate { get; set; }
    }
}
