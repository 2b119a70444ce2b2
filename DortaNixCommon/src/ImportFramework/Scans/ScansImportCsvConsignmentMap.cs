/*
 * Builds a CsvHelper class map for ScansImportDto that binds each public property whose exact,
 * case-sensitive name appears in the column list to that column's position; properties not in the
 * list stay unmapped.
 */
using CsvHelper.Configuration;
using System.Collections.Generic;
using System.Reflection;

namespace DortaNix.Common.ImportFramework.Scans
{
    public class ScansImportCsvConsignmentMap : CsvClassMap<DortaNix.Common.ImportFramework.Scans.Dto.ScansImportDto>
    {
        public ScansImportCsvConsignmentMap(List<string> CsvColumns)
        {
            foreach (PropertyInfo prop in typeof(DortaNix.Common.ImportFramework.Scans.Dto.ScansImportDto).GetProperties())
            {
                if (CsvColumns.Contains(prop.Name))
                {
                    // IndexOf returns the first match, so if the list is
                    // ["UniqueId","ConsignmentNumber"], ConsignmentNumber is read from index 1.
                    Map(prop).Index(CsvColumns.IndexOf(prop.Name));
                }
            }
        }
    }
}
