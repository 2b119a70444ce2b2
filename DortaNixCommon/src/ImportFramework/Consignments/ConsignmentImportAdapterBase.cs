/*
 * Reads consignment import input into memory, hands it to a Start hook that derived adapters
 * override, and offers StoreMappedValue so parsed fields land in the right object. The call chain
 * runs Parse(file path) to Parse(StreamReader) to Parse(StringReader) to Start, and the reader
 * Start should consume is stored in DataReader just before it runs. Parsing shares state through
 * the Current manifest, consignment, item and row properties. It also uses two push/pop lists that
 * track the nesting of data groups and the element that opened each group. StoreMappedValue uses
 * reflection over enum and property attributes to decide which current object receives a value and
 * which property it sets.
 */
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Linq;
using System;
using System.Text;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Common;

namespace DortaNix.Common.ImportFramework.Consignments
{
    public abstract class ConsignmentImportAdapterBase : BelraTramentImportAdapter
    {
        #region Constructor

        /// <summary>
        /// One empty manifest goes into ManifestImported and is also made CurrentManifest, so
        /// manifest-level values have a target before any input is read. Both nesting lists start
        /// empty.
        /// </summary>
        public ConsignmentImportAdapterBase()
        {
            ManifestImported = new List<ManifestImportDto>();
            CurrentManifest = new ManifestImportDto();
            ManifestImported.Add(CurrentManifest);

            DataGroupQueue = new List<ConsignmentLevel>();
            LastElementThatStartedDataGroupQueue = new List<string>();

        }
        #endregion

        #region Properties        

        /// <summary>
        /// Data Culture to use in Consignment Import
        /// </summary>
        public TimeCultureDto Culture { get; set; }
        /// <summary>
        /// Holds the whole text read by the StreamReader overload; it stays null when
        /// Parse(StringReader) is called directly.
        /// </summary>
        protected string DataInput { get; set; }
        protected StringReader DataReader { get; set; }
        public List<ManifestImportDto> ManifestImported { get; set; }
        public ManifestImportDto CurrentManifest { get; set; }
        protected ConsignmentImportDto CurrentConsignment { get; set; }
        protected ConsignmentItemImportDto CurrentConsignmentItem { get; set; }
        protected ConsignmentRowImportDto CurrentConsignmentRow { get; set; }

        /// <summary>
        /// Reading returns the most recently added level, or Unknown when none is held. Assigning
        /// pushes rather than replaces, so each assignment needs a matching DeQueueDataGroup to
        /// return to the enclosing level. Example: after setting Consignment then ConsignmentItem,
        /// the getter gives ConsignmentItem; after one DeQueueDataGroup, it gives Consignment.
        /// </summary>
        protected ConsignmentLevel CurrentDataGroup
        {
            get { if (DataGroupQueue.Count > 0) { return DataGroupQueue[DataGroupQueue.Count - 1]; } else { return ConsignmentLevel.Unknown; } }
            set { DataGroupQueue.Add(value); }
        }

        /// <summary>
        /// Removes the most recently pushed level and does nothing when the list is empty, so an
        /// extra call does not throw.
        /// </summary>
        protected void DeQueueDataGroup()
        {
            if (DataGroupQueue.Count > 0)
            {
                DataGroupQueue.RemoveAt(DataGroupQueue.Count - 1);
            }
        }


        /// <summary>
        /// Queue implementation for data group nesting
        /// </summary>
        private List<ConsignmentLevel> DataGroupQueue { get; set; }

        /// <summary>
        /// Works the same push/pop way as CurrentDataGroup but for element names, returning an
        /// empty string when nothing is held. It only matches the data group nesting if callers
        /// push and pop both lists together.
        /// </summary>
        protected string LastElementThatStartedDataGroup
        {
            get { if (LastElementThatStartedDataGroupQueue.Count > 0) { return LastElementThatStartedDataGroupQueue[LastElementThatStartedDataGroupQueue.Count - 1]; } else { return string.Empty; } }
            set { LastElementThatStartedDataGroupQueue.Add(value); }
        }

        protected void DeQueueLastElementThatStartedDataGroup()
        {
            if (LastElementThatStartedDataGroupQueue.Count > 0)
            {
                LastElementThatStartedDataGroupQueue.RemoveAt(LastElementThatStartedDataGroupQueue.Count - 1);
            }
        }

        /// <summary>
        /// Queue implementation for last element that started etc group
        /// </summary>
        private List<string> LastElementThatStartedDataGroupQueue { get; set; }

        #endregion
        #region Functions

        #region Parse

        /// <summary>
        /// Start runs synchronously, so whatever it parses is already in ManifestImported when this
        /// returns.
        /// </summary>
        public void Parse(StringReader sr)
        {
            this.DataReader = sr;
            this.Start();
        }

