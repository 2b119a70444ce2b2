/*
 * Maps ConsignmentExtraChargeImportDto properties to CSV columns by exact C# property name and
 * list position. Serialization aliases do not count, so the column must be named
 * ExtraChargeApiImportTag, not ApiImportTag.
 */
using CsvHelper.Configuration;
using DortaNix.Common.ImportFramework.ConsignmentExtraCharge.Dto;
using System.Collections.Generic;

namespace DortaNix.Common.ImportFramework.ConsignmentExtraCharge;

public class ConsignmentExtraChargeImportCsvConsignmentMap : CsvClassMap<ConsignmentExtraChargeImportDto>
{
    public ConsignmentExtraChargeImportCsvConsignmentMap(List<string> CsvColumns)
    {
        var dtoProperties = typeof(ConsignmentExtraChargeImportDto).GetProperties();

        foreach (var fieldInfo in dtoProperties)
        {
            if (CsvColumns.Contains(fieldInfo.Name))
            {
                // A name listed second reads column index 1.
                Map(fieldInfo).Index(CsvColumns.IndexOf(fieldInfo.Name));
            }
        }
    }
}
