/*
 * Exposes the columns of a consignment entity as typed properties over the EntitySpaces column
 * store. Each getter reads its column by name through a GetSystem* call, and each setter writes
 * through the matching SetSystem* call, raising OnPropertyChanged only when that call returns
 * true. Each string column gets a getter that turns null into String.Empty, plus an IsNull
 * property and an OrDefaultValue method that expose the raw null state, and a setter that
 * truncates to the column's CharacterMaxLength from Meta. DateTime setters clamp values below
 * SqlDateTime.MinValue, and DateTime getters map that minimum back to DateTime.MinValue. Integer,
 * decimal and Boolean columns pass nullable values straight through.
 */
using System;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	abstract public partial class esConsignment : esEntity
	{
		/// <summary>
		/// Nullable key column: null is stored and returned as null, with no conversion in either
		/// direction.
		/// </summary>
		public virtual Int64? ConsignCustomerIdClient
		{
			get
			{
				return base.GetSystemInt64("ConsignCustomerIdClient");
			}
			
			set
			{
				// When the store reports a change, the cached field behind
				// UpToClientByConsignCustomerIdClient is reset to null so it no longer holds the
				// object tied to the previous key. Listeners of both the related property and the
				// key column are then notified.
				if(base.SetSystemInt64("ConsignCustomerIdClient", value))
				{
                    this._UpToClientByConsignCustomerIdClient = null;
                    this.OnPropertyChanged("UpToClientByConsignCustomerIdClient");
					this.OnPropertyChanged("ConsignCustomerIdClient");
				}
			}
		}
		
	
		/// <summary>
		/// Three-state flag: null, true and false are all kept as given, so callers testing it must
		/// treat null apart from false.
		/// </summary>
		public virtual Boolean? ConsignmentIsSubconsignment
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentIsSubconsignment");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentIsSubconsignment", value))
				{
					this.OnPropertyChanged("ConsignmentIsSubconsignment");
				}
			}
		}
		

		
		/// <summary>
		/// Returns defaultValue only when the column itself is null; a stored empty string is
		/// returned as empty, not replaced. Example: a null column called with "n/a" gives "n/a",
		/// while a column holding "" gives "".
		/// </summary>
		public virtual String ConsignmentDangerousGoodsNoteOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentDangerousGoodsNote") == null)
				return defaultValue;
			else
				return this.ConsignmentDangerousGoodsNote;
		}
		
		/// <summary>
		/// Reads the raw column, because the ConsignmentDangerousGoodsNote getter hides null behind
		/// String.Empty and so cannot reveal it.
		/// </summary>
		public virtual Boolean ConsignmentDangerousGoodsNoteIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentDangerousGoodsNote") == null;
			}
		}
		
		/// <summary>
		/// Reads never return null: a null column comes back as String.Empty. A blank result can
		/// therefore mean either null or an empty stored value; the IsNull property or the
		/// OrDefaultValue method tells them apart.
		/// </summary>
		public virtual String ConsignmentDangerousGoodsNote
		{
			get
			{
				if(this.GetSystemString("ConsignmentDangerousGoodsNote") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentDangerousGoodsNote");
			}
			
			set
			{
			    // The length limit comes from the column metadata found by property name; if no
			    // entry is found, the value is stored without truncation.
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentDangerousGoodsNote");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // Truncation happens only when a positive limit exists and the value is longer
			        // than it; a limit of 0 or less disables it, and null passes through. Example:
			        // with a limit of 50, a 60-character note is cut to its first 50 characters,
			        // and the shortened value is what SetSystemString receives.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				// No event is raised when SetSystemString returns false.
				if(base.SetSystemString("ConsignmentDangerousGoodsNote", value))
				{
					this.OnPropertyChanged("ConsignmentDangerousGoodsNote");
				}
			}
		}
		

		
		/// <summary>
		/// Only a null column is replaced by the default. A stored "mm" is returned as is, and a
		/// null column returns whatever defaultValue was passed.
		/// </summary>
		public virtual String ConsignmentLengthUnitOfMeasureOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentLengthUnitOfMeasure") == null)
				return defaultValue;
			else
				return this.ConsignmentLengthUnitOfMeasure;
		}
		
		/// <summary>
		/// True only for a null column; a column holding an empty string gives false here, even
		/// though the getter returns the same blank text for both.
		/// </summary>
		public virtual Boolean ConsignmentLengthUnitOfMeasureIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentLengthUnitOfMeasure") == null;
			}
		}
		
		/// <summary>
		/// A null column reads as String.Empty, so callers comparing units never receive null from
		/// this getter.
		/// </summary>
		public virtual String ConsignmentLengthUnitOfMeasure
		{
			get
			{
				if(this.GetSystemString("ConsignmentLengthUnitOfMeasure") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentLengthUnitOfMeasure");
			}
			
			set
			{
			    // Example: if the metadata gave a limit of 3, assigning "metres" would store "met"
			    // without raising an error.
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentLengthUnitOfMeasure");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentLengthUnitOfMeasure", value))
				{
					this.OnPropertyChanged("ConsignmentLengthUnitOfMeasure");
				}
			}
		}
		

		
		/// <summary>
		/// Passing null as defaultValue returns the raw column: null when it is null, otherwise the
		/// stored text.
		/// </summary>
		public virtual String PickupSpecialInstructionsOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("PickupSpecialInstructions") == null)
				return defaultValue;
			else
				return this.PickupSpecialInstructions;
		}
		
		/// <summary>
		/// Tests the column directly rather than the getter, which never yields null.
		/// </summary>
		public virtual Boolean PickupSpecialInstructionsIsNull		
		{
			get
			{
				return this.GetSystemString("PickupSpecialInstructions") == null;
			}
		}
		
		/// <summary>
		/// Blank instructions and missing instructions look the same through this getter.
		/// </summary>
		public virtual String PickupSpecialInstructions
		{
			get
			{
				if(this.GetSystemString("PickupSpecialInstructions") == null)
					return String.Empty;
				else
					return base.GetSystemString("PickupSpecialInstructions");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("PickupSpecialInstructions");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // Example: with a limit of 200, a 250-character instruction silently loses its
			        // last 50 characters.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("PickupSpecialInstructions", value))
				{
					this.OnPropertyChanged("PickupSpecialInstructions");
				}
			}
		}
		

		
		/// <summary>
		/// The stored alert is returned unchanged when the column is not null, even when it is
		/// empty.
		/// </summary>
		public virtual String ConsignmentDriverPopupAlertOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentDriverPopupAlert") == null)
				return defaultValue;
			else
				return this.ConsignmentDriverPopupAlert;
		}
		
		/// <summary>
		/// Use this rather than testing the getter for an empty string when null and empty must be
		/// told apart.
		/// </summary>
		public virtual Boolean ConsignmentDriverPopupAlertIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentDriverPopupAlert") == null;
			}
		}
		
		/// <summary>
		/// Null and empty alerts both read as String.Empty here.
		/// </summary>
		public virtual String ConsignmentDriverPopupAlert
		{
			get
			{
				if(this.GetSystemString("ConsignmentDriverPopupAlert") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentDriverPopupAlert");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentDriverPopupAlert");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // A value already within the limit, or exactly at it, is stored unchanged.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentDriverPopupAlert", value))
				{
					this.OnPropertyChanged("ConsignmentDriverPopupAlert");
				}
			}
		}
		

		
		/// <summary>
		/// Same null-only fallback as the consignment alert, applied to the pickup alert column.
		/// </summary>
		public virtual String PickupDriverPopupAlertOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("PickupDriverPopupAlert") == null)
				return defaultValue;
			else
				return this.PickupDriverPopupAlert;
		}
		
		public virtual Boolean PickupDriverPopupAlertIsNull		
		{
			get
			{
				// Reads the raw column so that a stored empty string is not reported as null.
				return this.GetSystemString("PickupDriverPopupAlert") == null;
			}
		}
		
		public virtual String PickupDriverPopupAlert
		{
			get
			{
				if(this.GetSystemString("PickupDriverPopupAlert") == null)
					return String.Empty;
				else
					return base.GetSystemString("PickupDriverPopupAlert");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("PickupDriverPopupAlert");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // A null assignment skips the length check and is passed to SetSystemString as
			        // null.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("PickupDriverPopupAlert", value))
				{
					this.OnPropertyChanged("PickupDriverPopupAlert");
				}
			}
		}
		

		
		/// <summary>
		/// Nullable count; null and 0 are distinct values, and no range is enforced by this setter.
		/// </summary>
		public virtual Int32? ConsignmentTotalQty
		{
			get
			{
				return base.GetSystemInt32("ConsignmentTotalQty");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentTotalQty", value))
				{
					this.OnPropertyChanged("ConsignmentTotalQty");
				}
			}
		}
		
	
		/// <summary>
		/// Held as a whole number, so a fractional weight must be converted by the caller before
		/// assignment.
		/// </summary>
		public virtual Int32? ConsignmentTotalWeight
		{
			get
			{
				return base.GetSystemInt32("ConsignmentTotalWeight");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentTotalWeight", value))
				{
					this.OnPropertyChanged("ConsignmentTotalWeight");
				}
			}
		}
		
	
		/// <summary>
		/// Nullable decimal passed straight through; no rounding or scale is applied here.
		/// </summary>
		public virtual Decimal? ConsignmentTotalCubic
		{
			get
			{
				return base.GetSystemDecimal("ConsignmentTotalCubic");
			}
			
			set
			{
				if(base.SetSystemDecimal("ConsignmentTotalCubic", value))
				{
					this.OnPropertyChanged("ConsignmentTotalCubic");
				}
			}
		}
		

		
		public virtual DateTime? ConsignExpectedFirstScanDate
		{
			get
			{
				DateTime? value = base.GetSystemDateTime("ConsignExpectedFirstScanDate");

				// A stored SqlDateTime.MinValue is returned as DateTime.MinValue, so callers can
				// test against DateTime.MinValue for the lowest value; null stays null.
				if (value.HasValue) { if (value.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = DateTime.MinValue; } }
				return value;
			}
			
			set
			{

				// Values earlier than SqlDateTime.MinValue, which the SQL Server datetime type
				// cannot hold, are raised to it before storing. Example: setting DateTime.MinValue
				// stores SqlDateTime.MinValue and reads back as DateTime.MinValue, but any other
				// too-early value also reads back as DateTime.MinValue rather than as set.
				if (value.HasValue) { if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; } }
				if(base.SetSystemDateTime("ConsignExpectedFirstScanDate", value))
				{
					this.OnPropertyChanged("ConsignExpectedFirstScanDate");
				}
			}
		}
		

		
		/// <summary>
		/// Null-only fallback; a reference list stored as "" is returned as "".
		/// </summary>
		public virtual String ConsignmentOtherReferencesOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentOtherReferences") == null)
				return defaultValue;
			else
				return this.ConsignmentOtherReferences;
		}
		
		public virtual Boolean ConsignmentOtherReferencesIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentOtherReferences") == null;
			}
		}
		
		/// <summary>
		/// The getter substitutes String.Empty for null; the setter below stores null when assigned
		/// null.
		/// </summary>
		public virtual String ConsignmentOtherReferences
		{
			get
			{
				if(this.GetSystemString("ConsignmentOtherReferences") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentOtherReferences");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentOtherReferences");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // With the metadata limit in place, long reference lists are cut at the limit
			        // rather than rejected.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentOtherReferences", value))
				{
					this.OnPropertyChanged("ConsignmentOtherReferences");
				}
			}
		}
		

		
		/// <summary>
		/// Null-only fallback for the booking reference column.
		/// </summary>
		public virtual String ConsignmentBookingReferenceOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentBookingReference") == null)
				return defaultValue;
			else
				return this.ConsignmentBookingReference;
		}
		
		public virtual Boolean ConsignmentBookingReferenceIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentBookingReference") == null;
			}
		}
		
		/// <summary>
		/// Callers matching on this reference cannot see null here; an unset reference reads as
		/// String.Empty.
		/// </summary>
		public virtual String ConsignmentBookingReference
		{
			get
			{
				if(this.GetSystemString("ConsignmentBookingReference") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentBookingReference");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentBookingReference");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // Example: with a limit of 20, a 25-character booking reference keeps only its
			        // first 20 characters.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentBookingReference", value))
				{
					this.OnPropertyChanged("ConsignmentBookingReference");
				}
			}
		}
		

		
		public virtual DateTime? ConsignmentPickupBookingTime
		{
			get
			{
				DateTime? value = base.GetSystemDateTime("ConsignmentPickupBookingTime");

				// The lower bound written by the setter comes back as DateTime.MinValue here.
				if (value.HasValue) { if (value.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = DateTime.MinValue; } }
				return value;
			}
			
			set
			{

				// Clamping happens before SetSystemDateTime, so the change check sees the clamped
				// value, not the one the caller passed.
				if (value.HasValue) { if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; } }
				if(base.SetSystemDateTime("ConsignmentPickupBookingTime", value))
				{
					this.OnPropertyChanged("ConsignmentPickupBookingTime");
				}
			}
		}
		

		
		/// <summary>
		/// Null-only fallback for the pickup booking reference column.
		/// </summary>
		public virtual String ConsignmentPickupBookingReferenceOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentPickupBookingReference") == null)
				return defaultValue;
			else
				return this.ConsignmentPickupBookingReference;
		}
		
		public virtual Boolean ConsignmentPickupBookingReferenceIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentPickupBookingReference") == null;
			}
		}
		
		/// <summary>
		/// As with the other string columns, null becomes String.Empty on read.
		/// </summary>
		public virtual String ConsignmentPickupBookingReference
		{
			get
			{
				if(this.GetSystemString("ConsignmentPickupBookingReference") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentPickupBookingReference");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentPickupBookingReference");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // Null or in-limit references are passed through unchanged.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentPickupBookingReference", value))
				{
					this.OnPropertyChanged("ConsignmentPickupBookingReference");
				}
			}
		}
		

		
		/// <summary>
		/// Stored independently of ConsignmentTotalWeight; neither setter reads or changes the
		/// other.
		/// </summary>
		public virtual Int32? ConsignmentTotalWeightOverride
		{
			get
			{
				return base.GetSystemInt32("ConsignmentTotalWeightOverride");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentTotalWeightOverride", value))
				{
					this.OnPropertyChanged("ConsignmentTotalWeightOverride");
				}
			}
		}
		

		
		/// <summary>
		/// Returns defaultValue when no sender email is stored; an empty stored email is returned
		/// as empty.
		/// </summary>
		public virtual String ConsignmentSenderEmailOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentSenderEmail") == null)
				return defaultValue;
			else
				return this.ConsignmentSenderEmail;
		}
		
		public virtual Boolean ConsignmentSenderEmailIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentSenderEmail") == null;
			}
		}
		
		/// <summary>
		/// Only length is enforced on assignment; this setter performs no format check on the
		/// address.
		/// </summary>
		public virtual String ConsignmentSenderEmail
		{
			get
			{
				if(this.GetSystemString("ConsignmentSenderEmail") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentSenderEmail");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentSenderEmail");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // An address longer than the column limit is cut to the limit, which can leave
			        // a partial address stored.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentSenderEmail", value))
				{
					this.OnPropertyChanged("ConsignmentSenderEmail");
				}
			}
		}
		

		
		/// <summary>
		/// Returns defaultValue when no receiver email is stored.
		/// </summary>
		public virtual String ConsignmentReceiverEmailOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentReceiverEmail") == null)
				return defaultValue;
			else
				return this.ConsignmentReceiverEmail;
		}
		
		public virtual Boolean ConsignmentReceiverEmailIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentReceiverEmail") == null;
			}
		}
		
		/// <summary>
		/// Like the sender email, only length is enforced here, with no format check.
		/// </summary>
		public virtual String ConsignmentReceiverEmail
		{
			get
			{
				if(this.GetSystemString("ConsignmentReceiverEmail") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentReceiverEmail");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentReceiverEmail");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentReceiverEmail", value))
				{
					this.OnPropertyChanged("ConsignmentReceiverEmail");
				}
			}
		}
		

		
		/// <summary>
		/// Null-only fallback for the weight summary column.
		/// </summary>
		public virtual String ConsignmentWeightUomDisplaySummaryOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentWeightUomDisplaySummary") == null)
				return defaultValue;
			else
				return this.ConsignmentWeightUomDisplaySummary;
		}
		
		public virtual Boolean ConsignmentWeightUomDisplaySummaryIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentWeightUomDisplaySummary") == null;
			}
		}
		
		/// <summary>
		/// The summary text is stored as assigned, subject to truncation; nothing here builds it
		/// from the weight columns.
		/// </summary>
		public virtual String ConsignmentWeightUomDisplaySummary
		{
			get
			{
				if(this.GetSystemString("ConsignmentWeightUomDisplaySummary") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentWeightUomDisplaySummary");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentWeightUomDisplaySummary");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentWeightUomDisplaySummary", value))
				{
					this.OnPropertyChanged("ConsignmentWeightUomDisplaySummary");
				}
			}
		}
		

		
		/// <summary>
		/// Three-state flag stored as given; null is not treated as false.
		/// </summary>
		public virtual Boolean? ConsignmentExportCheckReq
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentExportCheckReq");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentExportCheckReq", value))
				{
					this.OnPropertyChanged("ConsignmentExportCheckReq");
				}
			}
		}
		

		
		/// <summary>
		/// Int64 column kept apart from the booking DateTime; setting it does not convert or alter
		/// any DateTime value in this class.
		/// </summary>
		public virtual Int64? ConsignmentBookingDateTimeIdTimeZone
		{
			get
			{
				return base.GetSystemInt64("ConsignmentBookingDateTimeIdTimeZone");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentBookingDateTimeIdTimeZone", value))
				{
					this.OnPropertyChanged("ConsignmentBookingDateTimeIdTimeZone");
				}
			}
		}
		

		
		/// <summary>
		/// Like the booking time zone column, this setter leaves ConsignmentPickupBookingTime
		/// untouched, and that setter leaves this column untouched.
		/// </summary>
		public virtual Int64? ConsignmentPickupBookingTimeIdTimeZone
		{
			get
			{
				return base.GetSystemInt64("ConsignmentPickupBookingTimeIdTimeZone");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentPickupBookingTimeIdTimeZone", value))
				{
					this.OnPropertyChanged("ConsignmentPickupBookingTimeIdTimeZone");
				}
			}
		}
		

		
		/// <summary>
		/// Nullable integer code passed through without range checks.
		/// </summary>
		public virtual Int32? ConsignmentCreatedType
		{
			get
			{
				return base.GetSystemInt32("ConsignmentCreatedType");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentCreatedType", value))
				{
					this.OnPropertyChanged("ConsignmentCreatedType");
				}
			}
		}
		

		
		public virtual DateTime? ConsignmentFirstScansCompletedDate
		{
			get
			{
				DateTime? value = base.GetSystemDateTime("ConsignmentFirstScansCompletedDate");

				// The clamped lower bound reads back as DateTime.MinValue; null means no value is
				// stored.
				if (value.HasValue) { if (value.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = DateTime.MinValue; } }
				return value;
			}
			
			set
			{

				// A too-early completion date is clamped, not rejected.
				if (value.HasValue) { if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; } }
				if(base.SetSystemDateTime("ConsignmentFirstScansCompletedDate", value))
				{
					this.OnPropertyChanged("ConsignmentFirstScansCompletedDate");
				}
			}
		}
		

		
		public virtual DateTime? ConsignmentPickupCompleteDate
		{
			get
			{
				DateTime? value = base.GetSystemDateTime("ConsignmentPickupCompleteDate");

				// Null passes through unchanged; only a value equal to SqlDateTime.MinValue is
				// mapped to DateTime.MinValue.
				if (value.HasValue) { if (value.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = DateTime.MinValue; } }
				return value;
			}
			
			set
			{

				// Values at or above SqlDateTime.MinValue are stored exactly as given.
				if (value.HasValue) { if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; } }
				if(base.SetSystemDateTime("ConsignmentPickupCompleteDate", value))
				{
					this.OnPropertyChanged("ConsignmentPickupCompleteDate");
				}
			}
		}
		

		
		public virtual DateTime? ConsignmentDeliveryFirstCompleteDate
		{
			get
			{
				DateTime? value = base.GetSystemDateTime("ConsignmentDeliveryFirstCompleteDate");

				// Same mapping as the other date columns: the SQL minimum becomes
				// DateTime.MinValue.
				if (value.HasValue) { if (value.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = DateTime.MinValue; } }
				return value;
			}
			
			set
			{

				// The clamp keeps the value within the range the SQL datetime type accepts before
				// SetSystemDateTime is called.
				if (value.HasValue) { if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; } }
				if(base.SetSystemDateTime("ConsignmentDeliveryFirstCompleteDate", value))
				{
					this.OnPropertyChanged("ConsignmentDeliveryFirstCompleteDate");
				}
			}
		}
		

		
		/// <summary>
		/// Null-only fallback for the completion type column.
		/// </summary>
		public virtual String ConsignmentDeliveryFirstCompleteTypeOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentDeliveryFirstCompleteType") == null)
				return defaultValue;
			else
				return this.ConsignmentDeliveryFirstCompleteType;
		}
		
		public virtual Boolean ConsignmentDeliveryFirstCompleteTypeIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentDeliveryFirstCompleteType") == null;
			}
		}
		
		/// <summary>
		/// An unset completion type reads as String.Empty.
		/// </summary>
		public virtual String ConsignmentDeliveryFirstCompleteType
		{
			get
			{
				if(this.GetSystemString("ConsignmentDeliveryFirstCompleteType") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentDeliveryFirstCompleteType");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentDeliveryFirstCompleteType");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // Example: with a limit of 10, a 12-character type is stored as its first 10
			        // characters.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentDeliveryFirstCompleteType", value))
				{
					this.OnPropertyChanged("ConsignmentDeliveryFirstCompleteType");
				}
			}
		}
		

		
		/// <summary>
		/// Nullable integer reason code, stored independently of the ConsignmentExportCheckReq
		/// flag.
		/// </summary>
		public virtual Int32? ConsignmentExportCheckReqReason
		{
			get
			{
				return base.GetSystemInt32("ConsignmentExportCheckReqReason");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentExportCheckReqReason", value))
				{
					this.OnPropertyChanged("ConsignmentExportCheckReqReason");
				}
			}
		}
		

		
		/// <summary>
		/// Separate column from ConsignmentTotalQty; assigning either one leaves the other
		/// unchanged.
		/// </summary>
		public virtual Int32? ConsignmentTotalQtyOrginal
		{
			get
			{
				return base.GetSystemInt32("ConsignmentTotalQtyOrginal");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentTotalQtyOrginal", value))
				{
					this.OnPropertyChanged("ConsignmentTotalQtyOrginal");
				}
			}
		}
		
	
		/// <summary>
		/// Kept apart from ConsignmentTotalWeight and ConsignmentTotalWeightOverride; no setter
		/// here copies between them.
		/// </summary>
		public virtual Int32? ConsignmentTotalWeightOrginal
		{
			get
			{
				return base.GetSystemInt32("ConsignmentTotalWeightOrginal");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentTotalWeightOrginal", value))
				{
					this.OnPropertyChanged("ConsignmentTotalWeightOrginal");
				}
			}
		}
		
	
		/// <summary>
		/// Nullable decimal held separately from ConsignmentTotalCubic.
		/// </summary>
		public virtual Decimal? ConsignmentTotalCubicOrginal
		{
			get
			{
				return base.GetSystemDecimal("ConsignmentTotalCubicOrginal");
			}
			
			set
			{
				if(base.SetSystemDecimal("ConsignmentTotalCubicOrginal", value))
				{
					this.OnPropertyChanged("ConsignmentTotalCubicOrginal");
				}
			}
		}
		

		
		/// <summary>
		/// Null-only fallback for the description summary column.
		/// </summary>
		public virtual String ConsignmentDescDisplaySummaryOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentDescDisplaySummary") == null)
				return defaultValue;
			else
				return this.ConsignmentDescDisplaySummary;
		}
		
		public virtual Boolean ConsignmentDescDisplaySummaryIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentDescDisplaySummary") == null;
			}
		}
		
		/// <summary>
		/// The summary is stored as assigned, with no derivation from other columns in this class.
		/// </summary>
		public virtual String ConsignmentDescDisplaySummary
		{
			get
			{
				if(this.GetSystemString("ConsignmentDescDisplaySummary") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentDescDisplaySummary");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentDescDisplaySummary");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // A long summary is cut at the metadata limit when that limit is positive.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentDescDisplaySummary", value))
				{
					this.OnPropertyChanged("ConsignmentDescDisplaySummary");
				}
			}
		}
		

		
		/// <summary>
		/// Null-only fallback; a stored service type is returned through the getter unchanged.
		/// </summary>
		public virtual String ConsignmentServiceTypeOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentServiceType") == null)
				return defaultValue;
            else
                return this.ConsignmentServiceType;
		}
		
		public virtual Boolean ConsignmentServiceTypeIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentServiceType") == null;
			}
		}
		
		/// <summary>
		/// An unset service type and an empty one both read as String.Empty.
		/// </summary>
		public virtual String ConsignmentServiceType
		{
			get
			{
				if(this.GetSystemString("ConsignmentServiceType") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentServiceType");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentServiceType");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // Truncation follows the same rule as the other string columns: positive limit
			        // and longer value only.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentServiceType", value))
				{
					this.OnPropertyChanged("ConsignmentServiceType");
				}
			}
		}
		

		
		public virtual DateTime? ConsignmentPickupArrivalTime
		{
			get
			{
				DateTime? value = base.GetSystemDateTime("ConsignmentPickupArrivalTime");

				// Arrival times equal to the SQL minimum are returned as DateTime.MinValue.
				if (value.HasValue) { if (value.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = DateTime.MinValue; } }
				return value;
			}
			
			set
			{

				// An arrival time earlier than SqlDateTime.MinValue is stored as that minimum.
				if (value.HasValue) { if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; } }
				if(base.SetSystemDateTime("ConsignmentPickupArrivalTime", value))
				{
					this.OnPropertyChanged("ConsignmentPickupArrivalTime");
				}
			}
		}
		

		
		public virtual DateTime? ConsignmentExportCheckReqDateTime
		{
			get
			{
				DateTime? value = base.GetSystemDateTime("ConsignmentExportCheckReqDateTime");

				// Null means the check time is unset; the SQL minimum is reported as
				// DateTime.MinValue.
				if (value.HasValue) { if (value.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = DateTime.MinValue; } }
				return value;
			}
			
			set
			{

				// Setting this time does not change the ConsignmentExportCheckReq flag or
				// ConsignmentExportCheckReqReason.
				if (value.HasValue) { if (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; } }
				if(base.SetSystemDateTime("ConsignmentExportCheckReqDateTime", value))
				{
					this.OnPropertyChanged("ConsignmentExportCheckReqDateTime");
				}
			}
		}
		

		
		/// <summary>
		/// Null-only fallback for the import tag column.
		/// </summary>
		public virtual String ConsignmentApiImportTagOrDefaultValue(String defaultValue)
		{
			if(this.GetSystemString("ConsignmentApiImportTag") == null)
				return defaultValue;
			else
				return this.ConsignmentApiImportTag;
		}
		
		public virtual Boolean ConsignmentApiImportTagIsNull		
		{
			get
			{
				return this.GetSystemString("ConsignmentApiImportTag") == null;
			}
		}
		
		/// <summary>
		/// A null tag reads as String.Empty, so an untagged consignment cannot be found by testing
		/// the getter for null.
		/// </summary>
		public virtual String ConsignmentApiImportTag
		{
			get
			{
				if(this.GetSystemString("ConsignmentApiImportTag") == null)
					return String.Empty;
				else
					return base.GetSystemString("ConsignmentApiImportTag");
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentApiImportTag");
			    if (colmeta != null)
			    {
			        int charMax = colmeta.CharacterMaxLength;
			        // A tag longer than the column limit is shortened, which can make two long
			        // tags with the same prefix store identically.
			        if (value != null && value.Length > charMax && charMax > 0)
			    		value = value.Substring(0, charMax);
			    }
                										
				if(base.SetSystemString("ConsignmentApiImportTag", value))
				{
					this.OnPropertyChanged("ConsignmentApiImportTag");
				}
			}
		}
		

		
		/// <summary>
		/// Nullable Int64 column; unlike ConsignCustomerIdClient, its setter resets no cached
		/// object and notifies only this property.
		/// </summary>
		public virtual Int64? LinkedIdManifest
		{
			get
			{
				return base.GetSystemInt64("LinkedIdManifest");
			}
			
			set
			{
				if(base.SetSystemInt64("LinkedIdManifest", value))
				{
					this.OnPropertyChanged("LinkedIdManifest");
				}
			}
		}
		

		
		/// <summary>
		/// Three-state flag stored as given; it is not updated when any date setter in this class
		/// runs.
		/// </summary>
		public virtual Boolean? ConsignExpectedDeliveryDateSetViaImport
		{
			get
			{
				return base.GetSystemBoolean("ConsignExpectedDeliveryDateSetViaImport");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignExpectedDeliveryDateSetViaImport", value))
				{
					this.OnPropertyChanged("ConsignExpectedDeliveryDateSetViaImport");
				}
			}
		}
		
	
		/// <summary>
		/// Separate from ConsignExpectedFirstScanDate; assigning that date leaves this flag
		/// unchanged.
		/// </summary>
		public virtual Boolean? ConsignExpectedFirstScanDateSetViaImport
		{
			get
			{
				return base.GetSystemBoolean("ConsignExpectedFirstScanDateSetViaImport");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignExpectedFirstScanDateSetViaImport", value))
				{
					this.OnPropertyChanged("ConsignExpectedFirstScanDateSetViaImport");
				}
			}
		}	
	}
}
