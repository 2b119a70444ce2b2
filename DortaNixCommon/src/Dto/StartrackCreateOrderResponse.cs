/*
 * Wraps one StartrackCreateOrder2Response as order, created in the constructor so order is not
 * null on a new instance.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackCreateOrderResponse
    {
        public StartrackCreateOrderResponse()
        {
            order = new StartrackCreateOrder2Response();
        }

        public StartrackCreateOrder2Response order { get; set; }
    }
}
