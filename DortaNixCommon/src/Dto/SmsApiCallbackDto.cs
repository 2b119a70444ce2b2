using System;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Fields posted by the SMS gateway callback.
    /// </summary>
    public class SmsApiCallbackDto
    {
        /// <summary>
        /// All fields are strings and start empty, so fields missing from a callback read as empty.
        /// </summary>
        public SmsApiCallbackDto()
        {
            MsgId = String.Empty;
            status = String.Empty;
            status_name = String.Empty;
            idx = String.Empty;
            donedate = String.Empty;
            username = String.Empty;
            points = String.Empty;
            to = String.Empty;
            mcc = String.Empty;
            mnc = String.Empty;
        }

        public string MsgId { get; set; }       /*		Unique ID for each outbound SMS*/
        /// <summary>
        /// Compare this as text, for example "1", since it is not parsed to a number.
        /// </summary>
        public string status { get; set; }       /*		Delivery status code. 1 means "message delivered"*/
        public string status_name { get; set; }  /*      Text-based delivery status message*/
        public string  idx { get; set; }       /*		Client identification string. Used when multiple callback URLs are used.*/
        /// <summary>
        /// The date stays a string and is not parsed here.
        /// </summary>
        public string donedate { get; set; }   /*		ISO`s SMS delivery date in YYYY-MM-DD format*/
        public string username { get; set; }   /*		Account name*/
        public string points { get; set; }     /*		Total points used in the outbound SMS*/
        public string to { get; set; }         /*		Callback string. Callback strings are passed as-is for client identification. Callback string are the values you add to target_url when you create outbound SMS messages. Callback strings are passed via all callbacks, both delivery status callbacks(DLR) as well as mobile originated(MO) callback replies URLs. The length of callback string is limited to 255 chars.*/
        public string mcc { get; set; }        /*		Mobile country code (MCC)*/
        public string mnc { get; set; }        /*		Mobile network code (MNC)*/
    }
}
