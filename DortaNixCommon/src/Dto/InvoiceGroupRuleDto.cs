/*
 * Carries one invoice grouping rule: how invoices are processed, and how the created date, the
 * extra created-date option, the close date and the due date are chosen, plus a free-text group-by
 * value. Each of these five settings is paired with a property of type InvoiceProcessTypeSetFrom
 * that records where the setting came from. A new instance starts with every setting at a fixed
 * default and every source at SystemDefault. A caller that fills only some settings therefore
 * leaves the rest marked as system defaults.
 */
namespace DortaNix.Common.Dto
{
    public class InvoiceGroupRuleDto
    {
        #region Constructor(s)
        public InvoiceGroupRuleDto()
        {
            IdInvoiceGroupRule = 0;
            InvoiceProcessTypeVal = DortaNix.Common.Enumerator.InvoiceProcessType.OnCreation;
            InvoiceGroupRuleDateCreatedTypeVal = DortaNix.Common.Enumerator.InvoiceGroupRuleDateCreatedType.NextFri;
            InvoiceGroupRuleDateCreatedTypeAdditionalVal = DortaNix.Common.Enumerator.InvoiceGroupRuleDateCreatedTypeAdditional.Ignore;
            InvoiceGroupRuleDateCloseTypeVal = DortaNix.Common.Enumerator.InvoiceGroupRuleDateCloseType.Day3AfterInvoiceDate;
            InvoiceGroupRuleDueDateTypeVal = DortaNix.Common.Enumerator.InvoiceDueDateType.InvoiceDate7;
            InvoiceProcessTypeSetFromVal = DortaNix.Common.Enumerator.InvoiceProcessTypeSetFrom.SystemDefault;
            InvoiceGroupRuleDateCreatedTypeValSetFrom = DortaNix.Common.Enumerator.InvoiceProcessTypeSetFrom.SystemDefault;
            InvoiceGroupRuleDateCreatedTypeValSetAdditionalFrom = DortaNix.Common.Enumerator.InvoiceProcessTypeSetFrom.SystemDefault;
            InvoiceGroupRuleDateCloseTypeValSetFrom = DortaNix.Common.Enumerator.InvoiceProcessTypeSetFrom.SystemDefault;
            InvoiceGroupRuleDueDateTypeValSetFrom = DortaNix.Common.Enumerator.InvoiceProcessTypeSetFrom.SystemDefault;
            InvoiceProcessGroupByValue = string.Empty;
        }
        #endregion
        #region Properties
        public long IdInvoiceGroupRule { get; set; }

        /// <summary>
        /// Each setting and its source sit side by side below and are meant to change together.
        /// Changing a setting alone leaves its source at whatever it held before, which is
        /// SystemDefault on a new instance.
        /// </summary>
        public DortaNix.Common.Enumerator.InvoiceProcessType InvoiceProcessTypeVal { get; set; }
        public DortaNix.Common.Enumerator.InvoiceProcessTypeSetFrom InvoiceProcessTypeSetFromVal { get; set; }
        
        public DortaNix.Common.Enumerator.InvoiceGroupRuleDateCreatedType InvoiceGroupRuleDateCreatedTypeVal { get; set; }
        public DortaNix.Common.Enumerator.InvoiceProcessTypeSetFrom InvoiceGroupRuleDateCreatedTypeValSetFrom { get; set; }

        public DortaNix.Common.Enumerator.InvoiceGroupRuleDateCreatedTypeAdditional InvoiceGroupRuleDateCreatedTypeAdditionalVal { get; set; }
        /// <summary>
        /// This source property is named ...ValSetAdditionalFrom, unlike the ...ValSetFrom pattern
        /// of the other four, so mapping code must use this exact name.
        /// </summary>
        public DortaNix.Common.Enumerator.InvoiceProcessTypeSetFrom InvoiceGroupRuleDateCreatedTypeValSetAdditionalFrom { get; set; }

        public DortaNix.Common.Enumerator.InvoiceGroupRuleDateCloseType InvoiceGroupRuleDateCloseTypeVal { get; set; }
        public DortaNix.Common.Enumerator.InvoiceProcessTypeSetFrom InvoiceGroupRuleDateCloseTypeValSetFrom { get; set; }

        public DortaNix.Common.Enumerator.InvoiceDueDateType InvoiceGroupRuleDueDateTypeVal { get; set; }
        public DortaNix.Common.Enumerator.InvoiceProcessTypeSetFrom InvoiceGroupRuleDueDateTypeValSetFrom { get; set; }

        /// <summary>
        /// Free-text grouping value; it starts as an empty string rather than null.
        /// </summary>
        public string InvoiceProcessGroupByValue { get; set; }
        #endregion
    }
}
