/*
 * Checks that each status record, after DataLookupConsignmentStatusImport has filled it in, has a
 * recognised status and a matched consignment, and adds an error to its ValidationErrors list for
 * each one that is missing.
 */
using System.Collections.Generic;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.ConsignmentStatus.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    public class ValidateConsignmentStatusImport
    {
        public void ValidateData(List<ConsignmentStatusImportDto> dtoList)
        {
            foreach (ConsignmentStatusImportDto item in dtoList)
            {
                this.ValidateMissingData(item);
            }
        }

        private void ValidateMissingData(ConsignmentStatusImportDto dto)
        {
            // The InDepotSilient default doubles as the "no status" marker, so a status that
            // resolves to it is also reported as missing.
            if (dto.statusEnum == DortaNix.Common.Enumerator.ConsignmentStatus.InDepotSilient)
            {
                dto.ValidationErrors.Add(ConsignmentStatusValidationError.StatusMissing);
            }

            // 0 means the lookup found no consignment; a record can collect both errors.
            if (dto.IdConsignment == 0)
            {
                dto.ValidationErrors.Add(ConsignmentStatusValidationError.ConsignmentMissing);
            }
        }
    }
}
