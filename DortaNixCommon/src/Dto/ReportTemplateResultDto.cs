/*
 * Pairs a report result with cloud print base settings; both start null, so callers must assign or
 * null-check each one before reading its members.
 */
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.Dto
{
    public class ReportTemplateResultDto
    {
        public ReportTemplateResultDto()
        {
            ReportTemplateDto = null;
            PrinterBaseSettings = null;
        } 

        public ReportResultDto ReportTemplateDto { get; set; }   
        public CloudPrintJobBaseSettingsDto PrinterBaseSettings { get; set; }   
    }
}
