/*
 * Lists the five events that can trigger a consignment export: a consignment sub event, the close
 * of a customer, agent or linehaul manifest, or added miscellaneous paperwork, each with a display
 * label.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentExportTrigger
    {
        // Leave Hard Coded numbers
        // Update the Service AutomateReports
        [KeyValueListEnumHelper("Consignment SubEvent")]
        ConsignmentSubEvent = 1,
        [KeyValueListEnumHelper("Customer Manifest Close")]
        CustomerManifestClose = 2,
        [KeyValueListEnumHelper("Agent Manifest Close")]
        AgentManifestClose = 3,
        [KeyValueListEnumHelper("Linehaul Manifest Close")]
        LinehaulManifestClose = 4,
        [KeyValueListEnumHelper("Miscellaneous Paperwork Added")]
        MiscPaperWorkAdded = 5,
    }
}
