/*
 * Turns a delimited scan file into a list of ScansImportDto records. The constructor stores the
 * rules and builds one culture object from the client's default, optionally overridden by per-rule
 * date formats. Start first lets CheckForCsvTransformation pick a reshaping from
 * Rules.Settings.TransformationCode; a matching code reads all of DataReader, writes a reshaped
 * CSV into memory and leaves DataReader pointing at that text. Start then parses whatever
 * DataReader holds by column position using Rules.CsvColumns and gives each record the shared
 * culture. DataReader is the state passed between the two steps, so the transformation must finish
 * before parsing begins.
 */
using System.Collections.Generic;
using System.Linq;
using CsvHelper;
using CsvHelper.Configuration;

namespace DortaNix.Common.ImportFramework.Scans
{
    /// <summary>
    /// CSV adapter for scan files: Start optionally reshapes the raw text for a per-client
    /// transformation code, then maps columns by position onto ScansImportDto records.
    /// </summary>
    public class ScansImportCsvAdapter : ScansImportAdapterBase
    {
        /// <summary>
        /// Read by both CheckForCsvTransformation and Start without null checks, so Rules and
        /// Rules.Settings must be set before Start runs. The constructor sets Rules.
        /// </summary>
        protected ScansImportCsvRules Rules { get; set; }

        /// <summary>
        /// importRule is dereferenced directly, so it must not be null. The culture is fetched
        /// first and then partly overwritten, so an override always wins over the client default.
        /// </summary>
        public ScansImportCsvAdapter(BusinessObjects.ImportRule importRule, ScansImportCsvRules rules)
        {
            // Stored before anything else so that Start and the transformation, which run later,
            // can read the column list and the delimiter and transformation settings.
            Rules = rules;
            // A missing client id falls back to 0 when the client's default time culture is looked
            // up.
            Culture = new DortaNix.Common.DataAssistance.ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault(0L));

            // Optional per-rule date formats override the client defaults; when deserialization
            // yields null, the client culture stays as it is.
            var additionalSettings = StringExtensions.Deserialize<DortaNix.Common.Dto.ImportRuleFormatRulesDto>(importRule.ImportAdditionalSettings1);
            // When the settings object exists, both format strings are copied exactly as
            // deserialized, so a settings object holding only one format still assigns the other
            // property.
            if (additionalSettings != null)
            {
                Culture.OverrideDateFormatString = additionalSettings.DateFormatString;
                Culture.OverrideDateTimeFormatString = additionalSettings.DateTimeFormatString;
            }
        }

