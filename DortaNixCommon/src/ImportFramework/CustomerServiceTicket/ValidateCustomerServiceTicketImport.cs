/*
 * Checks each imported ticket row and records a TicketIssueMissing error on any row whose
 * NoteComment is empty. Rows are only flagged here, never removed or rejected.
 */
using DortaNix.Common.ImportFramework.CustomerServiceTicket.Dto;

namespace DortaNix.Common.ImportFramework.CustomerServiceTicket
{
    public class ValidateCustomerServiceTicketImport
    {

        public void ValidateData(System.Collections.Generic.List<CustomerServiceTicketImportDto> dtoList)
        {
            foreach (CustomerServiceTicketImportDto dto in dtoList)
            {
                ValidateMissingData(dto);
            }
        }

        private void ValidateMissingData(CustomerServiceTicketImportDto dto)
        {
            if (dto.NoteComment == string.Empty)
            {
                dto.ValidationErrors.Add(CustomerServiceTicketError.TicketIssueMissing);
            }
        }
    }
}
