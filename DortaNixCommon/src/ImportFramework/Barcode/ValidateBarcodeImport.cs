/*
 * ValidateData accepts a barcode batch and leaves it unchanged.
 */
namespace DortaNix.Common.ImportFramework.Barcode;

public class ValidateBarcodeImport
{
    public void ValidateData(BatchImportDto dto)
    {
    }
}
