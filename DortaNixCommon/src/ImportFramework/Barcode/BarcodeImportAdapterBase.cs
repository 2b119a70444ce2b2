/*
 * Base adapter for barcode imports. Every Parse overload ends up with a StringReader in DataReader
 * and then calls Start. Subclasses override Start to fill BarcodesImported, which starts as an
 * empty batch. File and StreamReader input are fully read into memory before parsing.
 */
using System.IO;
using DortaNix.Common.Dto;

namespace DortaNix.Common.ImportFramework.Barcode;

public class BarcodeImportAdapterBase : IBarcodeImportAdapter
{
    public BarcodeImportAdapterBase()
    {
        BarcodesImported = new BatchImportDto();
    }

    protected string DataInput { get; set; }
    public TimeCultureDto Culture { get; set; }
    protected StringReader DataReader { get; set; }
    public BatchImportDto BarcodesImported { get; set; }

    public void Parse(StringReader sr)
    {
        DataReader = sr;
        Start();
    }

    public void Parse(StreamReader sr)
    {
        DataInput = sr.ReadToEnd();
        // The passed-in reader is disposed, so callers must not reuse it.
        sr.Dispose();
        var stringReader = new StringReader(DataInput);
        Parse(stringReader);
    }

    public void Parse(string file)
    {
        MemoryStream ms = new MemoryStream();
        using (FileStream file2 = new FileStream(file, FileMode.Open, FileAccess.Read))
        {
            byte[] bytes = new byte[file2.Length];
            file2.Read(bytes, 0, (int)file2.Length);
            ms.Write(bytes, 0, (int)file2.Length);
        }
        // Rewinds the copied stream so the StreamReader reads from the first byte rather than from
        // the end.
        ms.Position = 0;
        Parse(new StreamReader(ms));
        ms.Dispose();
    }

    protected virtual void Start()
    {
    }
}
