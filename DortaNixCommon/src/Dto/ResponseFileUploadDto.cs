/*
 * Reports a file upload: Success starts false, idFileLocation at 0 and filename empty, so a new
 * instance reads as a failed upload until it is set.
 */
namespace DortaNix.Common.Dto
{
    public class ResponseFileUploadDto
    {
        public ResponseFileUploadDto()
        {
            idFileLocation = 0;
            filename = string.Empty;
            Success = false;
        }
        public bool Success { get; set; }
        public long idFileLocation { get; set; }
        public string filename { get; set; }
    }
}
