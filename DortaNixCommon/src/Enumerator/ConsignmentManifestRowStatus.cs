namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// State of a row on a manifest. Deleted stops processing for that row.
    /// </summary>
    public enum ConsignmentManifestRowStatus
    {
        Enabled = 1,

        /// <summary>
        /// No Processing, Set this after selecting action in row already manifested (Note: Only done on current server, Other branch if conflict  rolls back)
        /// </summary>
        Deleted = 2,
    }
}
