/*
 * Returns the outcome of a card transaction. Result starts false, so success must be set
 * explicitly. ErrorNote and the server, internal, pre-authorisation and settlement batch ids all
 * start as empty strings.
 */
namespace DortaNix.Common.Dto
{
    public class MerchantTransactionResultDto
    {
        #region Constructor(s)
        public MerchantTransactionResultDto()
        {
            Result = false;
            ErrorNote = string.Empty;
            ServerTxnID = string.Empty;
            DortanixTxnID = string.Empty;
            PreAuthId = string.Empty;
            SettlementBatchId = string.Empty;
        }
        #endregion
        #region Properties
        public bool Result { get; set; }
        public string ErrorNote { get; set; }
        public string ServerTxnID { get; set; }
        public string DortanixTxnID { get; set; }
        public string PreAuthId { get; set; }
        public string SettlementBatchId { get; set; }
        #endregion
    }
}
