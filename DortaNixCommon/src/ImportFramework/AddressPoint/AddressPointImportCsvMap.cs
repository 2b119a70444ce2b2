/*
 * Builds a CsvHelper class map for AddressPointImportDto. Each property whose exact,
 * case-sensitive name is in the column list is bound to that name's position, so a name listed
 * third reads column index 2. Unlisted properties and unknown names are ignored.
 */
using CsvHelper.Configuration;
using System.Collections.Generic;
using System.Reflection;
using DortaNix.Common.ImportFramework.AddressPoint.Dto;

namespace DortaNix.Common.ImportFramework.AddressPoint;

public class AddressPointImportCsvMap : CsvClassMap<AddressPointImportDto>
{
    public AddressPointImportCsvMap(List<string> CsvColumns)
    {
        PropertyInfo[] dtoProperties = typeof(AddressPointImportDto).GetProperties();

        foreach (var fieldInfo in dtoProperties)
        {
            if (CsvColumns.Contains(fieldInfo.Name))
            {
                // If a name is listed twice, IndexOf picks its first position.
                Map(fieldInfo).Index(CsvColumns.IndexOf(fieldInfo.Name));
            }
        }
    }
}
