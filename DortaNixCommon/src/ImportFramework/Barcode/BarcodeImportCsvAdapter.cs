/*
 * Imports barcodes from CSV and groups them into consignments. The constructor fixes the culture
 * from the client default plus any date format overrides in the import rule. Start first lets
 * CheckForCsvTransformation swap DataReader for rewritten text when the rule's transformation code
 * matches. It then reads flat BarcodeImportDto rows. Finally it folds those rows into one
 * ConsignmentImportDto per number and customer-name pair, and adds each consignment to
 * BarcodesImported in the order it first appears.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using DortaNix.Common.Attributes;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Consignments;
using System.Linq;

namespace DortaNix.Common.ImportFramework.Barcode;

public class BarcodeImportCsvAdapter : BarcodeImportAdapterBase
{
    protected BarcodeImportCsvRules Rules { get; set; }

    public BarcodeImportCsvAdapter(BusinessObjects.ImportRule importRule, BarcodeImportCsvRules rules)
    {
        Rules = rules;
        // A rule with no client id falls back to client 0 for the culture lookup.
        Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault(0));
        var formatDto = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();
        // When settings are present, both override strings are copied as they are, even if empty,
        // and replace whatever the client culture had.
        if (formatDto != null)
        {
            Culture.OverrideDateFormatString = formatDto.DateFormatString;
            Culture.OverrideDateTimeFormatString = formatDto.DateTimeFormatString;
        }
    }

    private void CheckForCsvTransformation()
    {
        // Only this transformation code triggers the rewrite; for any other code DataReader is
        // left untouched.
        if (Rules.Settings.TransformationCode == "98447")
        {
            //The file arrives in a non-standard layout, rewrite it as plain CSV.
            MemoryStream ms = new MemoryStream();
            using (var writer = new StreamWriter(ms)
            {
                AutoFlush = true
            })
            {
                using (var csv = new CsvWriter(writer))
                {
                    // Without a delimiter setting, the writer keeps CsvHelper's default comma.
                    if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                    {
                        csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                    }

                    List<string> DeerRecords = new List<string>();
                    using (CsvParser cp = new CsvParser(DataReader))
                    {
                        cp.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                        // Read returns null once the input is exhausted, which ends the loop; rows
                        // with no fields are skipped.
                        var row = cp.Read();
                        while (row != null)
                        {
                            if (row.Length > 0)
                            {
                                // A "D|" line starts a new group. Its value is the text between
                                // the removed marker and the next pipe, so "D|12345|X" stores
                                // "12345". If no further pipe exists, the list stays empty and the
                                // following "I|" lines are copied unchanged by the last branch.
                                if (row[0].StartsWith("D|"))
                                {
                                    DeerRecords = new List<string>();
                                    string records = row[0].Replace("D|", "");
                                    if (records.Contains("|"))
                                    {
                                        DeerRecords.Add(records.Substring(0, records.IndexOf("|")));
                                    }
                                }
                                else if (row[0].StartsWith("I|") && DeerRecords.Count > 0)
                                {
                                    // An "I|" line becomes a two-field record: the current group
                                    // value, then the text up to the next pipe. For example,
                                    // "I|BC01|..." under "D|12345|..." writes 12345,BC01.
                                    string barcodes = row[0].Replace("I|", "");
                                    if (barcodes.Contains("|"))
                                    {
                                        csv.WriteField(DeerRecords[0]);
                                        csv.WriteField(barcodes.Substring(0, barcodes.IndexOf("|")));
                                    }
                                    // If the barcode text has no further pipe, an empty record is
                                    // still ended here.
                                    csv.NextRecord();
                                }
                                else
                                {
                                    // Any other row is copied field by field, keeping its original
                                    // columns.
                                    for (int i = 0; i < row.Length; i++)
                                    {
                                        csv.WriteField(row[i]);
                                    }
                                    csv.NextRecord();
                                }
                            }
                            row = cp.Read();
                        }
                    }

                    // AutoFlush has already pushed every write into ms. The text must be read out
                    // here, before the using blocks dispose the writer and with it the stream.
                    StreamReader stream = new StreamReader(ms);
                    ms.Position = 0;
                    StringReader sti = new StringReader(stream.ReadToEnd());
                    DataReader = sti;
                }
            }
        }
    }

    protected override void Start()
    {
        // The transformation has to run first, because it may replace DataReader with the
        // rewritten text that is read below.
        CheckForCsvTransformation();
        //Okay lets load the data
        List<BarcodeImportDto> barcodeLevelImports = new List<BarcodeImportDto>();
        var barcodeMap = new BarcodeImportCsvConsignmentMap(Rules.CsvColumns);

        using (var csv = new CsvReader(DataReader))
        {
            csv.Configuration.HasHeaderRecord = Rules.Settings.CsvIgnoreFirstRow;
            csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
            csv.Configuration.RegisterClassMap(barcodeMap);
            //Load the rows into import DTO Rows
            barcodeLevelImports = csv.GetRecords<BarcodeImportDto>().ToList();
        }

        // Maps each grouping key to its consignment, so later rows with the same key reuse it
        // instead of creating another.
        var dic = new Dictionary<string, ConsignmentImportDto>();
        //Now create a hierarchy
        foreach (var barcodeReference in barcodeLevelImports)
        {
            // The key joins number and customer name with an underscore; number "C100" with
            // customer "Acme" gives "C100_Acme".
            var dicKey = barcodeReference.Number + "_" + barcodeReference.CustomerName;
            if (!dic.ContainsKey(dicKey))
            {
                var consignment = new ConsignmentImportDto(Culture);
                consignment.Number = barcodeReference.Number;
                consignment.CustomerName = barcodeReference.CustomerName;
                // A single row is created up front, and every barcode for this key is written
                // through Rows[0].
                consignment.Rows.Add(new ConsignmentRowImportDto(consignment));
                dic.Add(dicKey, consignment);
                BarcodesImported.Consignments.Add(consignment);
            }

            // Each consignment has exactly one row, and setting Barcodes adds to that row's items,
            // so every barcode in the file for a key is kept.
            dic[dicKey].Rows[0].Barcodes = barcodeReference.Barcode;
        }
    }
}
