namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    /// <summary>
    /// Turns a status file into a list of DTOs; call Parse first, then read
    /// ConsignmentStatusImported.
    /// </summary>
    public interface BelraTramentStatusImportAdapter
    {
        /// <summary>
        /// output object
        /// </summary>
        System.Collections.Generic.List<Dto.ConsignmentStatusImportDto> ConsignmentStatusImported { get; set; }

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
