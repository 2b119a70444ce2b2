/*
 * Adds error codes to each image DTO for a missing consignment, a missing image or a failed base64
 * decode. It reads IdConsignment, ImageFile and FileName, so it runs after
 * DataLookupConsignmentImageImport has filled them. Errors are only added, never cleared.
 */
using System.Collections.Generic;
using DortaNix.Common.ImportFramework.ConsignmentImage.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentImage
{
    public class ValidateConsignmentImageImport
    {
        public void ValidateData(List<ConsignmentImageImportDto> dtoList)
        {
            foreach (var dto in dtoList)
                ValidateMissingData(dto);
        }

        private void ValidateMissingData(ConsignmentImageImportDto dto)
        {
            // Consignment number id is mandatory.
            if (dto.IdConsignment == 0)
                dto.ValidationErrors.Add(ConsignmentImageValidationError.ConsignmentMissing);

            // Image File is mandatory.
            if (dto.ImageFile == null)
                dto.ValidationErrors.Add(ConsignmentImageValidationError.ImageMissing);

            // This must match the marker text set by the lookup when base64 decoding throws.
            if (dto.FileName == "Failed Base64 Conversion")
                dto.ValidationErrors.Add(ConsignmentImageValidationError.FailedBase64ImageConversion);
        }
    }
}
