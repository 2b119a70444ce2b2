namespace DortaNix.Common.Enumerator
{
    /// <summary>
    /// Zero is Mivorix, so an unset field of this type reads as Mivorix.
    /// </summary>
    public enum ExportFramework
    {
        Mivorix = 0,
        Ftp =1,
        Email = 2,
        Printer = 3,
        Webservice = 4,
        AccountPackage = 5,
        CustomerServiceTicket = 6,
        SMS = 7
    }
}
