/*
 * Wraps one named export value and formats it on read. Text goes through TrimNonAlphaNum, and
 * dates use the time zones held by the MergeDataFormatHelperDto given at construction. Type tests
 * on Value, not IsDateTime, decide which path is taken.
 */
using System.Xml.Serialization;
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class ExportValueDto
    {
		/// <summary>
		/// Needed by every date path and by ValueTimeZoneInfo; Value itself and ValueStr for
		/// non-date values do not touch it.
		/// </summary>
		private MergeDataFormatHelperDto formatHelper;
        public ExportValueDto(MergeDataFormatHelperDto formatHelper)
        {
			this.formatHelper = formatHelper;
            this.KeyName = string.Empty;
            this.IsDateTime = false;
            this.Value = null;
        }

        public string KeyName { get; set; }
        public string ValueStr
        {
            get
            {
                if (Value == null)
                {
                    return string.Empty;
                }
                else if (Value is DateTime)
                {
                    return ((DateTime)Value).ToString_SimpleDateTime(formatHelper.TimeCulture);
                }
                else
                {
                    // Strings pass through TrimNonAlphaNum in Value and again here after ToString.
                    return Value.ToString().TrimNonAlphaNum();
                }
            }
        }
        public bool IsDateTime { get; set; }
		private object valueObj;
		public object Value
		{ 
            get
            {
                if (valueObj == null)
                {
					return null;
                }
				else if (valueObj is string)
				{
					return ((string)valueObj).TrimNonAlphaNum();
				}
				return valueObj;
            }
            set
            {
				valueObj = value;
            }
        }
		/// <summary>
		/// Treats a stored DateTime as UTC and converts it to the user time zone; any other value
		/// yields the current time in that zone instead.
		/// </summary>
		public DateTime ValueDateTime { 
			get 
			{ 
				if (Value is DateTime)
				{
					return ((DateTime)Value).ConvertTimeFromUtc(formatHelper.TimeCulture.UserTimeZone);
				}
				else
				{
					return DateTime.UtcNow.ConvertTimeFromUtc(formatHelper.TimeCulture.UserTimeZone);
				}
			}
		}


		/// <summary>
		/// Same as ValueDateTime, but uses the event location time zone.
		/// </summary>
		public DateTime ValueEventLocationDateTime
		{
			get
			{
				if (Value is DateTime)
				{
					return ((DateTime)Value).ConvertTimeFromUtc(formatHelper.EventLocationTimeCulture.UserTimeZone);
				}
				else
				{
					return DateTime.UtcNow.ConvertTimeFromUtc(formatHelper.EventLocationTimeCulture.UserTimeZone);
				}
			}
		}
		public TimeZoneInfo ValueTimeZoneInfo { 
			get 
			{
				return formatHelper.EventLocationTimeCulture.UserTimeZone;
			} 
		}
		/// <summary>
		/// Returns a stored DateTime unconverted, otherwise the current UTC time.
		/// </summary>
		public DateTime ValueDateTimeUtc
		{
			get
			{
				if (Value is DateTime)
				{
					return ((DateTime)Value);
				}
				else
				{
					return DateTime.UtcNow;
				}
			}
		}
	}
}
