/*
 * Carries a paper POD record for a connote on a manifest: who signed, when, which user collected
 * it, and the scanned image as a Base64 string. Every text field starts empty and the collector id
 * starts at zero.
 */
namespace DortaNix.Common.Dto
{
    public class BorderPaperPODRequestDto
    {
        public BorderPaperPODRequestDto()
        {
            this.ManifestNumber = string.Empty;
            this.ConnoteNumber = string.Empty;
            this.DateSigned = string.Empty;
            this.SignedBy = string.Empty;
            this.CollectedByUserId = 0;
            this.ImageBase64 = string.Empty;
        }

        public string ManifestNumber { get; set; }

        public string ConnoteNumber { get; set; }

        public string DateSigned { get; set; }

        public string SignedBy { get; set; }

        public int CollectedByUserId { get; set; }

        public string ImageBase64 { get; set; }
    }
}
