namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// For the system setting to use. value needs to be sync with the database
    /// </summary>
    public enum EmailSystemSmtpAccounts
    {
        /// <summary>
        /// Daily reports
        /// </summary>
        NoReplyDefault = 1,
        /// <summary>
        /// tickets
        /// </summary>
        Tickets = 2,
        /// <summary>
        /// welcome
        /// </summary>
        Welcome = 3,
        /// <summary>
        /// accounts
        /// </summary>
        Accounts = 4,
    }
}
