/*
 * Adds string-typed accessors to the nested esStrings view of esConsignment, each reading and
 * writing one property of the wrapped entity. Getters turn a null value into string.Empty and
 * format typed values with Convert.ToString. Setters turn null or empty input back into null and
 * otherwise parse it with the matching Convert method. Because both directions share this
 * empty-means-null rule, reading a property and writing the result back leaves a null column null.
 * Parse failures from the Convert calls reach the caller before any assignment, so the column
 * keeps its old value.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Consignment' table
	/// </summary>
	public abstract partial class esConsignment : esEntity
	{
		#region esStrings

		public sealed partial class esStrings
		{
        #region ConsignmentItemRefSummary
			
		public string ConsignmentItemRefSummary
		{
			get
			{
				System.String data = entity.ConsignmentItemRefSummary;
				// A null column reads as string.Empty, so callers never see null from this
				// accessor.
				return (data != null) ? (System.String)(data) : string.Empty;
			}

			set
			{
				// Only null and zero-length input count as empty; a whitespace-only string such as
				// " " is stored as is.
				if (value == null || value.Length == 0)
					entity.ConsignmentItemRefSummary = null;
				else
					entity.ConsignmentItemRefSummary = Convert.ToString(value);
			}
		}
			
        #endregion
		
		#region ConsignmentOriginalReceiverAddress
			
		public string ConsignmentOriginalReceiverAddress
		{
			get
			{
				System.String data = entity.ConsignmentOriginalReceiverAddress;
				return (data != null) ? (System.String)(data) : string.Empty;
			}

			set
			{
				if (value == null || value.Length == 0)
					entity.ConsignmentOriginalReceiverAddress = null;
				else
					entity.ConsignmentOriginalReceiverAddress = Convert.ToString(value);
			}
		}
			
        #endregion
		
		#region ConsignmentOriginalSenderAddress
			
		public string ConsignmentOriginalSenderAddress
		{
			get
			{
				System.String data = entity.ConsignmentOriginalSenderAddress;
				return (data != null) ? (System.String)(data) : string.Empty;
			}

			set
			{
				if (value == null || value.Length == 0)
					entity.ConsignmentOriginalSenderAddress = null;
				else
					entity.ConsignmentOriginalSenderAddress = Convert.ToString(value);
			}
		}
			
        #endregion
		
		#region ConsignmentSignatureRequired
		
		/// <summary>
		/// A nullable Boolean column exposed as text.
		/// </summary>
		public string ConsignmentSignatureRequired
		{
			get
			{
				System.Boolean? data = entity.ConsignmentSignatureRequired;
				// A value of true is formatted by Convert.ToString as "True", and false as
				// "False".
				return data == null ? string.Empty : Convert.ToString(data); 
			}
			
			set
			{
				// Non-empty input goes to Convert.ToBoolean, which accepts "true" or "false" in
				// any letter case and throws FormatException for anything else, including "1" or
				// "yes".
				if(value == null || value.Length == 0)
					entity.ConsignmentSignatureRequired = null;
				else
					entity.ConsignmentSignatureRequired = Convert.ToBoolean(value);
			}
		}
		#endregion
		
		#region ConsignmentContainsLarge
		
		public string ConsignmentContainsLarge
		{
			get
			{
				System.Boolean? data = entity.ConsignmentContainsLarge;
				// Like ConsignmentSignatureRequired, null yields string.Empty and a value yields
				// "True" or "False".
				return data == null ? string.Empty : Convert.ToString(data); 
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.ConsignmentContainsLarge = null;
				else
					entity.ConsignmentContainsLarge = Convert.ToBoolean(value);
			}
		}
		#endregion
		
		#region ConsignmentServiceTypeSub
			
		public string ConsignmentServiceTypeSub
		{
			get
			{
				System.String data = entity.ConsignmentServiceTypeSub;
				return (data != null) ? (System.String)(data) : string.Empty;
			}

			set
			{
				if (value == null || value.Length == 0)
					entity.ConsignmentServiceTypeSub = null;
				else
					entity.ConsignmentServiceTypeSub = Convert.ToString(value);
			}
		}
			
        #endregion
		
		#region ConsignmentTotalPodMinutesOnSitePickup
		
		/// <summary>
		/// A nullable Decimal column exposed as text.
		/// </summary>
		public string ConsignmentTotalPodMinutesOnSitePickup
		{
			get
			{
				System.Decimal? data = entity.ConsignmentTotalPodMinutesOnSitePickup;
				return data == null ? string.Empty : Convert.ToString(data); 
			}
			
			set
			{
				// Convert.ToDecimal parses with the current culture, so "12.5" becomes 12.5m only
				// where "." is the decimal separator. Text that does not parse throws
				// FormatException.
				if(value == null || value.Length == 0)
					entity.ConsignmentTotalPodMinutesOnSitePickup = null;
				else
					entity.ConsignmentTotalPodMinutesOnSitePickup = Convert.ToDecimal(value);
			}
		}
		#endregion
		
		#region ConsignmentRedeliveryDateSetVia
		
		/// <summary>
		/// A nullable Int32 column exposed as text.
		/// </summary>
		public string ConsignmentRedeliveryDateSetVia
		{
			get
			{
				System.Int32? data = entity.ConsignmentRedeliveryDateSetVia;
				return data == null ? string.Empty : Convert.ToString(data); 
			}
			
			set
			{
				// Convert.ToInt32 throws FormatException for "3.0" or "abc" and OverflowException
				// for "2147483648". In both cases the stored value is left unchanged.
				if(value == null || value.Length == 0)
					entity.ConsignmentRedeliveryDateSetVia = null;
				else
					entity.ConsignmentRedeliveryDateSetVia = Convert.ToInt32(value);
			}
		}
		#endregion
		
		#region ConsignmentOnHold
			
		public string ConsignmentOnHold
		{
			get
			{
				System.String data = entity.ConsignmentOnHold;
				return (data != null) ? (System.String)(data) : string.Empty;
			}

			set
			{
				if (value == null || value.Length == 0)
					entity.ConsignmentOnHold = null;
				else
					entity.ConsignmentOnHold = Convert.ToString(value);
			}
		}
			
        #endregion
		
		#region ConsignmentTimeStartForRating
		
		/// <summary>
		/// A nullable DateTime column exposed as text; ConsignmentTimeEndForRating below works the
		/// same way.
		/// </summary>
		public string ConsignmentTimeStartForRating
		{
			get
			{
				System.DateTime? data = entity.ConsignmentTimeStartForRating;
				// Formatting uses the current culture, so the string returned here depends on the
				// thread's culture settings.
				return data == null ? string.Empty : Convert.ToString(data); 
			}
			
			set
			{
				// Convert.ToDateTime parses with the current culture as well. The text from the
				// getter parses back under the same culture, and text that does not parse throws
				// FormatException.
				if(value == null || value.Length == 0)
					entity.ConsignmentTimeStartForRating = null;
				else
					entity.ConsignmentTimeStartForRating = Convert.ToDateTime(value);
			}
		}
		#endregion
		
		#region ConsignmentTimeEndForRating
		
		public string ConsignmentTimeEndForRating
		{
			get
			{
				System.DateTime? data = entity.ConsignmentTimeEndForRating;
				return data == null ? string.Empty : Convert.ToString(data); 
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.ConsignmentTimeEndForRating = null;
				else
					entity.ConsignmentTimeEndForRating = Convert.ToDateTime(value);
			}
		}
		#endregion
		
		#region ConsignmentOverrideCustomerEmail
			
		/// <summary>
		/// This string column and ConsignmentThirdPartyChargeCode follow the same null-to-empty
		/// rule on read and empty-to-null rule on write as ConsignmentItemRefSummary.
		/// </summary>
		public string ConsignmentOverrideCustomerEmail
		{
			get
			{
				System.String data = entity.ConsignmentOverrideCustomerEmail;
				return (data != null) ? (System.String)(data) : string.Empty;
			}

			set
			{
				if (value == null || value.Length == 0)
					entity.ConsignmentOverrideCustomerEmail = null;
				else
					entity.ConsignmentOverrideCustomerEmail = Convert.ToString(value);
			}
		}
			
        #endregion
		
		#region ConsignmentThirdPartyChargeCode
			
		public string ConsignmentThirdPartyChargeCode
		{
			get
			{
				System.String data = entity.ConsignmentThirdPartyChargeCode;
				return (data != null) ? (System.String)(data) : string.Empty;
			}

			set
			{
				if (value == null || value.Length == 0)
					entity.ConsignmentThirdPartyChargeCode = null;
				else
					entity.ConsignmentThirdPartyChargeCode = Convert.ToString(value);
			}
		}
			
        #endregion
		
		#region ConsignmentTotalPodMinutesOnSitePuGeofence
		
		/// <summary>
		/// Decimal columns with the same culture-dependent formatting and parsing as
		/// ConsignmentTotalPodMinutesOnSitePickup.
		/// </summary>
		public string ConsignmentTotalPodMinutesOnSitePuGeofence
		{
			get
			{
				System.Decimal? data = entity.ConsignmentTotalPodMinutesOnSitePuGeofence;
				return data == null ? string.Empty : Convert.ToString(data); 
			}
			
			set
			{
				if(value == null || value.Length == 0)
					entity.ConsignmentTotalPodMinutesOnSitePuGeofence = null;
				else
					entity.ConsignmentTotalPodMinutesOnSitePuGeofence = Convert.ToDecimal(value);
			}
		}
		#endregion
		
		#region ConsignmentTotalPodMinutesOnSiteDelGeofence
		
		public string ConsignmentTotalPodMinutesOnSiteDelGeofence
		{
			get
			{
				System.Decimal? data = entity.ConsignmentTotalPodMinutesOnSiteDelGeofence;
				return data == null ? string.Empty : Convert.ToString(data); 
			}
			
			set
			{
				// Empty input clears the column to null rather than storing zero.
				if(value == null || value.Length == 0)
					entity.ConsignmentTotalPodMinutesOnSiteDelGeofence = null;
				else
					entity.ConsignmentTotalPodMinutesOnSiteDelGeofence = Convert.ToDecimal(value);
			}
		}
		#endregion
		}

		#endregion
	}
}
