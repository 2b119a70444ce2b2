/*
 * Builds CsvHelper class maps that place order, manifest and item-row properties at column
 * positions named in an import rule. Each property is matched through the EnumValue of its
 * OrderImportPropertyAttribute rather than its own name, so properties without the attribute are
 * never mapped. The order map maps its own properties, then attaches a manifest map and ten row
 * maps, so one CSV line fills the order, its manifest info and up to ten item rows.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CsvHelper.Configuration;
using DortaNix.Common.Attributes;

#endregion

namespace DortaNix.Common.ImportFramework.Orders
{
    public class OrderImportCsvOrderMap : CsvClassMap<OrderImportCsvExtendedDto>
    {
        public OrderImportCsvOrderMap(List<string> CsvColumns)
        {
            foreach (PropertyInfo info in typeof (OrderImportCsvExtendedDto).GetProperties())
            {
                // Only the first OrderImportPropertyAttribute found is used.
                var d = info.GetCustomAttributes(typeof (OrderImportPropertyAttribute), true).Cast<OrderImportPropertyAttribute>().FirstOrDefault();

                if (d != null)
                {
                    string s = d.EnumValue.ToString();
                    if (CsvColumns.Contains(s))
                    {
                        // IndexOf picks the first position when a name appears more than once.
                        Map(info).Index(CsvColumns.IndexOf(s));
                    }
                }
            }
            //base doesnt require any index

            References(new OrderImportCsvMainfestMap(CsvColumns), m => m.ManifestInfo);
            // Each row map gets its number as a suffix, so row 3 looks for the EnumValue text
            // followed by 3; a row with no matching columns maps nothing.
            References(new OrderImportCsvOrderRowMap(CsvColumns, 1), m => m.ItemRow1);
            References(new OrderImportCsvOrderRowMap(CsvColumns, 2), m => m.ItemRow2);
            References(new OrderImportCsvOrderRowMap(CsvColumns, 3), m => m.ItemRow3);
            References(new OrderImportCsvOrderRowMap(CsvColumns, 4), m => m.ItemRow4);
            References(new OrderImportCsvOrderRowMap(CsvColumns, 5), m => m.ItemRow5);
            References(new OrderImportCsvOrderRowMap(CsvColumns, 6), m => m.ItemRow6);
            References(new OrderImportCsvOrderRowMap(CsvColumns, 7), m => m.ItemRow7);
            References(new OrderImportCsvOrderRowMap(CsvColumns, 8), m => m.ItemRow8);
            References(new OrderImportCsvOrderRowMap(CsvColumns, 9), m => m.ItemRow9);
            References(new OrderImportCsvOrderRowMap(CsvColumns, 10), m => m.ItemRow10);
        }
    }

    /// <summary>
    /// Manifest fields use the attribute's name with no suffix and are read from the same line as
    /// the order.
    /// </summary>
    public class OrderImportCsvMainfestMap : CsvClassMap<ManifestImportDto>
    {
        public OrderImportCsvMainfestMap(List<string> CsvColumns)
        {
            foreach (PropertyInfo info in typeof (ManifestImportDto).GetProperties())
            {
                var d = info.GetCustomAttributes(typeof (OrderImportPropertyAttribute), true).Cast<OrderImportPropertyAttribute>().FirstOrDefault();

                if (d != null)
                {
                    string s = d.EnumValue.ToString();
                    if (CsvColumns.Contains(s))
                    {
                        Map(info).Index(CsvColumns.IndexOf(s));
                    }
                }
            }
        }
    }

    public class OrderImportCsvOrderRowMap : CsvClassMap<OrderRowImportDto>
    {
        public OrderImportCsvOrderRowMap(List<string> CsvColumns, int index)
        {
            foreach (PropertyInfo info in typeof (OrderRowImportDto).GetProperties())
            {
                var d = info.GetCustomAttributes(typeof (OrderImportPropertyAttribute), true).Cast<OrderImportPropertyAttribute>().FirstOrDefault();

                if (d != null)
                {
                    // Example: an EnumValue rendering as Qty with index 2 looks for Qty2; if that
                    // name is at position 5, the property reads index 5.
                    string s = d.EnumValue.ToString() + index;
                    if (CsvColumns.Contains(s))
                    {
                        Map(info).Index(CsvColumns.IndexOf(s));
                    }
                }
            }
        }
    }
}
