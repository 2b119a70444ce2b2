/*
 * Base adapter for address point imports. Each Parse overload turns its input into a StringReader,
 * stores it in DataReader and then calls Start. Start does nothing here; format-specific
 * subclasses override it to fill AddressPointImported. A file path is loaded into memory and
 * passed on as a StreamReader. A StreamReader is read to its end into DataInput first.
 */
using System.Collections.Generic;
using System.IO;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.AddressPoint.Dto;

namespace DortaNix.Common.ImportFramework.AddressPoint;

public class AddressPointImportAdapterBase : IAddressPointImportAdapter
{
    public AddressPointImportAdapterBase()
    {
        AddressPointImported = new List<AddressPointImportDto>();
    }

    public TimeCultureDto Culture { get; set; }
    public List<AddressPointImportDto> AddressPointImported { get; set; }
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
        // The caller's reader is disposed here, so the caller cannot use it after this call.
        sr.Dispose();
        var stringReader = new StringReader(DataInput);
        Parse(stringReader);
    }

    public void Parse(string file)
    {
        MemoryStream ms = new MemoryStream();
        using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
        {
            var bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, (int)fileStream.Length);
            ms.Write(bytes, 0, (int)fileStream.Length);
        }
        // Rewinds the stream after the copy. Without this, the StreamReader would start at the end
        // and see empty text.
        ms.Position = 0;
        Parse(new StreamReader(ms));
        ms.Dispose();
    }

    protected virtual void Start()
    {
    }
}
