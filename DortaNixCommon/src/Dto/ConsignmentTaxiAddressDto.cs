/*
 * Pairs a consignment id with an address string; both start as zero and empty.
 */
namespace DortaNix.Common.Dto
{
    public class ConsignmentTaxiAddressDto
    {
        public ConsignmentTaxiAddressDto()
        {
            IdConsignment = 0;
            Address = string.Empty;
        }
        public long IdConsignment { get; set; }
        public string Address { get; set; }
    }
}
