/*
 * Turns a file path, a StreamReader or a StringReader into one StringReader stored in DataReader,
 * then calls the virtual Start hook, which a subclass overrides to parse image rows. Whichever
 * overload is called, the text is fully in memory before parsing begins. ConsignmentImagesImported
 * starts empty, so readers of it never see null.
 */
using System.Collections.Generic;
using System.IO;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.ConsignmentImage.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentImage
{
    public class ConsignmentImageImportAdapterBase : BelraTramentImageImportAdapter
    {
        public ConsignmentImageImportAdapterBase()
        {
            ConsignmentImagesImported = new List<ConsignmentImageImportDto>();
        }

        public TimeCultureDto Culture { get; set; }

        public List<ConsignmentImageImportDto> ConsignmentImagesImported { get; set; }
        protected string DataInput { get; set; }
        protected StringReader DataReader { get; set; }

        public void Parse(StringReader sr)
        {
            // Start reads from DataReader, so it must be assigned first.
            DataReader = sr;
            Start();
        }

        public void Parse(StreamReader sr)
        {
            DataInput = sr.ReadToEnd();
            // Disposing the StreamReader closes the stream it wraps; in the path overload that is
            // the MemoryStream.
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
