/*
 * Holds a service type's title and its price extra text, both starting as empty strings.
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ConsignmentServiceTypeInfoDto
    {
        public ConsignmentServiceTypeInfoDto()
        {
            Title = string.Empty; PriceExtraText = string.Empty;
        }

        public string Title
        {
            get;
            set;
        }

        public string PriceExtraText
        {
            get;
            set;
        }
    }
}
