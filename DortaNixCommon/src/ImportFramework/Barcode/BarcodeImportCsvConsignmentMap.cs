/*
 * Builds a CsvHelper map for BarcodeImportDto keyed by each property's ConsignmentImportProperty
 * enum name rather than its property name. The rule's column list must therefore use names such as
 * ConsignmentNumber, CustomerName and Barcode.
 */
using CsvHelper.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.Barcode;

public class BarcodeImportCsvConsignmentMap : CsvClassMap<BarcodeImportDto>
{
    public BarcodeImportCsvConsignmentMap(List<string> CsvColumns)
    {
        PropertyInfo[] dtoProperties = typeof(BarcodeImportDto).GetProperties();

        foreach (var fieldInfo in dtoProperties)
        {
            var modField = fieldInfo.GetCustomAttributes(typeof(ConsignmentImportPropertyAttribute), true)
                .Cast<ConsignmentImportPropertyAttribute>().FirstOrDefault();
            // Properties without the attribute, such as ValidationErrors, are never mapped.
            if (modField != null)
            {
                var attributeValue = modField.EnumValue.ToString();
                if (CsvColumns.Contains(attributeValue))
                {
                    // With columns ["Barcode", "ConsignmentNumber"], Barcode reads index 0 and
                    // Number reads index 1, while CustomerName keeps its constructor default of
                    // empty.
                    Map(fieldInfo).Index(CsvColumns.IndexOf(attributeValue));
                }
            }
        }
    }
}