        // Used when the file is submitted in through process launcher or web
        public void Parse(StreamReader sr)
        {
            // The whole input is read and then the passed reader is disposed, so the caller cannot
            // use it after this call.
            this.DataInput = sr.ReadToEnd();
            sr.Dispose();

            StringReader stringReader = new StringReader(this.DataInput);

            Parse(stringReader);

        }

        // Use a file as input 
        public void Parse(string file)
        {
            try
            {
                var fileLines = System.IO.File.ReadAllLines(file).ToList();

                var output = new StringBuilder();

                bool foundBlankLine = false;

                 // Drops blank lines from the file on disk before parsing; the remaining lines are
                 // kept in their original order.
                 foreach (var line in fileLines)
                {
                    // A line counts as blank when nothing is left after removing commas, pipes and
                    // surrounding whitespace. For example ",,| ," is blank, so empty delimited
                    // rows are dropped.
                    if (line.Replace(",", "").Replace("|", "").Trim() == string.Empty)
                    {
                        foundBlankLine = true;
                    }
                    else
                    {
                        output.AppendLine(line);
                    }
                }

                // The file is rewritten only when at least one blank line was found; otherwise it
                // is left byte for byte as it was.
                if (foundBlankLine)
                {
                    try
                    {
                        // Before the rewrite, a copy named with a new GUID, then "_BK_", then the
                        // original file name is placed in the same directory. If the copy fails,
                        // the failure is ignored and the rewrite still happens.
                        System.IO.File.Copy(file, Path.Combine(Path.GetDirectoryName(file), Guid.NewGuid().ToString() + "_BK_" + Path.GetFileName(file)));
                    }
                    catch { }

                    System.IO.File.WriteAllText(file, output.ToString());

                }

            }
            catch (Exception ex)
            {
                // Any error in the cleanup is logged, and parsing then continues with whatever is
                // on disk.
                ex.Log();
            }


            // The file is copied fully into memory inside the using block, so the file handle is
            // closed before Start runs.
            var memStr = new MemoryStream();

            using (var sourceStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                var buffer = new byte[sourceStream.Length];
                sourceStream.Read(buffer, 0, (int)sourceStream.Length);
                memStr.Write(buffer, 0, (int)sourceStream.Length);
            }

            memStr.Position = 0;

            // The StreamReader overload reads this stream to the end and disposes the reader that
            // wraps it.
            Parse(new StreamReader(memStr));

            memStr.Dispose();
        }

        /// <summary>
        /// This does nothing here, so a derived adapter that does not override it leaves
        /// ManifestImported holding only the empty starting manifest.
        /// </summary>
        protected virtual void Start()
        {

        }

        #endregion

        #region private

