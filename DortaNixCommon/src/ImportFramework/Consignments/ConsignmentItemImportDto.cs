/*
 * Holds one consignment item's barcode and alternate barcode, with a link back to its owning row;
 * attributes map each barcode to a consignment level and a merge name.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.Consignments
{
    public class ConsignmentItemImportDto
    {
        /// <summary>
        /// Chains to the other constructor, so Parent stays null until assigned.
        /// </summary>
        public ConsignmentItemImportDto() : this(null)
        {

        }

        public ConsignmentItemImportDto(ConsignmentRowImportDto parent)
        {
            Parent = parent;
            // Both barcodes start empty rather than null.
            Barcode = string.Empty;
            AlternateBarcode = string.Empty;
        }

        /// <summary>
        /// Newtonsoft.Json skips Parent when serializing.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ConsignmentRowImportDto Parent { get; set; }

        [ApiRequestDtoHelper("The article barcode of the item", true)]
        [MergePropertyName("ConsignmentScanCode")]
        [ConsignmentImportProperty(ConsignmentLevel.Barcode)]
        public string Barcode { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.AlternateBarcode)]
        [MergePropertyName("ConsignmentAlternateScanCode")]
        public string AlternateBarcode { get; set; }
    }
}
