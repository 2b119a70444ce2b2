/*
 * Flags scans that lack a barcode value or a scan type by adding errors to each DTO's
 * ValidationErrors; no scan is removed and nothing is thrown.
 */
using System.Collections.Generic;
using DortaNix.Common.ImportFramework.Scans.Dto;

namespace DortaNix.Common.ImportFramework.Scans
{
    public class ValidateScanImport
    {
        public void ValidateData(List<ScansImportDto> dtoList)
        {
            foreach (var dto in dtoList)
            {
                ValidateMissingData(dto);
            }
        }

        private void ValidateMissingData(ScansImportDto dto)
        {
            // The two checks run independently, so one scan can get both errors.
            if (dto.BarcodeValue == string.Empty)
            {
                dto.ValidationErrors.Add(ScanValidationError.BarcodeMissing);
            }
            if (dto.ScanType == string.Empty)
            {
                dto.ValidationErrors.Add(ScanValidationError.ScanTypeMissing);
            }
        }
    }
}
