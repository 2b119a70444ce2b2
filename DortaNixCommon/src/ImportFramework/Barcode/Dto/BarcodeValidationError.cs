/*
 * A single barcode import error, BarcodeMissing, coded 0 and carrying its message label.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.Barcode.Dto
{
    public enum BarcodeValidationError
    {
        [KeyValueListEnumHelper("missing barcode")]
        BarcodeMissing = 0,
    }
}
