/*
 * Describes one shipment to price: from and to addresses and a list of items, all created empty by
 * the constructor; dangerous_goods is left null and must be assigned or null-checked before use.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackGetPrice5Dto
    {
        public StartrackGetPrice5Dto()
        {
            from = new StartrackGetPrice2Dto();
            to = new StartrackGetPrice2Dto();
            items = new List<StartrackGetPrice4Dto>();
        }

        public StartrackGetPrice2Dto from { get; set; }
        public StartrackGetPrice2Dto to { get; set; }
        public List<StartrackGetPrice4Dto> items { get; set; }
        public List<StartrackGetPrice6Dto> dangerous_goods { get; set; }
    }
}
