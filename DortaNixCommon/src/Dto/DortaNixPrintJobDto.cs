/*
 * Holds one print request as client, file location and cloud printer ids plus a copy count; ids
 * default to zero and PrintCount defaults to one.
 */
namespace DortaNix.Common.Dto
{
    public class DortaNixPrintJobDto
    {
        public DortaNixPrintJobDto()
        {
            IdClient = 0;
            IdFileLocation = 0;
            IdCloudPrinter = 0;
            PrintCount = 1;
        }

        public long IdClient { get; set; }

        public long IdFileLocation { get; set; }

        public long IdCloudPrinter { get; set; }

        public int PrintCount { get; set; }
    }
}
