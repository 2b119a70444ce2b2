/*
 * Request bodies for freight quotes. There is a version with numeric fields, a V2 version where
 * every value is text, and a shared credentials object with a user name and shared key that both
 * versions nest as UserCredentials. Constructors fill the credentials with an empty object, so
 * callers can set Username and SharedKey without creating it first. The nullable size and cubic
 * fields stay null unless a caller sets them.
 */
namespace DortaNix.Common.Dto
{
    public class CapitalTransportQuoteRequestDto
    {
        public CapitalTransportQuoteRequestDto()
        {
            this.UserCredentials = new CapitalTransportQuoteRequestDto1();
            this.AccountCode = string.Empty;
            // State, ServiceType and UrgencyLevel all default to 1 instead of 0. ServiceType is
            // nullable yet still starts at 1, so it becomes null only when a caller clears it.
            this.State = 1 ;
            this.ServiceType = 1;
            this.UrgencyLevel = 1;
            this.NumberOfPallets = 0;
            this.TotalWeightInKg = 0;
            this.FromSuburb = string.Empty;
            this.FromPostCode = string.Empty;
            this.ToPostCode = string.Empty;
            this.ToSuburb = string.Empty;
            // The four vehicle and handling options are ints rather than bools, and all of them
            // start at 0.
            this.AllowOnRacks = 0;
            this.EnclosedVehicle = 0;
            this.WithCrane = 0;
            this.WithTailgate = 0;
        }

        public CapitalTransportQuoteRequestDto1 UserCredentials
        {
            get;
            set;
        }

        public string AccountCode
        {
            get;
            set;
        }

        public int State
        {
            get;
            set;
        }

        public int? ServiceType
        {
            get;
            set;
        }

        public int UrgencyLevel
        {
            get;
            set;
        }

        public int NumberOfPallets
        {
            get;
            set;
        }

        public int TotalWeightInKg
        {
            get;
            set;
        }

        /// <summary>
        /// TotalCubic and the maximum length, width, height and weight values are not set in the
        /// constructor, so they start as null rather than zero.
        /// </summary>
        public decimal? TotalCubic
        {
            get;
            set;
        }

        public decimal? MaxLengthInCm
        {
            get;
            set;
        }

        public decimal? MaxWidthInCm
        {
            get;
            set;
        }

        public decimal? MaxHeightInCm
        {
            get;
            set;
        }

        public decimal? MaxWeightInKg
        {
            get;
            set;
        }

        public string FromPostCode
        {
            get;
            set;
        }

        public string FromSuburb
        {
            get;
            set;
        }

        public string ToPostCode
        {
            get;
            set;
        }

        public string ToSuburb
        {
            get;
            set;
        }

        public int AllowOnRacks
        {
            get;
            set;
        }

        public int EnclosedVehicle
        {
            get;
            set;
        }

        public int WithCrane
        {
            get;
            set;
        }

        public int WithTailgate
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Text-only variant of the request. RequestType starts as "1", while ServiceCode, State and
    /// TotalItems start as empty strings rather than numbers.
    /// </summary>
    public class CapitalTransportQuoteRequestDtoV2
    {
        public CapitalTransportQuoteRequestDtoV2()
        {
            this.UserCredentials = new CapitalTransportQuoteRequestDto1();
            this.AccountCode = string.Empty;
            this.RequestType = "1";
            this.ServiceCode = "";
            this.FromSuburb = string.Empty;
            this.FromPostCode = string.Empty;
            this.ToPostCode = string.Empty;
            this.ToSuburb = string.Empty;
            this.TotalItems = string.Empty;
            this.State = string.Empty;
            // Both detail lines start as "Unknown" instead of empty, so a request built without
            // address details still carries a non-empty value there.
            this.FromDetail1 = "Unknown";
            this.ToDetail1 = "Unknown";
        }

        public CapitalTransportQuoteRequestDto1 UserCredentials
        {
            get;
            set;
        }

        public string AccountCode
        {
            get;
            set;
        }

        public string RequestType
        {
            get;
            set;
        }

        public string ServiceCode
        {
            get;
            set;
        }

        public string FromPostCode
        {
            get;
            set;
        }

        /// <summary>
        /// This is the only property in this class written in short form, and it is the one the
        /// constructor sets to "Unknown".
        /// </summary>
        public string FromDetail1 { get; set; }

        public string FromSuburb
        {
            get;
            set;
        }

        public string ToPostCode
        {
            get;
            set;
        }

        public string ToDetail1 { get; set; }

        public string ToSuburb
        {
            get;
            set;
        }

        public string TotalItems
        {
            get;
            set;
        }

        public string State
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Credentials shared by both request versions. Both values start empty, so a request built
    /// without setting them sends empty strings.
    /// </summary>
    public class CapitalTransportQuoteRequestDto1
    {
        public CapitalTransportQuoteRequestDto1()
        {
            this.Username = string.Empty;
            this.SharedKey = string.Empty;
        }

        public string Username
        {
            get;
            set;
        }

        public string SharedKey
        {
            get;
            set;
        }
    }
}