        /// <summary>
        /// Each transformation reads all of DataReader, writes a reshaped CSV into memory and swaps
        /// DataReader for a StringReader over that text. Because DataReader is replaced, the header
        /// row, when present, goes through the same column rules as data rows. An unknown or null
        /// code leaves the input untouched.
        /// </summary>
        private void CheckForCsvTransformation() {
            // String cases compare exactly and are case-sensitive, so "48775" matches but " 48775"
            // does not. Each matching case below repeats the same pipeline: parse the current
            // DataReader row by row, rewrite fields, write to a MemoryStream, and read the result
            // back into a new StringReader.
            switch (Rules.Settings.TransformationCode) {
                // Keeps the row width and rewrites columns 1 and 9. Example: the row a,b,c gives
                // a,"a b",c.
                case "48775":
                {
                        // Not wrapped in its own using; disposing the StreamWriter below also
                        // closes this stream, and that happens only after its text has been copied
                        // out.
                        var memStream = new System.IO.MemoryStream();
                        // AutoFlush pushes every write into memStream, so the buffer is complete
                        // when it is read back before the writer is disposed.
                        var writer = new System.IO.StreamWriter(memStream) { AutoFlush = true };
                        // The outer using closes the writer and, through it, memStream once
                        // DataReader has been swapped, so the swapped reader must not depend on
                        // memStream.
                        using (var textWriter = writer)
                        {
                            // Field writes go through this CsvWriter, which quotes fields as
                            // needed. Disposing it at the end of the block flushes anything still
                            // pending.
                            using (var csv = new CsvWriter(textWriter))
                            {
                                // The writer uses the client delimiter as well as the parser, so
                                // Start can read this output back with
                                // Rules.Settings.CsvDelimiter.
                                if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                {
                                    csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                }
                                // The parser consumes the current DataReader up to its end, so the
                                // original input cannot be read again after this case runs.
                                using (var parser = new CsvParser(DataReader))
                                {
                                    // The parser is given the delimiter setting as is, the same
                                    // value that Start's CsvReader uses later, so the input is
                                    // split the same way as the final parse.
                                    parser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                    // In this API Read returns the next row as a string array and
                                    // null at the end of the input, which ends the loop. An empty
                                    // input writes nothing.
                                    var row = parser.Read();
                                    while (row != null)
                                    {
                                        // Each row is walked with its own length, so rows of
                                        // different widths are allowed. Column 9 is rewritten only
                                        // in rows with at least ten fields. Column 1 is rewritten
                                        // only in rows with at least two.
                                        for (int i = 0; i < row.Length; i++)
                                        {
                                            // Column 1 is replaced by columns 0 and 1 joined with
                                            // a space, while column 0 is still written on its own,
                                            // so the column count stays the same. Example: "12/03"
                                            // and "10:15" give "12/03 10:15" in column 1.
                                            if (i == 1)
                                            {
                                                csv.WriteField(row[i - 1] + " " + row[i]);
                                            }
                                            else if (i == 9)
                                            {
                                                // Column 9 keeps its position but becomes a flag:
                                                // the trimmed value "top" gives "DELSI:TOPLOAD" and
                                                // anything else an empty field. The comparison is
                                                // case-sensitive.
                                                if (row[i].Trim() == "top")
                                                {
                                                    csv.WriteField("DELSI:TOPLOAD");
                                                }
                                                else
                                                {
                                                    csv.WriteField("");
                                                }
                                            }
                                            else
                                            {
                                                // Every column other than 1 and 9 is copied
                                                // unchanged, including column 0, which therefore
                                                // appears both alone and inside the joined column 1.
                                                csv.WriteField(row[i]);
                                            }
                                        }
                                        // Ends the output record, so each input row, a header row
                                        // included, gives exactly one output row.
                                        csv.NextRecord();
                                        // The next row is fetched at the end of the body so that
                                        // the null check in the while condition ends the loop at
                                        // the end of the input.
                                        row = parser.Read();
                                    }
                                }

                                // Created while the writer is still open. Thanks to AutoFlush
                                // every written field is already in memStream.
                                var memStreamReader = new System.IO.StreamReader(memStream);
                                // Rewind before reading back, otherwise ReadToEnd starts at the
                                // end of the stream and returns nothing.
                                memStream.Position = 0;
                                // The text is copied into a StringReader because the using blocks
                                // dispose the writer and memStream right after this.
                                var stringReader = new System.IO.StringReader(memStreamReader.ReadToEnd());
                                // From here on, Start and any later reader see only the reshaped
                                // text, not the original input.
                                DataReader = stringReader;
                            }
                        }
                        // Ends this case so that only one reshaping is applied per run.
                        break;
                    }
                // Drops one column per row. Example: a,b,c,d,e,f,g gives a,b,c,d,e,"f g", which
                // has six fields instead of seven.
                case "21447":
                    {
                        var memStream = new System.IO.MemoryStream();
                        var writer = new System.IO.StreamWriter(memStream) { AutoFlush = true };
                        using (var textWriter = writer)
                        {
                            using (var csv = new CsvWriter(textWriter))
                            {
                                if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                {
                                    csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                }
                                using (var parser = new CsvParser(DataReader))
                                {
                                    parser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                    var row = parser.Read();
                                    while (row != null)
                                    {
                                        // Rows shorter than six fields pass through unchanged,
                                        // because neither index 5 nor index 6 is reached.
                                        for (int i = 0; i < row.Length; i++)
                                        {
                                            // Column 5 is dropped and column 6 becomes "col5
                                            // col6", so each row loses one column and every later
                                            // index shifts down by one.
                                            if (i != 5) //need to ignore 6th column
                                            {
                                                if (i == 6)
                                                {
                                                    // row[i - 1] is column 5, which is not written on
                                                    // its own, so its value survives only inside this
                                                    // joined field. Example: "A" and "B" give "A B".
                                                    csv.WriteField(row[i - 1] + " " + row[i]);
                                                }
                                                else
                                                {
                                                    // Columns 0 to 4 keep their positions, and columns
                                                    // after 6 move down by one.
                                                    csv.WriteField(row[i]);
                                                }
                                            }
                                        }
                                        // A header row, when present, is reshaped the same way, so
                                        // its names stay aligned with the data.
                                        csv.NextRecord();
                                        row = parser.Read();
                                    }
                                }
                                var memStreamReader = new System.IO.StreamReader(memStream);
                                memStream.Position = 0;
                                var stringReader = new System.IO.StringReader(memStreamReader.ReadToEnd());
                                // The reshaped text replaces the input before Start parses it, so
                                // CsvColumns must describe the shortened layout.
                                DataReader = stringReader;
                            }
                        }
                    }
                    break;
                // Drops one column per row. Example: a,b,c,d,e gives a,b,c,"d e", which has four
                // fields instead of five.
                case "37448":
                    {
                        var memStream = new System.IO.MemoryStream();
                        var writer = new System.IO.StreamWriter(memStream) { AutoFlush = true };
                        using (var textWriter = writer)
                        {
                            using (var csv = new CsvWriter(textWriter))
                            {
                                // Writing with the same delimiter keeps the reshaped text readable
                                // by Start. An empty or null setting keeps CsvWriter's default.
                                if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                {
                                    csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                }
                                using (var parser = new CsvParser(DataReader))
                                {
                                    parser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                    var row = parser.Read();
                                    while (row != null)
                                    {
                                        for (int i = 0; i < row.Length; i++)
                                        {
                                            // Column 3 is dropped and column 4 becomes "col3
                                            // col4", leaving one column fewer per row.
                                            if (i != 3)
                                            {
                                                if (i == 4)
                                                {
                                                    // row[i - 1] here is column 3, the column that was
                                                    // skipped above, so its value appears only in front
                                                    // of column 4's value.
                                                    csv.WriteField(row[i - 1] + " " + row[i]);
                                                }
                                                else
                                                {
                                                    csv.WriteField(row[i]);
                                                }
                                            }
                                        }
                                        csv.NextRecord();
                                        // Rows with fewer than four fields are copied unchanged,
                                        // since indexes 3 and 4 never occur in them.
                                        row = parser.Read();
                                    }
                                }
                                var memStreamReader = new System.IO.StreamReader(memStream);
                                memStream.Position = 0;
                                var stringReader = new System.IO.StringReader(memStreamReader.ReadToEnd());
                                DataReader = stringReader;
                            }
                        }
                    }
                    break;
                // Drops one column per row. Example: the fields at 6 and 7, "X" and "Y", become a
                // single "X Y" at position 6, and later columns move down by one.
                case "21448":
                    {
                        var memStream = new System.IO.MemoryStream();
                        var writer = new System.IO.StreamWriter(memStream) { AutoFlush = true };
                        using (var textWriter = writer)
                        {
                            using (var csv = new CsvWriter(textWriter))
                            {
                                if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                {
                                    csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                }
                                using (var parser = new CsvParser(DataReader))
                                {
                                    parser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                    var row = parser.Read();
                                    while (row != null)
                                    {
                                        for (int i = 0; i < row.Length; i++)
                                        {
                                            // Column 6 is dropped and column 7 becomes "col6
                                            // col7", leaving one column fewer per row.
                                            if (i != 6)
                                            {
                                                if (i == 7)
                                                {
                                                    // Column 6 is joined with a space even when it is
                                                    // empty, so "" and "Y" give " Y".
                                                    csv.WriteField(row[i - 1] + " " + row[i]);
                                                }
                                                else
                                                {
                                                    csv.WriteField(row[i]);
                                                }
                                            }
                                        }
                                        // Each input row still gives one output row. Only its
                                        // width changes.
                                        csv.NextRecord();
                                        row = parser.Read();
                                    }
                                }
                                var memStreamReader = new System.IO.StreamReader(memStream);
                                memStream.Position = 0;
                                var stringReader = new System.IO.StringReader(memStreamReader.ReadToEnd());
                                DataReader = stringReader;
                            }
                        }
                    }
                    break;
                // Keeps every original field and appends the constant "Depot In" as the last
                // column of each row. Example: a,b gives a,b,"Depot In".
                case "54778":
                    {
                        var memStream = new System.IO.MemoryStream();
                        var writer = new System.IO.StreamWriter(memStream) { AutoFlush = true };
                        using (var textWriter = writer)
                        {
                            using (var csv = new CsvWriter(textWriter))
                            {
                                if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                {
                                    csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                }
                                using (var parser = new CsvParser(DataReader))
                                {
                                    parser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                    var row = parser.Read();
                                    while (row != null)
                                    {
                                        // Write original columns
                                        for (int i = 0; i < row.Length; i++)
                                        {
                                            // Fields are copied in their original order, so the
                                            // new column is always at index row.Length of each
                                            // row.
                                            csv.WriteField(row[i]);
                                        }
                                        // Write additional column
                                        csv.WriteField("Depot In");
                                        // The constant is also appended to a header row, so with
                                        // CsvIgnoreFirstRow set that header still has one extra
                                        // field.
                                        csv.NextRecord();
                                        row = parser.Read();
                                    }
                                }
                                var memStreamReader = new System.IO.StreamReader(memStream);
                                memStream.Position = 0;
                                var stringReader = new System.IO.StringReader(memStreamReader.ReadToEnd());
                                DataReader = stringReader;
                            }
                        }
                    }
                    break;
                // Grows each row by one column. Example: the ten fields f0 to f9 become f0 to f4,
                // "f4f5", f6, f7, "ADL", f9 and "ADL".
                case "54779":
                    {
                        var memStream = new System.IO.MemoryStream();
                        var writer = new System.IO.StreamWriter(memStream) { AutoFlush = true };
                        using (var textWriter = writer)
                        {
                            using (var csv = new CsvWriter(textWriter))
                            {
                                if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                {
                                    csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                }
                                using (var parser = new CsvParser(DataReader))
                                {
                                    parser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                    var row = parser.Read();
                                    while (row != null)
                                    {
                                        // Write original columns
                                        for (int i = 0; i < row.Length; i++)
                                        {
                                            // Column 5 becomes columns 4 and 5 concatenated with
                                            // no separator, while column 4 is also kept. Column 8
                                            // is overwritten with "ADL", and "ADL" is appended
                                            // once more as a final extra column.
                                            if (i == 5)
                                            {
                                                // Joined with no separator. Example: "AB" and "12"
                                                // give "AB12".
                                                csv.WriteField(row[i - 1] + row[i]);
                                            }
                                            else if (i == 8)
                                            {
                                                // The client's value in column 8 is discarded here.
                                                // In rows with fewer than nine fields no overwrite
                                                // happens, but the trailing constant is still added.
                                                csv.WriteField("ADL");
                                            }
                                            else
                                                csv.WriteField(row[i]);
                                        }
                                        // Written after the loop, so it is appended to every row
                                        // whatever its width, a header row included.
                                        csv.WriteField("ADL");
                                        csv.NextRecord();
                                        row = parser.Read();
                                    }
                                }
                                var memStreamReader = new System.IO.StreamReader(memStream);
                                memStream.Position = 0;
                                var stringReader = new System.IO.StringReader(memStreamReader.ReadToEnd());
                                DataReader = stringReader;
                            }
                        }
                    }
                    break;
                // Gives the same layout as code 54779 with a different constant. Example: a
                // ten-field row gains an eleventh field "WA", and column 8 becomes "WA".
                case "54780":
                    {
                        var memStream54780 = new System.IO.MemoryStream();
                        var writer54780 = new System.IO.StreamWriter(memStream54780) { AutoFlush = true };
                        using (var textWriter54780 = writer54780)
                        {
                            using (var csv54780 = new CsvWriter(textWriter54780))
                            {
                                if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                {
                                    csv54780.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                }
                                using (var parser54780 = new CsvParser(DataReader))
                                {
                                    parser54780.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                    var row54780 = parser54780.Read();
                                    while (row54780 != null)
                                    {
                                        // Write original columns
                                        for (int i = 0; i < row54780.Length; i++)
                                        {
                                            // This is the same layout as code 54779, with "WA" in
                                            // place of "ADL".
                                            if (i == 5)
                                            {
                                                // Column 4 is also written unchanged, so its value
                                                // appears twice in the output row.
                                                csv54780.WriteField(row54780[i - 1] + row54780[i]);
                                            }
                                            else if (i == 8)
                                            {
                                                csv54780.WriteField("WA");
                                            }
                                            else
                                                csv54780.WriteField(row54780[i]);
                                        }
                                        // Appended after the loop, so even a row too short for
                                        // columns 5 and 8 gains this last field.
                                        csv54780.WriteField("WA");
                                        csv54780.NextRecord();
                                        row54780 = parser54780.Read();
                                    }
                                }
                                var memStreamReader54780 = new System.IO.StreamReader(memStream54780);
                                memStream54780.Position = 0;
                                var stringReader54780 = new System.IO.StringReader(memStreamReader54780.ReadToEnd());
                                DataReader = stringReader54780;
                            }
                        }
                    }
                    break;
                // These codes share one layout and differ only in the depot city and cuber code
                // chosen below.
                case "69719":
                case "69720":
                case "69721":
                case "69722":
                case "69723":
                case "69724":
                case "69725":
                case "69726":
                    {
                        // Every row this case keeps is three fields wider than the input. Rows
                        // whose first field starts with "*" are dropped.
                        var memStream69719 = new System.IO.MemoryStream();
                        var writer69719 = new System.IO.StreamWriter(memStream69719) { AutoFlush = true };
                        using (var textWriter69719 = writer69719)
                        {
                            using (var csv69719 = new CsvWriter(textWriter69719))
                            {
                                if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                {
                                    csv69719.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                }
                                using (var parser69719 = new CsvParser(DataReader))
                                {
                                    parser69719.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                    // The first row is read before the depot values are picked,
                                    // but nothing is written until the loop below, so this order
                                    // has no effect on the output.
                                    var row69719 = parser69719.Read();
                                    // Both values stay empty only if the inner switch misses, and
                                    // the outer case list ensures it always matches one of the
                                    // codes here.
                                    var cuberCode = string.Empty;
                                    var depotCity = string.Empty;
                                    // The same code that chose this outer case picks the
                                    // constants, so each of the eight codes maps to one depot city
                                    // and cuber code pair.
                                    switch (Rules.Settings.TransformationCode)
                                    {
                                        case "69719":
                                            depotCity = "ADELAIDE";
                                            cuberCode = "ADE_CUBER";
                                            break;
                                        case "69720":
                                            depotCity = "BRISBANE";
                                            cuberCode = "BRI_BLKCUBER";
                                            break;
                                        case "69721":
                                            depotCity = "BRISBANE";
                                            cuberCode = "BRI_CUBER";
                                            break;
                                        case "69722":
                                            depotCity = "MELBOURNE";
                                            cuberCode = "MEL_BLKCUBER";
                                            break;
                                        case "69723":
                                            depotCity = "MELBOURNE";
                                            cuberCode = "MEL_CUBER";
                                            break;
                                        case "69724":
                                            depotCity = "SYDNEY";
                                            cuberCode = "SYD_BLKCUBER";
                                            break;
                                        case "69725":
                                            depotCity = "SYDNEY";
                                            cuberCode = "SYD_CUBER";
                                            break;
                                        case "69726":
                                            depotCity = "MELBOURNE";
                                            cuberCode = "MEL_MAXICUBER";
                                            break;
                                    }
                                    // Each pass handles one input row. The row's first field
                                    // decides whether the row is written.
                                    while (row69719 != null)
                                    {
                                        // A row is kept only when its first field does not start
                                        // with "*". addLine is set at column 0, so every later
                                        // column in a skipped row is dropped as well, along with
                                        // its record end.
                                        var addLine = false;
                                        
                                        for (int i = 0; i < row69719.Length; i++)
                                        {
                                            if(i == 0)
                                            {
                                                // An empty first field does not start with "*", so
                                                // that row is kept. A first field such as "*TOTAL"
                                                // drops the whole row.
                                                if(!row69719[i].StartsWith("*"))
                                                {
                                                    // Three constant columns go in front of the client's
                                                    // first column, so every client column index moves
                                                    // up by 3 in the output.
                                                    addLine = true;
                                                    // Write additional columns
                                                    csv69719.WriteField("Depot In");
                                                    // The chosen depot city and cuber code are written
                                                    // as output columns 1 and 2 of every kept row.
                                                    csv69719.WriteField(depotCity);
                                                    csv69719.WriteField(cuberCode);
                                                    // Write original columns
                                                    csv69719.WriteField(row69719[i]);
                                                }
                                            }
                                            else if(addLine)
                                            {
                                                // Client columns 3 to 5 are divided by 100, e.g.
                                                // "1250" gives "12.5". The result is formatted with
                                                // the current thread culture, which can affect
                                                // decimal separators.
                                                if ((i == 3) || (i == 4) || (i == 5))
                                                {
                                                    // Client columns 3 to 5 end up at output positions 6
                                                    // to 8, because of the three leading constant
                                                    // columns.
                                                    var decimalValue = row69719[i].ToDecimal(); 
                                                    // The continue skips the plain copy below, so each
                                                    // of these columns is written once, in its divided
                                                    // form.
                                                    csv69719.WriteField((decimalValue / 100).ToString());
                                                    continue;
                                                }
                                                if (addLine)
                                                {
                                                    // All other client columns of a kept row are copied
                                                    // unchanged at their shifted positions.
                                                    csv69719.WriteField(row69719[i]);
                                                   }
                                            }
                                        }
                                        // Only kept rows are ended, so dropped rows leave no empty
                                        // line in the output. A header row whose first field does
                                        // not start with "*" is kept and gets the same three
                                        // constants.
                                        if (addLine)
                                        {
                                            csv69719.NextRecord();
                                        }
                                        // The next row is read whether or not this one was
                                        // written.
                                        row69719 = parser69719.Read();
                                    }
                                }
                                var memStreamReader69719 = new System.IO.StreamReader(memStream69719);
                                memStream69719.Position = 0;
                                var stringReader69719 = new System.IO.StringReader(memStreamReader69719.ReadToEnd());
                                DataReader = stringReader69719;
                            }
                        }
                        break;
                    }
                // Keeps the row width and replaces only column 6. Column 5 is also written
                // separately, so its value can appear twice.
                case "89422":
                    {
                        var memStream89422 = new System.IO.MemoryStream();
                        var writer89422 = new System.IO.StreamWriter(memStream89422) { AutoFlush = true };
                        using (var textWriter89422 = writer89422)
                        {
                            using (var csv89422 = new CsvWriter(textWriter89422))
                            {
                                if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                {
                                    csv89422.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                }
                                using (var parser89422 = new CsvParser(DataReader))
                                {
                                    parser89422.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                    var row89422 = parser89422.Read();
 
                                    while (row89422 != null)
                                    {
                                        for (int i = 0; i < row89422.Length; i++)
                                        {
                                            if (i == 6)
                                            {
                                                // Read only when i is 6, so the row has at least
                                                // seven fields and index 5 exists.
                                                var field89422_1 = row89422[5];
                                                // The space is added only when column 5 is
                                                // non-empty: "" and "X" give "X", while "A" and "X"
                                                // give "A X". Column 5 itself is still written
                                                // unchanged.
                                                field89422_1 = field89422_1 + (field89422_1 == string.Empty ? "" : " ") + row89422[6];
                                                // Written at position 6, in place of the original
                                                // column 6 value.
                                                csv89422.WriteField(field89422_1);
                                            }
                                            else
                                            {
                                                csv89422.WriteField(row89422[i]);
                                            }
                                        }
                                        // Each input row still gives exactly one output row of the
                                        // same width.
                                        csv89422.NextRecord();
                                        row89422 = parser89422.Read();
                                    }
                                }
                                var memStreamReader89422 = new System.IO.StreamReader(memStream89422);
                                memStream89422.Position = 0;
                                var stringReader89422 = new System.IO.StringReader(memStreamReader89422.ReadToEnd());
                                DataReader = stringReader89422;
                            }
                        }
                    }
                    break;
                // Any other code, null included, falls through to here and leaves DataReader as it
                // was.
                default:
                    // do nothing
                    break;
            }
        }

