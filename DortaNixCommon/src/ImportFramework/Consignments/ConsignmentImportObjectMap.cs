namespace DortaNix.Common.ImportFramework.Consignments
{
    /// <summary>
    /// Levels of the consignment import hierarchy; the combined values near the end cover rows that
    /// can map to either of two levels.
    /// </summary>
    public enum ConsignmentImportObjectMap
    {
        //Exists for manifest-first approach, CSVHelper and other libraries will need to start from 1st level, not a group.
        Manifest = 1,

        Consignment = 2,
        ConsignmentItem = 3,
        ConsignmentRow = 4,
        Unknown = 5,
        ConsignmentRowOrItem = 6,
        ConsignmentOrConsignmentRow = 7
    }
}
