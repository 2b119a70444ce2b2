/*
 * Base class for zone import adapters. Each Parse overload reduces its input to a StringReader
 * held in DataReader and then calls Start. Start does nothing here and is overridden by a concrete
 * adapter to fill ZoneImported.
 */
using System.Collections.Generic;
using System.IO;
using DortaNix.Common.ImportFramework.Zone.Dto;
using DortaNix.Common.Dto;

namespace DortaNix.Common.ImportFramework.Zone
{
    public class ZoneImportAdapterBase : IZoneImportAdapter
    {
        public ZoneImportAdapterBase()
        {
            ZoneImported = new List<ZoneImportDto>();
        }

        public TimeCultureDto Culture { get; set; }

        public List<ZoneImportDto> ZoneImported { get; set; }
        protected string DataInput { get; set; }
        protected StringReader DataReader { get; set; }

        public void Parse(StringReader sr)
        {
            DataReader = sr;
            Start();
        }
        public void Parse(StreamReader sr)
        {
            // Reads everything into DataInput and disposes the caller's reader before parsing.
            DataInput = sr.ReadToEnd();
            sr.Dispose();
            var strReader = new StringReader(DataInput);
            Parse(strReader);
        }
        public void Parse(string file)
        {
            // Copies the file into memory so the file handle is closed before parsing. The copy is
            // disposed after Start returns.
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
    }
}
