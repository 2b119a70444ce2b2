namespace DortaNix.Common.ImportFramework.ConsignmentPod
{
    /// <summary>
    /// Turns a proof-of-delivery file into a list of DTOs; call Parse first, then read
    /// ConsignmentPodImported.
    /// </summary>
    public interface BelraTramentPodAdapter
    {
        /// <summary>
        /// output object
        /// </summary>
        System.Collections.Generic.List<Dto.ConsignmentPodImportDto> ConsignmentPodImported { get; set; }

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
