/*
 * Checks extra-charge records after the data lookup step. It appends an error for each record that
 * has no linked consignment or no charge name.
 */
using DortaNix.Common.ImportFramework.ConsignmentExtraCharge.Dto;
using System.Collections.Generic;

namespace DortaNix.Common.ImportFramework.ConsignmentExtraCharge;

public class ValidateConsignmentExtraChargeImport
{
    public void ValidateData(List<ConsignmentExtraChargeImportDto> dtoList)
    {
        foreach (var dto in dtoList)
        {
            ValidateMissingData(dto);
        }
    }

    private void ValidateMissingData(ConsignmentExtraChargeImportDto dto)
    {
        // Depends on the lookup having run first, since IdConsignment is only set there. Errors
        // are appended without checks, so validating twice duplicates them.
        if (dto.IdConsignment == 0)
        {
            dto.ValidationErrors.Add(ConsignmentExtraChargeValidationError.ConsignmentMissing);
        }
        if (dto.ExtraChargeName == string.Empty)
        {
            dto.ValidationErrors.Add(ConsignmentExtraChargeValidationError.ExtraChargeMissing);
        }
    }
}
