namespace DataAccess
{
    /// <summary>
    /// Database group numbers as SessionData.GetSqlConnName reads them. None (0) forces no group.
    /// </summary>
    public enum DatabaseGroup
    {
        None = 0
    }
}
