/*
 * Wraps a GoogleCloudJobTicket that stays null until it is assigned.
 */
using DortaNix.Common.Comminucations;

namespace DortaNix.Common.Dto
{
    public class CloudPrintJobBaseSettingsDto
    {
        public GoogleCloudJobTicket GoogleCloudPrinterBaseSettings { get; set; }
    }
}
