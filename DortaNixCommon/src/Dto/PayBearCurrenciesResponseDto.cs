/*
 * Maps a currencies response from the payment service: a success flag and a data object with one
 * detail entry for each of seven coin codes. Each detail holds display fields (title, code, icon,
 * display value), a rate and minimum and maximum as doubles, and the decimal places and maximum
 * confirmations. It also holds a metamask flag and two link strings. Success starts false and
 * every nested object is created up front. Reading data.btc on a fresh instance therefore gives
 * zeros and empty strings rather than a null reference.
 */
namespace DortaNix.Common.Dto
{
    public class PayBearCurrenciesResponseDto
    {
        #region Constructor(s)
        public PayBearCurrenciesResponseDto()
        {
            data = new PayBearCurrenciesResponseDataDto();
            success = false;
        }
        #endregion
        #region Properties
        public bool success { get; set; }
        public PayBearCurrenciesResponseDataDto data { get; set; }
        #endregion
    }
    public class PayBearCurrenciesResponseDataDto
    {
        #region Constructor(s)
        /// <summary>
        /// The supported coins are fixed as properties. Adding another coin needs both a new
        /// property and a matching line here, or that property starts null.
        /// </summary>
        public PayBearCurrenciesResponseDataDto()
        {
            ltc = new PayBearCurrenciesResponseDataDetailDto();
            eth = new PayBearCurrenciesResponseDataDetailDto();
            etc = new PayBearCurrenciesResponseDataDetailDto();
            dash = new PayBearCurrenciesResponseDataDetailDto();
            btg = new PayBearCurrenciesResponseDataDetailDto();
            btc = new PayBearCurrenciesResponseDataDetailDto();
            bch = new PayBearCurrenciesResponseDataDetailDto();
        }
        #endregion
        #region Properties
        public PayBearCurrenciesResponseDataDetailDto ltc { get; set; }
        public PayBearCurrenciesResponseDataDetailDto eth { get; set; }
        public PayBearCurrenciesResponseDataDetailDto etc { get; set; }
        public PayBearCurrenciesResponseDataDetailDto dash { get; set; }
        public PayBearCurrenciesResponseDataDetailDto btg { get; set; }
        public PayBearCurrenciesResponseDataDetailDto btc { get; set; }
        public PayBearCurrenciesResponseDataDetailDto bch { get; set; }
        #endregion
    }
    public class PayBearCurrenciesResponseDataDetailDto
    {
        public PayBearCurrenciesResponseDataDetailDto()
        {
            title = string.Empty;
            code = string.Empty;
            walletLink = string.Empty;
            blockExplorer = string.Empty;
            metamask = false;
            maxConfirmations = 0;
            decimals = 0;
            maximum = 0;
            minimum = 0;
            rate = 0;
            icon = string.Empty;
            displayValue = string.Empty;
        }
        #region Properties
        public string title { get; set; }
        public string code { get; set; }
        public string icon { get; set; }
        /// <summary>
        /// Rate, minimum and maximum are doubles, so sums on them carry binary rounding, unlike the
        /// decimal amounts used elsewhere in these classes.
        /// </summary>
        public double rate { get; set; }
        public double minimum { get; set; }
        public double maximum { get; set; }
        public int decimals { get; set; }
        public int maxConfirmations { get; set; }
        public bool metamask { get; set; }
        public string blockExplorer { get; set; }
        public string walletLink { get; set; }
        public string displayValue { get; set; }
        #endregion
    }
}
