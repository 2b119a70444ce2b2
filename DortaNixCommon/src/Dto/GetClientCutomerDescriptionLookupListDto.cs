/*
 * Describes a client customer goods description. Length, width and height are decimals, weight is
 * a whole number, and all start at zero.
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class GetClientCutomerDescriptionLookupListDto
    {
        public GetClientCutomerDescriptionLookupListDto()
        {
            Description = string.Empty;
            Weight = 0;
            Length = 0;
            Width = 0;
            Height = 0;
        }
        public string Description { get; set; }
        public decimal Length { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public int Weight { get; set; }
    }
}
