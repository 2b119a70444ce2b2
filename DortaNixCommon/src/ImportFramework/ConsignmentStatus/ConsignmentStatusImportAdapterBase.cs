/*
 * Base adapter for importing consignment status data. Each Parse overload turns its input (a file
 * path, a StreamReader or a StringReader) into a StringReader held in DataReader, then calls the
 * virtual Start, which does nothing here, so a subclass overrides Start to read DataReader. While
 * reading, a subclass can push and pop the current level and the element that started it on two
 * list-backed stacks. It calls StoreMappedValue to write each parsed value onto CurrentStatus,
 * using attributes on the level enum and on the DTO properties to find the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Common;
using DortaNix.Common.ImportFramework.ConsignmentStatus.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    public class ConsignmentStatusImportAdapterBase : BelraTramentStatusImportAdapter
    {
        public ConsignmentStatusImportAdapterBase()
            : base()
        {
            ConsignmentStatusImported = new List<ConsignmentStatusImportDto>();
            // Stays null until a subclass assigns it, and it must be set before a Status-mapped
            // key reaches StoreMappedValue, because SetProperty calls GetType on it.
            CurrentStatus = null;

            LastElementThatStartedDataGroupQueue = new List<string>();
            DataGroupQueue = new List<ConsignmentStatusLevel>();
        }

        public TimeCultureDto Culture { get; set; }

        public List<ConsignmentStatusImportDto> ConsignmentStatusImported { get; set; }
        protected String DataInput { get; set; }
        protected System.IO.StringReader DataReader { get; set; }

        protected ConsignmentStatusImportDto CurrentStatus { get; set; }

        /// <summary>
        /// Works as the top of a stack despite the queue naming: setting pushes a level, reading
        /// peeks at the latest push, and an empty stack reads Unknown. Example: set A, set B, read
        /// B; after one DeQueueDataGroup it reads A.
        /// </summary>
        protected ConsignmentStatusLevel CurrentDataGroup
        {
            get
            {
                if (DataGroupQueue.Count > 0)
                {
                    return DataGroupQueue[DataGroupQueue.Count - 1];
                }

                return ConsignmentStatusLevel.Unknown;
            }
            set
            {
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

        List<ConsignmentStatusLevel> DataGroupQueue { get; set; }

        /// <summary>
        /// Same stack behaviour for element names, reading as an empty string when nothing has been
        /// pushed; it is popped separately from the level stack.
        /// </summary>
        protected String LastElementThatStartedDataGroup
        {
            get
            {
                if (LastElementThatStartedDataGroupQueue.Count > 0)
                {
                    return LastElementThatStartedDataGroupQueue[LastElementThatStartedDataGroupQueue.Count - 1];
                }

                return String.Empty;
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

        List<String> LastElementThatStartedDataGroupQueue { get; set; }


        #region BelraTramentStatusImportAdapter Members

        public void Parse(System.IO.StringReader sr)
        {
            DataReader = sr;
            Start();
        }

        /// <summary>
        /// Disposing the reader also closes the caller's stream, so the caller must not reuse it
        /// after this call.
        /// </summary>
        public void Parse(System.IO.StreamReader sr)
        {
            DataInput = sr.ReadToEnd();
            sr.Dispose();

            System.IO.StringReader stringReader = new System.IO.StringReader(DataInput);
            Parse(stringReader);
        }

        /// <summary>
        /// Copies the file into memory and closes it before Start runs; FileMode.Open throws if the
        /// path does not exist.
        /// </summary>
        public void Parse(String file)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();

            using (System.IO.FileStream source = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                Byte[] bytes = new Byte[source.Length];
                source.Read(bytes, 0, (Int32)source.Length);
                stream.Write(bytes, 0, (Int32)source.Length);
            }
            stream.Position = 0;
            Parse(new System.IO.StreamReader(stream));
            stream.Dispose();
        }

        /// <summary>
        /// Every Parse overload ends here, and the base does nothing, so a subclass must override
        /// it for parsing to produce any status.
        /// </summary>
        protected virtual void Start() { }

        /// <summary>
        /// Level enum members without the attribute, or whose attribute lookup throws, fall back to
        /// Unknown and store nothing; the status columns map to Status.
        /// </summary>
        protected void StoreMappedValue(ConsignmentStatusLevel key, String value)
        {
            ConsignmentStatusImportObjectMap objectMap = ConsignmentStatusImportObjectMap.Unknown;
            object myEnum = key;
            // A numeric key with no named enum member matches no field name, so fi stays null and
            // the value is ignored.
            FieldInfo fi = myEnum.GetType().GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(x => x.Name == key.ToString()).FirstOrDefault();
            if (fi != null)
            {
                try
                {
                    objectMap = (fi.GetCustomAttribute<ConsignmentStatusLevelEnumAttribute>()).ObjectMap;
                }
                catch { }
            }

            // Only Status is acted on; every other map value, Unknown included, stores nothing.
            switch (objectMap)
            {
                case ConsignmentStatusImportObjectMap.Status:
                    {
                        // Only the first status is added here; the XML adapter adds each later
                        // status itself when its StatusGroup trigger starts it.
                        if ((ConsignmentStatusImported.Count == 0) && (!ConsignmentStatusImported.Contains(CurrentStatus)))
                        {
                            ConsignmentStatusImported.Add(CurrentStatus);
                        }

                        SetProperty(CurrentStatus, key, value);
                        break;
                    }
            }
        }

        /// <summary>
        /// The loop stops at the first property tagged with this key even when ConvertValue returns
        /// null, which leaves that property unchanged, so a second property tagged with the same
        /// key is never set.
        /// </summary>
        private void SetProperty(Object obj, ConsignmentStatusLevel key, String value)
        {
            foreach (PropertyInfo property in obj.GetType().GetProperties())
            {
                ConsignmentStatusImportPropertyAttribute attribute = property.GetCustomAttribute<ConsignmentStatusImportPropertyAttribute>();
                if ((attribute != null) && (attribute.EnumValue == key))
                {
                    Object convertedValue = ImportTools.ConvertValue(property.PropertyType, value);

                    if (convertedValue != null)
                    {
                        property.SetValue(obj, convertedValue);
                    }
                    break;
                }
            }
        }

        #endregion

    }
}
