/*
 * Carries one dangerous goods line for a pricing request as plain strings, including weight and
 * quantity, so any numeric conversion is left to the caller.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackGetPrice6Dto
    {

        public StartrackGetPrice6Dto()
        {
            un_number = string.Empty;
            technical_name = string.Empty;
            net_weight = string.Empty;
            class_division = string.Empty;
            outer_packaging_type = string.Empty;
            outer_packaging_quantity = string.Empty;

        }

        public string un_number { get; set; }

        public string technical_name { get; set; }

        public string net_weight { get; set; }
        /// <summary>    
        /// Dangerous Goods class and division    
        /// </summary>    
        public string class_division { get; set; }

        /// <summary>
        /// The constructor sets neither this nor packing_group_designator, so both stay null until
        /// assigned.
        /// </summary>
        public string subsidiary_risk { get; set; }

        public string packing_group_designator { get; set; }

        public string outer_packaging_type { get; set; }

        public string outer_packaging_quantity { get; set; }

    }
}
