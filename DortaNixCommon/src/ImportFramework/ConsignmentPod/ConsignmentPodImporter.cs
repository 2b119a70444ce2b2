/*
 * Turns consignment proof-of-delivery input into a list of ConsignmentPodImportDto records. Every
 * Parse overload ends by putting its text in a StringReader held in DataReader and then calling
 * the virtual Start, which does nothing in the base class. The CSV adapter overrides Start: it may
 * first rewrite the CSV text according to a transformation code, then maps columns to DTO
 * properties by index through a class map built from the rule's column list. The base class also
 * offers subclasses two stacks (data group levels and starting element names) and a reflection
 * path, StoreMappedValue, that fills CurrentPod from enum-tagged properties.
 */
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DortaNix.Common.Attributes;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Common;
using DortaNix.Common.ImportFramework.ConsignmentPod.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentPod
{
    /// <summary>
    /// Holds the parse state for POD adapters: the result list, the record being filled, the raw
    /// input text, the reader that Start consumes, and two stacks that track nesting.
    /// </summary>
    public class ConsignmentPodAdapterBase : BelraTramentPodAdapter
    {
        /// <summary>
        /// Creates both stacks and the result list up front, so the stack accessors and
        /// StoreMappedValue never see a null list; CurrentPod starts null.
        /// </summary>
        public ConsignmentPodAdapterBase()
        {
            this.ConsignmentPodImported = new List<ConsignmentPodImportDto>();
            this.CurrentPod = null;
            LastElementThatStartedDataGroupQueue = new List<string>();
            DataGroupQueue = new List<ConsignmentPodLevel>();
        }
        /// <summary>
        /// The CSV adapter sets this from the client's default and the rule's format overrides, and
        /// Start copies it onto every imported record.
        /// </summary>
        public TimeCultureDto Culture { get; set; }
        public List<ConsignmentPodImportDto> ConsignmentPodImported { get; set; }
        protected ConsignmentPodImportDto CurrentPod { get; set; }
        protected string DataInput { get; set; }
        protected StringReader DataReader { get; set; }
        /// <summary>
        /// Works as a stack: assigning pushes, reading peeks at the top, and DeQueueDataGroup pops.
        /// An empty stack reads as Unknown. For example, assigning A and then B reads B; after one
        /// DeQueueDataGroup it reads A; after a second it reads Unknown.
        /// </summary>
        protected ConsignmentPodLevel CurrentDataGroup
        {
            get { return (DataGroupQueue.Count > 0) ? DataGroupQueue[DataGroupQueue.Count - 1] : ConsignmentPodLevel.Unknown; }
            set { DataGroupQueue.Add(value); }
        }
        /// <summary>
        /// Popping an empty stack does nothing, so extra dequeues cannot throw.
        /// </summary>
        protected void DeQueueDataGroup()
        {
            if (DataGroupQueue.Count > 0)
                DataGroupQueue.RemoveAt(DataGroupQueue.Count - 1);
        }
        private List<ConsignmentPodLevel> DataGroupQueue { get; set; }
        /// <summary>
        /// A second stack that works like CurrentDataGroup, but for element names; an empty stack
        /// reads as an empty string rather than null.
        /// </summary>
        protected string LastElementThatStartedDataGroup
        {
            get { return (LastElementThatStartedDataGroupQueue.Count > 0) ? LastElementThatStartedDataGroupQueue[LastElementThatStartedDataGroupQueue.Count - 1] : string.Empty; }
            set { LastElementThatStartedDataGroupQueue.Add(value); }
        }
        protected void DeQueueLastElementThatStartedDataGroup()
        {
            if (LastElementThatStartedDataGroupQueue.Count > 0)
                LastElementThatStartedDataGroupQueue.RemoveAt(LastElementThatStartedDataGroupQueue.Count - 1);
        }
        private List<string> LastElementThatStartedDataGroupQueue { get; set; }

        /// <summary>
        /// Every other overload ends here. DataReader must be set before Start runs because Start
        /// reads all of its input from DataReader.
        /// </summary>
        public void Parse(StringReader sr)
        {
            DataReader = sr;
            this.Start();
        }
        /// <summary>
        /// Reads the whole stream into DataInput and then disposes the reader, which also closes
        /// the underlying stream, so the caller's stream cannot be reused afterwards.
        /// </summary>
        public void Parse(StreamReader sr)
        {
            DataInput = sr.ReadToEnd();
            sr.Dispose();

            StringReader
                strReader = new StringReader(DataInput);

            this.Parse(strReader);
        }
        /// <summary>
        /// Opens the path read-only, copies the file's bytes into a MemoryStream and passes that on
        /// as a StreamReader, so the file handle is released before any parsing starts.
        /// </summary>
        public void Parse(string file)
        {
            MemoryStream
                ms = new MemoryStream();
            using (FileStream
                     file_stream = new FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                Byte[]
                    bytes = new Byte[file_stream.Length];

                file_stream.Read(bytes, 0, (Int32)file_stream.Length);
                ms.Write(bytes, 0, (Int32)file_stream.Length);
            }

            // Writing leaves the position at the end of the stream; without this rewind ReadToEnd
            // would return an empty string and nothing would be imported.
            ms.Position = 0;
            this.Parse(new StreamReader(ms));
            ms.Dispose();
        }
        /// <summary>
        /// Extension point that subclasses override to consume DataReader; the base implementation
        /// imports nothing.
        /// </summary>
        protected virtual void Start() { }

        /// <summary>
        /// Stores a value only when the key's enum member carries a
        /// ConsignmentPodLevelEnumAttribute whose ObjectMap is Pod; every other key is ignored
        /// without error.
        /// </summary>
        protected void StoreMappedValue(ConsignmentPodLevel key, string value)
        {
            //If the key has an ObjectMap.Pod enum, then we need to set associate the expected property on te ConsignmentPodImportDto

            ConsignmentPodImportObjectMap
                objectMap = ConsignmentPodImportObjectMap.Unknown;

            // Finds the enum member's field by name so its attribute can be read. An undefined
            // numeric key turns into digits with ToString, matches no field, and leaves objectMap
            // as Unknown.
            FieldInfo
                fieldInfo = key.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).Where(x => x.Name == key.ToString()).FirstOrDefault();
            if (fieldInfo != null)
            {
                // When the member has no attribute, GetCustomAttribute returns null and reading
                // ObjectMap throws; the empty catch keeps objectMap at Unknown, so the key is
                // skipped.
                try
                {
                    objectMap = fieldInfo.GetCustomAttribute<ConsignmentPodLevelEnumAttribute>().ObjectMap;
                }
                catch { }
            }

            // CurrentPod is added only while the list is empty, so this path puts at most one
            // record into ConsignmentPodImported.
            if (objectMap == ConsignmentPodImportObjectMap.Pod)
            {
                //Add the CurrentPod to the list of ConsignmentPodImported
                if ((ConsignmentPodImported.Count == 0) && !ConsignmentPodImported.Contains(CurrentPod))
                    ConsignmentPodImported.Add(CurrentPod);

                SetProperty(CurrentPod, key, value);
            }
        }

        /// <summary>
        /// Sets the first property on obj whose ConsignmentPodImportPropertyAttribute names this
        /// key. The break stops any later property with the same key from being set, and when
        /// ImportTools.ConvertValue returns null the property keeps its old value.
        /// </summary>
        private void SetProperty(object obj, ConsignmentPodLevel key, string value)
        {
            foreach (PropertyInfo
                testProp in obj.GetType().GetProperties())
            {
                ConsignmentPodImportPropertyAttribute
                    attr = testProp.GetCustomAttribute<ConsignmentPodImportPropertyAttribute>();

                if (attr != null && attr.EnumValue == key)
                {
                    Object
                        convertedValue = ImportTools.ConvertValue(testProp.PropertyType, value);

                    if (convertedValue != null)
                        testProp.SetValue(obj, convertedValue);

                    break;
                }
            }
        }
    }

    /// <summary>
    /// Imports POD records from CSV text, using the rule's settings for the delimiter, header row
    /// and optional transformation, and its column list for the mapping.
    /// </summary>
    public class ConsignmentPodCsvAdapter : ConsignmentPodAdapterBase
    {
        protected ConsignmentPodCsvRules Rules { get; set; }

        /// <summary>
        /// The culture comes from the client's default time culture (client id 0 when IdClient is
        /// null). When ImportAdditionalSettings1 deserializes to a format DTO, its date and
        /// date-time format strings replace the culture's own.
        /// </summary>
        public ConsignmentPodCsvAdapter(BusinessObjects.ImportRule importRule, ConsignmentPodCsvRules rules)
        {
            this.Rules = rules;
            this.Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault());

            ImportRuleFormatRulesDto
                formatDto = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();

            if (formatDto != null)
            {
                this.Culture.OverrideDateFormatString = formatDto.DateFormatString;
                this.Culture.OverrideDateTimeFormatString = formatDto.DateTimeFormatString;
            }
        }

        /// <summary>
        /// Rewrites all of DataReader into a new in-memory CSV when the transformation code matches
        /// one of the cases, and consumes the original reader in doing so; an unmatched code leaves
        /// DataReader untouched. It has to run before Start builds its CsvReader.
        /// </summary>
        private void CheckForCsvTransformation()
        {
            switch (Rules.Settings.TransformationCode)
            {
                // Drops column 2, prefixes column 3 with it, and appends a final field "Yes". For
                // example a,b,c,d,e becomes a,b,"c d",e,Yes, and a three-field row a,b,c becomes
                // a,b,Yes.
                case "72199":
                    {
                        var csvmemStream = new MemoryStream();

                        // AutoFlush pushes each written field into csvmemStream at once, so
                        // reading the stream back further down sees the complete rewritten text.
                        using (var csvmStreamWriter = new StreamWriter(csvmemStream) { AutoFlush = true })
                        {
                            // This writer uses the input delimiter when one is set, like the
                            // other cases.
                            using (var csvmWriter = new CsvWriter(csvmStreamWriter))
                            {
                                // The writer keeps CsvHelper's default delimiter when none is
                                // configured, while the parser below is given the configured value
                                // either way.
                                if ((this.Rules.Settings.CsvDelimiter != null) && (this.Rules.Settings.CsvDelimiter != string.Empty))
                                    csvmWriter.Configuration.Delimiter = this.Rules.Settings.CsvDelimiter;

                                using (var csvmParser = new CsvParser(this.DataReader))
                                {
                                    csvmParser.Configuration.Delimiter = this.Rules.Settings.CsvDelimiter;

                                    // Read returns null at the end of the input, and that ends the
                                    // loop.
                                    var rowm = csvmParser.Read();
                                    while (rowm != null)
                                    {
                                        string hdrType = "";
                                        for (int i = 0; i < rowm.Length; i++)
                                        {
                                            if (i == 2)
                                            {
                                                hdrType = rowm[i];
                                            }
                                            else if (i == 3)
                                            {
                                                csvmWriter.WriteField(hdrType + " " + rowm[i]);
                                            }
                                            else
                                            {
                                                csvmWriter.WriteField(rowm[i]);
                                            }
                                        }
                                        csvmWriter.WriteField("Yes");

                                        csvmWriter.NextRecord();
                                        rowm = csvmParser.Read();
                                    }
                                }

                                // The reader is created before the rewind but reads nothing until
                                // ReadToEnd, so it still starts from position 0.
                                var csvmSreader = new StreamReader(csvmemStream);
                                csvmemStream.Position = 0;
                                StringReader csvmStringReader = new StringReader(csvmSreader.ReadToEnd());

                                // From here on Start reads the rewritten text instead of the
                                // original input.
                                this.DataReader = csvmStringReader;
                            }
                        }
                        break;
                    }

                // Field 13 becomes fields 12 and 13 joined by a space, and field 12 stays in
                // place. For example, with L at index 12 and M at index 13 the row ends ...,L,"L
                // M". Rows with fewer than 14 fields pass through unchanged.
                case "21544":
                    {
                        var memStream = new MemoryStream();

                        using (var sw = new StreamWriter(memStream) { AutoFlush = true })
                        {
                            using (var csv = new CsvWriter(sw))
                            {
                                if ((this.Rules.Settings.CsvDelimiter != null) && (this.Rules.Settings.CsvDelimiter != string.Empty))
                                    csv.Configuration.Delimiter = this.Rules.Settings.CsvDelimiter;

                                using (var p = new CsvParser(this.DataReader))
                                {
                                    p.Configuration.Delimiter = this.Rules.Settings.CsvDelimiter;

                                    var row = p.Read();
                                    while (row != null)
                                    {
                                        for (int i = 0; i < row.Length; i++)
                                        {
                                            if (i == 13)
                                            {
                                                csv.WriteField((row[i - 1] + " " + row[i]));
                                            }
                                            else
                                            {
                                                csv.WriteField(row[i]);
                                            }
                                        }
                                        csv.NextRecord();
                                        row = p.Read();
                                    }
                                }

                                var sreader = new StreamReader(memStream);
                                memStream.Position = 0;
                                StringReader stringReader = new StringReader(sreader.ReadToEnd());

                                this.DataReader = stringReader;
                            }
                        }
                        break;
                    }

                // Field 2 becomes fields 1 and 2 joined by "T", and field 1 stays in place. For
                // example x,y at indexes 1 and 2 become x,xTy. Rows shorter than three fields are
                // copied unchanged.
                case "32431":
                    {
                        var memStream = new MemoryStream();

                        using (var sw = new StreamWriter(memStream) { AutoFlush = true })
                        {
                            using (var csv = new CsvWriter(sw))
                            {
                                if ((this.Rules.Settings.CsvDelimiter != null) && (this.Rules.Settings.CsvDelimiter != string.Empty))
                                    csv.Configuration.Delimiter = this.Rules.Settings.CsvDelimiter;

                                using (var p = new CsvParser(this.DataReader))
                                {
                                    p.Configuration.Delimiter = this.Rules.Settings.CsvDelimiter;

                                    var row = p.Read();
                                    while (row != null)
                                    {
                                        for (int i = 0; i < row.Length; i++)
                                        {
                                            if (i == 2)
                                            {
                                                csv.WriteField((row[1] + "T" + row[2]));
                                            }
                                            else
                                            {
                                                csv.WriteField(row[i]);
                                            }
                                        }
                                        csv.NextRecord();
                                        row = p.Read();
                                    }
                                }

                                var sreader = new StreamReader(memStream);
                                memStream.Position = 0;
                                StringReader stringReader = new StringReader(sreader.ReadToEnd());

                                this.DataReader = stringReader;
                            }
                        }
                        break;
                    }

                // Column 5 becomes columns 4 and 5 joined with no separator, and the output uses
                // the input delimiter when one is set.
                case "21779":
                    {
                        var memStream = new MemoryStream();

                        using (var sw = new StreamWriter(memStream) { AutoFlush = true })
                        {
                            using (var csv = new CsvWriter(sw))
                            {
                                if ((this.Rules.Settings.CsvDelimiter != null) && (this.Rules.Settings.CsvDelimiter != string.Empty))
                                    csv.Configuration.Delimiter = this.Rules.Settings.CsvDelimiter;

                                using (var p = new CsvParser(this.DataReader))
                                {
                                    p.Configuration.Delimiter = this.Rules.Settings.CsvDelimiter;

                                    var row = p.Read();
                                    while (row != null)
                                    {
                                        for (int i = 0; i < row.Length; i++)
                                        {
                                            if (i == 5)
                                            {
                                                // For example, with ab at index 4 and cd at index 5,
                                                // field 5 becomes abcd while field 4 is still
                                                // written as ab.
                                                csv.WriteField((row[i - 1] + (row[i])));
                                            }
                                            else
                                            {
                                                csv.WriteField(row[i]);
                                            }
                                        }
                                        csv.NextRecord();
                                        row = p.Read();
                                    }
                                }

                                var sreader = new StreamReader(memStream);
                                memStream.Position = 0;
                                StringReader stringReader = new StringReader(sreader.ReadToEnd());

                                this.DataReader = stringReader;
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs the optional rewrite first, then reads every record with the index-based map. The
        /// result replaces the list built by the constructor.
        /// </summary>
        protected override void Start()
        {
            CheckForCsvTransformation();

            ConsignmentPodCsvConsignmentMap
                map = new ConsignmentPodCsvConsignmentMap(Rules.CsvColumns);

            using (CsvReader
                     csv = new CsvReader(this.DataReader))
            {
                // When CsvIgnoreFirstRow is set, the first row is taken as a header and is not
                // imported. Columns are still matched by index, so the header text has no effect
                // on the mapping.
                csv.Configuration.HasHeaderRecord = this.Rules.Settings.CsvIgnoreFirstRow;
                csv.Configuration.Delimiter = this.Rules.Settings.CsvDelimiter;
                csv.Configuration.RegisterClassMap(map);

                // ToList reads every record while the CsvReader is still open, because GetRecords
                // is lazy and the using block disposes the reader.
                this.ConsignmentPodImported = csv.GetRecords<ConsignmentPodImportDto>().ToList();
                foreach (ConsignmentPodImportDto i in this.ConsignmentPodImported)
                {
                    i.Culture = this.Culture;
                }
            }
        }
    }

    public class ConsignmentPodCsvConsignmentMap : CsvClassMap<ConsignmentPodImportDto>
    {
        /// <summary>
        /// Each DTO property whose name appears in CsvColumns is read from that name's position.
        /// For example, the list [Ref, ConsignmentNumber] maps ConsignmentNumber to column 1.
        /// Properties that are not listed stay unmapped, and a repeated name uses its first
        /// position.
        /// </summary>
        public ConsignmentPodCsvConsignmentMap(List<string> CsvColumns)
        {
            foreach (PropertyInfo
                prop in typeof(ConsignmentPodImportDto).GetProperties())
            {
                if (CsvColumns.Contains(prop.Name))
                    Map(prop).Index(CsvColumns.IndexOf(prop.Name));
            }
        }
    }

    /// <summary>
    /// Bundles the CSV settings with the ordered list of property names that Tokenize produces from
    /// the rule text; the constructor overwrites both field initializers.
    /// </summary>
    public class ConsignmentPodCsvRules
    {
        public List<string> CsvColumns = new List<string>();
        public ImportFileCsvSettingsDto Settings = new ImportFileCsvSettingsDto();
        public ConsignmentPodCsvRules(string csvRules, ImportFileCsvSettingsDto settings)
        {
            this.Settings = settings;
            this.CsvColumns = csvRules.Tokenize();
        }
    }
}