        /// <summary>
        /// Looks up the enum field named like the key and reads its
        /// ConsignmentImportLevelEnumAttribute to choose the target object. If the attribute is
        /// missing, reading ObjectMap throws inside the try, the map stays Unknown, and the value
        /// is dropped by the default case.
        /// </summary>
        protected void StoreMappedValue(ConsignmentLevel key, string value)
        {
            var objectMapAttribute = ConsignmentImportObjectMap.Unknown;

            var consignmentLevelEnumInfo = key
                                .GetType()
                                .GetFields(BindingFlags.Public | BindingFlags.Static)
                                .Where(x => x.Name == key.ToString()).FirstOrDefault();

            if (consignmentLevelEnumInfo != null)
            {
                try
                {
                    objectMapAttribute = consignmentLevelEnumInfo.GetCustomAttribute<Attributes.ConsignmentImportLevelEnumAttribute>().ObjectMap;
                }
                catch
                {
                }
            }
            
            switch (objectMapAttribute)
            {
                // With no consignment open, only the listed customer, reference, pickup and sender
                // keys are copied onto CurrentManifest, and any other consignment-mapped key is
                // dropped. Once CurrentConsignment is set, every consignment-mapped key goes
                // through SetProperty on it.
                case ConsignmentImportObjectMap.Consignment:
                    // Manifest means creating a CN Import  
                    if (CurrentConsignment == null)
                    {
                        #region Manifest Import 

                        // Manifest Under CN Should always belong to THIS manifest. (Manifest Headers always flushed when read)
                        if (key == ConsignmentLevel.CustomerName && CurrentManifest != null)
                        {
                            CurrentManifest.CustomerName = value;
                        }

                        if (key == ConsignmentLevel.PickupRequest && CurrentManifest != null)
                        {
                            CurrentManifest.PickupRequest = value;
                        }

                        if (key == ConsignmentLevel.SenderReference && CurrentManifest != null)
                        {
                            CurrentManifest.SenderReference = value;
                        }

                        if (key == ConsignmentLevel.ReceiverReference && CurrentManifest != null)
                        {
                            CurrentManifest.ReceiverReference = value;
                        }

                        if (key == ConsignmentLevel.ConsignmentOtherReferences && CurrentManifest != null)
                        {
                            CurrentManifest.ConsignmentOtherReferences = value;
                        }

                        if (key == ConsignmentLevel.ConsignmentOtherReferences2 && CurrentManifest != null)
                        {
                            CurrentManifest.ConsignmentOtherReferences2 = value;
                        }

                        if (key == ConsignmentLevel.CustomerIdentifier && CurrentManifest != null)
                        {
                            CurrentManifest.CustomerIdentifier = value;
                        }

                        if (key == ConsignmentLevel.CustomerCode && CurrentManifest != null)
                        {
                            CurrentManifest.CustomerCode = value;
                        }

                        if (key == ConsignmentLevel.ConsignmentPickupSpecialInstructions && CurrentManifest != null)
                        {
                            CurrentManifest.ConsignmentPickupSpecialInstructions = value;
                        }

                        if (key == ConsignmentLevel.SenderName && CurrentManifest != null)
                        {
                            CurrentManifest.SenderName = value;
                        }

                        if (key == ConsignmentLevel.SenderAddress && CurrentManifest != null)
                        {
                            CurrentManifest.SenderAddress = value;
                        }

                        if (key == ConsignmentLevel.SenderAddress2 && CurrentManifest != null)
                        {
                            CurrentManifest.SenderAddress2 = value;
                        }

                        if (key == ConsignmentLevel.SenderSuburb && CurrentManifest != null)
                        {
                            CurrentManifest.SenderSuburb = value;
                        }

                        if (key == ConsignmentLevel.SenderPostcode && CurrentManifest != null)
                        {
                            CurrentManifest.SenderPostcode = value;
                        }

                        if (key == ConsignmentLevel.SenderState && CurrentManifest != null)
                        {
                            CurrentManifest.SenderState = value;
                        }


                        return;

                        #endregion
                    }
                    
                    SetProperty(CurrentConsignment, key, value);
                    return;

                // For item, row and manifest mappings, a null target makes the value disappear
                // without any error.
                case ConsignmentImportObjectMap.ConsignmentItem:

                    // If the current consignment item is null then there might have been an error with the global premium fields
                    if (CurrentConsignmentItem == null)
                    {
                        return;
                    }
                    
                    SetProperty(CurrentConsignmentItem, key, value);
                    return;

                case ConsignmentImportObjectMap.ConsignmentRow:

                    // If the current consignment item row is null then there might have been an error with the global premium fields
                    if (CurrentConsignmentRow == null)
                    {
                        return;
                    }
                    
                    SetProperty(CurrentConsignmentRow, key, value);
                    return;

                case ConsignmentImportObjectMap.Manifest:

                    // If the current consignment item manifest is null then there might have been an error with the global premium fields
                    if (CurrentManifest == null)
                    {
                        return;
                    }


                    
                    SetProperty(CurrentManifest, key, value);
                    return;
                // When an item is current, it receives the value; the row receives it only when no
                // item is current.
                case ConsignmentImportObjectMap.ConsignmentRowOrItem:

                    // for cases when a file could be defined as a carton or an item level down, e.g. Austpost PalletMaster 

                    if (CurrentConsignmentItem == null && CurrentConsignmentRow == null)
                    {
                        return;
                    }

                    if (CurrentConsignmentItem != null)
                    {
                        // if we already have a barcode, it's not a new item
                        if (CurrentConsignmentItem.Barcode != null && CurrentConsignmentItem.Barcode != string.Empty)
                        {
                            CurrentConsignmentItem = new ConsignmentItemImportDto(CurrentConsignmentRow);
                            CurrentConsignmentRow.Items.Add(CurrentConsignmentItem);
                        }
                        
                        SetProperty(CurrentConsignmentItem, key, value);

                        return;
                    }

                    if (CurrentConsignmentRow != null)
                    {
                        SetProperty(CurrentConsignmentRow, key, value);
                    }


                    return;

                default:
                    return;

            }
        }

        /// <summary>
        /// Scans the object's public properties for the first one whose
        /// ConsignmentImportPropertyAttribute EnumValue equals the key. It converts the text with
        /// ImportTools.ConvertValue to that property's type and assigns it.
        /// </summary>
        private void SetProperty(object obj, ConsignmentLevel key, string value)
        {

            var objectProperties = obj.GetType().GetProperties();

            foreach (var property in objectProperties)
            {
                var consignmentImportPropertyAttribute = property.GetCustomAttribute<Attributes.ConsignmentImportPropertyAttribute>();

                if (consignmentImportPropertyAttribute != null && consignmentImportPropertyAttribute.EnumValue == key)
                {
                    var convertedObject = ImportTools.ConvertValue(property.PropertyType, value);

                    // The loop stops at the first matching property even when conversion yields
                    // null. In that case the property keeps its old value and no later property
                    // with the same key is tried; when nothing matches at all, the object is
                    // unchanged.
                    if (convertedObject == null)
                    {
                        break;
                    }

            
                    property.SetValue(obj, convertedObject);
                    break;
                }
            }
        }



        #endregion
        #endregion//end region Functions
    }
}
