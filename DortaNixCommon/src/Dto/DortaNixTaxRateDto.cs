/*
 * Carries a tax rate and its name, defaulting to a 0.10 rate named GST.
 */
namespace DortaNix.Common.Dto
{
    public class DortaNixTaxRateDto
    {
        public DortaNixTaxRateDto()
        {
            Rate = 0.10M;
            TaxName = "GST";
        }

        public decimal Rate { get; set; }
        public string TaxName { get; set; }
    }
}
