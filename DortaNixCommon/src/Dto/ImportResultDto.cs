/*
 * Collects the outcome of an import: an upload status, the ids of the consignment, quote, client
 * and manifest customer, and the consignment object created.
 */
namespace DortaNix.Common.Dto
{
    using System.Collections.Generic;

    using BusinessObjects;

    public class ImportResultDto
    {
        public ImportResultDto()
        {
            this.ResultDto = new UploadResultDto();
            this.IdConsignment = 0;
            this.IdClient = 0;
            this.IdQuote = 0;
            this.IdManifestCustomer = 0;
            // Starts empty rather than null so callers can add string-keyed ids without a null
            // check.
            this.IdConsignmentRowLookup = new Dictionary<string, long>();
            this.ConsignmentCreated = null;
        }

        public UploadResultDto ResultDto { get; set; }

        public long IdConsignment { get; set; }

        public long IdQuote { get; set; }

        public long IdClient { get; set; }

        public long IdManifestCustomer { get; set; }

        public Consignment ConsignmentCreated { get; set; }

        public Dictionary<string, long> IdConsignmentRowLookup { get; set; }
    }
}
