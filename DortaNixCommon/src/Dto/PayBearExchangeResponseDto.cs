/*
 * Maps an exchange-rate response: a success flag and a data object with one detail entry for each
 * of the same seven coin codes as the currencies response. Each detail holds a rate per named
 * source, plus mid, all as doubles that start at zero. Every nested object exists from
 * construction, so a coin missing from a reply reads as zeros. Because of this, a zero rate cannot
 * be told apart from a missing one.
 */
namespace DortaNix.Common.Dto
{
    public class PayBearExchangeResponseDto
    {
        #region Constructor(s)
        public PayBearExchangeResponseDto()
        {
            data = new PayBearExchangeResponseDataDto();
            success = false;
        }
        #endregion
        #region Properties
        /// <summary>
        /// success starts false, so an instance that is never filled reads as a failed response.
        /// </summary>
        public bool success { get; set; }
        public PayBearExchangeResponseDataDto data { get; set; }
        #endregion
    }

    public class PayBearExchangeResponseDataDto
    {
        #region Constructor(s)
        public PayBearExchangeResponseDataDto()
        {
            ltc = new PayBearExchangeResponseDataDetailDto();
            eth = new PayBearExchangeResponseDataDetailDto();
            etc = new PayBearExchangeResponseDataDetailDto();
            dash = new PayBearExchangeResponseDataDetailDto();
            btg = new PayBearExchangeResponseDataDetailDto();
            btc = new PayBearExchangeResponseDataDetailDto();
            bch = new PayBearExchangeResponseDataDetailDto();
        }
        #endregion
        #region Properties
        public PayBearExchangeResponseDataDetailDto ltc { get; set; }
        public PayBearExchangeResponseDataDetailDto eth { get; set; }
        public PayBearExchangeResponseDataDetailDto etc { get; set; }
        public PayBearExchangeResponseDataDetailDto dash { get; set; }
        public PayBearExchangeResponseDataDetailDto btg { get; set; }
        public PayBearExchangeResponseDataDetailDto btc { get; set; }
        public PayBearExchangeResponseDataDetailDto bch { get; set; }
        #endregion
    }
    public class PayBearExchangeResponseDataDetailDto
    {
        #region Constructor(s)
        public PayBearExchangeResponseDataDetailDto()
        {
            poloniex = 0;
            hitbtc = 0;
            coinmarketcap = 0;
            bittrex = 0;
            // mid is a field of its own alongside the per-source values; nothing here computes it
            // from them.
            mid = 0;
            bitfinex = 0;
        }
        #endregion
        #region Properties
        public double poloniex { get; set; }
        public double hitbtc { get; set; }
        public double coinmarketcap { get; set; }
        public double bittrex { get; set; }
        public double bitfinex { get; set; }
        public double mid { get; set; }
        #endregion
    }
}
