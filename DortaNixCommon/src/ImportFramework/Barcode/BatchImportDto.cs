/*
 * Container for a barcode import batch; its consignment list starts empty rather than null.
 */
using DortaNix.Common.ImportFramework.Consignments;
using System.Collections.Generic;

namespace DortaNix.Common.ImportFramework.Barcode;

public class BatchImportDto
{
    public BatchImportDto()
    {
        Consignments = new List<ConsignmentImportDto>();
    }

    public List<ConsignmentImportDto> Consignments { get; set; }
}
