/*
 * A flat form of the quote reply: one price split into ex-GST, GST and total strings, plus two
 * free reference strings, a status code and description, and a State value. StatusCode starts at 0
 * and State at 1, and the text fields start empty, so an unset reply reads as status zero with
 * blank amounts.
 */
namespace DortaNix.Common.Dto
{
    public class CapitalTransportQuoteResponseDtoV2
    {
        public CapitalTransportQuoteResponseDtoV2()
        {
            this.StatusCode = 0;
            this.State = 1;
            this.StatusDescription = string.Empty;
            this.Reference1 = string.Empty;
            this.Reference2 = string.Empty;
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
