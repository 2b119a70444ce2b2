/*
 * Reuses the consignment XML rule loading for barcode imports by passing the rule file straight to
 * the base class, adding nothing.
 */
using DortaNix.Common.ImportFramework.Consignments;

namespace DortaNix.Common.ImportFramework.Barcode;

public class BarcodeImportXmlRules : ConsignmentImportXmlRules
{
    public BarcodeImportXmlRules(string ruleFile) : base(ruleFile)
    {
    }
}
