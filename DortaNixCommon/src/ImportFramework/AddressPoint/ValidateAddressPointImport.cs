/*
 * Marks each imported address point with missing-data errors: no location name, no first address
 * line, or no resolved suburb. Errors are appended and never reset, so running it twice duplicates
 * them. The lookup must fill IdSuburb first, or every row gets SuburbMissing.
 */
using System.Collections.Generic;
using DortaNix.Common.ImportFramework.AddressPoint.Dto;

namespace DortaNix.Common.ImportFramework.AddressPoint
{
    public class ValidateAddressPointImport
    {
        public void ValidateData(List<AddressPointImportDto> dtoList)
        {
            foreach (AddressPointImportDto dto in dtoList)
            {
                ValidateMissingData(dto);
            }
        }

        private void ValidateMissingData(AddressPointImportDto dto)
        {
            if (dto.LocationName == null || dto.LocationName == string.Empty)
            {
                dto.ValidationErrors.Add(AddressPointValidationError.LocationNameMissing);
            }
            if (dto.Address1 == null || dto.Address1 == string.Empty)
            {
                dto.ValidationErrors.Add(AddressPointValidationError.AddressMissing);
            }
            if (dto.IdSuburb == 0)
            {
                dto.ValidationErrors.Add(AddressPointValidationError.SuburbMissing);
            }
        }
    }
}
