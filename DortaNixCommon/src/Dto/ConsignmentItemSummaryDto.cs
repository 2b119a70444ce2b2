/*
 * Holds one summary line for consignment items: a description plus decimal quantity, weight, cubic
 * and dimension figures. Every number starts at zero and the description at an empty string, so an
 * unset summary reads as blank rather than null.
 */
namespace DortaNix.Common.Dto
{
    public class ConsignmentItemSummaryDto
    {
        public ConsignmentItemSummaryDto()
        {
            Description = string.Empty;
            Qty = 0M;
            Weight = 0M;
            Cubic = 0M;
            Length = 0M;
            Width = 0M;
            Height = 0M;
            CubicUnits = 0M;
        }
        public string Description { get; set; }
        public decimal Qty { get; set; }
        public decimal Weight { get; set; }
        public decimal Cubic { get; set; }
        public decimal Length { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public decimal CubicUnits { get; set; }
    }
} 
