/*
 * Reads a delimited consignment-status file into ConsignmentStatusImportDto records. The
 * constructor stores the Rules and builds a client time culture, which format rules from the
 * import rule can override. Start first lets CheckForCsvTransformation rewrite the input: for a
 * handled TransformationCode it parses DataReader row by row, reshapes the columns into an
 * in-memory CSV and swaps DataReader for a reader over that text. Start then reads the current
 * DataReader with CsvHelper. A class map ties DTO property names to the positions listed in
 * Rules.CsvColumns, and the shared culture is stamped on every record.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.ConsignmentStatus.Dto;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Data;
using BusinessObjects;


namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    /// <summary>
    /// Produces its records through Start, which fills ConsignmentStatusImported; all layout
    /// knowledge comes from Rules and the transformation code.
    /// </summary>
    public class ConsignmentStatusImportCsvAdapter : ConsignmentStatusImportAdapterBase
    {
        
        #region Properties

        /// <summary>
        /// Holds the column order, where each entry names a DTO property at that index, and the
        /// delimiter, header and transformation settings; both the transformation step and Start
        /// read it.
        /// </summary>
        protected ConsignmentStatusImportCsvRules Rules { get; set; }
      

        #endregion

        /// <summary>
        /// importRule is used here only for the client culture and the date format overrides; the
        /// CSV layout comes entirely from rules.
        /// </summary>
        public ConsignmentStatusImportCsvAdapter(ImportRule importRule, ConsignmentStatusImportCsvRules rules)
        {
            Rules = rules;

            // The client's default time culture; when IdClient has no value, GetValueOrDefault
            // passes the type's default instead.
            Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault());
            ImportRuleFormatRulesDto formateRules = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();
            // Only the two date format strings are overridden here; a null result from Deserialize
            // leaves the client culture as it is.
            if (formateRules != null)
            {
                Culture.OverrideDateFormatString = formateRules.DateFormatString;
                Culture.OverrideDateTimeFormatString = formateRules.DateTimeFormatString;
            }
        }

        /// <summary>
        /// Rewrites the raw input before it is mapped, choosing a case by the exact string
        /// Rules.Settings.TransformationCode. Each handled case reads every row from DataReader, a
        /// header row included, and writes a reshaped row to a MemoryStream. It then copies the
        /// text out and points DataReader at it, so Rules.CsvColumns must describe the reshaped
        /// layout, not the original one. A null code, an unlisted code and notinuse leave
        /// DataReader untouched.
        /// </summary>
        private void CheckForCsvTransformation()
        {
            switch (Rules.Settings.TransformationCode)
            {
                // Column 2 is held back and prefixed to column 3, and a literal Yes field is
                // appended, so the column count is unchanged: the row A,B,S,D,E becomes A,B,S
                // D,E,Yes.
                case "72199":


                    // AutoFlush passes each write from the CsvWriter straight into the
                    // MemoryStream, so the text is there when it is read back inside the using
                    // block without an explicit Flush.
                    MemoryStream CsvData = new MemoryStream();
                    StreamWriter TemporaryCsvData = new StreamWriter(CsvData);
                    TemporaryCsvData.AutoFlush = true;
                    
                    using (StreamWriter Writer = TemporaryCsvData)
                    using (CsvWriter CsvWriter = new CsvWriter(Writer))
                    {
                        // The parser and the writer both take the delimiter from the settings when
                        // one is set, so this reshaped output is read back with the configured
                        // delimiter.
                        if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            CsvWriter.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                        using (CsvParser CsvParser = new CsvParser(DataReader))
                        {
                            // Unlike the writer's delimiter, the parser's delimiter is assigned
                            // even when the setting is null or empty.
                            CsvParser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            string[] Data = CsvParser.Read();
                            
                            // Read returns null once the input is exhausted, which ends the loop;
                            // an empty input writes nothing, and DataReader becomes a reader over
                            // empty text.
                            while (Data != null)
                            {
                                string statusCode = "";
                                // Column 2 only feeds the combined value: a row with exactly three
                                // columns drops it and writes no combined field. statusCode is
                                // reset for each row, so values never carry over.
                                for (int ColumnCount = 0; ColumnCount < Data.Length; ColumnCount++)                                
                                    if (ColumnCount == 2)
                                        statusCode = (string)Data.GetValue(ColumnCount);
                                    else if (ColumnCount == 3)
                                        CsvWriter.WriteField(statusCode + " " + (string)Data.GetValue(ColumnCount));
                                    else
                                        CsvWriter.WriteField(Data.GetValue(ColumnCount).ToString());

                                // Added to every row, the header included, as its last field.
                                CsvWriter.WriteField("Yes");
                                CsvWriter.NextRecord();

                                Data = CsvParser.Read();
                            }                        
                        }


                        //Binding Orginal Stream to a Reader                
                        StreamReader ModifiedCsvDataReader = new StreamReader(CsvData);
                        
                        //Position the completed for the content to be read
                        CsvData.Position = 0;
                        
                        // The text is copied into a string while the MemoryStream is still open,
                        // because leaving the using block disposes the StreamWriter and with it
                        // the MemoryStream; the StringReader is what outlives this case.
                        StringReader csvReader = new StringReader(ModifiedCsvDataReader.ReadToEnd());

                        // From here on Start reads this reshaped text instead of the original
                        // input.
                        DataReader = csvReader;
                    }

                    break;

                // Column 5 is not written on its own but is folded into column 6 as "col5 col6",
                // so each row loses one column: c0..c7 becomes c0,c1,c2,c3,c4,c5 c6,c7. A row
                // whose last column is 5 simply drops it.
                case "21447":


                    MemoryStream CsvDataSuddards = new MemoryStream();
                    StreamWriter TemporaryCsvDataSuddards = new StreamWriter(CsvDataSuddards);
                    TemporaryCsvDataSuddards.AutoFlush = true;
                    
                    using (StreamWriter Writer = TemporaryCsvDataSuddards)
                    using (CsvWriter CsvWriter = new CsvWriter(Writer))
                    {
                        if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            CsvWriter.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                        using (CsvParser CsvParser = new CsvParser(DataReader))
                        {
                            CsvParser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            string[] Data = CsvParser.Read();
                            
                            while (Data != null)
                            {
                                // Data.GetValue(5) is read again when ColumnCount reaches 6, so
                                // the skipped value still reaches the output.
                                for (int ColumnCount = 0; ColumnCount < Data.Length; ColumnCount++)
                                    if (ColumnCount != 5)
                                        if (ColumnCount == 6)
                                            CsvWriter.WriteField((string)Data.GetValue(ColumnCount - 1) + " " + (string)Data.GetValue(ColumnCount));
                                        else
                                            CsvWriter.WriteField(Data.GetValue(ColumnCount).ToString());                            

                                CsvWriter.NextRecord();

                                Data = CsvParser.Read();
                            }

                        }


                        //Binding Orginal Stream to a Reader                
                        StreamReader DataReaderSuddards = new StreamReader(CsvDataSuddards);
                        //Position the completed for the content to be read
                        CsvDataSuddards.Position = 0;
                        StringReader csvReaderSuddards = new StringReader(DataReaderSuddards.ReadToEnd());
                        DataReader = csvReaderSuddards;
                    }

                    break;

                // Column 4 becomes column 3 and column 4 joined by a space, while column 3 is
                // still written on its own, and column 5 status codes become text; the column
                // count is unchanged.
                case "21455":
                    MemoryStream CsvData21455 = new MemoryStream();
                    StreamWriter TemporaryCsvData21455 = new StreamWriter(CsvData21455);
                    TemporaryCsvData21455.AutoFlush = true;

                    using (StreamWriter Writer = TemporaryCsvData21455)
                    {
                        using (CsvWriter CsvWriter = new CsvWriter(Writer))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                CsvWriter.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            using (CsvParser CsvParser = new CsvParser(DataReader))
                            {
                                CsvParser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                string[] Data21455 = CsvParser.Read();

                                while (Data21455 != null)
                                {
                                    string dtTime = string.Empty;
                                    for (Int32 cnt = 0; cnt < Data21455.Length; cnt++)
                                    {
                                        if (cnt == 4)
                                        {
                                            // With column 3 = D and column 4 = T the written field
                                            // is "D T"; when column 3 is empty, no leading space
                                            // is added and the field is just column 4.
                                            dtTime = (string)Data21455.GetValue(3);
                                            dtTime += (dtTime == string.Empty ? "" : " ") + (string)Data21455.GetValue(cnt);
                                            CsvWriter.WriteField(dtTime);
                                        }
                                        else if (cnt == 5)
                                        {
                                            // The value is compared after trimming, so " 2 " is
                                            // written as In Transit; any other value, an empty one
                                            // included, is written as it was read, untrimmed.
                                            string statusValue = ((string)Data21455.GetValue(cnt)).Trim();
                                            if (statusValue.Trim() == "1")
                                            {
                                                CsvWriter.WriteField("In Depot");
                                            }
                                            else if (statusValue.Trim() == "2")
                                            {
                                                CsvWriter.WriteField("In Transit");
                                            }
                                            else if (statusValue.Trim() == "3")
                                            {
                                                CsvWriter.WriteField("Delivered");
                                            }
                                            else
                                            {
                                                CsvWriter.WriteField(Data21455.GetValue(cnt));
                                            }
                                        }

                                        else
                                            CsvWriter.WriteField(Data21455.GetValue(cnt));
                                    }

                                    CsvWriter.NextRecord();
                                    Data21455 = CsvParser.Read();
                                }
                            }

                            //Binding Orginal Stream to a Reader                
                            StreamReader DataReader21455 = new StreamReader(CsvData21455);
                            //Position the completed for the content to be read
                            CsvData21455.Position = 0;
                            StringReader csvReader21455 = new StringReader(DataReader21455.ReadToEnd());
                            DataReader = csvReader21455;
                        }
                    }

                    break;

                // The same fold as code 21447, one position later: column 6 is skipped and column
                // 7 is written as "col6 col7", so c0..c7 becomes c0,c1,c2,c3,c4,c5,c6 c7.
                case "21448":


                    MemoryStream CsvData21448 = new MemoryStream();
                    StreamWriter TemporaryCsvData21448 = new StreamWriter(CsvData21448);
                    TemporaryCsvData21448.AutoFlush = true;
                    
                    using (StreamWriter Writer = TemporaryCsvData21448)
                    using (CsvWriter CsvWriter = new CsvWriter(Writer))
                    {
                        if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                            CsvWriter.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                        using (CsvParser CsvParser = new CsvParser(DataReader))
                        {
                            CsvParser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            string[] Data21448 = CsvParser.Read();
                            while (Data21448 != null)
                            {
                                for (Int32 cnt = 0; cnt < Data21448.Length; cnt++)
                                {
                                    if (cnt != 6)
                                    {
                                        if (cnt == 7)
                                            CsvWriter.WriteField((string)Data21448.GetValue(cnt - 1) + " " + (string)Data21448.GetValue(cnt));
                                        else
                                            CsvWriter.WriteField(Data21448.GetValue(cnt));
                                    }
                                }

                                CsvWriter.NextRecord();
                                Data21448 = CsvParser.Read();
                            }

                        }

                        //Binding Orginal Stream to a Reader                
                        StreamReader DataReader21448 = new StreamReader(CsvData21448);
                        //Position the completed for the content to be read
                        CsvData21448.Position = 0;
                        StringReader csvReader21448 = new StringReader(DataReader21448.ReadToEnd());
                        DataReader = csvReader21448;
                    }

                    break;

                // Copies every column unchanged and appends a literal Del field, so each row gains
                // one column.
                case "22222":

                    MemoryStream CsvData22222 = new MemoryStream();
                    StreamWriter TemporaryCsvData22222 = new StreamWriter(CsvData22222);

                    TemporaryCsvData22222.AutoFlush = true;
                    using (StreamWriter Writer = TemporaryCsvData22222)
                    {
                        using (CsvWriter CsvWriter = new CsvWriter(Writer))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                CsvWriter.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            using (CsvParser CsvParser = new CsvParser(DataReader))
                            {
                                CsvParser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                string[] Data22222 = CsvParser.Read();
                                while (Data22222 != null)
                                {
                                    for (Int32 cnt = 0; cnt < Data22222.Length; cnt++)
                                    {
                                        CsvWriter.WriteField(Data22222.GetValue(cnt));
                                    }
                                    CsvWriter.WriteField("Del");
                                    CsvWriter.NextRecord();
                                    Data22222 = CsvParser.Read();
                                }
                            }

                            //Binding Orginal Stream to a Reader                
                            StreamReader DataReader22222 = new StreamReader(CsvData22222);
                            //Position the completed for the content to be read
                            CsvData22222.Position = 0;
                            StringReader csvReader22222 = new StringReader(DataReader22222.ReadToEnd());
                            DataReader = csvReader22222;
                        }
                    }

                    break;

                // Column 11 becomes column 10 and column 11 joined by a space, with column 10
                // still written on its own, and a literal MobilePickupComplete field is appended.
                // Rows shorter than 12 columns are copied as they are and only get the extra
                // field.
                case "21543":
                    MemoryStream CsvData21543 = new MemoryStream();
                    StreamWriter TemporaryCsvData21543 = new StreamWriter(CsvData21543);
                    TemporaryCsvData21543.AutoFlush = true;

                    using (StreamWriter Writer = TemporaryCsvData21543)
                    {
                        using (CsvWriter CsvWriter = new CsvWriter(Writer))
                        {
                            if (Rules.Settings.CsvDelimiter != null && Rules.Settings.CsvDelimiter != string.Empty)
                                CsvWriter.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                            using (CsvParser CsvParser = new CsvParser(DataReader))
                            {
                                CsvParser.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                                string[] Data21543 = CsvParser.Read();

                                while (Data21543 != null)
                                {
                                    for (Int32 cnt = 0; cnt < Data21543.Length; cnt++)
                                    {
                                        if (cnt == 11)
                                            CsvWriter.WriteField((string)Data21543.GetValue(cnt - 1) + " " + (string)Data21543.GetValue(cnt));
                                        else
                                            CsvWriter.WriteField(Data21543.GetValue(cnt));
                                    }

                                    CsvWriter.WriteField("MobilePickupComplete");

                                    CsvWriter.NextRecord();
                                    Data21543 = CsvParser.Read();
                                }
                            }

                            //Binding Orginal Stream to a Reader                
                            StreamReader DataReader21543 = new StreamReader(CsvData21543);
                            //Position the completed for the content to be read
                            CsvData21543.Position = 0;
                            StringReader csvReader21543 = new StringReader(DataReader21543.ReadToEnd());
                            DataReader = csvReader21543;
                        }
                    }

                    break;
                // Listed on its own but behaves like default: the input is read as it stands.
                case "notinuse":
                    break;

                default:
                    //Do Nothing
                    break;
            }
        }

        /// <summary>
        /// Replaces ConsignmentStatusImported on each call. The transformation must run first,
        /// because it may replace DataReader, which the CsvReader below consumes.
        /// </summary>
        protected override void Start()
        {
            CheckForCsvTransformation();
            // Map the Enum Names into Ints
            ConsignmentStatusImportCsvConsignmentMap NameToInt = new ConsignmentStatusImportCsvConsignmentMap(Rules.CsvColumns);
            // Read Data From CSV File            
            using (CsvReader CsvRead = new CsvReader(DataReader))
            {
                // With the setting on, CsvHelper treats the first row as a header and skips it;
                // fields are still located by index from the class map, not by header name.
                CsvRead.Configuration.HasHeaderRecord = Rules.Settings.CsvIgnoreFirstRow;
                CsvRead.Configuration.Delimiter = Rules.Settings.CsvDelimiter;
                
                // ToList enumerates GetRecords fully while the CsvReader is open, so the list is
                // complete before the reader is disposed.
                CsvRead.Configuration.RegisterClassMap(NameToInt);
                ConsignmentStatusImported = CsvRead.GetRecords<ConsignmentStatusImportDto>().ToList();

                // Set Client Time Culture For Each Item
                foreach (ConsignmentStatusImportDto ConStatus in ConsignmentStatusImported)
                    ConStatus.Culture = Culture;
            }
        }
    }

    /// <summary>
    /// Map Csv Headers To Enum Values For OrderItemDataDto
    /// </summary>
    public class ConsignmentStatusImportCsvConsignmentMap : CsvClassMap<ConsignmentStatusImportDto>
    {
        /// <summary>
        /// Maps each public DTO property whose exact, case-sensitive name appears in CsvColumns to
        /// that list position. Unlisted properties stay unmapped, and list entries that name no
        /// property are ignored. With CsvColumns = [UniqueId, ConsignmentNumber], UniqueId reads
        /// field 0 and ConsignmentNumber reads field 1.
        /// </summary>
        public ConsignmentStatusImportCsvConsignmentMap(List<string> CsvColumns)
        {
            foreach (PropertyInfo Property in typeof(ConsignmentStatusImportDto).GetProperties())
            {
                if (CsvColumns.Contains(Property.Name))
                {                    
                    // If a name is listed twice, IndexOf picks its first position.
                    Map(Property).Index(CsvColumns.IndexOf(Property.Name));
                }               
            }
         }
    }
}
