namespace DortaNix.Common.ImportFramework.ConsignmentExtraCharge
{
    /// <summary>
    /// Turns an extra charge file into a list of DTOs; call Parse first, then read
    /// ConsignmentExtraChargesImported.
    /// </summary>
    public interface BelraTramentExtraChargeImportAdapter
    {
        /// <summary>
        /// output object
        /// </summary>
        System.Collections.Generic.List<Dto.ConsignmentExtraChargeImportDto> ConsignmentExtraChargesImported { get; set; }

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
