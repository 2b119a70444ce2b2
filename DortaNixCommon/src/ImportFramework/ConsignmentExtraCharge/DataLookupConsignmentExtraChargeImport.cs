/*
 * Prepares parsed extra-charge records for saving. It links each record to an existing consignment
 * and normalises its time. The format rules passed to the constructor supply the time zone, so
 * formatDto must not be null.
 */
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.ConsignmentExtraCharge.Dto;
using System;
using System.Collections.Generic;

namespace DortaNix.Common.ImportFramework.ConsignmentExtraCharge;

public class DataLookupConsignmentExtraChargeImport
{
    private ImportRuleFormatRulesDto formatDto;

    public DataLookupConsignmentExtraChargeImport(ImportRuleFormatRulesDto formatDto)
    {
        this.formatDto = formatDto;
    }

    public void DataChecksData(List<ConsignmentExtraChargeImportDto> dtoList, long idClient)
    {
        foreach (var dto in dtoList)
        {
            var look = ConsignmentHelper.LookupConsignmentFromImportData(dto.UniqueId, dto.Id, dto.ConsignmentNumber, idClient);
            // The first matching consignment wins; with no match, IdConsignment stays 0, which
            // validation later reports as missing.
            if (look.Coll.Count > 0)
            {
                dto.IdConsignment = look.Coll[0].IdConsignment;
            }

            // The getter passes DateTime.MinValue as its fallback, so MinValue here means the time
            // string gave no usable value.
            if (dto.ExtraChargeTimeDateTime == DateTime.MinValue)
            {
                //use the upload datetime
                dto.ExtraChargeTimeDateTime = DateTime.UtcNow.ConvertTimeFromUtc(formatDto.GetTimeZoneInfo());
            }
            // Both supplied and defaulted times are treated as local to the rule's zone and
            // rewritten in place as UTC text through the setter.
            dto.ExtraChargeTimeDateTime = dto.ExtraChargeTimeDateTime.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
        }
    }
}
