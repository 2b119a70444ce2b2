/*
 * Normalises a list of parsed scans in place. Each scan's type is passed through ScanNameHelper
 * for the client. When the import rule id is positive, the scan is stamped with that rule and, if
 * positive, the rule's agent client. A scan without a time gets a generated unique id and the
 * current time. Every scan time is then converted from the format rules' time zone to UTC.
 */
using System.Collections.Generic;
using DortaNix.Common.Attributes;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Scans.Dto;

namespace DortaNix.Common.ImportFramework.Scans
{
    public class DataLookupScanImport
    {
        private readonly ImportRuleFormatRulesDto formatDto;

        public DataLookupScanImport(ImportRuleFormatRulesDto formatDto)
        {
            // A null rules object is replaced by a default one, so GetTimeZoneInfo can be called
            // for every scan.
            if (formatDto == null)
                formatDto = new ImportRuleFormatRulesDto();
            this.formatDto = formatDto;
        }

        public void DataChecksData(List<ScansImportDto> dtoList, long idClient, long idImportRule)
        {
            foreach (var scan in dtoList)
            {
                scan.ScanType = ScanNameHelper.ConfirmSystemScanName(idClient, scan.ScanType);
                if (idImportRule > 0)
                {
                    scan.ScanEventIdImportRule = idImportRule;
                    var agentUserIdClient = ImportRuleHelper.GetAgentIdClientFromImportRule(idImportRule);
                    if (agentUserIdClient > 0)
                    {
                        scan.AgentIdClient = agentUserIdClient;
                    }
                }
                if (scan.ScanTimeDateTime == default(System.DateTime))
                {
                    if (scan.UniqueIdScan == null || scan.UniqueIdScan == string.Empty)
                    {
                        //if a unique id for this scan hasn't been create then create one on the fly based on Barcode value, Scan Location and Scan Dest Location
                        scan.UniqueIdScan = scan.BarcodeValue + "_" + scan.ScanLocation + "_" + scan.ScanDestLocation;
                    }
                    // The current time is first expressed in the rules' zone, so the shared step
                    // below turns it back to UTC like a supplied time.
                    scan.ScanTimeDateTime = System.DateTime.UtcNow.ConvertTimeFromUtc(formatDto.GetTimeZoneInfo());
                }

                scan.ScanTimeDateTime = scan.ScanTimeDateTime.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
            }
        }
    }
}
