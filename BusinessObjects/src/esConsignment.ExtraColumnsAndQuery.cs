/*
 * Gives the entity typed properties over its stored column values, plus a string view of some
 * columns and the wiring for its query object. String properties read through GetSystemString and
 * return String.Empty for null, so each has an IsNull property and an OrDefaultValue method that
 * still tell null apart from empty. String setters cut the value to the column's metadata length
 * before storing it. DateTime setters raise values below SqlDateTime.MinValue up to it, and the
 * getters turn that stored minimum back into DateTime.MinValue. The nested esStrings class and the
 * query object are both created lazily and reused, and Load swaps in a caller's query, runs it and
 * logs how long it took.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	abstract public partial class esConsignment : esEntity
	{
		#region Convenience Properties

		
		/// <summary>
		/// Returns defaultValue only when the stored column is null. A stored empty string comes
		/// back as empty. Example: stored null with "n/a" gives "n/a", while a stored "" gives "".
		/// </summary>
		virtual public System.String ConsignmentPriceOfferedOnCreationDtoOrDefaultValue( string defaultValue )
		{
			if ( this.GetSystemString("ConsignmentPriceOfferedOnCreationDto") == null )
			{
				return defaultValue;
			}
			else
			{
				return this.ConsignmentPriceOfferedOnCreationDto;
			}
		}
		
		/// <summary>
		/// Needed because the ConsignmentPriceOfferedOnCreationDto getter returns String.Empty for
		/// both null and empty, so only this property can tell the two apart.
		/// </summary>
		virtual public bool ConsignmentPriceOfferedOnCreationDtoIsNull
		{
			get
			{
				return (this.GetSystemString("ConsignmentPriceOfferedOnCreationDto") == null);
			}
		}
		
		/// <summary>
		/// The getter calls GetSystemString twice, once to test for null and once to return the
		/// value. Null is never returned.
		/// </summary>
		virtual public System.String ConsignmentPriceOfferedOnCreationDto
		{
			get
			{
				if (this.GetSystemString("ConsignmentPriceOfferedOnCreationDto") == null)
					return String.Empty;
				else
					return this.GetSystemString("ConsignmentPriceOfferedOnCreationDto");
			}
			set
			{
				// The column's metadata is found by property name. If no column matches, the value
				// is stored at its full length.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ConsignmentPriceOfferedOnCreationDto");
				if (col != null)
				{
					
					if (value != null)
					{
						// Truncation example: with a maxLen of 10, "ABCDEFGHIJKL" (12 characters)
						// is stored as "ABCDEFGHIJ". A value of 10 characters or fewer is stored
						// unchanged.
						int maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen)
						{
							// A maximum length of zero or less skips truncation, so Substring is
							// never called with a zero or negative length.
							if (maxLen > 0)
							{
								value = value.Substring(0, maxLen);
							}
						}
					}				
				}
				
				// Listeners are notified only when SetSystemString returns true. A null value
				// passes through untouched and is stored as null.
				if (this.SetSystemString("ConsignmentPriceOfferedOnCreationDto", value))
					this.OnPropertyChanged("ConsignmentPriceOfferedOnCreationDto");
			}
		}
		
		/// <summary>
		/// Same null-versus-empty rule as ConsignmentPriceOfferedOnCreationDtoOrDefaultValue,
		/// applied to ConsignmentTransitTimeText.
		/// </summary>
		virtual public System.String ConsignmentTransitTimeTextOrDefaultValue( string defaultValue )
		{
			if ( this.GetSystemString("ConsignmentTransitTimeText") == null )
			{
				return defaultValue;
			}
			else
			{
				return this.ConsignmentTransitTimeText;
			}
		}
		
		virtual public bool ConsignmentTransitTimeTextIsNull
		{
			get
			{
				return (this.GetSystemString("ConsignmentTransitTimeText") == null);
			}
		}
		
		/// <summary>
		/// Reads and writes like the other string properties: null is read as empty, and writes are
		/// truncated to the column's CharacterMaxLength when that length is positive.
		/// </summary>
		virtual public System.String ConsignmentTransitTimeText
		{
			get
			{
				if (this.GetSystemString("ConsignmentTransitTimeText") == null)
					return String.Empty;
				else
					return this.GetSystemString("ConsignmentTransitTimeText");
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ConsignmentTransitTimeText");
				if (col != null)
				{
					
					if (value != null)
					{
						int maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen)
						{
							if (maxLen > 0)
							{
								value = value.Substring(0, maxLen);
							}
						}
					}				
				}
				
				if (this.SetSystemString("ConsignmentTransitTimeText", value))
					this.OnPropertyChanged("ConsignmentTransitTimeText");
			}
		}
		
		/// <summary>
		/// DateTime properties map between .NET's DateTime.MinValue and SqlDateTime.MinValue, the
		/// earliest value an SQL Server datetime can hold.
		/// </summary>
		virtual public System.DateTime? ConsignExpectedDeliveryDateMin
		{
			get
            {
                System.DateTime? data = this.GetSystemDateTime("ConsignExpectedDeliveryDateMin");
                if (data != null)
                {
                    // A stored value equal to SqlDateTime.MinValue is returned as
                    // DateTime.MinValue, so callers see the usual .NET "minimum" marker rather
                    // than the SQL one.
                    if (data.Value == SqlDateTime.MinValue.Value)
                    {
                        data = DateTime.MinValue;
                    }
                }
                return data;
            }

			set
            {
                if (value != null)
                {
                    // Values earlier than SqlDateTime.MinValue are raised to it. Example: setting
                    // DateTime.MinValue stores SqlDateTime.MinValue, and the getter returns
                    // DateTime.MinValue, so that round trip holds. A date after DateTime.MinValue
                    // but before the SQL minimum also reads back as DateTime.MinValue, not as the
                    // date that was set.
                    if (value.Value < SqlDateTime.MinValue.Value)
                    {
                        value = SqlDateTime.MinValue.Value;
                    }
                }

                // Null skips the clamp and is stored as null. The change notice depends on
                // SetSystemDateTime's result.
                if (this.SetSystemDateTime("ConsignExpectedDeliveryDateMin", value))
                    OnPropertyChanged("ConsignExpectedDeliveryDateMin");
            }			
		}
		
		/// <summary>
		/// Same clamp on write and the same mapping back to DateTime.MinValue on read as
		/// ConsignExpectedDeliveryDateMin.
		/// </summary>
		virtual public System.DateTime? ConsignmentEtaBasedOffScans
		{
			get
            {
                System.DateTime? data = this.GetSystemDateTime("ConsignmentEtaBasedOffScans");
                if (data != null)
                {
                    if (data.Value == SqlDateTime.MinValue.Value)
                    {
                        data = DateTime.MinValue;
                    }
                }
                return data;
            }

			set
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value)
                    {
                        value = SqlDateTime.MinValue.Value;
                    }
                }

                if (this.SetSystemDateTime("ConsignmentEtaBasedOffScans", value))
                    OnPropertyChanged("ConsignmentEtaBasedOffScans");
            }			
		}
		
		/// <summary>
		/// Plain pass-through for a nullable boolean. Null means no stored value, and false stays
		/// distinct from null.
		/// </summary>
		virtual public System.Boolean? ConsignmentPriceCheckUrgent
		{
			get
            {
                return this.GetSystemBoolean("ConsignmentPriceCheckUrgent");
            }

			set
            {
			    if (this.SetSystemBoolean("ConsignmentPriceCheckUrgent", value))
				    OnPropertyChanged("ConsignmentPriceCheckUrgent");
            }			
		}
		
		/// <summary>
		/// The decimal is passed through as is. No rounding or range check is done here, so any
		/// limits come from the store.
		/// </summary>
		virtual public System.Decimal? ConsignmentSupplierPreImportPreTaxTotal
		{
			get
            {
                return this.GetSystemDecimal("ConsignmentSupplierPreImportPreTaxTotal");
            }

			set
            {
			    if (this.SetSystemDecimal("ConsignmentSupplierPreImportPreTaxTotal", value))
				    OnPropertyChanged("ConsignmentSupplierPreImportPreTaxTotal");
            }			
		}
		
		/// <summary>
		/// Same pass-through as ConsignmentSupplierPreImportPreTaxTotal, for its own column.
		/// </summary>
		virtual public System.Decimal? ConsignmentCustomerPreImportPreTaxTotal
		{
			get
            {
                return this.GetSystemDecimal("ConsignmentCustomerPreImportPreTaxTotal");
            }

			set
            {
			    if (this.SetSystemDecimal("ConsignmentCustomerPreImportPreTaxTotal", value))
				    OnPropertyChanged("ConsignmentCustomerPreImportPreTaxTotal");
            }			
		}
		
		/// <summary>
		/// Nullable Int64 passed straight through. Setting null clears the stored value.
		/// </summary>
		virtual public System.Int64? ConsignmentCurrentAssignedIdUser
		{
			get
            {
                return this.GetSystemInt64("ConsignmentCurrentAssignedIdUser");
            }

			set
            {
			    if (this.SetSystemInt64("ConsignmentCurrentAssignedIdUser", value))
				    OnPropertyChanged("ConsignmentCurrentAssignedIdUser");
            }			
		}
		
		/// <summary>
		/// Same nullable Int64 pass-through, stored under its own column name.
		/// </summary>
		virtual public System.Int64? ConsignmentCurrentAssignedAgentIdClient
		{
			get
            {
                return this.GetSystemInt64("ConsignmentCurrentAssignedAgentIdClient");
            }

			set
            {
			    if (this.SetSystemInt64("ConsignmentCurrentAssignedAgentIdClient", value))
				    OnPropertyChanged("ConsignmentCurrentAssignedAgentIdClient");
            }			
		}
		
		/// <summary>
		/// Uses the SqlDateTime.MinValue clamp and the read-back mapping shown for
		/// ConsignExpectedDeliveryDateMin.
		/// </summary>
		virtual public System.DateTime? ConsignmentRedeliveryDate
		{
			get
            {
                System.DateTime? data = this.GetSystemDateTime("ConsignmentRedeliveryDate");
                if (data != null)
                {
                    if (data.Value == SqlDateTime.MinValue.Value)
                    {
                        data = DateTime.MinValue;
                    }
                }
                return data;
            }

			set
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value)
                    {
                        value = SqlDateTime.MinValue.Value;
                    }
                }

                if (this.SetSystemDateTime("ConsignmentRedeliveryDate", value))
                    OnPropertyChanged("ConsignmentRedeliveryDate");
            }			
		}
		
		/// <summary>
		/// Same DateTime clamp and mapping. This column is independent of
		/// ConsignmentBookingDateTimeTo.
		/// </summary>
		virtual public System.DateTime? ConsignmentPickupBookingTimeTo
		{
			get
            {
                System.DateTime? data = this.GetSystemDateTime("ConsignmentPickupBookingTimeTo");
                if (data != null)
                {
                    if (data.Value == SqlDateTime.MinValue.Value)
                    {
                        data = DateTime.MinValue;
                    }
                }
                return data;
            }

			set
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value)
                    {
                        value = SqlDateTime.MinValue.Value;
                    }
                }

                if (this.SetSystemDateTime("ConsignmentPickupBookingTimeTo", value))
                    OnPropertyChanged("ConsignmentPickupBookingTimeTo");
            }			
		}
		
		/// <summary>
		/// Same DateTime clamp and mapping as the other nullable dates in this class.
		/// </summary>
		virtual public System.DateTime? ConsignmentBookingDateTimeTo
		{
			get
            {
                System.DateTime? data = this.GetSystemDateTime("ConsignmentBookingDateTimeTo");
                if (data != null)
                {
                    if (data.Value == SqlDateTime.MinValue.Value)
                    {
                        data = DateTime.MinValue;
                    }
                }
                return data;
            }

			set
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value)
                    {
                        value = SqlDateTime.MinValue.Value;
                    }
                }

                if (this.SetSystemDateTime("ConsignmentBookingDateTimeTo", value))
                    OnPropertyChanged("ConsignmentBookingDateTimeTo");
            }			
		}
		
		/// <summary>
		/// This and the two numbered properties below are three separate Int64 columns. Setting one
		/// never changes the others.
		/// </summary>
		virtual public System.Int64? ConsignmentExportCheckReqIdUser
		{
			get
            {
                return this.GetSystemInt64("ConsignmentExportCheckReqIdUser");
            }

			set
            {
			    if (this.SetSystemInt64("ConsignmentExportCheckReqIdUser", value))
				    OnPropertyChanged("ConsignmentExportCheckReqIdUser");
            }			
		}
		
		/// <summary>
		/// Second of the three independent ConsignmentExportCheckReqIdUser columns.
		/// </summary>
		virtual public System.Int64? ConsignmentExportCheckReqIdUser2
		{
			get
            {
                return this.GetSystemInt64("ConsignmentExportCheckReqIdUser2");
            }

			set
            {
			    if (this.SetSystemInt64("ConsignmentExportCheckReqIdUser2", value))
				    OnPropertyChanged("ConsignmentExportCheckReqIdUser2");
            }			
		}
		
		/// <summary>
		/// Third of the three independent ConsignmentExportCheckReqIdUser columns.
		/// </summary>
		virtual public System.Int64? ConsignmentExportCheckReqIdUser3
		{
			get
            {
                return this.GetSystemInt64("ConsignmentExportCheckReqIdUser3");
            }

			set
            {
			    if (this.SetSystemInt64("ConsignmentExportCheckReqIdUser3", value))
				    OnPropertyChanged("ConsignmentExportCheckReqIdUser3");
            }			
		}
		
		/// <summary>
		/// Nullable Int64 pass-through. Notices fire only when SetSystemInt64 returns true.
		/// </summary>
		virtual public System.Int64? ExpectedAssignmentIdUser
		{
			get
            {
                return this.GetSystemInt64("ExpectedAssignmentIdUser");
            }

			set
            {
			    if (this.SetSystemInt64("ExpectedAssignmentIdUser", value))
				    OnPropertyChanged("ExpectedAssignmentIdUser");
            }			
		}
		
		/// <summary>
		/// Nullable Int64 pass-through, separate from ExpectedAssignmentIdUser.
		/// </summary>
		virtual public System.Int64? ExpectedAssignmentIdAgent
		{
			get
            {
                return this.GetSystemInt64("ExpectedAssignmentIdAgent");
            }

			set
            {
			    if (this.SetSystemInt64("ExpectedAssignmentIdAgent", value))
				    OnPropertyChanged("ExpectedAssignmentIdAgent");
            }			
		}
		
		/// <summary>
		/// Returns defaultValue only when ExpectedAssignmentRuleName is stored as null. Empty text
		/// is returned as empty.
		/// </summary>
		virtual public System.String ExpectedAssignmentRuleNameOrDefaultValue( string defaultValue )
		{
			if ( this.GetSystemString("ExpectedAssignmentRuleName") == null )
			{
				return defaultValue;
			}
			else
			{
				return this.ExpectedAssignmentRuleName;
			}
		}
		
		/// <summary>
		/// Tells null apart from empty, which the ExpectedAssignmentRuleName getter cannot do.
		/// </summary>
		virtual public bool ExpectedAssignmentRuleNameIsNull
		{
			get
			{
				return (this.GetSystemString("ExpectedAssignmentRuleName") == null);
			}
		}
		
		/// <summary>
		/// Null is read as String.Empty, and writes are truncated to the column metadata length as
		/// in ConsignmentPriceOfferedOnCreationDto.
		/// </summary>
		virtual public System.String ExpectedAssignmentRuleName
		{
			get
			{
				if (this.GetSystemString("ExpectedAssignmentRuleName") == null)
					return String.Empty;
				else
					return this.GetSystemString("ExpectedAssignmentRuleName");
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ExpectedAssignmentRuleName");
				if (col != null)
				{
					
					if (value != null)
					{
						int maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen)
						{
							if (maxLen > 0)
							{
								value = value.Substring(0, maxLen);
							}
						}
					}				
				}
				
				if (this.SetSystemString("ExpectedAssignmentRuleName", value))
					this.OnPropertyChanged("ExpectedAssignmentRuleName");
			}
		}
		
		/// <summary>
		/// Nullable boolean pass-through with three states: true, false and null.
		/// </summary>
		virtual public System.Boolean? ConsignmentVip
		{
			get
            {
                return this.GetSystemBoolean("ConsignmentVip");
            }

			set
            {
			    if (this.SetSystemBoolean("ConsignmentVip", value))
				    OnPropertyChanged("ConsignmentVip");
            }			
		}
		
		/// <summary>
		/// Gives defaultValue for a null ConsignmentItemRefSummary. Any stored string, even an
		/// empty one, is returned instead.
		/// </summary>
		virtual public System.String ConsignmentItemRefSummaryOrDefaultValue( string defaultValue )
		{
			if ( this.GetSystemString("ConsignmentItemRefSummary") == null )
			{
				return defaultValue;
			}
			else
			{
				return this.ConsignmentItemRefSummary;
			}
		}
		
		/// <summary>
		/// True only for a stored null, not for an empty summary.
		/// </summary>
		virtual public bool ConsignmentItemRefSummaryIsNull
		{
			get
			{
				return (this.GetSystemString("ConsignmentItemRefSummary") == null);
			}
		}
		
		/// <summary>
		/// Writes longer than the column's positive CharacterMaxLength are cut from the end.
		/// Example: with a limit of 5, "REF-123" is stored as "REF-1".
		/// </summary>
		virtual public System.String ConsignmentItemRefSummary
		{
			get
			{
				if (this.GetSystemString("ConsignmentItemRefSummary") == null)
					return String.Empty;
				else
					return this.GetSystemString("ConsignmentItemRefSummary");
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ConsignmentItemRefSummary");
				if (col != null)
				{
					
					if (value != null)
					{
						int maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen)
						{
							if (maxLen > 0)
							{
								value = value.Substring(0, maxLen);
							}
						}
					}				
				}
				
				if (this.SetSystemString("ConsignmentItemRefSummary", value))
					this.OnPropertyChanged("ConsignmentItemRefSummary");
			}
		}
		
		/// <summary>
		/// Null-to-default lookup for ConsignmentOriginalReceiverAddress. It follows the same rule
		/// as the other OrDefaultValue methods.
		/// </summary>
		virtual public System.String ConsignmentOriginalReceiverAddressOrDefaultValue( string defaultValue )
		{
			if ( this.GetSystemString("ConsignmentOriginalReceiverAddress") == null )
			{
				return defaultValue;
			}
			else
			{
				return this.ConsignmentOriginalReceiverAddress;
			}
		}
		
		/// <summary>
		/// Lets callers tell a missing original receiver address apart from an empty one.
		/// </summary>
		virtual public bool ConsignmentOriginalReceiverAddressIsNull
		{
			get
			{
				return (this.GetSystemString("ConsignmentOriginalReceiverAddress") == null);
			}
		}
		
		/// <summary>
		/// Truncates on write to the column length found by property name, and returns empty for
		/// null on read.
		/// </summary>
		virtual public System.String ConsignmentOriginalReceiverAddress
		{
			get
			{
				if (this.GetSystemString("ConsignmentOriginalReceiverAddress") == null)
					return String.Empty;
				else
					return this.GetSystemString("ConsignmentOriginalReceiverAddress");
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ConsignmentOriginalReceiverAddress");
				if (col != null)
				{
					
					if (value != null)
					{
						int maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen)
						{
							if (maxLen > 0)
							{
								value = value.Substring(0, maxLen);
							}
						}
					}				
				}
				
				if (this.SetSystemString("ConsignmentOriginalReceiverAddress", value))
					this.OnPropertyChanged("ConsignmentOriginalReceiverAddress");
			}
		}
		
		/// <summary>
		/// Returns defaultValue only when ConsignmentOriginalSenderAddress is stored as null.
		/// </summary>
		virtual public System.String ConsignmentOriginalSenderAddressOrDefaultValue( string defaultValue )
		{
			if ( this.GetSystemString("ConsignmentOriginalSenderAddress") == null )
			{
				return defaultValue;
			}
			else
			{
				return this.ConsignmentOriginalSenderAddress;
			}
		}
		
		/// <summary>
		/// Null check for ConsignmentOriginalSenderAddress. The getter itself hides null as empty.
		/// </summary>
		virtual public bool ConsignmentOriginalSenderAddressIsNull
		{
			get
			{
				return (this.GetSystemString("ConsignmentOriginalSenderAddress") == null);
			}
		}
		
		/// <summary>
		/// Same read and write rules as ConsignmentOriginalReceiverAddress, applied to a separate
		/// column.
		/// </summary>
		virtual public System.String ConsignmentOriginalSenderAddress
		{
			get
			{
				if (this.GetSystemString("ConsignmentOriginalSenderAddress") == null)
					return String.Empty;
				else
					return this.GetSystemString("ConsignmentOriginalSenderAddress");
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ConsignmentOriginalSenderAddress");
				if (col != null)
				{
					
					if (value != null)
					{
						int maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen)
						{
							if (maxLen > 0)
							{
								value = value.Substring(0, maxLen);
							}
						}
					}				
				}
				
				if (this.SetSystemString("ConsignmentOriginalSenderAddress", value))
					this.OnPropertyChanged("ConsignmentOriginalSenderAddress");
			}
		}
		
		/// <summary>
		/// Nullable boolean pass-through. A null is stored as null and not treated as false.
		/// </summary>
		virtual public System.Boolean? ConsignmentSignatureRequired
		{
			get
            {
                return this.GetSystemBoolean("ConsignmentSignatureRequired");
            }

			set
            {
			    if (this.SetSystemBoolean("ConsignmentSignatureRequired", value))
				    OnPropertyChanged("ConsignmentSignatureRequired");
            }			
		}
		
		/// <summary>
		/// Nullable boolean pass-through for its own column.
		/// </summary>
		virtual public System.Boolean? ConsignmentContainsLarge
		{
			get
            {
                return this.GetSystemBoolean("ConsignmentContainsLarge");
            }

			set
            {
			    if (this.SetSystemBoolean("ConsignmentContainsLarge", value))
				    OnPropertyChanged("ConsignmentContainsLarge");
            }			
		}
		
		/// <summary>
		/// Returns defaultValue for a null ConsignmentServiceTypeSub, and the stored string
		/// otherwise.
		/// </summary>
		virtual public System.String ConsignmentServiceTypeSubOrDefaultValue( string defaultValue )
		{
			if ( this.GetSystemString("ConsignmentServiceTypeSub") == null )
			{
				return defaultValue;
			}
			else
			{
				return this.ConsignmentServiceTypeSub;
			}
		}
		
		/// <summary>
		/// True only when ConsignmentServiceTypeSub is stored as null.
		/// </summary>
		virtual public bool ConsignmentServiceTypeSubIsNull
		{
			get
			{
				return (this.GetSystemString("ConsignmentServiceTypeSub") == null);
			}
		}
		
		/// <summary>
		/// Truncated to the column length on write, and null is read as empty.
		/// </summary>
		virtual public System.String ConsignmentServiceTypeSub
		{
			get
			{
				if (this.GetSystemString("ConsignmentServiceTypeSub") == null)
					return String.Empty;
				else
					return this.GetSystemString("ConsignmentServiceTypeSub");
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ConsignmentServiceTypeSub");
				if (col != null)
				{
					
					if (value != null)
					{
						int maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen)
						{
							if (maxLen > 0)
							{
								value = value.Substring(0, maxLen);
							}
						}
					}				
				}
				
				if (this.SetSystemString("ConsignmentServiceTypeSub", value))
					this.OnPropertyChanged("ConsignmentServiceTypeSub");
			}
		}
		
		/// <summary>
		/// Decimal pass-through with no rounding in this class.
		/// </summary>
		virtual public System.Decimal? ConsignmentTotalPodMinutesOnSitePickup
		{
			get
            {
                return this.GetSystemDecimal("ConsignmentTotalPodMinutesOnSitePickup");
            }

			set
            {
			    if (this.SetSystemDecimal("ConsignmentTotalPodMinutesOnSitePickup", value))
				    OnPropertyChanged("ConsignmentTotalPodMinutesOnSitePickup");
            }			
		}
		
		/// <summary>
		/// Nullable Int32 pass-through. This is the only Int32 property in this block.
		/// </summary>
		virtual public System.Int32? ConsignmentRedeliveryDateSetVia
		{
			get
            {
                return this.GetSystemInt32("ConsignmentRedeliveryDateSetVia");
            }

			set
            {
			    if (this.SetSystemInt32("ConsignmentRedeliveryDateSetVia", value))
				    OnPropertyChanged("ConsignmentRedeliveryDateSetVia");
            }			
		}
		
		/// <summary>
		/// ConsignmentOnHold is stored as a string, so this returns defaultValue for null and the
		/// text otherwise. It is not read as a boolean.
		/// </summary>
		virtual public System.String ConsignmentOnHoldOrDefaultValue( string defaultValue )
		{
			if ( this.GetSystemString("ConsignmentOnHold") == null )
			{
				return defaultValue;
			}
			else
			{
				return this.ConsignmentOnHold;
			}
		}
		
		/// <summary>
		/// Tells a null ConsignmentOnHold apart from an empty one.
		/// </summary>
		virtual public bool ConsignmentOnHoldIsNull
		{
			get
			{
				return (this.GetSystemString("ConsignmentOnHold") == null);
			}
		}
		
		/// <summary>
		/// String column read and written with the usual null-to-empty read and length truncation
		/// on write.
		/// </summary>
		virtual public System.String ConsignmentOnHold
		{
			get
			{
				if (this.GetSystemString("ConsignmentOnHold") == null)
					return String.Empty;
				else
					return this.GetSystemString("ConsignmentOnHold");
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ConsignmentOnHold");
				if (col != null)
				{
					
					if (value != null)
					{
						int maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen)
						{
							if (maxLen > 0)
							{
								value = value.Substring(0, maxLen);
							}
						}
					}				
				}
				
				if (this.SetSystemString("ConsignmentOnHold", value))
					this.OnPropertyChanged("ConsignmentOnHold");
			}
		}
		
		/// <summary>
		/// Same SqlDateTime.MinValue clamp on write and DateTime.MinValue mapping on read.
		/// </summary>
		virtual public System.DateTime? ConsignmentTimeStartForRating
		{
			get
            {
                System.DateTime? data = this.GetSystemDateTime("ConsignmentTimeStartForRating");
                if (data != null)
                {
                    if (data.Value == SqlDateTime.MinValue.Value)
                    {
                        data = DateTime.MinValue;
                    }
                }
                return data;
            }

			set
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value)
                    {
                        value = SqlDateTime.MinValue.Value;
                    }
                }

                if (this.SetSystemDateTime("ConsignmentTimeStartForRating", value))
                    OnPropertyChanged("ConsignmentTimeStartForRating");
            }			
		}
		
		/// <summary>
		/// Same DateTime handling as ConsignmentTimeStartForRating. The two columns are not checked
		/// against each other here, so an end before the start is accepted.
		/// </summary>
		virtual public System.DateTime? ConsignmentTimeEndForRating
		{
			get
            {
                System.DateTime? data = this.GetSystemDateTime("ConsignmentTimeEndForRating");
                if (data != null)
                {
                    if (data.Value == SqlDateTime.MinValue.Value)
                    {
                        data = DateTime.MinValue;
                    }
                }
                return data;
            }

			set
            {
                if (value != null)
                {
                    if (value.Value < SqlDateTime.MinValue.Value)
                    {
                        value = SqlDateTime.MinValue.Value;
                    }
                }

                if (this.SetSystemDateTime("ConsignmentTimeEndForRating", value))
                    OnPropertyChanged("ConsignmentTimeEndForRating");
            }			
		}
		
		/// <summary>
		/// Returns defaultValue only when ConsignmentOverrideCustomerEmail is null.
		/// </summary>
		virtual public System.String ConsignmentOverrideCustomerEmailOrDefaultValue( string defaultValue )
		{
			if ( this.GetSystemString("ConsignmentOverrideCustomerEmail") == null )
			{
				return defaultValue;
			}
			else
			{
				return this.ConsignmentOverrideCustomerEmail;
			}
		}
		
		/// <summary>
		/// True for a null ConsignmentOverrideCustomerEmail, and false for an empty one.
		/// </summary>
		virtual public bool ConsignmentOverrideCustomerEmailIsNull
		{
			get
			{
				return (this.GetSystemString("ConsignmentOverrideCustomerEmail") == null);
			}
		}
		
		/// <summary>
		/// Text is truncated on write, not rejected, so a value over the column length is stored
		/// shortened.
		/// </summary>
		virtual public System.String ConsignmentOverrideCustomerEmail
		{
			get
			{
				if (this.GetSystemString("ConsignmentOverrideCustomerEmail") == null)
					return String.Empty;
				else
					return this.GetSystemString("ConsignmentOverrideCustomerEmail");
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ConsignmentOverrideCustomerEmail");
				if (col != null)
				{
					
					if (value != null)
					{
						int maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen)
						{
							if (maxLen > 0)
							{
								value = value.Substring(0, maxLen);
							}
						}
					}				
				}
				
				if (this.SetSystemString("ConsignmentOverrideCustomerEmail", value))
					this.OnPropertyChanged("ConsignmentOverrideCustomerEmail");
			}
		}
		
		/// <summary>
		/// Null-to-default lookup for ConsignmentThirdPartyChargeCode.
		/// </summary>
		virtual public System.String ConsignmentThirdPartyChargeCodeOrDefaultValue( string defaultValue )
		{
			if ( this.GetSystemString("ConsignmentThirdPartyChargeCode") == null )
			{
				return defaultValue;
			}
			else
			{
				return this.ConsignmentThirdPartyChargeCode;
			}
		}
		
		/// <summary>
		/// Tells a null ConsignmentThirdPartyChargeCode apart from an empty one.
		/// </summary>
		virtual public bool ConsignmentThirdPartyChargeCodeIsNull
		{
			get
			{
				return (this.GetSystemString("ConsignmentThirdPartyChargeCode") == null);
			}
		}
		
		/// <summary>
		/// Usual string read and truncating write against the column's CharacterMaxLength.
		/// </summary>
		virtual public System.String ConsignmentThirdPartyChargeCode
		{
			get
			{
				if (this.GetSystemString("ConsignmentThirdPartyChargeCode") == null)
					return String.Empty;
				else
					return this.GetSystemString("ConsignmentThirdPartyChargeCode");
			}
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ConsignmentThirdPartyChargeCode");
				if (col != null)
				{
					
					if (value != null)
					{
						int maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen)
						{
							if (maxLen > 0)
							{
								value = value.Substring(0, maxLen);
							}
						}
					}				
				}
				
				if (this.SetSystemString("ConsignmentThirdPartyChargeCode", value))
					this.OnPropertyChanged("ConsignmentThirdPartyChargeCode");
			}
		}
		
		/// <summary>
		/// Decimal pass-through, separate from the delivery geofence total below.
		/// </summary>
		virtual public System.Decimal? ConsignmentTotalPodMinutesOnSitePuGeofence
		{
			get
            {
                return this.GetSystemDecimal("ConsignmentTotalPodMinutesOnSitePuGeofence");
            }

			set
            {
			    if (this.SetSystemDecimal("ConsignmentTotalPodMinutesOnSitePuGeofence", value))
				    OnPropertyChanged("ConsignmentTotalPodMinutesOnSitePuGeofence");
            }			
		}
		
		/// <summary>
		/// Decimal pass-through for its own column. Nothing here ties it to the pickup value.
		/// </summary>
		virtual public System.Decimal? ConsignmentTotalPodMinutesOnSiteDelGeofence
		{
			get
            {
                return this.GetSystemDecimal("ConsignmentTotalPodMinutesOnSiteDelGeofence");
            }

			set
            {
			    if (this.SetSystemDecimal("ConsignmentTotalPodMinutesOnSiteDelGeofence", value))
				    OnPropertyChanged("ConsignmentTotalPodMinutesOnSiteDelGeofence");
            }			
		}

		#endregion
		
		#region esStrings Class (Public)
		
		[Serializable]
		sealed public partial class esStrings
		{
			/// <summary>
			/// The entity every property here reads from and writes to. It is set once in the
			/// constructor, and no values are cached in this class.
			/// </summary>
			private esConsignment entity;
			
			#region Public String Properties

			
			/// <summary>
			/// Formats the Int64 key with Convert.ToString and returns empty for null. Text that is
			/// not a number makes Convert.ToInt64 throw.
			/// </summary>
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Example: "42" sets the key to 42. An empty or null string leaves the key
					// unchanged, unlike IdClient, which clears to null.
					if (value != null && value.Length > 0)
						entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Maps to Consignment.IdClient
			/// </summary>
			public System.String IdClient
			{
				// Empty for a null IdClient, otherwise its digits as text.
				get
				{
					System.Int64? data = entity.IdClient;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null or empty text sets IdClient to null. Any other text must parse as
					// Int64, or Convert.ToInt64 throws.
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Maps to Consignment.ConsignExpectedDeliveryDate
			/// </summary>
			public System.String ConsignExpectedDeliveryDate
			{
				// Convert.ToString on the date formats it with the current culture. The setter's
				// Convert.ToDateTime also parses with the current culture, so a round trip needs
				// the same culture on both sides.
				get
				{
					System.DateTime? data = entity.ConsignExpectedDeliveryDate;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty text clears the date to null. Other text is parsed as a DateTime and
					// throws if it can't be parsed.
					if (value == null || value.Length == 0)
						entity.ConsignExpectedDeliveryDate = null;
					else
						entity.ConsignExpectedDeliveryDate = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// Maps to Consignment.ConsignmentDate
			/// </summary>
			public System.String ConsignmentDate
			{
				get
				{
					System.DateTime? data = entity.ConsignmentDate;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				// Empty text is ignored, so ConsignmentDate can't be cleared through this string
				// view.
				set
				{
					if (value != null && value.Length > 0)
						entity.ConsignmentDate = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// Maps to Consignment.ConsignmentCreatedDate
			/// </summary>
			public System.String ConsignmentCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ConsignmentCreatedDate;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				// Like ConsignmentDate: empty input is ignored, and other input is parsed with
				// Convert.ToDateTime.
				set
				{
					if (value != null && value.Length > 0)
						entity.ConsignmentCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			/// <summary>
			/// Maps to Consignment.ConsignmentCreatedBy
			/// </summary>
			public System.String ConsignmentCreatedBy
			{
				get
				{
					// Convert.ToString returns the string itself. Only null is turned into empty.
					System.String data = entity.ConsignmentCreatedBy;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// An empty string becomes null in the entity, so after the round trip the
					// entity holds null, never an empty string.
					if (value == null || value.Length == 0)
						entity.ConsignmentCreatedBy = null;
					else
						entity.ConsignmentCreatedBy = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Maps to Consignment.SenderName
			/// </summary>
			public System.String SenderName
			{
				get
				{
					System.String data = entity.SenderName;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// The entity's SenderName setter still applies the column length rules after
					// this conversion.
					if (value == null || value.Length == 0)
						entity.SenderName = null;
					else
						entity.SenderName = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Maps to Consignment.SenderAddress
			/// </summary>
			public System.String SenderAddress
			{
				get
				{
					System.String data = entity.SenderAddress;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Same empty-to-null rule as SenderName.
					if (value == null || value.Length == 0)
						entity.SenderAddress = null;
					else
						entity.SenderAddress = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Maps to Consignment.SenderAddress2
			/// </summary>
			public System.String SenderAddress2
			{
				get
				{
					System.String data = entity.SenderAddress2;
					return (data == null) ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Same empty-to-null rule, applied to SenderAddress2.
					if (value == null || value.Length == 0)
						entity.SenderAddress2 = null;
					else
						entity.SenderAddress2 = System.Convert.ToString(value);
				}
			}
			

			#endregion
			
			#region Private Methods, Constructors, etc.
			/// <summary>
			/// The entity passed in is the one this view reads and writes. The str property passes
			/// this.
			/// </summary>
			public esStrings(esConsignment entity)
			{
				this.entity = entity;
			}
			#endregion
		}
		#endregion
		
		#region esStrings Property (Public)
		/// <summary>
		/// Returns an object that exposes the entity's values as strings.
		/// You can use this object for things like type conversions
		/// during serialization operations.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and then reused, so every caller of str shares one
				// esStrings for this entity.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion
		
		#region Meta Override Properties
		/// <summary>
		/// Column metadata from ConsignmentMetadata.Meta(). The string setters and GetColumnLength
		/// read lengths from it.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ConsignmentMetadata.Meta(); }
		}
		#endregion

		#region Query Logic
		/// <summary>
		/// Gets the ConsignmentQuery object for the entity. 
		/// </summary>
		public ConsignmentQuery Query
		{
			get
			{
				// Built on first use. The connection name is copied from the entity before
				// InitQuery attaches the load callback and, if needed, the connection.
				if (this.query == null)
				{
					this.query = new ConsignmentQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Loads the entity using the given query.
		/// </summary>
		/// <param name="query">IQuery interface.</param>
		public bool Load(ConsignmentQuery query)
		{
			// UTC timestamps taken around the load feed the performance log below.
			DateTime dtStart = System.DateTime.UtcNow;
			// Replaces the cached query, so later reads of Query return this object.
			this.query = query;
			this.InitQuery(this.query);

			// Query returns the query just assigned, because this.query is no longer null.
			bool result = Query.Load();

			DateTime dtEnd = System.DateTime.UtcNow;
			// Logged with a count of 1 and the last query text, whether or not the load found a
			// row.
			Consignment.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, 1, Query.es.LastQuery);

			return result;
		}
		
		/// <summary>
		/// Query Logic
		/// </summary>
		protected void InitQuery(ConsignmentQuery query)
		{
			// Points the query's load callback at OnQueryLoaded. This runs on every InitQuery
			// call, including when Load receives a query from outside.
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			
			// A connection already on the query is kept. Only a query without one gets the
			// entity's Connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		#endregion

		/// <summary>
		/// Returns the column's CharacterMaxLength, or 0 when no column has that property name.
		/// Example: an unknown name gives 0, which the string setters also treat as no truncation.
		/// </summary>
		public int GetColumnLength(String columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return col.CharacterMaxLength;
				
			return 0;
		}
	}
}
