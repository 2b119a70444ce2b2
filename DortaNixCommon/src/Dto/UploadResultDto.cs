/*
 * Reports an upload as Result text plus an error code; Result starts as "Success" and becomes
 * "Failed" whenever ErrorCode is assigned.
 */
namespace DortaNix.Common.Dto
{
    public class UploadResultDto
    {
        private int errorCode;

        public UploadResultDto()
        {
            Result = "Success";
            ExtraErrorNotes = string.Empty;
        }

        public string Result { get; set; }

        public int ErrorCode
        {
            get
            {
                return this.errorCode;
            }

            // Even assigning 0 marks the result Failed.
            set
            {
                Result = "Failed";
                this.errorCode = value;
            }
        }

        public string ExtraErrorNotes { get; set; }
    }
}
