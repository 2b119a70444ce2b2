namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Status shared by tables whose Status column starts at 1 for the live state (as
    /// UserClientStatus.Active).
    /// </summary>
    public enum GeneralStatus
    {
        Enabled = 1
    }
}
