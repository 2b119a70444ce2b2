using DortaNix.Common.Dto;

namespace DortaNix.Common.ImportFramework.Barcode
{
    /// <summary>
    /// Turns a barcode file into one BatchImportDto rather than a list.
    /// </summary>
    public interface IBarcodeImportAdapter
    {
        /// <summary>
        /// output object
        /// </summary>
        BatchImportDto BarcodesImported { get; set; }

        /// <summary>
        /// stream
        /// </summary>
        /// <param name="reader"></param>
        void Parse(System.IO.StreamReader reader);

        /// <summary>
        /// call this when reading from file
        /// </summary>
        /// <param name="file"></param>
        void Parse(string file);
    }
}
