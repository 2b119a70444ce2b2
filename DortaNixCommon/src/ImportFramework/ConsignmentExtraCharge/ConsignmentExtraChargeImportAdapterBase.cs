/*
 * Turns a file path, a StreamReader or a StringReader into one StringReader stored in DataReader,
 * then calls the virtual Start hook. Start does nothing here, so a subclass must override it to
 * read DataReader. The path overload copies the whole file into memory and the stream overload
 * reads it all to a string, so every call ends at the StringReader overload.
 * ConsignmentExtraChargesImported starts as an empty list.
 */
using System.Collections.Generic;
using System.IO;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.ConsignmentExtraCharge.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentExtraCharge
{
    public class ConsignmentExtraChargeImportAdapterBase : BelraTramentExtraChargeImportAdapter
    {
        public ConsignmentExtraChargeImportAdapterBase()
        {
            ConsignmentExtraChargesImported = new List<ConsignmentExtraChargeImportDto>();
        }

        public TimeCultureDto Culture { get; set; }

        public List<ConsignmentExtraChargeImportDto> ConsignmentExtraChargesImported { get; set; }
        protected string DataInput { get; set; }
        protected StringReader DataReader { get; set; }

        public void Parse(StringReader sr)
        {
            // DataReader has to be set before Start runs, because an override of Start reads from
            // it.
            DataReader = sr;
            Start();
        }

        public void Parse(StreamReader sr)
        {
            DataInput = sr.ReadToEnd();
            // The caller's reader is disposed here, which also closes its underlying stream, so it
            // can't be used after Parse returns.
            sr.Dispose();
            var strReader = new StringReader(DataInput);
            Parse(strReader);
        }

        public void Parse(string file)
        {
            var dataInput = new MemoryStream();

            using (var fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                var buffer = new byte[fileStream.Length];
                fileStream.Read(buffer, 0, (int)fileStream.Length);
                dataInput.Write(buffer, 0, (int)fileStream.Length);
            }

            dataInput.Position = 0;

            Parse(new StreamReader(dataInput));
            dataInput.Dispose();
        }

        protected virtual void Start() { }
    }
}
