namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Status of a zone record.
    /// </summary>
    public enum ZoneStatus
    {

        Enabled = 1,
        Cancelled = 2,
        /// <summary>
        /// When API imports happen, some pnaels will not show up in UI
        /// </summary>
        EnabledSilent=3
    }
}
