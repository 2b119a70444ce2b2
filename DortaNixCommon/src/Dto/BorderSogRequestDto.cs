/*
 * Identifies a manifest and connote, who signed and when, and the collecting user id, with the
 * signature image held as Base64 text. Every text field starts empty.
 */
namespace DortaNix.Common.Dto
{
    public class BorderSogRequestDto
    {
        public BorderSogRequestDto()
        {
            this.ManifestNumber = string.Empty;
            this.ConnoteNumber = string.Empty;
            this.DateSigned = string.Empty;
            this.SignedBy = string.Empty;
            this.CollectedByUserId = 0;
            this.SignatureBase64 = string.Empty;
        }

        public string ManifestNumber { get; set; }

        public string ConnoteNumber { get; set; }

        public string DateSigned { get; set; }

        public string SignedBy { get; set; }

        public int CollectedByUserId { get; set; }

        public string SignatureBase64 { get; set; }
    }
}
