/*
 * Maps a payment callback: the invoice reference, the current and maximum confirmation counts, the
 * blockchain name, the block's number and hash, and the incoming transaction's hash, exp and
 * amount. The property names are lower case, matching the callback's own field names. Every nested
 * object and string starts non-null and every number starts at zero. An instance with fields left
 * unset therefore reads as empty strings and zeros rather than null.
 */
namespace DortaNix.Common.Dto
{
    public class PayBearCallbackDto
    {
        #region Constructor(s)
        public PayBearCallbackDto()
        {
            invoice = string.Empty;
            confirmations = 0;
            maxConfirmations = 0;
            blockchain = string.Empty;
            block = new PayBearCallbackBlockDto();
            inTransaction = new PayBearCallbackTransactionDto();
        }
        #endregion
        #region Properties
        public string invoice { get; set; }
        public int confirmations { get; set; }
        public int maxConfirmations { get; set; }
        public string blockchain { get; set; }
        public PayBearCallbackBlockDto block { get; set; }
        public PayBearCallbackTransactionDto inTransaction { get; set; }
        #endregion
    }

    public class PayBearCallbackBlockDto
    {
        public PayBearCallbackBlockDto()
        {
            number = 0;
            hash = string.Empty;
        }
        #region Properties
        public int number { get; set; }
        public string hash { get; set; }
        #endregion
    }
    public class PayBearCallbackTransactionDto
    {
        public PayBearCallbackTransactionDto()
        {
            hash = string.Empty;
            exp = 0;
            amount = 0;
        }
        #region Properties
        public string hash { get; set; }
        public int exp { get; set; }
        /// <summary>
        /// amount is an int, so it holds whole numbers only; the value is kept exactly as given,
        /// with exp beside it.
        /// </summary>
        public int amount { get; set; }
        #endregion
    }
}
