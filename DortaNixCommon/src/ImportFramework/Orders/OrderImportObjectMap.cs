namespace DortaNix.Common.ImportFramework.Orders
{
    /// <summary>
    /// Unknown is 4, the last value, where ConsignmentLevel puts Unknown at 1. Code must not assume
    /// Unknown has the same number across these enums.
    /// </summary>
    public enum OrderImportObjectMap
    {
        /// <summary>
        /// Mapping to Manifest element of the ObjectMap
        /// </summary>
        Manifest = 1,

        /// <summary>
        /// Mapping to Order element of the ObjectMap
        /// </summary>
        Order = 2,

        /// <summary>
        /// Mapping to OrderRow element of the ObjectMap
        /// </summary>
        OrderRow = 3,

        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 4

    }
}
