/*
 * Converts a consignment import file into manifest and consignment DTOs, first rewriting the raw
 * text when needed so that many input layouts end up as one delimited layout. Start calls
 * CheckForCsvTransformation. When Rules.Settings.TransformationCode matches a known code, that
 * method parses the current DataReader row by row, writes reshaped records into memory and swaps
 * DataReader for a reader over the new text. Start then reads DataReader with a CsvReader mapped
 * by Rules.CsvColumns, attaches the item rows that carry data, and groups records into manifests
 * by manifest number. DataReader, Culture, CurrentManifest and ManifestImported come from the base
 * class. The rewrite must finish before the CsvReader is built.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DortaNix.Common.DataAssistance;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Comminucations;
using DortaNix.Common.ImportFramework.Consignments.Dto;

namespace DortaNix.Common.ImportFramework.Consignments
{
    /// <summary>
    /// All reading is done by Start, a protected override. Constructing an adapter only prepares
    /// Rules and Culture and reads no input.
    /// </summary>
    public class ConsignmentImportCsvAdapter : ConsignmentImportAdapterBase
    {
        // instance

        protected ConsignmentImportCsvRules Rules { get; set; }

        // constructor

        public ConsignmentImportCsvAdapter(ImportRule importRule, ConsignmentImportCsvRules rules)
        {
            // Every later step needs Rules. CheckForCsvTransformation reads
            // Settings.TransformationCode and CsvDelimiter, and Start reads CsvColumns,
            // CsvIgnoreFirstRow and CsvDelimiter, so the rules object must be set before Start
            // runs.
            Rules = rules;
            // Culture starts as the client's default time culture. GetValueOrDefault turns a
            // missing IdClient into 0, so the lookup is still made, for client 0, rather than
            // failing on a null id.
            Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault());
            // ImportAdditionalSettings1 carries serialized format rules for this import rule. When
            // deserializing yields an object, its date, date-time, length and weight settings are
            // written onto Culture as overrides. When it yields null, the client defaults stay
            // untouched.
            var ImportRuleFormatRulesDto = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();
            if (ImportRuleFormatRulesDto != null)
            {
                // Each of the four values is copied as given, with no per-field check, so an unset
                // value in the format rules is copied onto Culture too.
                Culture.OverrideDateFormatString = ImportRuleFormatRulesDto.DateFormatString;
                Culture.OverrideDateTimeFormatString = ImportRuleFormatRulesDto.DateTimeFormatString;
                Culture.OverrideUnitsOfLength = ImportRuleFormatRulesDto.UnitsOfLength;
                Culture.OverrideUnitsOfWeight = ImportRuleFormatRulesDto.UnitsOfWeight;
            }
        }

        /// <summary>
        /// Replaces DataReader with a rewritten copy of its text when
        /// Rules.Settings.TransformationCode matches one of the cases below. Any other code,
        /// including null, falls to default and leaves the input untouched. Each case parses the
        /// current DataReader with CsvParser and writes reshaped records into a MemoryStream with
        /// CsvWriter. It then rewinds the stream, copies it into a string and assigns a
        /// StringReader over that string to DataReader. Column positions in Rules.CsvColumns
        /// therefore refer to the rewritten layout, not to the file as received.
        /// </summary>
        private void CheckForCsvTransformation()
        { 
            // Held in a local because the shared 18637/18637B case compares it again to tell its
            // two codes apart.
            var transCode = Rules.Settings.TransformationCode;

            // check for transformations of data that need to be performed prior to processing

            switch (transCode) 
            {
                // Copies rows through unchanged but drops empty rows and rows whose eleventh cell,
                // index 10, is blank once trimmed. A row whose cell 10 holds only spaces is
                // skipped just like an empty row. The writer uses the configured delimiter, the
                // same setting Start reads with.
                case "42417":
                    // The memory stream is the outermost resource because the rewritten text is
                    // read back from it after the writers finish. It is disposed only after that
                    // copy has been made.
                    using (var memoryStream = new MemoryStream())
                    {
                        // AutoFlush pushes each write from the StreamWriter straight into the
                        // memory stream. Every completed record is therefore already in the stream
                        // when it is read back below, without an explicit flush.
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            // The writer's delimiter is only replaced when one is configured. With
                            // a null or empty setting the writer keeps CsvWriter's default.
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            // CsvParser returns each row as a string array with no header handling
                            // or class mapping, so all cells below are addressed by position.
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                // Read returns null once the input is exhausted, which ends the
                                // loop. Every path through the loop body must call Read again
                                // before looping, or the same row would be processed forever.
                                var row = reader.Read();
                                while (row != null)
                                {
                                    // The length test comes first so that row[10] is never
                                    // evaluated on an empty row. The skip path reads the next row
                                    // itself before continue, which keeps the loop advancing.
                                    if (row.Length == 0 || row[10].Trim() == string.Empty)
                                    {
                                        row = reader.Read();
                                        continue;
                                    }

                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        writer.WriteField(row[i]);
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            // The stream must be rewound to position 0 before ReadToEnd. The text
                            // is copied into a string so the StringReader stays usable after the
                            // memory stream and writers are disposed at the end of these using
                            // blocks.
                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            // Start, and any later reader, now sees the rewritten text instead of
                            // the original input.
                            DataReader = newReader;
                        }
                    }
                    break;

                // Flattens header and line records. A row whose first cell is C is remembered, and
                // each later row starting with L is written as the whole C row followed by the
                // whole L row. C rows are never written on their own, L rows seen before any C row
                // are dropped, and rows of any other type are ignored. Example: C,100,X followed
                // by L,1,2 and L,3,4 gives C,100,X,L,1,2 and C,100,X,L,3,4.
                case "12417":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            // Empty until the first C row arrives, which lets the Count test below
                            // drop L rows that come before any header.
                            var lastHeader = new List<string>();

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        string firstCell = row[0];

                                        if (firstCell == "C")
                                        {
                                            // A fresh list for each C row means the new header
                                            // replaces the previous one instead of being appended
                                            // to it.
                                            lastHeader = new List<string>();

                                            // this is a header so we keep it for the lines that follow
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                lastHeader.Add(row[i]);
                                            }
                                        }
                                        else
                                        {
                                            if (firstCell == "L" && lastHeader.Count > 0)
                                            {
                                                // write the header out
                                                foreach (var headerCell in lastHeader)
                                                {
                                                    writer.WriteField(headerCell);
                                                }
                                                // write the data out
                                                for (var i = 0; i < row.Length; i++)
                                                {
                                                    writer.WriteField(row[i]);
                                                }
                                                // create a new row
                                                writer.NextRecord();
                                            }
                                        }
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Passes every non-empty row through, except that cell 21 becomes the larger of
                // itself and cell 19. Both are read as decimals, with unparseable text counted as
                // zero. Example: cell 19 = 0.5 and cell 21 = 0.3 writes 0.5 in cell 21, while cell
                // 19 = 0.5 and cell 21 = 0.8 keeps the original text of cell 21. Empty rows are
                // dropped.
                case "54781":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        // Reset for each row. Because the loop runs in index
                                        // order, cell 19 is always read into it before cell 21 is
                                        // compared.
                                        var localCubicMetres = decimal.Zero;
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            if (i == 19)
                                            {
                                                localCubicMetres = row[i].ToDecimal(decimal.Zero);
                                            }

                                            if (i == 21)
                                            {
                                                if (row[i].ToDecimal(decimal.Zero) > localCubicMetres)
                                                {
                                                    writer.WriteField(row[i]);
                                                }
                                                else
                                                {
                                                    // When cell 19 wins, the parsed decimal is written
                                                    // rather than the source text, so the output shows
                                                    // the value as the writer formats it.
                                                    writer.WriteField(localCubicMetres);
                                                }
                                            }
                                            else
                                            {
                                                writer.WriteField(row[i]);
                                            }
                                        }

                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Splits each order row into one record per positive quantity in cells 14, 15 and
                // 16, tagged STD, MINI and MICRO respectively. Rows with an empty first cell, or
                // whose first cell is PONumber or UPCOMING DELIVERIES, are skipped. A row with no
                // positive quantity writes nothing. Example: quantities 2, 0 and 1 give two
                // records, each made of cells 0 to 13 followed by 2 and STD, then by 1 and MICRO.
                case "225347":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {                            
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        // Row.Length was checked above, so row[0] exists here. The
                                        // skip path reads the next row itself because continue
                                        // bypasses the Read at the bottom of the loop.
                                        if (row[0] == string.Empty || row[0] == "PONumber" || row[0] == "UPCOMING DELIVERIES")
                                        {
                                            row = reader.Read();
                                            continue;
                                        }
                                        // Collects the cells that prefix every split record. When
                                        // column 14 is reached it holds cells 0 to 13. Columns 14
                                        // to 16 are never added to it, so the records for all
                                        // three quantities share the same prefix.
                                        var oldrow = new List<string>();
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            switch (i)
                                            {
                                                case 14:
                                                case 15:
                                                case 16:
                                                    // Text that ToInt cannot turn into a number counts
                                                    // as 0, so that quantity produces no record.
                                                    var qty = row[i].ToInt(0);
                                                    if (qty > 0)
                                                    {
                                                        foreach(var val in oldrow)
                                                        {
                                                            writer.WriteField(val);
                                                        }

                                                        var packtype = "STD";
                                                        if(i == 15)
                                                        {
                                                            packtype = "MINI";
                                                        }
                                                        else if(i == 16)
                                                        {
                                                            packtype = "MICRO";
                                                        }

                                                        writer.WriteField(qty);
                                                        writer.WriteField(packtype);

                                                        writer.NextRecord();
                                                    }
                                                    break;
                                                case 2:
                                                    // Cell 2 is stored with a fixed 09:00 time appended,
                                                    // so a value X becomes X 09:00 in every record
                                                    // written from this row.
                                                    oldrow.Add(row[i] + " 09:00");
                                                    break;
                                                default:
                                                    oldrow.Add(row[i]);
                                                    break;
                                            }
                                        }
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Turns pack totals into per-unit values. Cell 8 is the pack quantity and is
                // written out as 1, and cells 14 and 15 are divided by it. Example: cell 8 = 4 and
                // cell 14 = 2.5 writes 1 in cell 8 and 0.625, as formatted by
                // TrimZeroWithMinMax(3, 1), in cell 14. Cell 8 text that does not parse counts as
                // 1 through ToDecimal's default, and a parsed value below 1, including 0, is
                // raised to 1, so the division never uses zero.
                case "165347":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        // Reset to 1 for each row. Cell 8 is reached before cells
                                        // 14 and 15 because the loop runs in index order, so they
                                        // are always divided by this row's quantity.
                                        decimal packQty = 1;
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            switch (i)
                                            {
                                                case 8:
                                                    packQty = row[i].ToDecimal(1);
                                                    writer.WriteField("1");
                                                    if(packQty < 1)
                                                    {
                                                        packQty = 1;
                                                    }
                                                    break;
                                                case 14:
                                                case 15:
                                                    // Unparseable volume text counts as 0 and is written
                                                    // as a formatted zero.
                                                    var vol = row[i].ToDecimal(0) / packQty;
                                                    writer.WriteField(vol.TrimZeroWithMinMax(3, 1));
                                                    break;
                                                default:
                                                    writer.WriteField(row[i]);
                                                    break;
                                            }
                                        }

                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Flattens H, C and D record groups. An H row is kept as the current header. Each
                // later C row, and each later D row with at least nine cells, is written as that
                // header followed by thirteen cells in a shared layout. C and D rows seen before
                // any H, D rows with fewer than nine cells, and rows of other types are dropped,
                // and H rows are never written alone. Start treats this code specially and leaves
                // item quantities of zero as they are.
                case "54792":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            var lastHeader = new List<string>();

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        string firstCell = row[0];

                                        if (firstCell == "H")
                                        {
                                            lastHeader = new List<string>();

                                            // this is a header so we keep it for the lines that follow
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                lastHeader.Add(row[i]);
                                            }
                                        }
                                        else if (firstCell == "C" && lastHeader.Count > 0)
                                        {
                                            // write the header out
                                            foreach (var headerCell in lastHeader)
                                            {
                                                writer.WriteField(headerCell);
                                            }

                                            // Cell 1 of the C row is captured while the loop
                                            // copies cells 0 to 7, then repeated after two padding
                                            // cells.
                                            string description = string.Empty;

                                            // write the data out
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                if (i == 1)
                                                {
                                                    description = row[i];
                                                }

                                                if(i <= 7)
                                                {
                                                    // Only cells 0 to 7 are copied, and later cells of
                                                    // the C row are not written. With a full row the C
                                                    // record has thirteen cells after the header: cells
                                                    // 0 to 7, two empties, cell 1 again, and two more
                                                    // empties.
                                                    writer.WriteField(row[i]);
                                                }
                                            }

                                            writer.WriteField(string.Empty);
                                            writer.WriteField(string.Empty);

                                            writer.WriteField(description);

                                            writer.WriteField(string.Empty);
                                            writer.WriteField(string.Empty);

                                            // create a new row
                                            writer.NextRecord();
                                        }
                                        else if (firstCell == "D" && lastHeader.Count > 0)
                                        {
                                            // Copied into a list so the nine-cell test and the
                                            // fixed positions below can be applied to the row.
                                            var rowValues = new List<string>();

                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                rowValues.Add(row[i]);
                                            }

                                            // The D record lines up with the C layout. Position 0
                                            // holds cell 0, position 2 holds cell 6, and positions
                                            // 8 and 9 hold cells 4 and 2. Position 10 holds a
                                            // literal 0, and positions 11 and 12 hold the barcode
                                            // and pack type from cells 7 and 8. The rest are
                                            // empty, again thirteen cells after the header.
                                            if (rowValues.Count >= 9)
                                            {
                                                // write the header out
                                                foreach (var headerCell in lastHeader)
                                                {
                                                    writer.WriteField(headerCell);
                                                }

                                                // write the data out

                                                // Item Reference
                                                writer.WriteField(rowValues[0]);

                                                writer.WriteField(string.Empty);

                                                writer.WriteField(rowValues[6]);

                                                writer.WriteField(string.Empty);
                                                writer.WriteField(string.Empty);
                                                writer.WriteField(string.Empty);
                                                writer.WriteField(string.Empty);
                                                writer.WriteField(string.Empty);

                                                writer.WriteField(rowValues[4]);

                                                writer.WriteField(rowValues[2]);

                                                writer.WriteField("0");

                                                // barcode
                                                writer.WriteField(rowValues[7]);

                                                // packtype
                                                writer.WriteField(rowValues[8]);

                                                // create a new row
                                                writer.NextRecord();
                                            }
                                        }
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Keeps only rows whose first cell is H, copied cell for cell. Every other row,
                // empty ones included, is dropped.
                case "16547":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0 && row[0] == "H")
                                    {
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            writer.WriteField(row[i]);
                                        }

                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Reads a fixed-width file whose lines start with a record letter and joins them
                // into one record per F line. A C line sets twelve consignment cells, an F line
                // supplies eight line cells, and H lines add description words. The record written
                // is the C cells, the F cells and the H words joined with semicolons. A record is
                // emitted when the next F or C line arrives, or at end of input, and only when an
                // F line is pending. Lines starting with any other letter are ignored.
                case "78716":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            // cons holds the latest C line's twelve cells, consRows the pending F
                            // line's eight cells, and consTemp the description words gathered for
                            // that F line.
                            var cons = new List<string>();
                            var consTemp = new List<string>();
                            var consRows = new List<string>(); 

                            // No delimiter is set on this parser, so it splits on its own default.
                            // The cells are joined back with commas below to rebuild the raw line.
                            using (var reader = new CsvParser(DataReader))
                            {
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var logLine = string.Empty;

                                    foreach(var ll in row)
                                    {
                                        // Rebuilds the raw line by joining the parsed cells with
                                        // commas, so commas inside the fixed-width text come back
                                        // where they were.
                                        logLine = logLine + (logLine == string.Empty ? "" : ",") + ll;
                                    }

                                    if (logLine.StartsWith("C"))
                                    {
                                        // A new C line first flushes the record for the pending F
                                        // line, if any, before replacing all three lists.
                                        if (consRows.Count > 0)
                                        {
                                            foreach (var row1 in cons)
                                            {
                                                writer.WriteField(row1);
                                            }
                                            foreach (var row23 in consRows)
                                            {
                                                writer.WriteField(row23);
                                            }

                                            string descStuff = string.Empty;

                                            foreach(var row45 in consTemp)
                                            {
                                                descStuff = descStuff + (descStuff == string.Empty ? "" : ";") + row45;
                                            }

                                            writer.WriteField(descStuff);

                                            writer.NextRecord();
                                        }

                                        cons = new List<string>();
                                        consTemp = new List<string>();
                                        consRows = new List<string>();

                                        // Field widths for a C line. The slices start at offsets
                                        // 0, 1, 11, 26, 54, 84, 114, 144, 164, 167, 171 and 191,
                                        // so the line must be at least 204 characters long for
                                        // every Substring to succeed.
                                        var consHeaderRow = new List<int>{ 1, 10, 15, 28, 30, 30, 30, 20, 3, 4, 20, 13 };

                                        int ii = 0;
                                        foreach (var consLengths in consHeaderRow)
                                        {
                                            // Each slice is trimmed, so padding spaces inside a
                                            // fixed-width field do not reach the output.
                                            var val = logLine.Substring(ii, consLengths).Trim();
                                            ii = ii + consLengths;
                                            cons.Add(val);
                                        }
                                    }
                                    else if (logLine.StartsWith("F"))
                                    {
                                        // A second F line under the same C flushes the previous
                                        // one. cons is kept, so both records carry the same
                                        // consignment cells, while consTemp and consRows start
                                        // over.
                                        if(consRows.Count > 0)
                                        {
                                            foreach (var row1 in cons)
                                            {
                                                writer.WriteField(row1);
                                            }
                                            foreach (var row2 in consRows)
                                            {
                                                writer.WriteField(row2);
                                            }

                                            string description = string.Empty;

                                            foreach(var row4 in consTemp)
                                            {
                                                description = description + (description == string.Empty ? "" : ";") + row4;
                                            }

                                            writer.WriteField(description);

                                            writer.NextRecord();

                                            consTemp = new List<string>();
                                            consRows = new List<string>();
                                        }
                                        
                                        // F widths put the slices at offsets 0, 1, 26, 29, 44, 66,
                                        // 71 and 79, so an F line needs at least 86 characters.
                                        var consHeaderRow = new List<int> { 1, 25, 3, 15, 22, 5, 8, 7 };

                                        int ii = 0;
                                        foreach(var consLengths in consHeaderRow)
                                        {
                                            var val = logLine.Substring(ii, consLengths).Trim();
                                            ii = ii + consLengths;
                                            consRows.Add(val);
                                        }
                                    }
                                    else if(logLine.StartsWith("H"))
                                    {
                                        // Only the running offset matters here. When it reaches
                                        // 29, after the widths 1, 25 and 3, the rest of the line
                                        // from position 29 is trimmed and split on spaces, and
                                        // each non-empty word is kept. The last width never slices
                                        // anything. Words from H lines between a C and its first F
                                        // stay in consTemp and end up on that first F's record.
                                        // Example: a remainder of 'BOX  OF TWO' adds BOX, OF and
                                        // TWO, later written as BOX;OF;TWO.
                                        var consHeaderRow = new List<int> { 1, 25, 3, 160 };
                                        int ii = 0;
                                        foreach (var consLengths in consHeaderRow)
                                        {
                                            if (ii == 29) // desc
                                            {
                                                foreach(var value in logLine.Substring(ii).Trim().Tokenize(' '))
                                                {
                                                    var val = value.Trim();
                                                    if (val != string.Empty)
                                                    {
                                                        consTemp.Add(val);
                                                    } 
                                                }
                                            }
                                            ii = ii + consLengths;
                                        }
                                    } 
                                    
                                    row = reader.Read(); 
                                }
                            }

                            // Flushes the last pending F line, since no following C or F line will
                            // trigger it.
                            if (consRows.Count > 0)
                            {
                                foreach (var row1 in cons)
                                {
                                    writer.WriteField(row1);
                                }
                                foreach (var row2 in consRows)
                                {
                                    writer.WriteField(row2);
                                }

                                string description = string.Empty;

                                foreach (var row4 in consTemp)
                                {
                                    description = description + (description == string.Empty ? "" : ";") + row4;
                                }

                                writer.WriteField(description);

                                writer.NextRecord();

                                consTemp = new List<string>();
                                consRows = new List<string>();
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Reads segment-style messages and writes one record per GIN item. Each segment
                // ends with an apostrophe, its elements are separated by + and its components by
                // :. CNI starts a consignment, DTM with qualifier 11 sets the date, NAD supplies
                // the address, RFF with qualifier CU the reference, MEA the weight and DIM the
                // dimensions. A GIN then writes fourteen cells combining them. Other segments are
                // ignored, and only CNI and DTM are acted on before a consignment number exists.
                case "45786":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                // The date starts as today, formatted with the pattern in this
                                // call, and changes only when a DTM segment arrives. CNI does not
                                // reset it, so one DTM applies to later consignments too.
                                var consDate = DateTime.Today.ToString("yyyMMdd");
                                var partialSegment = string.Empty;
                                var consNumber = string.Empty;
                                var masterReference = string.Empty;
                                // The units persist across items and consignments. Weight and
                                // dimensions are cleared after each GIN and at each CNI, but the
                                // units are only overwritten by the next MEA or DIM.
                                var weightUnit = string.Empty;
                                var dimensionUnit = string.Empty;
                                var weight = string.Empty;
                                var length = decimal.Zero;
                                var width = decimal.Zero;
                                var height = decimal.Zero;
                                // Holds the token list of the latest NAD segment. A GIN needs more
                                // than eight tokens here, because it writes tokens 4, 5, 6 and 8.
                                var address = new List<string>();
                                while (row != null)
                                {
                                    // The cells are joined with nothing between them, so delimiter
                                    // characters the parser split on inside a segment do not
                                    // survive into the rebuilt text.
                                    var line = string.Empty;
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        line += row[i];
                                    }

                                    // A line ending in an apostrophe completes a segment. Earlier
                                    // lines that did not end this way were gathered in
                                    // partialSegment with no separator between them, and the
                                    // gathered text is joined to this line with a newline.
                                    if (line.EndsWith("'"))
                                    {
                                        var segment = (partialSegment == string.Empty ? "" : partialSegment + Environment.NewLine) + line;
                                        partialSegment = string.Empty;
                                        // Segments of under three characters, such as a lone
                                        // apostrophe, are skipped.
                                        if (segment.Length < 3)
                                        {
                                            row = reader.Read();
                                            continue;
                                        }

                                        // The closing apostrophe is removed before splitting on +,
                                        // so tokens[0] is the segment tag. Example:
                                        // CNI+1+ABC123:X' gives CNI, 1 and ABC123:X.
                                        var tokens = segment.Substring(0, segment.Length - 1).Tokenize('+');
                                        if (tokens.Count <= 0)
                                        {
                                            row = reader.Read();
                                            continue;
                                        }

                                        if (tokens[0].Equals("CNI"))
                                        {
                                            // The consignment number is the first :-separated part
                                            // of the third element, ABC123 in the example above.
                                            // Finding it clears the previous consignment's
                                            // reference, weight, dimensions and address.
                                            var consParts = tokens[2].Tokenize(':');
                                            if (consParts.Count > 0)
                                            {
                                                consNumber = consParts[0];
                                                masterReference = string.Empty;
                                                weight = string.Empty;
                                                length = decimal.Zero;
                                                width = decimal.Zero;
                                                height = decimal.Zero;
                                                address = new List<string>();
                                            }
                                        }
                                        else if (tokens[0].Equals("DTM") && tokens.Count > 1 && tokens[1].StartsWith("11:"))
                                        {
                                            // Everything after the 11: qualifier is the date
                                            // value. It is cut to its first eight characters when
                                            // longer, so a value that also carries a time keeps
                                            // only its leading eight characters.
                                            consDate = tokens[1].Replace("11:", "");
                                            if (consDate.Length > 8)
                                            {
                                                consDate = consDate.Substring(0, 8);
                                            }
                                        }
                                        else if (tokens[0] == "NAD" && consNumber != string.Empty)
                                        {
                                            // Only the most recent NAD before a GIN is used. With
                                            // several NAD segments in one consignment, the last
                                            // one supplies the address.
                                            address = tokens;
                                        }
                                        else if (tokens[0] == "RFF" && consNumber != string.Empty && tokens.Count > 1 && tokens[1].StartsWith("CU:"))
                                        {
                                            // Only a reference with the CU qualifier is taken. RFF
                                            // segments with other qualifiers are ignored.
                                            masterReference = tokens[1].Replace("CU:", "");
                                        }
                                        else if (tokens[0] == "GIN" && consNumber != string.Empty && address.Count > 8)
                                        {
                                            // The item reference is the third element with its
                                            // colons removed, so ABC:123 becomes ABC123. The
                                            // record holds consignment number, date, reference,
                                            // address tokens 4, 5, 6 and 8, weight, weight unit,
                                            // length, width, height, dimension unit and item
                                            // reference, in that order.
                                            var itemRef = tokens[2].Replace(":", "");
                                            writer.WriteField(consNumber);
                                            writer.WriteField(consDate);
                                            writer.WriteField(masterReference);
                                            writer.WriteField(address[4]);
                                            writer.WriteField(address[5]);
                                            writer.WriteField(address[6]);
                                            writer.WriteField(address[8]);
                                            writer.WriteField(weight);
                                            writer.WriteField(weightUnit);
                                            writer.WriteField(length.ToString());
                                            writer.WriteField(width.ToString());
                                            writer.WriteField(height.ToString());
                                            writer.WriteField(dimensionUnit);
                                            writer.WriteField(itemRef);
                                            writer.NextRecord();

                                            // Cleared so the next GIN does not repeat this item's
                                            // weight and dimensions when its own MEA or DIM is
                                            // missing.
                                            weight = string.Empty;
                                            length = decimal.Zero;
                                            width = decimal.Zero;
                                            height = decimal.Zero;
                                        }
                                        else if (tokens[0] == "MEA" && consNumber != string.Empty && tokens.Count > 3)
                                        {
                                            // The fourth element must split into exactly two
                                            // parts, unit and value. Example: KGM:12.5 gives unit
                                            // kg, because the unit contains KG, and weight 12.5. A
                                            // unit without KG leaves the unit empty.
                                            var measure = tokens[3].Tokenize(':');
                                            if (measure.Count == 2)
                                            {
                                                weightUnit = measure[0].Contains("KG") ? "kg" : "";
                                                weight = measure[1];
                                            }
                                        }
                                        else if (tokens[0] == "DIM" && consNumber != string.Empty && tokens.Count > 2)
                                        {
                                            // The third element must split into exactly four
                                            // parts: unit, length, width and height. Example:
                                            // CMT:120:80:60 gives cm and 120, 80 and 60.
                                            var dimensions = tokens[2].Tokenize(':');
                                            if (dimensions.Count == 4)
                                            {
                                                dimensionUnit = dimensions[0].Contains("CM") ? "cm" : "";
                                                var tempLength = dimensions[1].ToDecimal(decimal.Zero);
                                                var tempWidth = dimensions[2].ToDecimal(decimal.Zero);
                                                var tempHeight = dimensions[3].ToDecimal(decimal.Zero);
                                                // The three values are taken only when none of them
                                                // is exactly 1. CMT:1:1:1 or CMT:120:1:60 therefore
                                                // leaves the previous values, which are zero after a
                                                // GIN or CNI, while the unit is still updated.
                                                if (tempLength != decimal.One && tempWidth != decimal.One && tempHeight != decimal.One)
                                                {
                                                    length = tempLength;
                                                    width = tempWidth;
                                                    height = tempHeight;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An unfinished line is kept until a line ending in an
                                        // apostrophe arrives. Lines after the last terminated
                                        // segment are never processed.
                                        partialSegment += line;
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Passes every row through with three changes. Cell 36 is multiplied by 1000 and
                // written with the n0 format. Cell 30 is prefixed by cell 29, and cell 44 by cell
                // 43. A constant 1 is appended. Cells 29 and 43 are also written unchanged in
                // their own places.
                case "74817":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    // Reset for each row. It takes the value of cell 29, and later
                                    // of cell 43, just after that cell is written, so cell 30 gets
                                    // cell 29's text and cell 44 gets cell 43's.
                                    var overflowMessage = string.Empty;
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 36)
                                        {
                                            decimal ivol = row[i].ToDecimal(decimal.Zero);
                                            // Example: 0.012 becomes 12, and 1.5 becomes 1,500
                                            // under a culture that groups thousands with commas.
                                            // n0 drops the decimals by rounding, and unparseable
                                            // text writes 0.
                                            ivol *= new decimal(1000);
                                            writer.WriteField(ivol.ToString("n0"));
                                        }
                                        else if (i == 30 || i == 44) // embed into work instructions
                                        {
                                            // A space always joins the two, so an empty cell 29
                                            // leaves a leading space: cell 30 'before delivery'
                                            // becomes ' before delivery'.
                                            writer.WriteField(overflowMessage + " " + row[i]);
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                        }

                                        if (i == 29 || i == 43)
                                        {
                                            overflowMessage = row[i];
                                        }
                                    }

                                    writer.WriteField("1");

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Same as the 74817 case without the appended 1, so rows keep their cell count.
                case "74816":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var overflowMessage = string.Empty;
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 36)
                                        {
                                            decimal ivol = row[i].ToDecimal(decimal.Zero);
                                            ivol *= new decimal(1000);
                                            writer.WriteField(ivol.ToString("n0"));
                                        }
                                        else if(i == 30 || i == 44) // embed into work instructions
                                        {
                                            writer.WriteField(overflowMessage + " " + row[i]);
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                        }

                                        if (i == 29 || i == 43)
                                        {
                                            overflowMessage = row[i];
                                        }
                                    }                                    

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Inserts two flag cells and may zero cell 12. After cell 9, a cell with Item is
                // written when cell 9 is a positive number, otherwise an empty cell. After cell
                // 10, a cell with Pallet or an empty cell follows the same rule, and when it is
                // Pallet, cell 12 is written as 0. Example: cells 9, 10 and 12 = 0, 3 and 5 come
                // out as 0, empty, 3, Pallet, cell 11, 0.
                case "67539":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    // Reset for each row. Cell 10 is reached before cell 12, so
                                    // the pallet decision always comes from the same row.
                                    var isPallet = false;
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 12)
                                        {
                                            // Output positions shift by two after cell 10 because
                                            // of the inserted flags, so cell 12 lands at output
                                            // position 14.
                                            writer.WriteField(isPallet ? "0" : row[i]);
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                            if (i == 9)
                                            {
                                                writer.WriteField(row[i].ToDecimal(decimal.Zero) > decimal.Zero ? "Item" : string.Empty);
                                            }
                                            else if (i == 10)
                                            {
                                                if (row[i].ToDecimal(decimal.Zero) > decimal.Zero)
                                                {
                                                    writer.WriteField("Pallet");
                                                    isPallet = true;
                                                }
                                                else
                                                {
                                                    writer.WriteField(string.Empty);
                                                }
                                            }
                                        }
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Removes cells 9, 10 and 20, read as cartons, pallets and kegs, and writes a pack
                // type and quantity chosen from them, followed by the carton count. A row is kept
                // only when its first cell is non-empty and at least one count is positive. The
                // type is Keg if kegs are positive, else Pallet, else Carton. Example: cartons 5,
                // pallets 2 and kegs 0 append Pallet, 2 and 5.
                case "67540":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                // When the import ignores its first row, this placeholder becomes
                                // that first row for Start's header handling. The input's own
                                // first row runs through the filter below like any other row, and
                                // is dropped unless it has a non-empty first cell and a positive
                                // count.
                                if (Rules.Settings.CsvIgnoreFirstRow)
                                {
                                    writer.WriteField("IGNORE");
                                    writer.NextRecord();
                                }

                                var row = reader.Read();
                                while (row != null)
                                {
                                    var fields = new List<string>();
                                    var cartons = decimal.Zero;
                                    var pallets = decimal.Zero;
                                    var kegs = decimal.Zero;
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 9)
                                        {
                                            cartons = row[i].ToDecimal(decimal.Zero);
                                        }
                                        else if (i == 10)
                                        {
                                            pallets = row[i].ToDecimal(decimal.Zero);
                                        }
                                        else if (i == 20)
                                        {
                                            kegs = row[i].ToDecimal(decimal.Zero);
                                        }
                                        else
                                        {
                                            // The three count cells are left out of fields, so
                                            // later cells move left in the output. Cell 11 lands
                                            // at position 9, and cells after 20 move left by
                                            // three.
                                            fields.Add(row[i]);
                                        }
                                    }

                                    // fields[0] is cell 0, because the removed cells all come
                                    // later in the row.
                                    if (fields.Count > 0 && fields[0] != string.Empty
                                        && (pallets > decimal.Zero || kegs > decimal.Zero || cartons > decimal.Zero))
                                    {
                                        foreach (var field in fields)
                                        {
                                            writer.WriteField(field);
                                        }

                                        if (kegs > decimal.Zero)
                                        {
                                            writer.WriteField("Keg");
                                            writer.WriteField(kegs.ToString());
                                        }
                                        else if (pallets > decimal.Zero)
                                        {
                                            writer.WriteField("Pallet");
                                            writer.WriteField(pallets.ToString());
                                        }
                                        else if (cartons > decimal.Zero)
                                        {
                                            writer.WriteField("Carton");
                                            writer.WriteField(cartons.ToString());
                                        }

                                        // The carton count is written again at the end of every
                                        // kept row, even when the pack type chosen above is Keg or
                                        // Pallet.
                                        writer.WriteField(cartons.ToString());
                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Passes rows through unchanged except cell 23, which is multiplied by 1000 and
                // written with the n0 format. For example, 0.25 becomes 250, and unparseable text
                // writes 0.
                case "72139":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();

                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        switch (i)
                                        {
                                            case 23:
                                                decimal volume = row[i].ToDecimal(decimal.Zero);
                                                volume *= new decimal(1000);
                                                writer.WriteField(volume.ToString("n0"));
                                                break;
                                            default:
                                                writer.WriteField(row[i]);
                                                break;
                                        }
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Merges consecutive rows that share cell 1 into consignment records. The first
                // row is copied as a header. Later rows are summed per group and their cell 8
                // references collected. When cell 1 changes, or input ends, the group writes a
                // Pallet record if pallets are positive and a Tobacco record if any row had Y in
                // cell 9. Groups with neither write nothing. Rows of fourteen cells or fewer are
                // ignored, though they still count toward the row number.
                case "68998":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            // The first row of the current group, kept whole. Its cells 0 to 12
                            // head each record the group writes.
                            var consignmentRow = new List<string>();

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                // Running totals for the current group. Cartons, repacks, kegs,
                                // pallet spaces and pallets come from cells 10 to 14, tobacco
                                // counts rows flagged Y, and references is a comma-separated list.
                                var cartons = 0;
                                var repacks = 0;
                                var kegs = 0;
                                var pallets = 0;
                                var tobacco = 0;
                                var palletSpaces = 0;
                                // Counts every row read, so only the very first row of the file
                                // can become the header. If that row is ignored for being short,
                                // no header is written at all.
                                var rowNumber = 0;
                                var references = string.Empty;
                                while (row != null)
                                {
                                    rowNumber++;
                                    if (row.Length > 14)
                                    {
                                        // A cell 1 that differs from the held group's closes that
                                        // group. On the first data row the held group is empty, so
                                        // nothing is written.
                                        if (consignmentRow.Count > 0 && consignmentRow[1] != row[1])
                                        {
                                            // The description lists the non-zero counts in the
                                            // fixed order cartons, repacks, kegs. For example, 4
                                            // cartons and 2 kegs give '4 x Cartons 2 x Kegs'. The
                                            // same description goes on both the Pallet and the
                                            // Tobacco record.
                                            var description = string.Empty;
                                            if (cartons > 0)
                                            {
                                                description = description + (description == string.Empty ? "" : " ") + cartons.ToString() + " x Cartons";
                                            }
                                            if (repacks > 0)
                                            {
                                                description = description + (description == string.Empty ? "" : " ") + repacks.ToString() + " x Repacks";
                                            }
                                            if (kegs > 0)
                                            {
                                                description = description + (description == string.Empty ? "" : " ") + kegs.ToString() + " x Kegs";
                                            }

                                            if (pallets > 0)
                                            {
                                                // Writes cells 0 to 12 of the group's first row,
                                                // with cell 8 replaced by the collected references.
                                                // Cells from 13 on are not written, because the
                                                // totals follow in their place.
                                                var column = 0;
                                                foreach (var cell in consignmentRow)
                                                {
                                                    if (column == 8)
                                                    {
                                                        writer.WriteField(references);
                                                    }
                                                    else if (column < 13)
                                                    {
                                                        writer.WriteField(cell);
                                                    }
                                                    column++;
                                                }
                                                // The Pallet record ends with pallet spaces,
                                                // pallets, the description and the type. The Tobacco
                                                // record below ends with 0, the tobacco count, the
                                                // description and the type, so both records have
                                                // seventeen cells.
                                                writer.WriteField(palletSpaces);
                                                writer.WriteField(pallets);
                                                writer.WriteField(description);
                                                writer.WriteField("Pallet");
                                                writer.NextRecord();
                                            }

                                            if (tobacco > 0)
                                            {
                                                var column = 0;
                                                foreach (var cell in consignmentRow)
                                                {
                                                    if (column == 8)
                                                    {
                                                        writer.WriteField(references);
                                                    }
                                                    else if (column < 13)
                                                    {
                                                        writer.WriteField(cell);
                                                    }
                                                    column++;
                                                }
                                                writer.WriteField("0");
                                                writer.WriteField(tobacco);
                                                writer.WriteField(description);
                                                writer.WriteField("Tobacco");
                                                writer.NextRecord();
                                            }

                                            // All totals and the held row are cleared before the
                                            // current row starts the next group.
                                            cartons = 0;
                                            repacks = 0;
                                            kegs = 0;
                                            pallets = 0;
                                            tobacco = 0;
                                            palletSpaces = 0;
                                            references = string.Empty;
                                            consignmentRow = new List<string>();
                                        }

                                        // Only the first row of a group is stored; later rows only
                                        // add to the totals.
                                        var isNewConsignment = consignmentRow.Count == 0;
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            if (rowNumber == 1)
                                            {
                                                writer.WriteField(row[i]);
                                            }
                                            else
                                            {
                                                if (isNewConsignment)
                                                {
                                                    consignmentRow.Add(row[i]);
                                                }

                                                if (i == 8)
                                                {
                                                    // A reference is appended only when the collected
                                                    // text does not already contain it, so a repeat
                                                    // within the group appears once. The test is made on
                                                    // the joined text, not on separate entries.
                                                    var reference = row[i].Trim();
                                                    if (!references.Contains(reference))
                                                    {
                                                        references = references + (references == string.Empty ? "" : ",") + reference;
                                                    }
                                                }

                                                // The tobacco flag counts rows, not quantities: each
                                                // row with exactly Y in cell 9 adds one.
                                                if (i == 9 && row[9] == "Y")
                                                {
                                                    tobacco++;
                                                }
                                                else if (i == 10)
                                                {
                                                    // Unparseable quantities add 0.
                                                    cartons += row[i].ToInt(0);
                                                }
                                                else if (i == 11)
                                                {
                                                    repacks += row[i].ToInt(0);
                                                }
                                                else if (i == 12)
                                                {
                                                    kegs += row[i].ToInt(0);
                                                }
                                                else if (i == 13)
                                                {
                                                    palletSpaces += row[i].ToInt(0);
                                                }
                                                else if (i == 14)
                                                {
                                                    pallets += row[i].ToInt(0);
                                                }
                                            }
                                        }

                                        // The header row is ended here because it was written cell
                                        // by cell inside the loop.
                                        if (rowNumber == 1)
                                        {
                                            writer.NextRecord();
                                        }
                                    }

                                    row = reader.Read();
                                }

                                // Flushes the last group, which no later change in cell 1 closes.
                                // The same two records are written as above.
                                if (consignmentRow.Count > 0 && (pallets > 0 || tobacco > 0))
                                {
                                    var description = string.Empty;
                                    if (cartons > 0)
                                    {
                                        description = description + (description == string.Empty ? "" : " ") + cartons.ToString() + " x Cartons";
                                    }
                                    if (repacks > 0)
                                    {
                                        description = description + (description == string.Empty ? "" : " ") + repacks.ToString() + " x Repacks";
                                    }
                                    if (kegs > 0)
                                    {
                                        description = description + (description == string.Empty ? "" : " ") + kegs.ToString() + " x Kegs";
                                    }

                                    if (pallets > 0)
                                    {
                                        var column = 0;
                                        foreach (var cell in consignmentRow)
                                        {
                                            if (column == 8)
                                            {
                                                writer.WriteField(references);
                                            }
                                            else if (column < 13)
                                            {
                                                writer.WriteField(cell);
                                            }
                                            column++;
                                        }
                                        writer.WriteField(palletSpaces);
                                        writer.WriteField(pallets);
                                        writer.WriteField(description);
                                        writer.WriteField("Pallet");
                                        writer.NextRecord();
                                    }

                                    if (tobacco > 0)
                                    {
                                        var column = 0;
                                        foreach (var cell in consignmentRow)
                                        {
                                            if (column == 8)
                                            {
                                                writer.WriteField(references);
                                            }
                                            else if (column < 13)
                                            {
                                                writer.WriteField(cell);
                                            }
                                            column++;
                                        }
                                        writer.WriteField("0");
                                        writer.WriteField(tobacco);
                                        writer.WriteField(description);
                                        writer.WriteField("Tobacco");
                                        writer.NextRecord();
                                    }
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break; 

                // Splits cell 3 on commas into two cells and zeroes cells 2 and 5 on repeated
                // consignments. When cell 3 has exactly two parts, both parts are written and the
                // second is remembered. Otherwise the cell is written whole, followed by the
                // second part remembered from an earlier row, or an empty cell if there is none. A
                // row whose cell 0 was seen earlier in the file has cells 2 and 5 written as 0.
                // Example: 'A,B' writes A and B, and a later 'C' writes C and B.
                case "65637":
                    using (var memoryStream = new MemoryStream())
                    {
                        // Kept for the whole file, so repeated consignments need not be on
                        // adjacent rows.
                        var seenConsignments = new List<string>();
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                var lastSecondPart = string.Empty;
                                var isDuplicate = false;
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            if (i == 3)
                                            {
                                                var parts = row[i].Tokenize(',');
                                                if (parts.Count == 2)
                                                {
                                                    writer.WriteField(parts[0]);
                                                    writer.WriteField(parts[1]);
                                                    lastSecondPart = parts[1];
                                                }
                                                else
                                                {
                                                    writer.WriteField(row[i]);
                                                    writer.WriteField(lastSecondPart);
                                                }
                                            }
                                            else if (i == 0)
                                            {
                                                // Cell 0 is read before cells 2, 3 and 5 because the
                                                // loop runs in index order, so the duplicate flag
                                                // always refers to the current row.
                                                if (seenConsignments.Contains(row[i]))
                                                {
                                                    isDuplicate = true;
                                                }
                                                else
                                                {
                                                    isDuplicate = false;
                                                    seenConsignments.Add(row[i]);
                                                }
                                                writer.WriteField(row[i]);
                                            }
                                            else if (i == 2 || i == 5)
                                            {
                                                writer.WriteField(isDuplicate ? "0" : row[i]);
                                            }
                                            else
                                            {
                                                writer.WriteField(row[i]);
                                            }
                                        }

                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Removes repeated rows. A row is kept only the first time the combination of
                // cells 0, 15 and 16 is seen, joined with underscores as the key. Rows of sixteen
                // cells or fewer are dropped, and kept rows are copied unchanged.
                case "65638":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                var keys = new List<string>();
                                while (row != null)
                                {
                                    if (row.Length > 16)
                                    {
                                        var key = row[0] + "_" + row[15] + "_" + row[16];
                                        if (!keys.Contains(key))
                                        {
                                            keys.Add(key);
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                writer.WriteField(row[i]);
                                            }
                                            writer.NextRecord();
                                        }
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies non-empty rows and appends 1. The 18637B variant first drops rows of more
                // than ten cells whose cell 10 is exactly ten characters long and starts with 911,
                // 941, 991 or 801. Plain 18637 drops only empty rows.
                case "18637":
                case "18637B":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();

                                while (row != null)
                                {
                                    // The length test comes before row[10] is read, so short rows
                                    // reach the copy below untouched.
                                    if (row.Length > 10 && transCode == "18637B")
                                    {
                                        var desc = row[10];
                                        if (desc.Length == 10 && (desc.StartsWith("911") || desc.StartsWith("941") || desc.StartsWith("991") || desc.StartsWith("801")))
                                        {
                                            row = reader.Read();
                                            continue;
                                        }
                                    }

                                    if (row.Length != 0)
                                    {
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            writer.WriteField(row[i]);
                                        }

                                        writer.WriteField("1");

                                        // create a new row
                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Splits cell 7 on spaces into a first value and a second value, writes them
                // followed by a 1 in its place, and appends Roll to every non-empty row. Example:
                // '5 2' writes 5, 2 and 1, and '3' writes 3, an empty cell and 1. Tokens after the
                // second are dropped, and each row grows by three cells.
                case "58637":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();

                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            switch (i)
                                            {
                                                // Case labels match regardless of their order, so
                                                // placing default first does not stop case 7 from
                                                // being chosen.
                                                default:
                                                    writer.WriteField(row[i]);
                                                    break;
                                                case 7:
                                                    // split by space - the first value is std, the second mini/micro
                                                    var convert = row[i];
                                                    var minimicro = string.Empty;
                                                    var std = string.Empty;
                                                    foreach (var minimicroin in convert.Tokenize(' '))
                                                    {
                                                        var mm = minimicroin.Trim();
                                                        if (mm != string.Empty)
                                                        {
                                                            if (std == string.Empty)
                                                            {
                                                                std = mm;
                                                            }
                                                            else if(minimicro == string.Empty)
                                                            {
                                                                minimicro = mm;
                                                            }
                                                        }
                                                    }
                                                    writer.WriteField(std);
                                                    writer.WriteField(minimicro);
                                                    writer.WriteField("1");
                                                    break;
                                            }
                                        }

                                        writer.WriteField("Roll");

                                        // create a new row
                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break; 

                // Joins C header rows, D detail rows and T text rows into records of header cells,
                // detail cells and text. A C row starts a new header and a D row a new detail.
                // Each record is written when the next D or C row arrives, or at end of input,
                // with the T rows joined by |. Any other row seen while a header is open continues
                // that header. Rows before the first C are dropped.
                case "76332":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            // consHeader is the open C row plus any continuation cells, consDetail
                            // is the latest D row, and consText holds the T lines since that D.
                            var consHeader = new List<string>();
                            var consDetail = new List<string>();
                            var consText = string.Empty;

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        if (row[0] == "C")
                                        {
                                            // A new C flushes the previous header with its last
                                            // detail. A header that had no D row is still written,
                                            // with no detail cells.
                                            if (consHeader.Count > 0)
                                            {
                                                foreach (var cell in consHeader)
                                                {
                                                    writer.WriteField(cell);
                                                }
                                                foreach (var cell in consDetail)
                                                {
                                                    writer.WriteField(cell);
                                                }
                                                writer.WriteField(consText);
                                                writer.NextRecord();
                                            }

                                            consHeader = new List<string>();
                                            consDetail = new List<string>();
                                            consText = string.Empty;
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                consHeader.Add(row[i]);
                                            }
                                        }
                                        else if (row[0] == "D" && consHeader.Count > 0)
                                        {
                                            // A second D under the same header writes the previous
                                            // detail first. The text is cleared here in either
                                            // case, so T rows between a C and its first D are
                                            // discarded.
                                            if (consDetail.Count > 0)
                                            {
                                                foreach (var cell in consHeader)
                                                {
                                                    writer.WriteField(cell);
                                                }
                                                foreach (var cell in consDetail)
                                                {
                                                    writer.WriteField(cell);
                                                }
                                                writer.WriteField(consText);
                                                writer.NextRecord();
                                            }

                                            consText = string.Empty;
                                            consDetail = new List<string>();
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                consDetail.Add(row[i]);
                                            }
                                        }
                                        else if (row[0] == "T" && consHeader.Count > 0)
                                        {
                                            // Cell 1 holds the text, and successive T rows are
                                            // joined with |, so 'left' and 'back' become
                                            // 'left|back'.
                                            if (row.Length > 1)
                                            {
                                                consText = consText + (consText == string.Empty ? "" : "|") + row[1];
                                            }
                                        }
                                        else if (consHeader.Count > 0)
                                        {
                                            // continuation of a header line that was broken over two lines
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                if (i == 0)
                                                {
                                                    // Cell 0 of the continuation is glued onto the last
                                                    // header cell, because the break fell inside that
                                                    // cell. The other cells are appended as new header
                                                    // cells.
                                                    consHeader[consHeader.Count - 1] = consHeader[consHeader.Count - 1] + row[i];
                                                }
                                                else
                                                {
                                                    consHeader.Add(row[i]);
                                                }
                                            }
                                        }
                                    }

                                    row = reader.Read();
                                }

                                // The last header and detail are written here, since no later row
                                // closes them.
                                if (consHeader.Count > 0)
                                {
                                    foreach (var cell in consHeader)
                                    {
                                        writer.WriteField(cell);
                                    }
                                    foreach (var cell in consDetail)
                                    {
                                        writer.WriteField(cell);
                                    }
                                    writer.WriteField(consText);
                                    writer.NextRecord();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Passes every row through and appends twelve cells in three groups of four: pack
                // type names, weights and quantities. Each group lists only the types with a
                // positive quantity, in the fixed order carton, keg, item, pallet, and fills the
                // rest of its four slots with empty cells. Example: cartons 3 and pallets 1 append
                // Carton, Pallets and two empties, then the carton and pallet weights and two
                // empties, then 3, 1 and two empties.
                case "53332":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                var cartonWeight = decimal.Zero;
                                var kegWeight = decimal.Zero;
                                var palletWeight = decimal.Zero;
                                var itemWeight = decimal.Zero;
                                var cartons = 0;
                                var kegs = 0;
                                var pallets = 0;
                                var items = 0;
                                while (row != null)
                                {
                                    // Cells 21 to 24 give the weights and cells 29 to 32 the
                                    // counts; unparseable text counts as zero.
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        writer.WriteField(row[i]);

                                        if (i == 21)
                                        {
                                            cartonWeight = row[i].ToDecimal(decimal.Zero);
                                        }
                                        else if (i == 22)
                                        {
                                            kegWeight = row[i].ToDecimal(decimal.Zero);
                                        }
                                        else if (i == 23)
                                        {
                                            itemWeight = row[i].ToDecimal(decimal.Zero);
                                        }
                                        else if (i == 24)
                                        {
                                            palletWeight = row[i].ToDecimal(decimal.Zero);
                                        }
                                        else if (i == 29)
                                        {
                                            cartons = row[i].ToInt(0);
                                        }
                                        else if (i == 30)
                                        {
                                            kegs = row[i].ToInt(0);
                                        }
                                        else if (i == 31)
                                        {
                                            items = row[i].ToInt(0);
                                        }
                                        else if (i == 32)
                                        {
                                            pallets = row[i].ToInt(0);
                                        }
                                    }

                                    // pack types - always four columns
                                    var slots = 4;
                                    // The same four quantity tests drive all three groups, so the
                                    // n-th name, weight and quantity always describe the same pack
                                    // type.
                                    if (cartons > 0)
                                    {
                                        writer.WriteField("Carton");
                                        slots--;
                                    }
                                    if (kegs > 0)
                                    {
                                        writer.WriteField("Kegs");
                                        slots--;
                                    }
                                    if (items > 0)
                                    {
                                        writer.WriteField("Items");
                                        slots--;
                                    }
                                    if (pallets > 0)
                                    {
                                        writer.WriteField("Pallets");
                                        slots--;
                                    }
                                    while (slots > 0)
                                    {
                                        writer.WriteField(string.Empty);
                                        slots--;
                                    }

                                    // weights - always four columns
                                    slots = 4;
                                    if (cartons > 0)
                                    {
                                        writer.WriteField(cartonWeight.ToString());
                                        slots--;
                                    }
                                    if (kegs > 0)
                                    {
                                        writer.WriteField(kegWeight.ToString());
                                        slots--;
                                    }
                                    if (items > 0)
                                    {
                                        writer.WriteField(itemWeight.ToString());
                                        slots--;
                                    }
                                    if (pallets > 0)
                                    {
                                        writer.WriteField(palletWeight.ToString());
                                        slots--;
                                    }
                                    while (slots > 0)
                                    {
                                        writer.WriteField(string.Empty);
                                        slots--;
                                    }

                                    // quantities - always four columns
                                    slots = 4;
                                    if (cartons > 0)
                                    {
                                        writer.WriteField(cartons.ToString());
                                        slots--;
                                    }
                                    if (kegs > 0)
                                    {
                                        writer.WriteField(kegs.ToString());
                                        slots--;
                                    }
                                    if (items > 0)
                                    {
                                        writer.WriteField(items.ToString());
                                        slots--;
                                    }
                                    if (pallets > 0)
                                    {
                                        writer.WriteField(pallets.ToString());
                                        slots--;
                                    }
                                    while (slots > 0)
                                    {
                                        writer.WriteField(string.Empty);
                                        slots--;
                                    }

                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Uses the same header, detail and text joining as the 76332 case, but with CO
                // header, CD detail and IT item rows joined by |. Quote characters are read as
                // ordinary characters, and the header is capped at fifteen cells. A CD row
                // prefixes cell 3 with cell 1 and a space when cell 1 is non-empty. A new CO
                // writes the previous record only when it has both a header and a detail, while
                // the final flush needs only a header.
                case "22332":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }
                            ((CsvHelper.Configuration.Configuration)writer.Configuration).IgnoreQuotes = true;

                            var consHeader = new List<string>();
                            var consDetail = new List<string>();
                            var consItems = string.Empty;

                            using (var reader = new CsvParser(DataReader))
                            {
                                // With quotes ignored, a quote character in the data is kept as
                                // text rather than starting a quoted field, so a field cannot
                                // contain the delimiter.
                                reader.Configuration.IgnoreQuotes = true;
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        if (row[0] == "CO")
                                        {
                                            if (consHeader.Count > 0 && consDetail.Count > 0)
                                            {
                                                foreach (var cell in consHeader)
                                                {
                                                    writer.WriteField(cell);
                                                }
                                                foreach (var cell in consDetail)
                                                {
                                                    writer.WriteField(cell);
                                                }
                                                writer.WriteField(consItems);
                                                writer.NextRecord();
                                            }

                                            consHeader = new List<string>();
                                            consDetail = new List<string>();
                                            consItems = string.Empty;
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                // Cells beyond the fifteenth are dropped, so every
                                                // record starts with at most fifteen header cells.
                                                if (consHeader.Count < 15)
                                                {
                                                    consHeader.Add(row[i]);
                                                }
                                            }
                                        }
                                        else if (row[0] == "CD" && consHeader.Count > 0)
                                        {
                                            if (consDetail.Count > 0)
                                            {
                                                foreach (var cell in consHeader)
                                                {
                                                    writer.WriteField(cell);
                                                }
                                                foreach (var cell in consDetail)
                                                {
                                                    writer.WriteField(cell);
                                                }
                                                writer.WriteField(consItems);
                                                writer.NextRecord();
                                            }

                                            consItems = string.Empty;
                                            consDetail = new List<string>();
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                if (i == 3 && row[1] != null && row[1] != string.Empty)
                                                {
                                                    // Example: cell 1 'Unit' and cell 3 '5' give 'Unit
                                                    // 5' in position 3. Cell 1 itself is still written
                                                    // in position 1.
                                                    consDetail.Add(row[1] + " " + row[i]);
                                                }
                                                else
                                                {
                                                    consDetail.Add(row[i]);
                                                }
                                            }
                                        }
                                        else if (row[0] == "IT" && consHeader.Count > 0)
                                        {
                                            if (row.Length > 1)
                                            {
                                                consItems = consItems + (consItems == string.Empty ? "" : "|") + row[1];
                                            }
                                        }
                                        else if (consHeader.Count > 0)
                                        {
                                            // continuation of a header line that was broken over two lines
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                // The fifteen-cell cap also applies to continuation
                                                // rows. Once the header is full, the rest of the
                                                // line is ignored, including the glued first cell.
                                                if (consHeader.Count < 15)
                                                {
                                                    if (i == 0)
                                                    {
                                                        consHeader[consHeader.Count - 1] = consHeader[consHeader.Count - 1] + row[i];
                                                    }
                                                    else
                                                    {
                                                        consHeader.Add(row[i]);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    row = reader.Read();
                                }

                                if (consHeader.Count > 0)
                                {
                                    foreach (var cell in consHeader)
                                    {
                                        writer.WriteField(cell);
                                    }
                                    foreach (var cell in consDetail)
                                    {
                                        writer.WriteField(cell);
                                    }
                                    writer.WriteField(consItems);
                                    writer.NextRecord();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                case "98447":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            // Running volume total for the held D row, written into slot 18 after
                            // each item.
                            var lastHeader = new List<string>();
                            var volume = decimal.Zero;
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        if (row[0] == "D")
                                        {
                                            // A D row that never reached nineteen cells, such as a
                                            // sixteen-cell row with no qualifying items, is
                                            // discarded when the next D arrives.
                                            if (lastHeader.Count == 19)
                                            {
                                                // write the header out
                                                foreach (var headerCell in lastHeader)
                                                {
                                                    writer.WriteField(headerCell);
                                                }

                                                writer.NextRecord();

                                                volume = 0;
                                            }

                                            lastHeader = new List<string>();

                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                lastHeader.Add(row[i]);
                                            }
                                        }
                                        else if (row[0] == "I" && lastHeader.Count > 0 && lastHeader.Count > 6)
                                        {
                                            if(lastHeader[4] != string.Empty || lastHeader[6] != string.Empty)
                                            {
                                                // Slots 16, 17 and 18 are created only once. A D row
                                                // that already has nineteen cells keeps its own
                                                // values in them, and items add to those values.
                                                if (lastHeader.Count == 16)
                                                {
                                                    lastHeader.Add(string.Empty);
                                                    lastHeader.Add(string.Empty);
                                                    lastHeader.Add(string.Empty);
                                                }

                                                decimal length = decimal.Zero;
                                                decimal width = decimal.Zero;
                                                decimal height = decimal.Zero;

                                                for (var i = 0; i < row.Length; i++)
                                                {
                                                    if (i == 5 || i == 6 || i == 7)
                                                    {
                                                        var tempa = row[i].ToDecimal(decimal.Zero);

                                                        if (i == 5)
                                                        {
                                                            // Cells 5, 6 and 7 are each divided by 100 and
                                                            // multiplied together, and the product is added to
                                                            // the running volume. Example: 120, 80 and 100 give
                                                            // 1.2 × 0.8 × 1.0 = 0.96, so two such items make
                                                            // slot 18 equal 1.92.
                                                            length = tempa / new decimal(100);
                                                        }

                                                        if (i == 6)
                                                        {
                                                            width = tempa / new decimal(100);
                                                        }

                                                        if (i == 7)
                                                        {
                                                            height = tempa / new decimal(100);

                                                            volume = volume + length * width * height;

                                                            lastHeader[18] = volume.ToString();
                                                        }
                                                    }
                                                    else if (i == 1) // desc
                                                    {
                                                        // Item descriptions from cell 1 build up in slot 16,
                                                        // joined by semicolons.
                                                        lastHeader[16] = lastHeader[16] + (lastHeader[16] == string.Empty ? "" : ";") + row[i];
                                                    }
                                                    else if (i == 8) // ref
                                                    {
                                                        // References from cell 8 build up in slot 17, joined
                                                        // by spaces. A reference already contained in the
                                                        // slot's text is not added again.
                                                        if (!lastHeader[17].Contains(row[i]))
                                                        {
                                                            lastHeader[17] = lastHeader[17] + (lastHeader[17] == string.Empty ? "" : " ") + row[i];
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    row = reader.Read();
                                }

                                // flush remaining row
                                if (lastHeader.Count == 19)
                                {
                                    // write the header out
                                    foreach (var headerCell in lastHeader)
                                    {
                                        writer.WriteField(headerCell);
                                    }

                                    writer.NextRecord();
                                }
                            } 

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                case "98448":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            var consHeader = new List<string>();
                            var itemGroups = new Dictionary<string, List<List<string>>>();

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        if (row[0] == "D")
                                        {
                                            if (itemGroups.Count > 0 && consHeader.Count > 0)
                                            {
                                                // The remainders start from cell 10 as quantity and
                                                // cell 9 as weight. Each counted item lowers them by
                                                // one and by its weight. Example: quantity 5 and
                                                // weight 100 with two items of 10 each leave 3 and
                                                // 80, written as an Item record with volume 0.
                                                var remainingQty = consHeader[10].ToDecimal(decimal.Zero);
                                                var remainingWeight = consHeader[9].ToDecimal(decimal.Zero);
                                                // Types are written in the dictionary's key order,
                                                // one record per type.
                                                foreach (var itemType in itemGroups.Keys)
                                                {
                                                    var groupItems = itemGroups[itemType];
                                                    var descriptions = string.Empty;
                                                    var volume = decimal.Zero;
                                                    var weight = decimal.Zero;
                                                    var count = 0;
                                                    foreach (var item in groupItems)
                                                    {
                                                        if (item.Count >= 6)
                                                        {
                                                            descriptions = descriptions + (descriptions == string.Empty ? "" : ";") + item[1];
                                                            // Volume per item is cells 5, 6 and 7, each divided
                                                            // by 100, multiplied together. For example, 50, 40
                                                            // and 30 give 0.5 × 0.4 × 0.3 = 0.06.
                                                            volume += item[5].ToDecimal(decimal.Zero) / new decimal(100) * (item[6].ToDecimal(decimal.Zero) / new decimal(100)) * (item[7].ToDecimal(decimal.Zero) / new decimal(100));
                                                            weight += item[4].ToDecimal(decimal.Zero);
                                                            count++;
                                                            remainingQty--;
                                                            remainingWeight -= item[4].ToDecimal(decimal.Zero);
                                                        }
                                                    }

                                                    foreach (var headerCell in consHeader)
                                                    {
                                                        writer.WriteField(headerCell);
                                                    }
                                                    writer.WriteField(descriptions);
                                                    writer.WriteField(itemType);
                                                    writer.WriteField(volume);
                                                    writer.WriteField(weight);
                                                    writer.WriteField(count);
                                                    writer.NextRecord();
                                                }

                                                if (remainingQty > decimal.Zero)
                                                {
                                                    foreach (var headerCell in consHeader)
                                                    {
                                                        writer.WriteField(headerCell);
                                                    }
                                                    writer.WriteField(string.Empty);
                                                    writer.WriteField("Item");
                                                    writer.WriteField("0");
                                                    writer.WriteField(remainingWeight);
                                                    writer.WriteField(remainingQty);
                                                    writer.NextRecord();
                                                }
                                            }

                                            itemGroups = new Dictionary<string, List<List<string>>>();
                                            consHeader = new List<string>();
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                consHeader.Add(row[i]);
                                            }
                                        }
                                        else if (row[0] == "I" && consHeader.Count > 0 && row.Length >= 9)
                                        {
                                            var itemType = row[8].Trim();
                                            if (itemType == string.Empty)
                                            {
                                                itemType = "Item";
                                            }

                                            if (!itemGroups.ContainsKey(itemType))
                                            {
                                                itemGroups.Add(itemType, new List<List<string>>());
                                            }

                                            // The list is added to its group before being filled.
                                            // Because it is the same object, the cells added next
                                            // become part of the group.
                                            var itemValues = new List<string>();
                                            itemGroups[itemType].Add(itemValues);
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                itemValues.Add(row[i]);
                                            }
                                        }
                                    }

                                    row = reader.Read();
                                }

                                // Flushes the final D row's groups, which no later D row closes.
                                // The logic matches the block above.
                                if (itemGroups.Count > 0 && consHeader.Count > 0)
                                {
                                    var remainingQty = consHeader[10].ToDecimal(decimal.Zero);
                                    var remainingWeight = consHeader[9].ToDecimal(decimal.Zero);
                                    foreach (var itemType in itemGroups.Keys)
                                    {
                                        var groupItems = itemGroups[itemType];
                                        var descriptions = string.Empty;
                                        var volume = decimal.Zero;
                                        var weight = decimal.Zero;
                                        var count = 0;
                                        foreach (var item in groupItems)
                                        {
                                            if (item.Count >= 6)
                                            {
                                                descriptions = descriptions + (descriptions == string.Empty ? "" : ";") + item[1];
                                                volume += item[5].ToDecimal(decimal.Zero) / new decimal(100) * (item[6].ToDecimal(decimal.Zero) / new decimal(100)) * (item[7].ToDecimal(decimal.Zero) / new decimal(100));
                                                weight += item[4].ToDecimal(decimal.Zero);
                                                count++;
                                                remainingQty--;
                                                remainingWeight -= item[4].ToDecimal(decimal.Zero);
                                            }
                                        }

                                        foreach (var headerCell in consHeader)
                                        {
                                            writer.WriteField(headerCell);
                                        }
                                        writer.WriteField(descriptions);
                                        writer.WriteField(itemType);
                                        writer.WriteField(volume);
                                        writer.WriteField(weight);
                                        writer.WriteField(count);
                                        writer.NextRecord();
                                    }

                                    if (remainingQty > decimal.Zero)
                                    {
                                        foreach (var headerCell in consHeader)
                                        {
                                            writer.WriteField(headerCell);
                                        }
                                        writer.WriteField(string.Empty);
                                        writer.WriteField("Item");
                                        writer.WriteField("0");
                                        writer.WriteField(remainingWeight);
                                        writer.WriteField(remainingQty);
                                        writer.NextRecord();
                                    }
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Merges cells into two combined cells and appends Yes. Cell 8 is joined onto cell
                // 9 with a space, and cells 30 and 31 onto cell 32. Each merged value is written
                // where cell 9 or 32 stood, and a blank cell 9 or 32 adds nothing. Cells 8, 30 and
                // 31 are not written on their own, so a full row loses three cells before Yes is
                // added. Example: cell 8 'A' and cell 9 'B' write 'A B'.
                case "13421":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var combined = string.Empty;
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 8 || i == 30 || i == 31)
                                        {
                                            combined = combined + (combined == string.Empty ? "" : " ") + row[i].Trim();
                                        }
                                        else if (i == 9 || i == 32)
                                        {
                                            if (row[i].Trim() != string.Empty)
                                            {
                                                combined = combined + (combined == string.Empty ? "" : " ") + row[i].Trim();
                                            }
                                            writer.WriteField(combined);
                                            combined = string.Empty;
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                        }
                                    }

                                    writer.WriteField("Yes");
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Replaces cells 18, 19 and 20 with one cell, written where cell 18 stood, that
                // joins them with a comma and a space. The separator is skipped only while the
                // text built so far is empty. Example: A, B, C give 'A, B, C', and empty, B, C
                // give 'B, C'. A row shorter than 21 cells loses cells 18 and 19 without a joined
                // cell.
                case "13422":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 18 || i == 19 || i == 20)
                                        {
                                            if (i == 20)
                                            {
                                                var builder = row[18];
                                                builder += (builder == string.Empty ? "" : ", ") + row[19];
                                                builder += (builder == string.Empty ? "" : ", ") + row[20];

                                                writer.WriteField(builder);
                                            }
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                        }
                                    }
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Replaces cell 2 with cell 1, a T and cell 2 joined, and keeps cell 1 unchanged.
                // Example: cells 1 and 2 holding X and Y make cell 2 'XTY'.
                case "13423":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 2)
                                        {
                                            writer.WriteField(row[1] + "T" + row[2]);
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                        }
                                    }
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies every row unchanged and appends one cell, Yes.
                case "11111":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {                                
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        writer.WriteField(row[i]);
                                    }
                                    writer.WriteField("Yes");
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies every row and appends two constant cells, 1 and 6.
                case "11116":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        writer.WriteField(row[i]);
                                    }
                                    writer.WriteField("1");
                                    writer.WriteField("6");
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies every row and appends four constant cells: Skid followed by 0.91, 0.65
                // and 0.5.
                case "15521": 
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        writer.WriteField(row[i]);
                                    }

                                    writer.WriteField("Skid");
                                    writer.WriteField("0.91");
                                    writer.WriteField("0.65");
                                    writer.WriteField("0.5");
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies every row and appends cm.
                case "11112":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        writer.WriteField(row[i]);
                                    }

                                    writer.WriteField("cm");
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies every row and appends Tonne.
                case "11113":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        writer.WriteField(row[i]);
                                    }

                                    writer.WriteField("Tonne");
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Merges cell 29 into cell 30, multiplies cell 20 by 1000 and appends Yes. Cell 29
                // is held rather than written, and cell 30 is written as cell 29, a space and cell
                // 30, so the row loses one cell before Yes is added. Cell 20 uses the n0 format,
                // so 0.5 becomes 500.
                case "72111":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    // Reset for each row, and filled at cell 29 before cell 30 is
                                    // reached.
                                    var TotalVolInfo = string.Empty;
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 29)
                                        {
                                            TotalVolInfo = row[i];
                                        }
                                        else if(i == 30)
                                        {
                                            writer.WriteField(TotalVolInfo + " " + row[i]);
                                        }
                                        else if (i == 20)
                                        {
                                            var TotalVol = row[i].ToDecimal(decimal.Zero) * new decimal(1000);

                                            writer.WriteField(TotalVol.ToString("n0"));
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                        }                                        
                                    }

                                    writer.WriteField("Yes");
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Like the 72111 case but without the volume change. Cell 29 is merged into cell
                // 30 and cell 32 into cell 33, and both held cells are dropped. Cell 33 is written
                // only when cell 32 has non-blank text, otherwise it is written empty. The final
                // Yes or No records which of these happened.
                case "72112":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var TotalVolInfo = string.Empty;
                                    var hasAttention = false;
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 29 || i == 32)
                                        {
                                            // The same holder serves both merges. Cell 30 reads it
                                            // after cell 29, and cell 33 reads it after cell 32
                                            // has overwritten it.
                                            TotalVolInfo = row[i];
                                        }
                                        else if (i == 30)
                                        {
                                            writer.WriteField(TotalVolInfo + " " + row[i]);
                                        }
                                        else if (i == 33)
                                        {
                                            // Example: cell 32 'Attn' and cell 33 'Desk' write
                                            // 'Attn Desk' and end the row with Yes. A blank cell
                                            // 32 blanks cell 33 and ends the row with No.
                                            if (TotalVolInfo.Trim() != string.Empty)
                                            {
                                                hasAttention = true;
                                                writer.WriteField(TotalVolInfo + " " + row[i]);
                                            }
                                            else
                                            {
                                                writer.WriteField(string.Empty);
                                            }
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                        }
                                    }

                                    writer.WriteField(hasAttention ? "Yes" : "No");
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Reads tagged lines, where each first cell holds a tag, a space and a value, and
                // writes one record per article of a consignment when an END line arrives. Tags
                // such as ACC, NAM, DTE and the address tags fill fixed slots of a 30-cell field
                // array. SRV, WGT, DIM, CUB and ART build item rows. END expands each item row
                // into its articles and clears everything for the next consignment. Lines after
                // the last END produce nothing.
                case "15791":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                // Positions 0 to 28 are filled by the tags below, and position 16
                                // by each article at write time. Positions never set are written
                                // as empty cells.
                                var fields = new string[30];
                                var itemRows = new List<ConsignmentRowImportDto>();
                                // The item row being filled. SRV, WGT and DIM start a new item
                                // when the slot they set is already taken, so a repeat of one of
                                // those tags marks the start of the next item.
                                ConsignmentRowImportDto currentRow = null;

                                // A for loop is used so that continue still advances to the next
                                // row.
                                for (; row != null; row = reader.Read())
                                {
                                    if (row.Length == 0)
                                    {
                                        continue;
                                    }

                                    var line = row[0];
                                    if (line.StartsWith("AD1") || line.StartsWith("AD2"))
                                    {
                                        // address lines may contain the delimiter
                                        line = string.Empty;
                                        // The cells are concatenated with nothing between them, so
                                        // the delimiter characters themselves are dropped from the
                                        // address.
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            line += row[i];
                                        }
                                    }

                                    if (!line.StartsWith("END"))
                                    {
                                        // Lines with no space have no value part and are skipped,
                                        // as are lines whose tag is not listed below.
                                        if (!line.Contains(" "))
                                        {
                                            continue;
                                        }

                                        // The tag runs up to the first space and the value is
                                        // everything after it, so 'NAM A B' gives tag NAM and
                                        // value 'A B'.
                                        var tag = line.Substring(0, line.IndexOf(" "));
                                        var value = line.Substring(line.IndexOf(" ") + 1);
                                        switch (tag)
                                        {
                                            case "ACC":
                                                fields[0] = value;
                                                break;
                                            case "NAM":
                                                fields[1] = value;
                                                break;
                                            case "DTE":
                                                fields[2] = value;
                                                break;
                                            case "AD1":
                                                fields[3] = value;
                                                break;
                                            case "AD2":
                                                fields[4] = value;
                                                break;
                                            case "AD3":
                                                fields[5] = value;
                                                break;
                                            case "SUB":
                                                fields[6] = value;
                                                break;
                                            case "POC":
                                                fields[7] = value;
                                                break;
                                            case "CON":
                                                fields[8] = value;
                                                break;
                                            case "COY":
                                                fields[9] = value;
                                                break;
                                            case "SRV":
                                                // P becomes Pallet, S becomes Skid, and any other
                                                // value, in either letter case, becomes Carton.
                                                switch (value.ToUpper())
                                                {
                                                    case "P":
                                                        value = "Pallet";
                                                        break;
                                                    case "S":
                                                        value = "Skid";
                                                        break;
                                                    default:
                                                        value = "Carton";
                                                        break;
                                                }
                                                // A second SRV for an item whose Description is
                                                // already something other than the empty string
                                                // starts a new item row.
                                                if (currentRow != null && currentRow.Description != string.Empty)
                                                {
                                                    currentRow = null;
                                                }
                                                if (currentRow == null)
                                                {
                                                    currentRow = new ConsignmentRowImportDto();
                                                    itemRows.Add(currentRow);
                                                }
                                                currentRow.Description = value;
                                                break;
                                            case "WGT":
                                                if (currentRow != null && currentRow.Weight != decimal.Zero)
                                                {
                                                    currentRow = null;
                                                }
                                                if (currentRow == null)
                                                {
                                                    currentRow = new ConsignmentRowImportDto();
                                                    itemRows.Add(currentRow);
                                                }
                                                // Unparseable weight text counts as 1 through
                                                // ToDecimal's default.
                                                currentRow.Weight = value.ToDecimal(decimal.One);
                                                break;
                                            case "DIM":
                                                // When the delimiter split the value over three
                                                // cells, they are joined back with commas before
                                                // tokenizing. The value must then yield exactly
                                                // three parts, or the line is ignored.
                                                if (row.Length == 3)
                                                {
                                                    value = value + "," + row[1] + "," + row[2];
                                                }
                                                var dimensions = value.Trim().Tokenize();
                                                if (dimensions.Count != 3)
                                                {
                                                    break;
                                                }
                                                if (currentRow != null && currentRow.Length != decimal.Zero)
                                                {
                                                    currentRow = null;
                                                }
                                                if (currentRow == null)
                                                {
                                                    currentRow = new ConsignmentRowImportDto();
                                                    itemRows.Add(currentRow);
                                                }
                                                currentRow.Length = dimensions[0].ToDecimal(decimal.Zero);
                                                currentRow.Width = dimensions[1].ToDecimal(decimal.Zero);
                                                currentRow.Height = dimensions[2].ToDecimal(decimal.Zero);
                                                break;
                                            case "CUB":
                                                // CUB never starts a new item while one exists; it
                                                // sets the cubic quantity of the current item.
                                                if (currentRow == null)
                                                {
                                                    currentRow = new ConsignmentRowImportDto();
                                                    itemRows.Add(currentRow);
                                                }
                                                currentRow.CubicQty = value.ToDecimal(decimal.Zero);
                                                break;
                                            case "ART":
                                                if (fields[16] == null)
                                                {
                                                    fields[16] = string.Empty;
                                                }
                                                if (currentRow == null)
                                                {
                                                    currentRow = new ConsignmentRowImportDto();
                                                    itemRows.Add(currentRow);
                                                }
                                                // Articles gather on the current item joined by
                                                // semicolons, so two ART lines A1 and A2 give
                                                // 'A1;A2'.
                                                currentRow.Extra1 = currentRow.Extra1 + (currentRow.Extra1 == string.Empty ? "" : ";") + value.Trim();
                                                break;
                                            case "DLD":
                                                fields[17] = value;
                                                break;
                                            case "ASN":
                                                fields[18] = value;
                                                break;
                                            case "ORD":
                                                fields[19] = value;
                                                break;
                                            case "SPI":
                                                fields[20] = value;
                                                break;
                                            case "COD":
                                                fields[21] = value;
                                                break;
                                            case "DGU":
                                                fields[22] = value;
                                                break;
                                            case "DGC":
                                                fields[23] = value;
                                                break;
                                            case "DGN":
                                                fields[24] = value;
                                                break;
                                            case "DGQ":
                                                fields[25] = value;
                                                break;
                                            case "DGW":
                                                fields[26] = value;
                                                break;
                                            case "DGS":
                                                fields[27] = value;
                                                break;
                                            case "DGG":
                                                fields[28] = value;
                                                break;
                                        }
                                        continue;
                                    }

                                    // end of consignment - one line per article
                                    foreach (var itemRow in itemRows)
                                    {
                                        // Each item is split evenly across its articles: the
                                        // weight is divided by the article count and each article
                                        // becomes its own record. Example: weight 30 with three
                                        // articles writes 10 on each of three records.
                                        var articleCount = itemRow.Extra1.Tokenize(';').Count;
                                        var cubic = (decimal)articleCount;
                                        fields[16] = itemRow.Extra1;
                                        fields[10] = itemRow.Description;
                                        fields[11] = (itemRow.Weight / articleCount).ToString();
                                        // When length or width is zero, or height is exactly 3,
                                        // and a cubic quantity exists, the dimensions are written
                                        // as 1, 1, 1 and the cubic quantity is shared among the
                                        // articles. Otherwise the real dimensions are written with
                                        // a cubic value of 1. Example: cubic 0.6 and three
                                        // articles give 0.2 each.
                                        if ((itemRow.Length == decimal.Zero || itemRow.Width == decimal.Zero || itemRow.Height == new decimal(3))
                                            && itemRow.CubicQty > decimal.Zero)
                                        {
                                            cubic = itemRow.CubicQty / articleCount;
                                            fields[12] = "1";
                                            fields[13] = "1";
                                            fields[14] = "1";
                                        }
                                        else
                                        {
                                            fields[12] = itemRow.Length.ToString();
                                            fields[13] = itemRow.Width.ToString();
                                            fields[14] = itemRow.Height.ToString();
                                            cubic = decimal.One;
                                        }

                                        // Each record is the 30 field cells, trimmed, with
                                        // position 16 set to the article, followed by 1, the cubic
                                        // value and the value at position 19 repeated.
                                        foreach (var article in itemRow.Extra1.Tokenize(';'))
                                        {
                                            fields[16] = article;
                                            foreach (var field in fields)
                                            {
                                                writer.WriteField(field == null ? string.Empty : field.Trim());
                                            }
                                            writer.WriteField("1");
                                            writer.WriteField(cubic);
                                            writer.WriteField(fields[19]);
                                            writer.NextRecord();
                                        }
                                    }

                                    // Everything is cleared so the next consignment starts from
                                    // empty fields and no items.
                                    currentRow = null;
                                    itemRows = new List<ConsignmentRowImportDto>();
                                    fields = new string[30];
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                case "72312":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            var consHeader = new List<string>();
                            // manifestHeader holds the values from the latest M row and is
                            // replaced by each new M row.
                            var manifestHeader = new List<string>();

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        if (row[0] == "M")
                                        {
                                            manifestHeader = new List<string>();
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                if (i >= 15 && i <= 26)
                                                {
                                                    manifestHeader.Add(row[i]);
                                                }
                                            }
                                        }
                                        else if (row[0] == "C")
                                        {
                                            consHeader = new List<string>();
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                if (i >= 23 && i <= 34)
                                                {
                                                    // Index i - 23 maps C cells 23 to 34 onto manifest
                                                    // values 0 to 11. A C row therefore depends on an
                                                    // earlier M row supplying a value for each of those
                                                    // positions that it has.
                                                    consHeader.Add(manifestHeader[i - 23]);
                                                }
                                                else
                                                {
                                                    consHeader.Add(row[i]);
                                                }
                                            }
                                        }
                                        else if (row[0] == "I" && consHeader.Count > 0)
                                        {
                                            foreach (var headerCell in consHeader)
                                            {
                                                writer.WriteField(headerCell);
                                            }

                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                if (i == 10 || i == 11 || i == 12)
                                                {
                                                    var dimension = row[i].ToDecimal(decimal.Zero);
                                                    // Example: 1200 becomes 1.2, and unparseable text
                                                    // becomes 0.
                                                    writer.WriteField(dimension / new decimal(1000));
                                                }
                                                else
                                                {
                                                    writer.WriteField(row[i]);
                                                }
                                            }

                                            writer.WriteField(row[1]);
                                            writer.NextRecord();
                                        }
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Writes each D row after the latest H row's cells. H rows are not written alone,
                // and D rows before any H, as well as rows of other types, are dropped.
                case "77369":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            var lastHeader = new List<string>();
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        if (row[0] == "H")
                                        {
                                            lastHeader = new List<string>();

                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                lastHeader.Add(row[i]);
                                            }
                                        }
                                        else if(row[0] == "D" && lastHeader.Count > 0)
                                        {
                                            // write the header out
                                            foreach (var headerCell in lastHeader)
                                            {
                                                writer.WriteField(headerCell);
                                            }

                                            // write the data out
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                writer.WriteField(row[i]);
                                            }

                                            writer.NextRecord();
                                        }
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Slices fixed-width lines into 33 fields. Only lines of at least 894 characters
                // are parsed. They are padded with spaces to 950 so that every slice, 913
                // characters in total, lies inside the string. Other lines still end a record,
                // leaving an empty line in the output. Every field is trimmed and a few numeric
                // fields are rescaled.
                case "16323":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var logLine = string.Empty;

                                    // The cells are joined back with commas to rebuild the raw
                                    // line, undoing the parser's split on its default delimiter.
                                    foreach (var ll in row)
                                    {
                                        logLine = logLine + (logLine == string.Empty ? "" : ",") + ll;
                                    }

                                    if (logLine.Length >= 894)
                                    {
                                        while (logLine.Length < 950)
                                        {
                                            logLine = logLine + " ";
                                        }

                                        var headerRow = new List<int>
                                        {39,8,40,30,30,30,4,22,111,22,30,30,26,22,15,15,24,5,91,5,6,3,20,5,5,5,5,5,16,36,30,158,20};

                                        int index = 0;
                                        foreach (var headerEntry in headerRow)
                                        {
                                            var val = logLine.Substring(index, headerEntry).Trim();
                                            // The running offset picks the fields to rescale. The
                                            // six-character field at 599 is divided by 10, the
                                            // five-character fields at 628, 633 and 638 by 100,
                                            // and the one at 648 by 1000. Example: '  125' at 628
                                            // gives 1.25. Zero, negative or unparseable values
                                            // skip the division, and unparseable text is written
                                            // as 0.
                                            if(index == 599)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(10);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 628
                                                || index == 633
                                                || index == 638)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(100);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 648)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(1000);
                                                }
                                                val = iVal.ToString();
                                            }

                                            writer.WriteField(val);

                                            // The offset advances by the field width, so each
                                            // entry in the width list becomes one output cell, in
                                            // order.
                                            index = index + headerEntry;
                                        }
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Uses the same slicing as the 16323 case with 36 widths totalling 1267. Lines of
                // at least 1000 characters are padded to exactly 1267. The 20-character field at
                // 608 is split into 9 and 11, and two trailing fields of 334 and 20 are added. The
                // rescaled offsets stay at the same positions but now fall on different field
                // numbers.
                case "13323":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var logLine = string.Empty;

                                    foreach (var ll in row)
                                    {
                                        logLine = logLine + (logLine == string.Empty ? "" : ",") + ll;
                                    }

                                    if (logLine.Length >= 1000)
                                    {
                                        while (logLine.Length < 1267)
                                        {
                                            logLine = logLine + " ";
                                        }

                                        var headerRow = new List<int>
                                        {39,8,40,30,30,30,4,22,111,22,30,30,26,22,15,15,24,5,91,5,6,3,9,11,5,5,5,5,5,16,36,30,158,20,334,20};

                                        int index = 0;
                                        foreach (var headerEntry in headerRow)
                                        {
                                            var val = logLine.Substring(index, headerEntry).Trim();
                                            if(index == 599)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(10);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 628
                                                || index == 633
                                                || index == 638)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(100);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 648)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(1000);
                                                }
                                                val = iVal.ToString();
                                            }

                                            writer.WriteField(val);

                                            index = index + headerEntry;
                                        }
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // A fixed-width layout of 33 widths totalling 1179. Lines of at least 706
                // characters are padded to exactly 1179. Only the five-character fields at offsets
                // 622, 627 and 632 are rescaled, each divided by 100 when positive.
                case "16324":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var logLine = string.Empty;

                                    foreach (var ll in row)
                                    {
                                        logLine = logLine + (logLine == string.Empty ? "" : ",") + ll;
                                    }

                                    if (logLine.Length >= 706)
                                    {
                                        while (logLine.Length < 1179)
                                        {
                                            logLine = logLine + " ";
                                        }

                                        var headerRow = new List<int>
                                        {20,13,8,40,30,30,30,4,133,22,30,30,4,22,22,15,15,120,5,5,4,20,5,5,5,5,13,14,36,30,152,32,260};

                                        int index = 0;
                                        foreach (var headerEntry in headerRow)
                                        {
                                            var val = logLine.Substring(index, headerEntry).Trim();
                                            if(index == 622
                                                || index == 627
                                                || index == 632)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(100);
                                                }
                                                val = iVal.ToString();
                                            }

                                            writer.WriteField(val);

                                            index = index + headerEntry;
                                        }
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Slices fixed-width lines into 92 fields totalling 1249 characters. A line is
                // parsed only when it is at least 1248 characters long and its text from position
                // 1247, the start of the last two-character field, contains an asterisk or a full
                // stop. A 1248-character line gets one space, and longer lines are cut to 1249.
                // The six-character field at 593 is divided by 10, the five-character fields at
                // 622, 627 and 632 by 100, and the one at 642 by 1000.
                case "77363":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var logLine = string.Empty;

                                    foreach (var ll in row)
                                    {
                                        logLine = logLine + (logLine == string.Empty ? "" : ",") + ll;
                                    }

                                    // Lines that fail this test, shorter ones included, still end
                                    // a record below, leaving an empty line in the output.
                                    if (logLine.Length >= 1248
                                        && (logLine.Substring(1247).Contains('*') || logLine.Substring(1247).Contains('.')))
                                    {
                                        if (logLine.Length == 1248)
                                        {
                                            logLine = logLine + " ";
                                        }
                                        if (logLine.Length > 1249)
                                        {
                                            logLine = logLine.Substring(0, 1249);
                                        }

                                        var headerRow = new List<int>
                                        {20,2,1,2,2,2,4,6,1,1,40,30,30,30,6,6,6,4,4,90,1,20,11,11,30,30,6,21,11,10,15,15,3,3,3,1,7,1,1,10,5,7,7,7,6,5,9,9,9,20,5,2,5,6,2,1,20,5,5,5,5,5,15,1,1,1,1,1,1,1,25,10,1,30,30,78,6,3,6,3,10,10,6,32,260,20,2,10,5,28,3,2};

                                        int index = 0;
                                        foreach (var headerEntry in headerRow)
                                        {
                                            var val = logLine.Substring(index, headerEntry).Trim();
                                            if(index == 593)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(10);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 622
                                                || index == 627
                                                || index == 632)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(100);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 642)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(1000);
                                                }
                                                val = iVal.ToString();
                                            }

                                            writer.WriteField(val);

                                            index = index + headerEntry;
                                        }
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Uses the same layout and rescaling as the 77363 case up to offset 1211. After
                // that, the widths 16, 16, 1, 1, 1 and 2 replace the last four, giving 94 fields
                // totalling 1248. Two cells are appended: the special instructions from the
                // 90-character field at offset 197, extended by flags, and pickup instructions
                // built from the flags.
                case "773632":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var logLine = string.Empty;

                                    foreach (var ll in row)
                                    {
                                        logLine = logLine + (logLine == string.Empty ? "" : ",") + ll;
                                    }

                                    if (logLine.Length >= 1248
                                        && (logLine.Substring(1247).Contains('*') || logLine.Substring(1247).Contains('.')))
                                    {
                                        if (logLine.Length == 1248)
                                        {
                                            logLine = logLine + " ";
                                        }
                                        if (logLine.Length > 1249)
                                        {
                                            logLine = logLine.Substring(0, 1249);
                                        }

                                        var headerRow = new List<int>
                                        {20,2,1,2,2,2,4,6,1,1,40,30,30,30,6,6,6,4,4,90,1,20,11,11,30,30,6,21,11,10,15,15,3,3,3,1,7,1,1,10,5,7,7,7,6,5,9,9,9,20,5,2,5,6,2,1,20,5,5,5,5,5,15,1,1,1,1,1,1,1,25,10,1,30,30,78,6,3,6,3,10,10,6,32,260,20,2,10,16,16,1,1,1,2};

                                        int index = 0;
                                        var specialInstructions = string.Empty;
                                        var pickupInstructions = string.Empty;
                                        foreach (var headerEntry in headerRow)
                                        {
                                            var val = logLine.Substring(index, headerEntry).Trim();
                                            // The field at 197 is captured here and also written
                                            // unchanged in its own place. The appended copy may
                                            // carry added text.
                                            if (index == 197)
                                            {
                                                specialInstructions = val;
                                            }
                                            else if(index == 593)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(10);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 622
                                                || index == 627
                                                || index == 632)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(100);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 642)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(1000);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if (index == 1243 && val == "Y" && !specialInstructions.Contains("Tailgate Required"))
                                            {
                                                pickupInstructions = pickupInstructions + (pickupInstructions == string.Empty ? "" : " ") + "Tailgate Required";
                                            }
                                            else if (index == 1244 && val == "Y" && !specialInstructions.Contains("Tailgate Required"))
                                            {
                                                specialInstructions = specialInstructions + (specialInstructions == string.Empty ? "" : " ") + "Tailgate Required";
                                            }
                                            else if (index == 1245 && val == "Y" && !specialInstructions.Contains("Hand Unload Required"))
                                            {
                                                specialInstructions = specialInstructions + (specialInstructions == string.Empty ? "" : " ") + "Hand Unload Required";
                                            }

                                            writer.WriteField(val);

                                            index = index + headerEntry;
                                        }

                                        writer.WriteField(specialInstructions);
                                        writer.WriteField(pickupInstructions);
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Same layout, test and rescaling as the 77363 case, except that lines containing
                // EEnvelope anywhere are also left unparsed and written as empty records.
                case "77365":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var logLine = string.Empty;

                                    foreach (var ll in row)
                                    {
                                        logLine = logLine + (logLine == string.Empty ? "" : ",") + ll;
                                    }

                                    if (logLine.Length >= 1248
                                        && (logLine.Substring(1247).Contains('*') || logLine.Substring(1247).Contains('.'))
                                        && !logLine.Contains("EEnvelope"))
                                    {
                                        if (logLine.Length == 1248)
                                        {
                                            logLine = logLine + " ";
                                        }
                                        if (logLine.Length > 1249)
                                        {
                                            logLine = logLine.Substring(0, 1249);
                                        }

                                        var headerRow = new List<int>
                                        {20,2,1,2,2,2,4,6,1,1,40,30,30,30,6,6,6,4,4,90,1,20,11,11,30,30,6,21,11,10,15,15,3,3,3,1,7,1,1,10,5,7,7,7,6,5,9,9,9,20,5,2,5,6,2,1,20,5,5,5,5,5,15,1,1,1,1,1,1,1,25,10,1,30,30,78,6,3,6,3,10,10,6,32,260,20,2,10,5,28,3,2};

                                        int index = 0;
                                        foreach (var headerEntry in headerRow)
                                        {
                                            var val = logLine.Substring(index, headerEntry).Trim();
                                            if(index == 593)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(10);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 622
                                                || index == 627
                                                || index == 632)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(100);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 642)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(1000);
                                                }
                                                val = iVal.ToString();
                                            }

                                            writer.WriteField(val);

                                            index = index + headerEntry;
                                        }
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Same widths and rescaling as the 77363 case with a looser test: any line of at
                // least 1247 characters is parsed. Lines of 1247 or 1248 characters get two
                // spaces, giving 1249 or 1250, and anything over 1249 is cut back to 1249.
                case "77364":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var logLine = string.Empty;

                                    foreach (var ll in row)
                                    {
                                        logLine = logLine + (logLine == string.Empty ? "" : ",") + ll;
                                    }

                                    if (logLine.Length >= 1247)
                                    {
                                        if (logLine.Length <= 1248)
                                        {
                                            logLine = logLine + "  ";
                                        }
                                        if (logLine.Length > 1249)
                                        {
                                            logLine = logLine.Substring(0, 1249);
                                        }

                                        var headerRow = new List<int>
                                        {20,2,1,2,2,2,4,6,1,1,40,30,30,30,6,6,6,4,4,90,1,20,11,11,30,30,6,21,11,10,15,15,3,3,3,1,7,1,1,10,5,7,7,7,6,5,9,9,9,20,5,2,5,6,2,1,20,5,5,5,5,5,15,1,1,1,1,1,1,1,25,10,1,30,30,78,6,3,6,3,10,10,6,32,260,20,2,10,5,28,3,2};

                                        int index = 0;
                                        foreach (var headerEntry in headerRow)
                                        {
                                            var val = logLine.Substring(index, headerEntry).Trim();
                                            if(index == 593)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(10);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 622
                                                || index == 627
                                                || index == 632)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(100);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 642)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(1000);
                                                }
                                                val = iVal.ToString();
                                            }

                                            writer.WriteField(val);

                                            index = index + headerEntry;
                                        }
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies rows with more than six cells and a non-blank cell 1, appending the
                // constant NSW. When cell 6 is exactly a dash after trimming, cells 4 and 6 are
                // written as 0. Every other row still ends a record, leaving an empty line in the
                // output.
                case "77360":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if(row.Length > 6)
                                    {
                                        if(row[1].Trim() != "")
                                        {
                                            for (var i = 0; i < row.Length; i++)
                                            {
                                                if(i == 4 && row[6].Trim() == "-") // weight
                                                {
                                                    writer.WriteField("0");
                                                }
                                                else if (i == 6 && row[6].Trim() == "-") // volume
                                                {
                                                    writer.WriteField("0");
                                                }
                                                else
                                                {
                                                    writer.WriteField(row[i]);
                                                }
                                            }

                                            writer.WriteField("NSW"); 
                                        }                                        
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Rows of exactly 42 cells are rewritten. Any other row is sent as an alert email
                // listing its cells one per line, and leaves an empty record in the output. In
                // kept rows, cell 0 is replaced by a fixed value when cell 25 and cell 0 both
                // match set values. Cell 12 has -00 removed when it ends with that text. Cell 30
                // is replaced by a chosen quantity.
                case "77361":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 42)
                                    {
                                        // report the row that could not be imported
                                        var bodyText = string.Empty;
                                        foreach (var cell in row)
                                        {
                                            bodyText = bodyText + (bodyText == string.Empty ? "" : Environment.NewLine) + cell;
                                        }

                                        // The email is built with id 0 and sent through EmailProxy
                                        // once for each rejected row, so one file can send several
                                        // emails.
                                        var email = new EmailDto(0) { BodyText = bodyText, Subject = "Failed Toll Consignment Import - incorrect column count" };
                                        email.InsertEmailTo("import-alerts@mail.example");
                                        new EmailProxy().SendEmail(email);
                                    }
                                    else
                                    {
                                        var receiverName = row[25];
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            // The receiver test upper-cases cell 25 before
                                            // comparing, so letter case does not matter; the cell
                                            // 0 comparison is exact.
                                            if (i == 0 && receiverName.ToUpper() == "DOWNER EDI MINING (BOGGABRI)" && row[0] == "NEW02")
                                            {
                                                writer.WriteField("TOLLDOW");
                                            }
                                            else if (i == 12 && row[i].EndsWith("-00"))
                                            {
                                                writer.WriteField(row[i].Replace("-00", ""));
                                            }
                                            else if (i == 30)
                                            {
                                                int firstQty;
                                                int secondQty;
                                                int thirdQty;
                                                // TryParse leaves 0 for text that is not an integer.
                                                // The first quantity wins unless it is zero: with
                                                // the second also zero the third is used, and with
                                                // the third zero the second is used. Example: 0, 0,
                                                // 5 gives 5; 0, 4, 0 gives 4; 0, 4, 5 gives 0. Cells
                                                // 31 and 32 are still written unchanged.
                                                int.TryParse(row[30], out firstQty);
                                                int.TryParse(row[31], out secondQty);
                                                int.TryParse(row[32], out thirdQty);

                                                var qty = firstQty;
                                                if (firstQty == 0 && secondQty == 0)
                                                {
                                                    qty = thirdQty;
                                                }
                                                else if (firstQty == 0 && thirdQty == 0)
                                                {
                                                    qty = secondQty;
                                                }

                                                writer.WriteField(qty.ToString());
                                            }
                                            else
                                            {
                                                writer.WriteField(row[i]);
                                            }
                                        }
                                    }

                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Pairs CN1 header rows with CN2 item rows. A CN1 row becomes 29 header cells: its
                // first 26 cells, a notes cell, its last cell and cell 34. Each later CN2 row
                // writes that header, its own first 18 cells and its cell 1 again. CN1 rows are
                // not written alone, and CN2 rows before any CN1, as well as rows of other types,
                // are dropped.
                case "77362":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            var lastHeader = new List<string>();

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        if (row[0] == "CN1")
                                        {
                                            lastHeader = new List<string>();
                                            for (var i = 0; i < 26; i++)
                                            {
                                                lastHeader.Add(row[i]);
                                            }

                                            // Notes are cells 47 to 50 concatenated with no
                                            // separator, with empty cells adding nothing. A CN1
                                            // row therefore needs at least 51 cells.
                                            var notes = row[47];
                                            if (row[48] != string.Empty)
                                            {
                                                notes += row[48];
                                            }
                                            if (row[49] != string.Empty)
                                            {
                                                notes += row[49];
                                            }
                                            if (row[50] != string.Empty)
                                            {
                                                notes += row[50];
                                            }

                                            lastHeader.Add(notes);
                                            lastHeader.Add(row[row.Length - 1]);
                                            lastHeader.Add(row[34]);
                                        }
                                        else if (row[0] == "CN2" && lastHeader.Count > 0)
                                        {
                                            foreach (var headerCell in lastHeader)
                                            {
                                                writer.WriteField(headerCell);
                                            }

                                            // Exactly 18 cells are taken, so a CN2 row needs at
                                            // least that many, and extra cells are dropped.
                                            for (var i = 0; i < 18; i++)
                                            {
                                                writer.WriteField(row[i]);
                                            }

                                            writer.WriteField(row[1]);
                                            writer.NextRecord();
                                        }
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Slices fixed-width lines into 89 fields totalling 1248 characters. Lines of at
                // least 1248 characters are cut to exactly 1248, and shorter lines end as empty
                // records. The offsets and scale factors match the 77363 case: 593 divided by 10,
                // 622, 627 and 632 by 100, and 642 by 1000. The field boundaries around them
                // differ.
                case "77366":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var logLine = string.Empty;

                                    foreach (var ll in row)
                                    {
                                        logLine = logLine + (logLine == string.Empty ? "" : ",") + ll;
                                    }

                                    if (logLine.Length >= 1248)
                                    {
                                        logLine = logLine.Substring(0, 1248);

                                        var headerRow = new List<int>
                                        {20,2,1,2,2,2,4,6,2,40,30,30,30,6,6,6,4,4,90,1,20,11,11,30,30,6,20,11,11,15,15,9,1,7,1,1,10,5,7,7,7,6,5,9,9,9,20,5,2,5,6,2,1,20,5,5,5,5,5,15,1,6,25,10,1,30,30,78,18,10,10,6,32,6,10,20,1,1,20,20,1,18,163,14,3,3,3,10,36};

                                        int index = 0;
                                        foreach (var headerEntry in headerRow)
                                        {
                                            var val = logLine.Substring(index, headerEntry).Trim();
                                            if(index == 593)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(10);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 622
                                                || index == 627
                                                || index == 632)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(100);
                                                }
                                                val = iVal.ToString();
                                            }
                                            else if(index == 642)
                                            {
                                                decimal iVal = val.ToDecimal(decimal.Zero);
                                                if (iVal > decimal.Zero)
                                                {
                                                    iVal = iVal / new decimal(1000);
                                                }
                                                val = iVal.ToString();
                                            }

                                            writer.WriteField(val);

                                            index = index + headerEntry;
                                        }
                                    }

                                    writer.NextRecord();

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Writes the first 18 cells of each non-empty row followed by cell 1 again. Later
                // cells are dropped, and each row needs at least 18 cells.
                case "33819":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        for (var i = 0; i < 18; i++)
                                        {
                                            writer.WriteField(row[i]);
                                        }

                                        writer.WriteField(row[1]);
                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies non-empty rows with cell 17 written as cell 17, a space and cell 15. Cell
                // 15 is also written in its own place. Example: cell 15 'B' and cell 17 'A' give
                // 'A B'.
                case "33999":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        // Reset for each row. Cell 15 is read into it before cell
                                        // 17 because the loop runs in index order.
                                        var heldValue = string.Empty;
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            if (i == 15)
                                            {
                                                heldValue = row[i];
                                            }

                                            if (i == 17)
                                            {
                                                writer.WriteField(row[i] + " " + heldValue);
                                            }
                                            else
                                            {
                                                writer.WriteField(row[i]);
                                            }
                                        }

                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies non-empty rows and appends the constants 1 and 2.
                case "33919":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    if (row.Length != 0)
                                    {
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            writer.WriteField(row[i]);
                                        }

                                        writer.WriteField("1");
                                        writer.WriteField("2");
                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies every row and appends Del.
                case "22222":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            {
                                writer.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            }

                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        writer.WriteField(row[i]);
                                    }

                                    writer.WriteField("Del");
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Divides cell 20 by cell 14 and writes the quotient in cell 20, while other cells
                // pass through. Cell 14 text that does not parse counts as 1, and a zero becomes
                // 1, so the divisor is never zero. Example: 100 and 4 give 25.
                case "83968":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 20)
                                        {
                                            var value = row[i].ToDecimal(decimal.Zero);
                                            var qty = row[14].ToDecimal(decimal.One);
                                            if (qty == decimal.Zero)
                                            {
                                                qty = decimal.One;
                                            }
                                            value = value / qty;
                                            writer.WriteField(value.ToString());
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                        }
                                    }

                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies every row and appends three cells split from cell 20 on the lower-case
                // letter x, as length, width and height. Example: 120x80x60 appends 120, 80 and
                // 60. Text that does not give exactly three parts, including one using a capital
                // X, appends three zeros. A row without cell 20 appends three empty cells.
                case "84247":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var length = string.Empty;
                                    var width = string.Empty;
                                    var height = string.Empty;
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        writer.WriteField(row[i]);

                                        if (i == 20)
                                        {
                                            var dimensions = row[i].Split('x');
                                            if (dimensions.Length != 3)
                                            {
                                                length = "0";
                                                width = "0";
                                                height = "0";
                                            }
                                            else
                                            {
                                                length = dimensions[0];
                                                width = dimensions[1];
                                                height = dimensions[2];
                                            }
                                        }
                                    }

                                    writer.WriteField(length);
                                    writer.WriteField(width);
                                    writer.WriteField(height);
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Same as the 83968 case, with cell 33 divided by cell 27.
                case "84617":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 33)
                                        {
                                            var value = row[i].ToDecimal(decimal.Zero);
                                            var qty = row[27].ToDecimal(decimal.One);
                                            if (qty == decimal.Zero)
                                            {
                                                qty = decimal.One;
                                            }
                                            value = value / qty;
                                            writer.WriteField(value.ToString());
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                        }
                                    }

                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies every row but writes 10 in cell 31 when that cell is zero or does not
                // parse as a number.
                case "84768":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 31 && row[i].ToDecimal(decimal.Zero) == decimal.Zero)
                                        {
                                            writer.WriteField(10);
                                        }
                                        else
                                        {
                                            writer.WriteField(row[i]);
                                        }
                                    }

                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Drops every row up to and including the first whose cell 0 is ShipDate. Each
                // later row is copied and gets three cells of 1.2, a per-unit volume and Pallet
                // appended. The volume is cell 14 times 1000 divided by cell 12; cell 12 counts as
                // 1 when it does not parse, and a zero divisor becomes 1. Example: volume 2.4 and
                // quantity 2 append 1200. A file with no such row produces no output.
                case "84932":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                var headerFound = false;
                                while (row != null)
                                {
                                    if (!headerFound)
                                    {
                                        // skip everything up to and including the header row
                                        headerFound = row[0].Equals("ShipDate");
                                        row = reader.Read();
                                    }
                                    else
                                    {
                                        var qty = decimal.Zero;
                                        var volume = decimal.Zero;
                                        for (var i = 0; i < row.Length; i++)
                                        {
                                            if (i == 12)
                                            {
                                                qty = row[i].ToDecimal(decimal.One);
                                            }
                                            else if (i == 14)
                                            {
                                                volume = row[i].ToDecimal(decimal.Zero);
                                            }

                                            writer.WriteField(row[i]);
                                        }

                                        writer.WriteField("1.2");
                                        writer.WriteField("1.2");
                                        writer.WriteField("1.2");
                                        writer.WriteField(new decimal(1000) * volume / (qty == decimal.Zero ? decimal.One : qty));
                                        writer.WriteField("Pallet");
                                        writer.NextRecord();
                                        row = reader.Read();
                                    }
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Copies every row and appends Carton when cell 15 is at most 30, and Pallet when
                // it is above 30. Cell 15 text that does not parse, or a missing cell, counts as 0
                // and gives Carton. Example: 30 gives Carton, and 30.5 gives Pallet.
                case "85017":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            using (var reader = new CsvParser(DataReader))
                            {
                                reader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var weight = decimal.Zero;
                                    for (var i = 0; i < row.Length; i++)
                                    {
                                        if (i == 15)
                                        {
                                            weight = row[i].ToDecimal(decimal.Zero);
                                        }

                                        writer.WriteField(row[i]);
                                    }

                                    writer.WriteField(weight <= new decimal(30) ? "Carton" : "Pallet");
                                    writer.NextRecord();
                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                // Slices fixed-width lines of 290 or 334 characters into 24 fields and rewrites
                // the barcode and one measurement. The widths total 334, so a 290-character line
                // fills the first 20 fields and leaves the last four empty. Lines of any other
                // length are skipped without an output record.
                case "541187":
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writerStream = new StreamWriter(memoryStream) { AutoFlush = true })
                        using (var writer = new CsvWriter(writerStream))
                        {
                            // Fields start at offsets 0, 30, 34, 46, 66, 69, 77, 85, 89, 94 and so
                            // on up to 324. Field 3 is the 20-character barcode at 46, field 7 the
                            // 4-character count at 85, and field 9 the 5-character value at 94.
                            var headerRow = new List<int> { 30, 4, 12, 20, 3, 8, 8, 4, 5, 5, 8, 40, 40, 3, 4, 40, 40, 14, 1, 1, 12, 12, 10, 10 };

                            using (var reader = new CsvParser(DataReader))
                            {
                                var row = reader.Read();
                                while (row != null)
                                {
                                    var logLine = string.Empty;

                                    foreach (var ll in row)
                                    {
                                        logLine = logLine + (logLine == string.Empty ? "" : ",") + ll;
                                    }

                                    if (logLine.Length != 290 && logLine.Length != 334)
                                    {
                                        row = reader.Read();
                                        continue;
                                    }

                                    var index = 0;
                                    var values = new List<string>();
                                    foreach (var headerEntry in headerRow)
                                    {
                                        var val = string.Empty;
                                        // A slice that would run past the end of the line is left
                                        // empty instead of being cut short.
                                        if (logLine.Length >= index + headerEntry)
                                        {
                                            val = logLine.Substring(index, headerEntry).Trim();
                                        }
                                        index = index + headerEntry;
                                        values.Add(val);
                                    }

                                    if (values.Count > 9)
                                    {
                                        // build one barcode per item from the first barcode's prefix
                                        var itemCount = values[7].Trim().ToInt(1);
                                        // The last five characters of the barcode are dropped and
                                        // replaced by a five-digit sequence from 1 up to the count
                                        // in field 7, which is 1 when it does not parse. Example:
                                        // ABC00017 with a count of 3 gives
                                        // ABC00001,ABC00002,ABC00003, all in one cell. The barcode
                                        // must be at least five characters long.
                                        var barcodePrefix = values[3].Substring(0, values[3].Length - 5);
                                        var barcodes = string.Empty;
                                        for (var i = 1; i <= itemCount; i++)
                                        {
                                            barcodes = barcodes + (barcodes == string.Empty ? "" : ",") + barcodePrefix + i.ToString().PadLeft(5, '0');
                                        }

                                        values[3] = barcodes;
                                        // Field 9 is read as an integer and divided by 1000, so
                                        // 1250 gives 1.25 before TrimZeroWithMinMax(4, 0) formats
                                        // it. Unparseable text gives 0.
                                        values[9] = ((decimal)values[9].ToInt(0) / new decimal(1000)).TrimZeroWithMinMax(4, 0);

                                        foreach (var val in values)
                                        {
                                            writer.WriteField(val);
                                        }

                                        writer.NextRecord();
                                    }

                                    row = reader.Read();
                                }
                            }

                            var streamReader = new StreamReader(memoryStream);
                            memoryStream.Position = 0;
                            var newReader = new StringReader(streamReader.ReadToEnd());

                            DataReader = newReader;
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Runs the import. It rewrites the input when a transformation code applies, maps every
        /// CSV record to a ConsignmentImportCsvExtendedDto, keeps the item rows that carry data,
        /// and files each consignment under the manifest with the same number. Afterwards
        /// ManifestImported lists each distinct manifest once, in first-seen order, and
        /// CurrentManifest refers to the manifest of the last record.
        /// </summary>
        protected override void Start()
        {
            // Must come first: it may replace DataReader, and the CsvReader below is built over
            // whichever reader is current.
            CheckForCsvTransformation();

            var items = new List<ConsignmentImportCsvExtendedDto>();
            // The map comes from Rules.CsvColumns, whose positions must match the file as
            // rewritten, not as received.
            var itemMap = new ConsignmentImportCsvConsignmentMap(Rules.CsvColumns);

            using (var csvReader = new CsvReader(DataReader))
            {
                // When the first row is to be ignored, it is read as a header record and not
                // mapped; this is the row the 67540 case writes as a placeholder.
                csvReader.Configuration.HasHeaderRecord = Rules.Settings.CsvIgnoreFirstRow;
                csvReader.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                csvReader.Configuration.RegisterClassMap(itemMap);

                // GetRecords is lazy, so ToList reads every record here, while the CsvReader is
                // still open inside this using block.
                items = csvReader.GetRecords<ConsignmentImportCsvExtendedDto>().ToList();
            }

            // Reflection over the extended DTO finds the ItemRow properties, the fixed slots into
            // which the class map places a record's item rows.
            var consignmentType = typeof(ConsignmentImportCsvExtendedDto);
            CurrentManifest = new ManifestImportDto();
            ManifestImported = new List<ManifestImportDto>(); // do not add CurrentManifest to the list, if Consignments.Count == 0
            var manifestsCache = new Dictionary<string, ManifestImportDto>();
            foreach (var item in items)
            {
                // The record and the consignment are the same object seen through a different
                // type, so rows added to item.Rows below belong to this consignment.
                var consignment = (ConsignmentImportDto)item;
                consignment.Culture = Culture;
                foreach (var prop in consignmentType.GetProperties())
                {
                    if (prop.Name.StartsWith("ItemRow"))
                    {
                        var row = prop.GetValue(item) as ConsignmentRowImportDto;
                        // A slot is kept when it has a quantity, a pallet quantity, a description
                        // or barcode items; slots with none of these are skipped.
                        if (row.Qty > 0 || row.PalletQty > 0 || row.Description != string.Empty || row.Items.Count > 0)
                        {
                            // A kept row with no quantity and no pallet quantity gets the number
                            // of its items, or 1 if it has none, and is flagged as overridden.
                            // Example: a row with a description, three items and quantity 0
                            // becomes quantity 3. Rows from the 54792 transformation keep their
                            // zero quantities.
                            if(row.Qty <= 0 
                                && row.PalletQty <= 0 
                                && Rules.Settings.TransformationCode != "54792")
                            {
                                row.Qty = row.Items.Count > 0 ? row.Items.Count : 1;
                                row.QtyOverridenByBarcodeQty = true;
                            }
                            item.Rows.Add(row);
                        }
                    }
                }
                // Records are grouped by manifest number. The first record with a number supplies
                // the ManifestImportDto used for that number, and later records with the same
                // number add their consignment to it without their own ManifestInfo being kept.
                // Example: numbers A, B, A give two manifests, with A holding two consignments.
                var key = item.ManifestInfo.ManifestNumber;
                if (!manifestsCache.ContainsKey(key))
                {
                    manifestsCache.Add(key, item.ManifestInfo);
                    ManifestImported.Add(item.ManifestInfo);
                }
                // With no records the loop never runs, ManifestImported stays empty and
                // CurrentManifest keeps the blank instance created above.
                CurrentManifest = manifestsCache[item.ManifestInfo.ManifestNumber];
                CurrentManifest.Consignments.Add(consignment);
            }
        }
    }
}
