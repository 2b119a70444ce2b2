/*
 * Builds CsvHelper class maps that bind import DTO properties to CSV column positions chosen at
 * run time. Each map reflects over its DTO and takes the first ConsignmentImportPropertyAttribute
 * on a property. It turns that attribute's enum value into a column name and, when the name is in
 * the supplied column list, maps the property to that name's index. The consignment map nests one
 * manifest map and ten item-row maps; the row maps add a 1 to 10 suffix to each name so repeated
 * row columns can be told apart. ConsignmentImportCsvRules holds the column list these maps take,
 * together with the CSV settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CsvHelper.Configuration;
using DortaNix.Common.Attributes;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Consignments.Dto;

namespace DortaNix.Common.ImportFramework.Consignments
{
    public class ConsignmentImportCsvConsignmentMap : CsvClassMap<ConsignmentImportCsvExtendedDto>
    {
        public ConsignmentImportCsvConsignmentMap(List<String> CsvColumns)
            :base()
        {
            foreach (var prop in typeof(ConsignmentImportCsvExtendedDto).GetProperties())
            {
                var importAttribute = prop.GetCustomAttributes(typeof(ConsignmentImportPropertyAttribute), true).Cast<ConsignmentImportPropertyAttribute>().FirstOrDefault();

                if (importAttribute != null)
                {
                    string propName = importAttribute.EnumValue.ToString();

                    // Matching is exact and case-sensitive. IndexOf returns the first position, so
                    // a duplicated column name binds to its first occurrence, and a property whose
                    // name is absent is left unmapped.
                    if (CsvColumns.Contains(propName))
                        Map(prop).Index(CsvColumns.IndexOf(propName));
                }
            }

            // ManifestInfo and each ItemRow property are filled from the same CSV record through
            // their own maps, so one record carries the consignment, its manifest fields and up to
            // ten rows.
            References(new ConsignmentImportCsvMainfestMap(CsvColumns), m => m.ManifestInfo);
            References(new ConsignmentImportCsvConsignmentRowMap(CsvColumns, 1), m => m.ItemRow1);
            References(new ConsignmentImportCsvConsignmentRowMap(CsvColumns, 2), m => m.ItemRow2);
            References(new ConsignmentImportCsvConsignmentRowMap(CsvColumns, 3), m => m.ItemRow3);
            References(new ConsignmentImportCsvConsignmentRowMap(CsvColumns, 4), m => m.ItemRow4);
            References(new ConsignmentImportCsvConsignmentRowMap(CsvColumns, 5), m => m.ItemRow5);
            References(new ConsignmentImportCsvConsignmentRowMap(CsvColumns, 6), m => m.ItemRow6);
            References(new ConsignmentImportCsvConsignmentRowMap(CsvColumns, 7), m => m.ItemRow7);
            References(new ConsignmentImportCsvConsignmentRowMap(CsvColumns, 8), m => m.ItemRow8);
            References(new ConsignmentImportCsvConsignmentRowMap(CsvColumns, 9), m => m.ItemRow9);
            References(new ConsignmentImportCsvConsignmentRowMap(CsvColumns, 10), m => m.ItemRow10);
        }
        
    }

    public class ConsignmentImportCsvMainfestMap : CsvClassMap<ManifestImportDto>
    {
        public ConsignmentImportCsvMainfestMap(List<String> CsvColumns)
            :base()
        {
            foreach (var prop in typeof(ManifestImportDto).GetProperties())
            {
                var importAttribute = prop.GetCustomAttributes(typeof(ConsignmentImportPropertyAttribute), true).Cast<ConsignmentImportPropertyAttribute>().FirstOrDefault();

                if (importAttribute != null)
                {
                    string propName = importAttribute.EnumValue.ToString();

                    if (CsvColumns.Contains(propName))
                        Map(prop).Index(CsvColumns.IndexOf(propName));
                }
            }
            
        }        
    }


    public class ConsignmentImportCsvConsignmentRowMap : CsvClassMap<ConsignmentRowImportDto>
    {
        public ConsignmentImportCsvConsignmentRowMap(List<String> CsvColumns, int index)
            :base()
        {
            foreach (var prop in typeof(ConsignmentRowImportDto).GetProperties())
            {
                var importAttribute = prop.GetCustomAttributes(typeof(ConsignmentImportPropertyAttribute), true).Cast<ConsignmentImportPropertyAttribute>().FirstOrDefault();

                if (importAttribute != null)
                {
                    // For example, an attribute whose enum value prints as Name, with index 3,
                    // looks for a column called Name3; index is the 1 to 10 value passed in by the
                    // consignment map.
                    string propName = importAttribute.EnumValue.ToString() + index.ToString();

                    if (CsvColumns.Contains(propName))
                        Map(prop).Index(CsvColumns.IndexOf(propName));
                }
            }
        }
    }

    public class ConsignmentImportCsvRules
    {
        public List<String> CsvColumns = new List<String>();
        public ImportFileCsvSettingsDto Settings = new ImportFileCsvSettingsDto();

        public ConsignmentImportCsvRules(string csvRules, ImportFileCsvSettingsDto settings)
        {
            this.Settings = settings;
            // Column order in the tokenized rules string sets each column's index, which the maps
            // use as the CSV field position; the field initializers are replaced here.
            this.CsvColumns = csvRules.Tokenize();
        }
    }
}
