namespace DortaNix.Common.ImportFramework.AddressPoint
{
    /// <summary>
    /// Turns an address point file into a list of DTOs; call Parse first, then read
    /// AddressPointImported.
    /// </summary>
    public interface IAddressPointImportAdapter
    {
        /// <summary>
        /// output object
        /// </summary>
        System.Collections.Generic.List<Dto.AddressPointImportDto> AddressPointImported { get; set; }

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
