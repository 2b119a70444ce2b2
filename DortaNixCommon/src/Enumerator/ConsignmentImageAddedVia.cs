namespace DortaNix.Common.Enumerator
{
    // DONT CHANGE OR DISABLE MOBILE
    public enum ConsignmentImageAddedVia
    {
        /// <summary>
        /// Mobile is zero, so an unset value reads as Mobile; the note above forbids changing it.
        /// </summary>
        Mobile = 0,
        Agent = 1,
        Uploaded = 2,
        Email = 3
    }
}
