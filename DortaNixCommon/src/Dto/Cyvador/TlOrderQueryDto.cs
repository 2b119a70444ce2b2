/*
 * Builds a nested order-query request: a session id plus a query tree whose leaf nodes each carry
 * a list of filter strings and match flags. A caller constructs TlOrderQueryDto and then calls
 * InitTowersPu or InitTowersDel, which pass down through TlOrderQueryDto2 to TlOrderQueryDto4.
 * That method fills the row-timestamp range, one terminal list, the site exclusion and a bill-to
 * exclusion list. The status, bill number, delivered and document-type filters keep the values set
 * by their constructors. Filter values use operator prefixes such as ">=", "<" and "<>" inside the
 * strings themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DortaNix.Common.Dto.Cyvador
{
    /// <summary>
    /// Root of the request, holding the session id and the query tree. The constructor creates the
    /// tree, so either Init method can be called straight away without a null check.
    /// </summary>
    public class TlOrderQueryDto
    {
        public TlOrderQueryDto()
        {
            sessionId = string.Empty;
            customTlorderQuery = new TlOrderQueryDto2();
        }

        /// <summary>
        /// Sets the session id and fills the filters for the pickup-terminal variant over the range
        /// from (inclusive) to to (exclusive). The deliveryTerminal list stays empty in this
        /// variant.
        /// </summary>
        public void InitTowersPu(string sessionId, DateTime from, DateTime to)
        {
            this.sessionId = sessionId;
            customTlorderQuery.InitTowersPu(from, to);
        }

        /// <summary>
        /// Mirrors InitTowersPu but fills deliveryTerminal instead of pickupTerminal, so only one
        /// of the two terminal lists is populated.
        /// </summary>
        public void InitTowersDel(string sessionId, DateTime from, DateTime to)
        {
            this.sessionId = sessionId;
            customTlorderQuery.InitTowersDel(from, to);
        }

        public string sessionId { get; set; }
        public TlOrderQueryDto2 customTlorderQuery { get; set; }
    }

    /// <summary>
    /// Groups paging controls, the filter set and the list of fields requested back.
    /// </summary>
    public class TlOrderQueryDto2
    {
        public TlOrderQueryDto2()
        {
            controls = new TlOrderQueryDto3();
            queries = new TlOrderQueryDto4();
            // By default only the detailLineId field is requested, so a result row carries just
            // that id (see TlOrderQueryDto10).
            items = new List<string>() { "detailLineId" } ;
        }


        public TlOrderQueryDto3 controls { get; set; }
        public TlOrderQueryDto4 queries { get; set; }
        public List<string> items { get; set; }

        internal void InitTowersPu(DateTime from, DateTime to)
        {
            queries.InitTowersPu(from, to);
        }

        internal void InitTowersDel(DateTime from, DateTime to)
        {
            queries.InitTowersDel(from, to);
        }
    }

    /// <summary>
    /// Paging block that is also reused by the job sub-queries and the result shape. Requests start
    /// at offset 0 and ask for 100 rows unless a caller changes start or num.
    /// </summary>
    public class TlOrderQueryDto3
    {
        public TlOrderQueryDto3()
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
    /// Every filter node is created here, so none of them is null even before an Init call. The
    /// terminal and site lists stay empty until an Init method fills them.
    /// </summary>
    public class TlOrderQueryDto4
    {
        public TlOrderQueryDto4()
        {
            currentStatus = new TlOrderQueryDto5();
            rowTimestamp = new TlOrderQueryDto6();
            pickupTerminal = new TlOrderQueryDto7();
            deliveryTerminal = new TlOrderQueryDto7();
            siteId = new TlOrderQueryDto8();
            billNumber = new TlOrderQueryDto9();
            isDelivered = new TlOrderQueryDto8B();
            documentType = new TlOrderQueryDto8C();
            billToCode = new TlOrderQueryDto8C();
    }


        public TlOrderQueryDto5 currentStatus { get; set; }
        public TlOrderQueryDto6 rowTimestamp { get; set; }
        public TlOrderQueryDto7 pickupTerminal { get; set; }
        public TlOrderQueryDto7 deliveryTerminal { get; set; }
        public TlOrderQueryDto8 siteId { get; set; }
        public TlOrderQueryDto8B isDelivered { get; set; }
        public TlOrderQueryDto8C documentType { get; set; }
        public TlOrderQueryDto8C billToCode { get; set; }
        public TlOrderQueryDto9 billNumber { get; set; }

        /// <summary>
        /// Order of steps: date range, pickup terminals, site exclusion, then the bill-to
        /// exclusion. documentType and billToCode are separate TlOrderQueryDto8C instances, so
        /// replacing billToCode's default "INVOICE" value leaves documentType's "INVOICE"
        /// untouched.
        /// </summary>
        internal void InitTowersPu(DateTime from, DateTime to)
        {
            rowTimestamp.SetDateRange(from, to);
            pickupTerminal.InitTowers();
            siteId.InitTowers();

            // A new list is assigned on every call, so repeated calls do not accumulate entries.
            // Each of the seven codes is prefixed with "<>", and exclusive is switched from its
            // null default to true.
            billToCode.value = new List<string>() { "<>" + "ALEFAL001", "<>" + "CORFAL001", "<>" + "LUCFAL001", "<>" + "TIMFAL001", "<>" + "STVINC099", "<>" + "NORTHL099", "<>" + "BLUGLO091" };
            billToCode.exclusive = true;
        }

        /// <summary>
        /// Same sequence as InitTowersPu, except that it fills the delivery-terminal list.
        /// </summary>
        internal void InitTowersDel(DateTime from, DateTime to)
        {
            rowTimestamp.SetDateRange(from, to);
            deliveryTerminal.InitTowers();
            siteId.InitTowers();

            billToCode.value = new List<string>() { "<>" + "ALEFAL001", "<>" + "CORFAL001", "<>" + "LUCFAL001", "<>" + "TIMFAL001", "<>" + "STVINC099", "<>" + "NORTHL099", "<>" + "BLUGLO091" };
            billToCode.exclusive = true;
        }
    }

    /// <summary>
    /// Status filter built from four "&lt;&gt;"-prefixed status codes, with exact and exclusive
    /// both true from the start.
    /// </summary>
    public class TlOrderQueryDto5
    {
        public TlOrderQueryDto5()
        {
            value = new List<string>() { "<>" + "CANCL", "<>" + "QUOTE", "<>" + "NOFRGHT", "<>" + "HIDE" };
            exact = true;
            exclusive = true;
        }

        public List<string> value { get; set; }
        public bool exact { get; set; }
        public bool exclusive { get; set; }
    }

    /// <summary>
    /// Timestamp filter that starts with an empty value list. SetDateRange later supplies the two
    /// bound strings.
    /// </summary>
    public class TlOrderQueryDto6
    {
        public TlOrderQueryDto6()
        {
            value = new List<string>();
            exact = true;
            exclusive = true;
        }

        /// <summary>
        /// Replaces any earlier bounds with exactly two entries: "&gt;=" followed by from, and
        /// "&lt;" followed by to. Both use the 24-hour "HH" pattern. The method does not check
        /// whether from is before to.
        /// </summary>
        internal void SetDateRange(DateTime fromDate, DateTime toDate)
        {
            value = new List<string>();
            value.Add(">=" + fromDate.ToString(@"yyyy-MM-dd HH:mm:ss"));
            value.Add("<" + toDate.ToString(@"yyyy-MM-dd HH:mm:ss"));
        }

        public List<string> value { get; set; }
        public bool exact { get; set; }
        public bool exclusive { get; set; }
    }

    /// <summary>
    /// Terminal filter that stays empty until InitTowers runs. The exact flag is true from
    /// construction.
    /// </summary>
    public class TlOrderQueryDto7
    {
        public TlOrderQueryDto7()
        {
            value = new List<string>();
            exact = true;
        }

        /// <summary>
        /// Replaces the list with a fixed set of 75 terminal codes, so calling it twice does not
        /// create duplicates. Unlike the status, bill-to and site values, these codes carry no
        /// "&lt;&gt;" prefix.
        /// </summary>
        internal void InitTowers()
        {
            value = new List<string>();
            value.Add("CLAR70");
            value.Add("NALB001");
            value.Add("NALB002");
            value.Add("NARM001");
            value.Add("NARM002");
            value.Add("NBAT001");
            value.Add("NBAT002");
            value.Add("NBAT003");
            value.Add("NBBY001");
            value.Add("NBBY002");
            value.Add("NBBY003");
            value.Add("NBBY004");
            value.Add("NBBY005");
            value.Add("NCAN001");
            value.Add("NCAN002");
            value.Add("NCAN003");
            value.Add("NCAN004");
            value.Add("NCOF001");
            value.Add("NCOF002");
            value.Add("NCOF003");
            value.Add("NCOF004");
            value.Add("NDUB001");
            value.Add("NDUB002");
            value.Add("NGBN001");
            value.Add("NGBN002");
            value.Add("NGLN001");
            value.Add("NGLN002");
            value.Add("NGRA001");
            value.Add("NGRA002");
            value.Add("NGRA003");
            value.Add("NLIS001");
            value.Add("NLIS002");
            value.Add("NLIS003");
            value.Add("NLIS004");
            value.Add("NMOR001");
            value.Add("NMOR002");
            value.Add("NMUD001");
            value.Add("NMUD002");
            value.Add("NNOW001");
            value.Add("NONG001");
            value.Add("NONG002");
            value.Add("NONG003");
            value.Add("NONG004");
            value.Add("NONG005");
            value.Add("NORT21");
            value.Add("NPOR001");
            value.Add("NPOR002");
            value.Add("NPOR003");
            value.Add("NTAM006");
            value.Add("NTAM009");
            value.Add("NTAR001");
            value.Add("NTAR002");
            value.Add("NTAR003");
            value.Add("NTAR004");
            value.Add("NWAG001");
            value.Add("NWAG002");
            value.Add("NWAG003");
            value.Add("NWAG004");
            value.Add("NWAG005");
            value.Add("NWLG001");
            value.Add("NWLG002");
            value.Add("ROS009");
            value.Add("TAME10");
            value.Add("TOWTRA");
            value.Add("NNEW009");
            value.Add("NARM003");
            value.Add("NBAT004");
            value.Add("NDUB003");
            value.Add("NDUB004");
            value.Add("NGBN003");
            value.Add("NMOR003");
            value.Add("NTAM014");
            value.Add("NWLG003");
            value.Add("NMOR004");
            value.Add("TWB002");
        }

        public List<string> value { get; set; }
        public bool exact { get; set; }
    }

    /// <summary>
    /// Site filter that starts empty. InitTowers replaces it with a single "&lt;&gt;"-prefixed site
    /// code.
    /// </summary>
    public class TlOrderQueryDto8
    {
        public TlOrderQueryDto8()
        {
            value = new List<string>();
            exact = true;
        }

        internal void InitTowers()
        {
            value = new List<string>();
            value.Add("<>SITE10");
        }

        public List<string> value { get; set; }
        public bool exact { get; set; }
    }

    /// <summary>
    /// Delivered filter whose value is the text "False" rather than a bool.
    /// </summary>
    public class TlOrderQueryDto8B
    {
        public TlOrderQueryDto8B()
        {
            value = new List<string>() { "False" };
            exact = true;
        }

        public List<string> value { get; set; }
        public bool exact { get; set; }
    }

    /// <summary>
    /// exclusive is a nullable bool and stays null unless it is set. Only billToCode sets it,
    /// inside the Init methods; documentType leaves it null.
    /// </summary>
    public class TlOrderQueryDto8C
    {
        public TlOrderQueryDto8C()
        {
            value = new List<string>() { "INVOICE" };
            exact = true;
        }
        public List<string> value { get; set; }
        public bool exact { get; set; }
        public bool? exclusive { get; set; }
    }

    /// <summary>
    /// Bill-number filter holding two "&lt;&gt;"-prefixed values, with exact and exclusive both
    /// true.
    /// </summary>
    public class TlOrderQueryDto9
    {
        public TlOrderQueryDto9()
        {
            value = new List<string>() { "<>NA", "<>0" };
            exact = true;
            exclusive = true;
        }

        public List<string> value { get; set; }
        public bool exact { get; set; }
        public bool exclusive { get; set; }
    }
}
