/*
 * One flat CSV row of a barcode import: a consignment number, customer name and a single barcode.
 * The attributes tie each property to the enum name that the column map looks up.
 */
using DortaNix.Common.Attributes;
using DortaNix.Common.ImportFramework.Barcode.Dto;
using DortaNix.Common.ImportFramework.Consignments;
using System.Collections.Generic;

namespace DortaNix.Common.ImportFramework.Barcode;

public class BarcodeImportDto
{
    public BarcodeImportDto()
    {
        // Empty defaults remain for any property whose column is not configured.
        Number = string.Empty;
        CustomerName = string.Empty;
        Barcode = string.Empty;
        ValidationErrors = new List<BarcodeValidationError>();
    }

    [ConsignmentImportProperty(ConsignmentLevel.ConsignmentNumber)]
    public string Number { get; set; }

    [ConsignmentImportProperty(ConsignmentLevel.CustomerName)]
    public string CustomerName { get; set; }

    [ConsignmentImportProperty(ConsignmentLevel.Barcode)]
    public string Barcode { get; set; }

    public List<BarcodeValidationError> ValidationErrors { get; set; }
}
