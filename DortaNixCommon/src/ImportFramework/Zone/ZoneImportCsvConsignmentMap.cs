/*
 * Maps each ZoneImportDto property named in the column list to that name's position. For example,
 * ZoneTitle,Postcode puts ZoneTitle at column 0 and Postcode at column 1, and other properties
 * stay unmapped.
 */
using CsvHelper.Configuration;
using System.Collections.Generic;
using System.Reflection;
using DortaNix.Common.ImportFramework.Zone.Dto;

namespace DortaNix.Common.ImportFramework.Zone
{
    public class ZoneImportCsvConsignmentMap : CsvClassMap<ZoneImportDto>
    {
        public ZoneImportCsvConsignmentMap(List<string> CsvColumns)
        {
            foreach (PropertyInfo pi in typeof(ZoneImportDto).GetProperties())
            {
                if (CsvColumns.Contains(pi.Name))
                {
                    Map(pi).Index(CsvColumns.IndexOf(pi.Name));
                }
            }
        }
    }
}
