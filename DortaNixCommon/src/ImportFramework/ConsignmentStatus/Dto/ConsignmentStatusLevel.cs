/*
 * Sets out the levels of a consignment status import. Unknown, DataGroup and StatusGroup are
 * untagged at 1 to 3. Each field from 4 to 14 carries ConsignmentStatusLevelEnum, which links it
 * to the Status object and gives it a label.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.ConsignmentStatus.Dto
{
    /// <summary>
    /// Status is 0, the default value, and Unknown is 1, matching the layout of the POD import's
    /// object map.
    /// </summary>
    public enum ConsignmentStatusImportObjectMap
    {
        Status = 0,

        Unknown = 1
    }

    public enum ConsignmentStatusLevel
    {
        Unknown = 1,
        DataGroup = 2,
        StatusGroup = 3,

        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Consignment Number")]
        ConsignmentNumber = 4,

        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Unique ID")]
        UniqueId = 5,

        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Status Change Datetime")]
        ConsignmentCurrentStatusDate = 6,

        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Status Current")]
        ConsignmentCurrentStatus = 7,

        /// <summary>
        /// UniqueIdStatus is a field separate from UniqueId at 5. One is labelled Unique ID and the
        /// other Status Unique ID.
        /// </summary>
        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Status Unique ID")]
        UniqueIdStatus = 8,

        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Export Date")]
        ExportDate = 9,

        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Status Driver Notes")]
        StatusDriverNotes = 10,

        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Status User Name")]
        StatusUserName = 11,

        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Pickup Related")]
        PickupRelated = 12,

        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Status Agent Name")]
        AgentName = 13,

        [ConsignmentStatusLevelEnum(ConsignmentStatusImportObjectMap.Status, "Status Agent Code")]
        AgentAccountCode = 14,
        
    }
}
