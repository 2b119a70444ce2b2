/*
 * Turns order import input into manifests that hold orders and their item rows. Every Parse
 * overload ends in the StringReader overload, which stores the reader and calls the virtual Start,
 * where a derived adapter does the real parsing. The base class also keeps two parallel stacks,
 * one of OrderLevel group markers and one of the element names that opened them. It also offers
 * StoreMappedValue, which uses attributes on the OrderLevel enum and on DTO properties to write
 * text onto the current manifest, order or row. The CSV adapter instead reads whole records with
 * CsvHelper and groups them by manifest number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.DataAssistance;
using CsvHelper.Configuration;
using CsvHelper;
using DortaNix.Common.Attributes;
using System.IO;
using DortaNix.Common.ImportFramework.Common;

namespace DortaNix.Common.ImportFramework.Orders
{
    public class OrderImportAdapterBase : IOrderImportAdapter
    {
        /// <summary>
        /// Starts with one empty manifest already in ManifestImported and set as current, so values
        /// stored before any manifest is opened still have a target.
        /// </summary>
        public OrderImportAdapterBase()
        {
            this.ManifestImported = new List<ManifestImportDto>();
            this.CurrentManifest = new ManifestImportDto();
            this.ManifestImported.Add(this.CurrentManifest);

            this.DataGroupQueue = new List<OrderLevel>();
            this.LastElementThatStartedDataGroupQueue = new List<string>();
        }

        public TimeCultureDto Culture { get; set; }

        protected string DataInput { get; set; }

        protected StringReader DataReader { get; set; }

        public List<ManifestImportDto> ManifestImported { get; set; }

        public ManifestImportDto CurrentManifest { get; set; }

        protected OrderImportDto CurrentOrder { get; set; }

        protected OrderRowImportDto CurrentOrderRow { get; set; }

        /// <summary>
        /// Top of the group stack: setting pushes a new level instead of replacing, and reading
        /// returns the last one pushed, or OrderLevel.Unknown when empty. For example, setting
        /// Order then OrderRow reads OrderRow, and after DeQueueDataGroup it reads Order again.
        /// </summary>
        protected OrderLevel CurrentDataGroup
        {
            get { return (this.DataGroupQueue.Count > 0 ? this.DataGroupQueue[this.DataGroupQueue.Count - 1] : OrderLevel.Unknown); }
            set { this.DataGroupQueue.Add(value); }
        }

        /// <summary>
        /// Pops the top group and does nothing on an empty stack.
        /// </summary>
        protected void DeQueueDataGroup()
        {
            if (this.DataGroupQueue.Count > 0)
            {
                this.DataGroupQueue.RemoveAt(this.DataGroupQueue.Count - 1);
            }
        }

        private List<OrderLevel> DataGroupQueue { get; set; }

        /// <summary>
        /// Same push-and-peek behaviour as CurrentDataGroup, for the element name that opened each
        /// group; it reads string.Empty when empty. The two stacks are separate, so callers must
        /// push and pop them in step.
        /// </summary>
        protected string LastElementThatStartedDataGroup
        {
            get { return (this.LastElementThatStartedDataGroupQueue.Count > 0 ? this.LastElementThatStartedDataGroupQueue[this.LastElementThatStartedDataGroupQueue.Count - 1] : string.Empty); }
            set { this.LastElementThatStartedDataGroupQueue.Add(value); }
        }

        protected void DeQueueLastElementThatStartedDataGroup()
        {
            if (this.LastElementThatStartedDataGroupQueue.Count > 0)
            {
                this.LastElementThatStartedDataGroupQueue.RemoveAt(this.LastElementThatStartedDataGroupQueue.Count - 1);
            }
        }

        private List<string> LastElementThatStartedDataGroupQueue { get; set; }

        public void Parse(StringReader sr)
        {
            this.DataReader = sr;

            this.Start();
        }

        /// <summary>
        /// Reads the whole stream into DataInput and disposes the given reader, so the caller must
        /// not use it afterwards.
        /// </summary>
        public void Parse(StreamReader sr)
        {
            this.DataInput = sr.ReadToEnd();
            sr.Dispose();

            StringReader strReader = new StringReader(this.DataInput);

            this.Parse(strReader);
        }

        /// <summary>
        /// Copies the file into a MemoryStream and closes the file before any parsing starts.
        /// </summary>
        public void Parse(string file)
        {
            MemoryStream memStream = new MemoryStream();

            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, Convert.ToInt32(fs.Length));
                memStream.Write(bytes, 0, Convert.ToInt32(fs.Length));
            }

            memStream.Position = 0;

            this.Parse(new StreamReader(memStream));

            memStream.Dispose();
        }

        protected virtual void Start()
        {
        }

        /// <summary>
        /// Finds the enum field named like key and takes the ObjectMap from its
        /// OrderImportLevelEnumAttribute to pick the target object. A missing attribute throws
        /// inside the try and leaves the map Unknown. Unknown or any unlisted map stores nothing,
        /// and a null current target drops the value silently.
        /// </summary>
        protected void StoreMappedValue(OrderLevel key, string value)
        {
            OrderImportObjectMap objectMap = OrderImportObjectMap.Unknown;

            var fi = key.GetType().GetFields(BindingFlags.Static | BindingFlags.Public).Where(x => x.Name == key.ToString()).FirstOrDefault();

            if (fi != null)
            {
                try
                {
                    objectMap = fi.GetCustomAttribute<OrderImportLevelEnumAttribute>().ObjectMap;
                }
                catch
                {
                }
            }

            switch (objectMap)
            {
                case OrderImportObjectMap.Order:
                    if (this.CurrentOrder == null) return;

                    this.SetProperty(this.CurrentOrder, key, value);

                    break;

                case OrderImportObjectMap.OrderRow:
                    if (this.CurrentOrderRow == null) return;

                    this.SetProperty(this.CurrentOrderRow, key, value);

                    break;

                case OrderImportObjectMap.Manifest:
                    if (this.CurrentManifest == null) return;

                    this.SetProperty(this.CurrentManifest, key, value);

                    break;
            }
        }

        /// <summary>
        /// Sets the first property whose OrderImportPropertyAttribute names key, after
        /// ImportTools.ConvertValue turns the text into that property's type. A null conversion
        /// ends the search, so no later property with the same key is tried and the old value
        /// stays.
        /// </summary>
        private void SetProperty(object obj, OrderLevel key, string value)
        {
            var propList = obj.GetType().GetProperties();

            foreach (PropertyInfo pi in propList)
            {
                var att = pi.GetCustomAttribute<OrderImportPropertyAttribute>();

                if (att != null && att.EnumValue == key)
                {
                    var val = ImportTools.ConvertValue(pi.PropertyType, value);
                    if (val == null) break;

                    pi.SetValue(obj, val);

                    return;
                }
            }
        }
    }

    public class OrderImportCsvAdapter : OrderImportAdapterBase
    {
        protected OrderImportCsvRules Rules { get; set; }

        /// <summary>
        /// The client's default time culture is the base, with a missing IdClient passed as 0. A
        /// format object deserialized from ImportAdditionalSettings1 can override its date and
        /// date-time format strings.
        /// </summary>
        public OrderImportCsvAdapter(ImportRule importRule, OrderImportCsvRules rules)
        {
            this.Rules = rules;

            this.Culture = new ClientHelper().GetClientDefaultTimeCultureDto(importRule.IdClient.GetValueOrDefault(0));
            var importFormat = importRule.ImportAdditionalSettings1.Deserialize<ImportRuleFormatRulesDto>();
            if (importFormat != null)
            {
                this.Culture.OverrideDateFormatString = importFormat.DateFormatString;
                this.Culture.OverrideDateTimeFormatString = importFormat.DateTimeFormatString;
            }
        }

        private void CheckForCsvTransformation()
        {
            var transformCsv = (this.Rules.Settings.TransformationCode == "1");
        }

        protected override void Start()
        {
            this.CheckForCsvTransformation();

            List<OrderImportCsvExtendedDto> orderItems = new List<OrderImportCsvExtendedDto>();

            var map = new OrderImportCsvOrderMap(this.Rules.CsvColumns);

            using (var reader = new CsvReader(this.DataReader))
            {
                // When CsvIgnoreFirstRow is set, the first line is read as a header and not
                // returned as a record.
                reader.Configuration.HasHeaderRecord = this.Rules.Settings.CsvIgnoreFirstRow;
                reader.Configuration.Delimiter = this.Rules.Settings.CsvDelimiter;
                reader.Configuration.RegisterClassMap(map);

                // ToList reads every record while the reader is still open; fields land through
                // the class map built from the configured CSV columns.
                orderItems = reader.GetRecords<OrderImportCsvExtendedDto>().ToList();
            }

            Type t = typeof(OrderImportCsvExtendedDto);

            // Default Manifest in case its needed
            this.CurrentManifest = new ManifestImportDto();
            // Replaces the list built by the base constructor, so its empty default manifest is
            // not part of the result.
            this.ManifestImported = new List<ManifestImportDto>();

            Dictionary<string, ManifestImportDto> manifestLookup = new Dictionary<string, ManifestImportDto>();

            // Cleanup raw item rows and update logistical orders
            foreach (OrderImportCsvExtendedDto m in orderItems)
            {
                // A cast, not a copy: the order is the CSV record itself, so its item slots and
                // ManifestInfo stay reachable.
                var OrderImport = (OrderImportDto)m;
                OrderImport.Culture = this.Culture;

                // Collects every ItemRow slot into Rows, empty ones included;
                // OrderRowImportDto.IsValidRow tells them apart.
                foreach (var pi in t.GetProperties())
                {
                    if (pi.Name.StartsWith("ItemRow"))
                    {
                        var row = pi.GetValue(m) as OrderRowImportDto;

                        m.Rows.Add(row);
                    }
                }

                // Records sharing a manifest number share the first such record's ManifestInfo,
                // and later records' own ManifestInfo objects are dropped. For records A and B
                // with number M1 and C with M2, ManifestImported ends with two manifests, M1
                // holding A and B.
                string manifestKey = m.ManifestInfo.ManifestNumber;

                // Manifest & order number lookup check
                if (!manifestLookup.ContainsKey(manifestKey))
                {
                    manifestLookup.Add(manifestKey, m.ManifestInfo);
                    this.ManifestImported.Add(m.ManifestInfo);
                }

                this.CurrentManifest = manifestLookup[m.ManifestInfo.ManifestNumber];
                this.CurrentManifest.Orders.Add(OrderImport);
            }
        }
    }
}
