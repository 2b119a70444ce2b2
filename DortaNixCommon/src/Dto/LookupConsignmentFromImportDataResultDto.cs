/*
 * Wraps the result of looking up consignments, or quotes in the second class, from import data:
 * the matched collection, a status text and a ValidData flag. ValidData starts true and the
 * collection starts empty. A caller that finds no problem can return them unchanged, and one that
 * finds a problem must clear the flag itself.
 */
namespace DortaNix.Common.Dto
{
    public class LookupConsignmentFromImportDataResultDto
    {
        #region Constructor(s)
        public LookupConsignmentFromImportDataResultDto()
        {
            Coll = new BusinessObjects.ConsignmentCollection();
            StatusText = string.Empty;
            ValidData = true;
        }
        #endregion

        #region Properties
        public BusinessObjects.ConsignmentCollection Coll { get; set; }
        public string StatusText { get; set; }
        public bool ValidData { get; set; }
        #endregion
    }
    public class LookupQuoteFromImportDataResultDto
    {
        #region Constructor(s)
        public LookupQuoteFromImportDataResultDto()
        {
            Coll = new BusinessObjects.QuoteCollection();
            StatusText = string.Empty;
            ValidData = true;
        }
        #endregion
        #region Properties
        public BusinessObjects.QuoteCollection Coll { get; set; }
        public string StatusText { get; set; }
        public bool ValidData { get; set; }
        #endregion
    }
}
