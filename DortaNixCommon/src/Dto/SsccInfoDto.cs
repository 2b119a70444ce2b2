/*
 * Holds a client's prefix settings: two prefixes, for consignments and barcodes, starting empty,
 * and two flags, ConsignmentNumberGs1CheckDigit and BarcodeSscc, starting false, with IdClient
 * starting at 0.
 */
namespace DortaNix.Common.Dto
{
    public class SsccInfoDto
    {
        public SsccInfoDto()
        {
            IdClient = 0;
            ConCompanyPrefix = string.Empty;
            BarcodeCompanyPrefix = string.Empty;
            ConsignmentNumberGs1CheckDigit = false;
            BarcodeSscc = false;
        }

        public long IdClient { get; set; }
        public string ConCompanyPrefix { get; set; }
        public string BarcodeCompanyPrefix { get; set; }
        public bool ConsignmentNumberGs1CheckDigit { get; set; }
        public bool BarcodeSscc { get; set; }
    }
}
