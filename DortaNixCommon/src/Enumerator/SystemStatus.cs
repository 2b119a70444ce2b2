namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// A client's system status (Client.ClientSystemStatus); the numbers are those of
    /// ClientSystemStatus.
    /// </summary>
    public enum SystemStatus
    {
        Deleted = 7
    }
}
