/*
 * Imports barcodes from XML by delegating to the consignment XML adapter, built from the same
 * import rule and rules. Start hands it the parsed text and copies out consignments.
 */
using BusinessObjects;
using DortaNix.Common.ImportFramework.Consignments;

namespace DortaNix.Common.ImportFramework.Barcode;

public class BarcodeImportXmlAdapter : BarcodeImportAdapterBase
{
    private ConsignmentImportXmlAdapter adapter { get; set; }

    public BarcodeImportXmlAdapter(ImportRule importRule, BarcodeImportXmlRules rules)
    {
        adapter = new ConsignmentImportXmlAdapter(importRule, rules);
    }

    protected override void Start()
    {
        adapter.Parse(DataReader);
        // Only the first imported manifest's consignments are taken; if there is none,
        // BarcodesImported keeps its empty list.
        if (adapter.ManifestImported.Count > 0)
        {
            BarcodesImported.Consignments = adapter.ManifestImported[0].Consignments;
        }
    }
}
