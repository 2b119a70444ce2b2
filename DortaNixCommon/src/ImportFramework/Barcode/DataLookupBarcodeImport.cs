/*
 * Links imported barcode consignments to existing ones. For each consignment, it looks up matches
 * by unique id, id, number, client and customer name.
 */
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.ImportFramework.Barcode;

public class DataLookupBarcodeImport
{
    public void DataChecksData(BatchImportDto dto, long idClient)
    {
        foreach (var consignmentDto in dto.Consignments)
        {
            var customerName = consignmentDto.CustomerName;

            var look = ConsignmentHelper.LookupConsignmentFromImportData(consignmentDto.UniqueId, consignmentDto.Id,
                consignmentDto.Number, idClient, customerName);
            // Only the first match is used; with no match, IdConsignment keeps its previous value.
            if (look.Coll.Count > 0)
            {
                consignmentDto.IdConsignment = look.Coll[0].IdConsignment;
            }
        }
    }
}
