/*
 * Follows the same Success/Failed pattern as UploadResultDto, with an added string Id that starts
 * empty.
 */
namespace DortaNix.Common.Dto
{
    public class UploadResultExoOnlyDto
    {
        private int errorCode;

        public UploadResultExoOnlyDto()
        {
            Result = "Success";
            ExtraErrorNotes = string.Empty;
            Id = string.Empty;
        }

        public string Result { get; set; }

        public string Id { get; set; }

        public int ErrorCode
        {
            get
            {
                return this.errorCode;
            }

            // Any assignment, including 0, sets Result to "Failed", and this property gives no way
            // back to "Success".
            set
            {
                Result = "Failed";
                this.errorCode = value;
            }
        }

        public string ExtraErrorNotes { get; set; }
    }
}
