/*
 * Has the same status, state, reference and price fields as the V2 quote reply, plus a JobNumber
 * string. StatusCode starts at 0, State at 1, and every string, JobNumber included, starts empty.
 * An empty JobNumber therefore means no value has been filled in.
 */
namespace DortaNix.Common.Dto
{
    public class CapitalTransportWebesponseDto
    {
        public CapitalTransportWebesponseDto()
        {
            this.StatusCode = 0;
            this.State = 1;
            this.StatusDescription = string.Empty;
            this.Reference1 = string.Empty;
            this.Reference2 = string.Empty;
            this.JobNumber = string.Empty;
            this.JobPriceExGst = string.Empty;
            this.Gst = string.Empty;
            this.JobTotalPrice = string.Empty;
        }

        public string Reference1
        {
            get;
            set;
        }

        public string Reference2
        {
            get;
            set;
        }

        public string JobNumber
        {
            get;
            set;
        }

        public int StatusCode
        {
            get;
            set;
        }

        public int State
        {
            get;
            set;
        }

        public string StatusDescription
        {
            get;
            set;
        }

        public string JobPriceExGst
        {
            get;
            set;
        }

        public string Gst
        {
            get;
            set;
        }

        public string JobTotalPrice
        {
            get;
            set;
        }
    }
}
