/*
 * Turns a file path, a StreamReader or a StringReader into a StringReader held in DataReader, then
 * calls Start. The path overload copies the file into memory and passes it on as a stream; the
 * stream overload reads all the text into DataInput, disposes the caller's reader, and wraps the
 * text. Start does nothing here, so a subclass overrides it to read DataReader and fill
 * CustomerServiceTicketImported.
 */
#region Using

using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.CustomerServiceTicket.Dto;

#endregion

namespace DortaNix.Common.ImportFramework.CustomerServiceTicket
{
    public class CustomerServiceTicketImportAdapterBase : ICustomerServiceTicketImportAdapter
    {
        public CustomerServiceTicketImportAdapterBase()
        {
            // Starts empty so callers see an empty list, not null, when Start adds nothing.
            CustomerServiceTicketImported = new List<CustomerServiceTicketImportDto>();
        }

        public TimeCultureDto Culture { get; set; }
        public List<CustomerServiceTicketImportDto> CustomerServiceTicketImported { get; set; }
        protected string DataInput { get; set; }
        protected StringReader DataReader { get; set; }

        public void Parse(StringReader sr)
        {
            DataReader = sr;
            Start();
        }

        public void Parse(StreamReader sr)
        {
            DataInput = sr.ReadToEnd();
            sr.Dispose();

            StringReader srx = new StringReader(DataInput);

            Parse(srx);
        }

        public void Parse(string file)
        {
            Stream stream1 = new MemoryStream();
            using (FileStream oFileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                var buffer = new byte[oFileStream.Length];
                oFileStream.Read(buffer, 0, (int) oFileStream.Length);
                stream1.Write(buffer, 0, (int) oFileStream.Length);
            }
            // Writing leaves the position at the end; rewinding lets the StreamReader read the
            // copied bytes from the start.
            stream1.Position = 0;
            Parse(new StreamReader(stream1));
            stream1.Dispose();
        }

        protected virtual void Start()
        {
        }
    }
}
