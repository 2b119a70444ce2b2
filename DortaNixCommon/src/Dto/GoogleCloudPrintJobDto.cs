/*
 * Describes a print job for a client: the file location and cloud printer by id, a print count and
 * a GoogleCloudJobTicket of job settings, which starts as a new ticket rather than null.
 */
namespace DortaNix.Common.Dto
{
    using DortaNix.Common.Comminucations;
    
    public class GoogleCloudPrintJobDto
    {
        public GoogleCloudPrintJobDto()
        {
            this.IdClient = 0;

            this.IdFileLocation = 0;

            this.IdCloudPrinter = 0;

            this.PrintJobSettings = new GoogleCloudJobTicket();

            // Starts at 1, unlike the ids, which start at 0.
            this.PrintCount = 1;
        }

        public long IdClient { get; set; }

        public int PrintCount { get; set; }

        public long IdFileLocation { get; set; }

        public long IdCloudPrinter { get; set; }

        public GoogleCloudJobTicket PrintJobSettings { get; set; }
    }
}