        /// <summary>
        /// Fills ScansImported from DataReader. It reads the input to its end, so a second call
        /// would find no records left.
        /// </summary>
        protected override void Start()
        {
 			// This must run before the reader is created, because it may replace DataReader with
 			// the reshaped text.
 			CheckForCsvTransformation();
            // Built from the column list, which must match the layout after any transformation.
            // For example, code 54778 adds a final "Depot In" column that this list has to account
            // for.
            var mapping = new ScansImportCsvConsignmentMap(Rules.CsvColumns);
            // Parses whichever reader CheckForCsvTransformation left in DataReader, either the
            // original or the reshaped in-memory text.
            using (var csv = new CsvReader(DataReader))
            {
                // When CsvIgnoreFirstRow is set, the first row is treated as a header and is not
                // returned as a record. Mapping is still by index, not by header name.
                csv.Configuration.HasHeaderRecord = Rules.Settings.CsvIgnoreFirstRow;
                // The same delimiter value that the transformation writer used when it was
                // non-empty, so the reshaped text splits into the same fields.
                csv.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                // Registering the map makes the reader assign fields to ScansImportDto by the
                // positions the map defines.
                csv.Configuration.RegisterClassMap(mapping);
                // ToList forces every record to be read inside the using block. GetRecords is
                // lazy, so enumerating it after the reader is disposed would fail.
                this.ScansImported = csv.GetRecords<DortaNix.Common.ImportFramework.Scans.Dto.ScansImportDto>().ToList();

                // Runs after all records exist. An empty file gives an empty list, and the loop
                // does nothing.
                foreach (var s in ScansImported)
                {
                    // Every record shares the same Culture instance, so a later change to one
                    // affects all of them.
                    s.Culture = this.Culture;
                }
            }
        }
    }
}
