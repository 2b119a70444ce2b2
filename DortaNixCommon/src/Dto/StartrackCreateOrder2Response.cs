/*
 * Holds one order_id string, starting empty; StartrackCreateOrderResponse wraps it as order.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class StartrackCreateOrder2Response
    {

        public StartrackCreateOrder2Response()
        {
            order_id = String.Empty;
        }

        public string order_id { get; set; }

    }
}
