namespace DortaNix.Common.ImportFramework.ConsignmentImage
{
    /// <summary>
    /// Turns a consignment image file into a list of DTOs; call Parse first, then read
    /// ConsignmentImagesImported.
    /// </summary>
    public interface BelraTramentImageImportAdapter
    {
        /// <summary>
        /// output object
        /// </summary>
        System.Collections.Generic.List<Dto.ConsignmentImageImportDto> ConsignmentImagesImported { get; set; }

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
