/*
 * Maps a payment response: a success flag, false until set, and data holding the invoice reference
 * and the address returned for the payment. Both strings start empty, and the data object is
 * created in the constructor, so it is never null on a new instance.
 */
namespace DortaNix.Common.Dto
{
    public class PayBearPaymentResponseDto
    {
        #region Constructor(s)
        public PayBearPaymentResponseDto()
        {
            data = new PayBearPaymentResponseDataDto();
            success = false;
        }
        #endregion
        #region Properties
        public bool success { get; set; }
        public PayBearPaymentResponseDataDto data { get; set; }
        #endregion
    }
    public class PayBearPaymentResponseDataDto
    {
        #region Constructor(s)
        public PayBearPaymentResponseDataDto()
        {
            invoice = string.Empty;
            address = string.Empty;
        }
        #endregion
        #region Properties
        public string invoice { get; set; }
        public string address { get; set; }
        #endregion

    }
}
