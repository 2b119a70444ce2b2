/*
 * Base class for scan import adapters. Each Parse overload reduces its input to a StringReader in
 * DataReader and then calls Start, which a derived adapter overrides to walk the data. While
 * walking, the subclass pushes and pops data groups, and the elements that opened them, on two
 * list-backed stacks. It keeps the scan being filled in CurrentScan and calls StoreMappedValue for
 * each value read. StoreMappedValue uses attributes on the ScanLevel enum and on the scan DTO's
 * properties to route each value to a property, and filled scans collect in ScansImported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using DortaNix.Common.Attributes;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Common;
using DortaNix.Common.ImportFramework.Scans.Dto;

namespace DortaNix.Common.ImportFramework.Scans
{
    public class ScansImportAdapterBase : IScansImportAdapter
    {
        #region Constructor
        public ScansImportAdapterBase()
        {
            ScansImported = new List<ScansImportDto>();
            CurrentScan = null;
            LastElementThatStartedDataGroupQueue = new List<string>();
            DataGroupQueue = new List<ScanLevel>();
        }
        #endregion
        public TimeCultureDto Culture { get; set; }

        public List<ScansImportDto> ScansImported { get; set; }
        protected string DataInput { get; set; }
        protected StringReader DataReader { get; set; }

        /// <summary>
        /// Starts as null and must be set by the subclass before a Scan-mapped value is stored.
        /// </summary>
        protected ScansImportDto CurrentScan { get; set; }
        /// <summary>
        /// Get the last datagroup on queue, otherwise Unknown.
        /// </summary>
        protected ScanLevel CurrentDataGroup
        {
            get
            {
                if (DataGroupQueue.Count > 0)
                {
                    return DataGroupQueue[DataGroupQueue.Count - 1];
                }
                return ScanLevel.Unknown;
            }
            set
            {
                // Assigning pushes a new group rather than replacing the top. DeQueueDataGroup
                // pops it, so every push needs a matching pop to keep the top correct.
                DataGroupQueue.Add(value);
            }
        }
        protected void DeQueueDataGroup()
        {
            if (DataGroupQueue.Count > 0)
            {
                DataGroupQueue.RemoveAt(DataGroupQueue.Count - 1);
            }
        }
        /// <summary>
        /// Keeps a reference to the last element that started a data group, so we can refer back to it if needed.
        /// </summary>
        protected string LastElementThatStartedDataGroup
        {
            get
            {
                if (LastElementThatStartedDataGroupQueue.Count > 0)
                {
                    return LastElementThatStartedDataGroupQueue[LastElementThatStartedDataGroupQueue.Count - 1];
                }
                return string.Empty;
            }
            set
            {
                LastElementThatStartedDataGroupQueue.Add(value);
            }
        }
        protected void DeQueueLastElementThatStartedDataGroup()
        {
            if (LastElementThatStartedDataGroupQueue.Count > 0)
            {
                LastElementThatStartedDataGroupQueue.RemoveAt(LastElementThatStartedDataGroupQueue.Count - 1);
            }
        }
        /// <summary>
        /// Both lists are used last-in first-out, with index Count - 1 as the top. With nothing
        /// pushed, the getters return Unknown and an empty string.
        /// </summary>
        private List<ScanLevel> DataGroupQueue { get; set; }
        private List<string> LastElementThatStartedDataGroupQueue { get; set; }

        public void Parse(StringReader sr)
        {
            DataReader = sr;
            Start();
        }
        public void Parse(StreamReader sr)
        {
            // Reads the whole input into DataInput and disposes the caller's reader, so that
            // reader cannot be used after this call.
            DataInput = sr.ReadToEnd();
            sr.Dispose();
            var strReader = new StringReader(DataInput);
            Parse(strReader);
        }
        public void Parse(string file)
        {
            // The file is copied into memory and closed before parsing begins. The memory stream
            // is disposed once parsing returns.
            var memstream = new MemoryStream();
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, (int)fs.Length);
                memstream.Write(bytes, 0, (int)fs.Length);
            }
            memstream.Position = 0;
            Parse(new StreamReader(memstream));
            memstream.Dispose();
        }

        protected virtual void Start()
        {
        }

        protected void StoreMappedValue(ScanLevel key, string value)
        {
            var objectMap = ScanImportObjectMap.Unknown;
            // Finds the enum field whose name matches the key, so that its attributes can be read.
            var member = key.GetType().GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(x => x.Name == key.ToString()).FirstOrDefault();

            if (member != null)
            {
                // A field without ScanLevelEnumAttribute makes GetCustomAttribute return null. The
                // resulting exception is swallowed and the map stays Unknown, so the value is
                // ignored.
                try
                {
                    objectMap = member.GetCustomAttribute<ScanLevelEnumAttribute>().ObjectMap;
                }
                catch
                { }
            }

            if (objectMap == ScanImportObjectMap.Scan)
            {
                // Only the first scan is added here; the XML adapter adds each later scan itself
                // when its ScanGroup trigger starts it.
                if (ScansImported.Count == 0 && !ScansImported.Contains(CurrentScan))
                    ScansImported.Add(CurrentScan);
                SetProperty(CurrentScan, key, value);
            }
        }

        private void SetProperty(object obj, ScanLevel key, string value)
        {
            // Only the first property whose ScansImportPropertyAttribute carries this key is used.
            // If ImportTools.ConvertValue returns null, the property keeps its current value and
            // the loop still stops.
            foreach (var prop in obj.GetType().GetProperties())
            {
                var importAttribute = prop.GetCustomAttribute<ScansImportPropertyAttribute>();
                if (importAttribute != null && importAttribute.EnumValue == key)
                {
                    var val = ImportTools.ConvertValue(prop.PropertyType, value);
                    if (val == null)
                        break;
                    prop.SetValue(obj, val);
                    break;
                }
            }
        }
    }
}
