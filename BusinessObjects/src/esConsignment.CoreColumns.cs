/*
 * Exposes the consignment row's columns as typed properties that raise change notifications, all
 * stored in EntitySpaces column storage. Each getter reads a column by name through a base
 * GetSystem* call. Each setter writes through the matching SetSystem* call and raises
 * OnPropertyChanged only when that call returns true. String getters turn a stored null into an
 * empty string, so the paired IsNull property and OrDefaultValue method are the way to tell null
 * from empty. String setters first cut the value to the column's CharacterMaxLength. DateTime
 * setters raise values below SqlDateTime.MinValue up to that floor, and getters map it back to
 * DateTime.MinValue.
 */
using System;

using System.Data.SqlTypes;
using System.Xml.Serialization;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	abstract public partial class esConsignment : esEntity
	{
    	#region Properties
    	
    		/// <summary>
    		/// Non-nullable view of a column that GetSystemInt64 returns as nullable. The .Value
    		/// call throws InvalidOperationException when the stored value is null, so read this
    		/// only once the column holds a value.
    		/// </summary>
    		public virtual System.Int64 IdConsignment
			{
				get 
				{ 
					return base.GetSystemInt64("IdConsignment").Value;
				}
				
				set
				{
					// OnPropertyChanged runs only when SetSystemInt64 returns true; on a false
					// return no event is raised for this assignment.
					if(base.SetSystemInt64("IdConsignment", value))
						OnPropertyChanged("IdConsignment");
				}
			}
			
			/// <summary>
			/// Nullable value passed through unchanged in both directions, so null reads and writes
			/// as null.
			/// </summary>
			public virtual System.Int64? IdClient
			{
				get 
				{ 
					return base.GetSystemInt64("IdClient");
				}
				
				set
				{
					if(base.SetSystemInt64("IdClient", value))
					{
						// When the stored value changes, the cached _UpToClientByIdClient object
						// is discarded first, so the relationship no longer holds the object that
						// matched the previous IdClient. Then two events follow: first for
						// UpToClientByIdClient, then for IdClient itself.
						this._UpToClientByIdClient = null;
						this.OnPropertyChanged("UpToClientByIdClient");
						OnPropertyChanged("IdClient");
					}
				}
			}
			
			/// <summary>
			/// Nullable date whose stored form is never below SqlDateTime.MinValue; the getter and
			/// setter translate between that floor and DateTime.MinValue.
			/// </summary>
			public virtual System.DateTime? ConsignExpectedDeliveryDate
			{
				get 
				{ 
					System.DateTime? data = base.GetSystemDateTime("ConsignExpectedDeliveryDate");
					// A null stays null. Only a non-null value equal to SqlDateTime.MinValue is
					// rewritten, so a stored floor value reads back as DateTime.MinValue. Together
					// with the setter's clamp, any date earlier than the floor reads back as
					// DateTime.MinValue rather than the date that was assigned.
					if (data != null)
						if ((DateTime)data == SqlDateTime.MinValue.Value)
							data = DateTime.MinValue;
					return data;
				}
				
				set
				{	
					// Only non-null values are clamped, and null is stored as null. Example:
					// assigning DateTime.MinValue stores SqlDateTime.MinValue, and the getter then
					// returns DateTime.MinValue. Assigning exactly SqlDateTime.MinValue also reads
					// back as DateTime.MinValue.
					if (value.HasValue)
						if ((DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
							value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					if(base.SetSystemDateTime("ConsignExpectedDeliveryDate", value))
						OnPropertyChanged("ConsignExpectedDeliveryDate");
				}
			}
			
			/// <summary>
			/// Non-nullable date. The .Value call throws InvalidOperationException if the column is
			/// null; otherwise the same floor mapping as ConsignExpectedDeliveryDate applies.
			/// </summary>
			public virtual System.DateTime ConsignmentDate
			{
				get 
				{ 
					System.DateTime data = base.GetSystemDateTime("ConsignmentDate").Value;
					if ((DateTime)data == SqlDateTime.MinValue.Value)
						data = DateTime.MinValue;
					return data;
				}
				
				set
				{	
					// Values earlier than SqlDateTime.MinValue are raised to it before storing;
					// there is no null branch because the property type cannot hold null.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					if(base.SetSystemDateTime("ConsignmentDate", value))
						OnPropertyChanged("ConsignmentDate");
				}
			}
			
			/// <summary>
			/// Same pattern as ConsignmentDate: reading a null column throws, and a stored floor
			/// value reads back as DateTime.MinValue.
			/// </summary>
			public virtual System.DateTime ConsignmentCreatedDate
			{
				get 
				{ 
					System.DateTime data = base.GetSystemDateTime("ConsignmentCreatedDate").Value;
					if ((DateTime)data == SqlDateTime.MinValue.Value)
						data = DateTime.MinValue;
					return data;
				}
				
				set
				{	
					// Example: assigning DateTime.MinValue stores SqlDateTime.MinValue, and the
					// getter returns DateTime.MinValue again, so the round trip appears unchanged
					// to callers.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					if(base.SetSystemDateTime("ConsignmentCreatedDate", value))
						OnPropertyChanged("ConsignmentCreatedDate");
				}
			}
			
			/// <summary>
			/// A null column reads as an empty string, so this getter alone cannot tell a null
			/// column from an empty one.
			/// </summary>
			public virtual System.String ConsignmentCreatedBy
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentCreatedBy") ?? string.Empty;
				}
				
				set
				{
					// The length limit comes from column metadata found by property name. If no
					// entry is found, the value is stored as given, whatever its length.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentCreatedBy");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						// Truncation needs three conditions: the value is non-null, it is longer
						// than max, and max is positive. Example: with max 10, a 15-character
						// value keeps its first 10 characters. With max 0 or below, the value is
						// stored whole, and a null value is stored as null.
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					// The possibly shortened value is what gets stored, so reading back after
					// assigning a longer string returns the cut text, not the original.
					if(base.SetSystemString("ConsignmentCreatedBy", value))
						OnPropertyChanged("ConsignmentCreatedBy");
				}
			}
			
			/// <summary>
			/// Returns defaultValue only when the column is null; a stored empty string is returned
			/// as is. Example: with null stored, SenderNameOrDefaultValue("n/a") gives "n/a"; with
			/// "" stored, it gives "".
			/// </summary>
			public virtual System.String SenderNameOrDefaultValue(System.String defaultValue)
			{
				return (this.SenderNameIsNull) ? defaultValue : this.SenderName;
			}
			
									
			public virtual System.Boolean SenderNameIsNull
			{
				// Reads the raw column rather than SenderName, because that getter replaces null
				// with an empty string and so can never report null.
				get { return base.GetSystemString("SenderName") == null; }
			}
			
			public virtual System.String SenderName
			{
				get 
				{ 
					// Null becomes an empty string here; use SenderNameIsNull or
					// SenderNameOrDefaultValue when the difference matters.
					return base.GetSystemString("SenderName") ?? string.Empty;
				}
				
				set
				{
					// Same length rule as ConsignmentCreatedBy: cut to CharacterMaxLength only
					// when metadata exists and the limit is positive.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("SenderName");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("SenderName", value))
						OnPropertyChanged("SenderName");
				}
			}
			
			public virtual System.String SenderAddressOrDefaultValue(System.String defaultValue)
			{
				// Same null-only default rule as SenderNameOrDefaultValue, applied to the
				// SenderAddress column.
				return (this.SenderAddressIsNull) ? defaultValue : this.SenderAddress;
			}
			
									
			public virtual System.Boolean SenderAddressIsNull
			{
				// True only for a stored null; an empty string counts as a value.
				get { return base.GetSystemString("SenderAddress") == null; }
			}
			
			public virtual System.String SenderAddress
			{
				get 
				{ 
					return base.GetSystemString("SenderAddress") ?? string.Empty;
				}
				
				set
				{
					// Trimmed against the SenderAddress column's own CharacterMaxLength, so each
					// text column can have a different limit.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("SenderAddress");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("SenderAddress", value))
						OnPropertyChanged("SenderAddress");
				}
			}
			
			public virtual System.String SenderAddress2OrDefaultValue(System.String defaultValue)
			{
				// Falls back to defaultValue only when SenderAddress2 is null, never when it holds
				// an empty string.
				return (this.SenderAddress2IsNull) ? defaultValue : this.SenderAddress2;
			}
			
									
			public virtual System.Boolean SenderAddress2IsNull
			{
				get { return base.GetSystemString("SenderAddress2") == null; }
			}
			
			public virtual System.String SenderAddress2
			{
				get 
				{ 
					// Null reads as an empty string, matching the other text getters.
					return base.GetSystemString("SenderAddress2") ?? string.Empty;
				}
				
				set
				{
					// A null assignment skips truncation and stores null, after which
					// SenderAddress2IsNull is true.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("SenderAddress2");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("SenderAddress2", value))
						OnPropertyChanged("SenderAddress2");
				}
			}
			
			/// <summary>
			/// Plain nullable Int64 with no length or range handling. Unlike IdClient, a change
			/// here clears no cached object and raises only its own event.
			/// </summary>
			public virtual System.Int64? SenderIdSuburb
			{
				get 
				{ 
					return base.GetSystemInt64("SenderIdSuburb");
				}
				
				set
				{
					if(base.SetSystemInt64("SenderIdSuburb", value))
						OnPropertyChanged("SenderIdSuburb");
				}
			}
			
			public virtual System.String ReceiverNameOrDefaultValue(System.String defaultValue)
			{
				// Same null-only fallback as the sender fields; a stored empty ReceiverName is
				// returned as "".
				return (this.ReceiverNameIsNull) ? defaultValue : this.ReceiverName;
			}
			
									
			public virtual System.Boolean ReceiverNameIsNull
			{
				// Checks the raw column, because ReceiverName itself never yields null.
				get { return base.GetSystemString("ReceiverName") == null; }
			}
			
			public virtual System.String ReceiverName
			{
				get 
				{ 
					return base.GetSystemString("ReceiverName") ?? string.Empty;
				}
				
				set
				{
					// Over-long names are cut to the column limit from metadata before
					// SetSystemString sees them.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ReceiverName");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ReceiverName", value))
						OnPropertyChanged("ReceiverName");
				}
			}
			
			public virtual System.String ReceiverAddressOrDefaultValue(System.String defaultValue)
			{
				// Returns defaultValue only for a null ReceiverAddress.
				return (this.ReceiverAddressIsNull) ? defaultValue : this.ReceiverAddress;
			}
			
									
			public virtual System.Boolean ReceiverAddressIsNull
			{
				get { return base.GetSystemString("ReceiverAddress") == null; }
			}
			
			public virtual System.String ReceiverAddress
			{
				get 
				{ 
					return base.GetSystemString("ReceiverAddress") ?? string.Empty;
				}
				
				set
				{
					// Same truncation as the other text setters; with no metadata entry the full
					// string is stored.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ReceiverAddress");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ReceiverAddress", value))
						OnPropertyChanged("ReceiverAddress");
				}
			}
			
			public virtual System.String ReceiverAddress2OrDefaultValue(System.String defaultValue)
			{
				// Null-only fallback for ReceiverAddress2, as for SenderAddress2.
				return (this.ReceiverAddress2IsNull) ? defaultValue : this.ReceiverAddress2;
			}
			
									
			public virtual System.Boolean ReceiverAddress2IsNull
			{
				get { return base.GetSystemString("ReceiverAddress2") == null; }
			}
			
			public virtual System.String ReceiverAddress2
			{
				get 
				{ 
					return base.GetSystemString("ReceiverAddress2") ?? string.Empty;
				}
				
				set
				{
					// Example: with a limit of 5, "ABCDEFG" is stored as "ABCDE".
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ReceiverAddress2");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ReceiverAddress2", value))
						OnPropertyChanged("ReceiverAddress2");
				}
			}
			
			/// <summary>
			/// Nullable Int64 stored unchanged; null is allowed.
			/// </summary>
			public virtual System.Int64? ReceiverIdSuburb
			{
				get 
				{ 
					return base.GetSystemInt64("ReceiverIdSuburb");
				}
				
				set
				{
					if(base.SetSystemInt64("ReceiverIdSuburb", value))
						OnPropertyChanged("ReceiverIdSuburb");
				}
			}
			
			public virtual System.String SenderReferenceOrDefaultValue(System.String defaultValue)
			{
				// defaultValue replaces a null SenderReference only.
				return (this.SenderReferenceIsNull) ? defaultValue : this.SenderReference;
			}
			
									
			public virtual System.Boolean SenderReferenceIsNull
			{
				get { return base.GetSystemString("SenderReference") == null; }
			}
			
			public virtual System.String SenderReference
			{
				get 
				{ 
					return base.GetSystemString("SenderReference") ?? string.Empty;
				}
				
				set
				{
					// Uses the same metadata lookup and positive-limit check as the other text
					// setters.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("SenderReference");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("SenderReference", value))
						OnPropertyChanged("SenderReference");
				}
			}
			
			public virtual System.String ReceiverReferenceOrDefaultValue(System.String defaultValue)
			{
				// defaultValue replaces a null ReceiverReference only.
				return (this.ReceiverReferenceIsNull) ? defaultValue : this.ReceiverReference;
			}
			
									
			public virtual System.Boolean ReceiverReferenceIsNull
			{
				get { return base.GetSystemString("ReceiverReference") == null; }
			}
			
			public virtual System.String ReceiverReference
			{
				get 
				{ 
					return base.GetSystemString("ReceiverReference") ?? string.Empty;
				}
				
				set
				{
					// Cut to the ReceiverReference column limit when that limit is positive.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ReceiverReference");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ReceiverReference", value))
						OnPropertyChanged("ReceiverReference");
				}
			}
			
			public virtual System.String SpecialInstructionsOrDefaultValue(System.String defaultValue)
			{
				// defaultValue replaces a null SpecialInstructions value only.
				return (this.SpecialInstructionsIsNull) ? defaultValue : this.SpecialInstructions;
			}
			
									
			public virtual System.Boolean SpecialInstructionsIsNull
			{
				get { return base.GetSystemString("SpecialInstructions") == null; }
			}
			
			public virtual System.String SpecialInstructions
			{
				get 
				{ 
					return base.GetSystemString("SpecialInstructions") ?? string.Empty;
				}
				
				set
				{
					// A long text is silently shortened to the column limit; no error is raised
					// when characters are dropped.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("SpecialInstructions");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("SpecialInstructions", value))
						OnPropertyChanged("SpecialInstructions");
				}
			}
			
			public virtual System.String ConsignmentNumber
			{
				get 
				{ 
					// Null reads as an empty string, so this getter alone cannot tell an unset
					// ConsignmentNumber from an empty one.
					return base.GetSystemString("ConsignmentNumber") ?? string.Empty;
				}
				
				set
				{
					// Same truncation rule as the other text setters.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentNumber");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ConsignmentNumber", value))
						OnPropertyChanged("ConsignmentNumber");
				}
			}
			
			public virtual System.String ConsignmentCrcOrDefaultValue(System.String defaultValue)
			{
				// Returns defaultValue only when ConsignmentCrc is null.
				return (this.ConsignmentCrcIsNull) ? defaultValue : this.ConsignmentCrc;
			}
			
									
			public virtual System.Boolean ConsignmentCrcIsNull
			{
				get { return base.GetSystemString("ConsignmentCrc") == null; }
			}
			
			public virtual System.String ConsignmentCrc
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentCrc") ?? string.Empty;
				}
				
				set
				{
					// The value is cut to the limit by character count, so a longer string keeps
					// only its leading characters.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentCrc");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ConsignmentCrc", value))
						OnPropertyChanged("ConsignmentCrc");
				}
			}
			
			public virtual System.String ConsignmentStatusOrDefaultValue(System.String defaultValue)
			{
				// Returns defaultValue only when ConsignmentStatus is null; an empty status is
				// returned as "".
				return (this.ConsignmentStatusIsNull) ? defaultValue : this.ConsignmentStatus;
			}
			
									
			public virtual System.Boolean ConsignmentStatusIsNull
			{
				get { return base.GetSystemString("ConsignmentStatus") == null; }
			}
			
			public virtual System.String ConsignmentStatus
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentStatus") ?? string.Empty;
				}
				
				set
				{
					// Same positive-limit truncation as the other text setters.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentStatus");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ConsignmentStatus", value))
						OnPropertyChanged("ConsignmentStatus");
				}
			}
			
			public virtual System.String ConsignmentHighLevelCrcOrDefaultValue(System.String defaultValue)
			{
				// Null-only fallback for ConsignmentHighLevelCrc.
				return (this.ConsignmentHighLevelCrcIsNull) ? defaultValue : this.ConsignmentHighLevelCrc;
			}
			
									
			public virtual System.Boolean ConsignmentHighLevelCrcIsNull
			{
				get { return base.GetSystemString("ConsignmentHighLevelCrc") == null; }
			}
			
			public virtual System.String ConsignmentHighLevelCrc
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentHighLevelCrc") ?? string.Empty;
				}
				
				set
				{
					// Cut to the ConsignmentHighLevelCrc column limit before storing.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentHighLevelCrc");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ConsignmentHighLevelCrc", value))
						OnPropertyChanged("ConsignmentHighLevelCrc");
				}
			}
			
			public virtual System.String ConsignmentSubStatusOrDefaultValue(System.String defaultValue)
			{
				// Null-only fallback for ConsignmentSubStatus.
				return (this.ConsignmentSubStatusIsNull) ? defaultValue : this.ConsignmentSubStatus;
			}
			
									
			public virtual System.Boolean ConsignmentSubStatusIsNull
			{
				get { return base.GetSystemString("ConsignmentSubStatus") == null; }
			}
			
			public virtual System.String ConsignmentSubStatus
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentSubStatus") ?? string.Empty;
				}
				
				set
				{
					// Same truncation rule; a null assignment is stored as null.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentSubStatus");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ConsignmentSubStatus", value))
						OnPropertyChanged("ConsignmentSubStatus");
				}
			}
			
			public virtual System.String ConsignmentRemoteUniqueIdOrDefaultValue(System.String defaultValue)
			{
				// Null-only fallback for ConsignmentRemoteUniqueId.
				return (this.ConsignmentRemoteUniqueIdIsNull) ? defaultValue : this.ConsignmentRemoteUniqueId;
			}
			
									
			public virtual System.Boolean ConsignmentRemoteUniqueIdIsNull
			{
				get { return base.GetSystemString("ConsignmentRemoteUniqueId") == null; }
			}
			
			public virtual System.String ConsignmentRemoteUniqueId
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentRemoteUniqueId") ?? string.Empty;
				}
				
				set
				{
					// Trimmed to the column limit, so an over-long value is stored as a prefix of
					// what was assigned.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentRemoteUniqueId");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ConsignmentRemoteUniqueId", value))
						OnPropertyChanged("ConsignmentRemoteUniqueId");
				}
			}
			
			public virtual System.String CustomerNameOrDefaultValue(System.String defaultValue)
			{
				// Null-only fallback for CustomerName.
				return (this.CustomerNameIsNull) ? defaultValue : this.CustomerName;
			}
			
									
			public virtual System.Boolean CustomerNameIsNull
			{
				get { return base.GetSystemString("CustomerName") == null; }
			}
			
			public virtual System.String CustomerName
			{
				get 
				{ 
					return base.GetSystemString("CustomerName") ?? string.Empty;
				}
				
				set
				{
					// Same metadata-driven truncation as the other text setters.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("CustomerName");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("CustomerName", value))
						OnPropertyChanged("CustomerName");
				}
			}
			
			/// <summary>
			/// Nullable Int32, read and written through the Int32 accessors rather than the Int64
			/// ones used for most numeric columns.
			/// </summary>
			public virtual System.Int32? ConsignmentServiceStatus
			{
				get 
				{ 
					return base.GetSystemInt32("ConsignmentServiceStatus");
				}
				
				set
				{
					if(base.SetSystemInt32("ConsignmentServiceStatus", value))
						OnPropertyChanged("ConsignmentServiceStatus");
				}
			}
			
			/// <summary>
			/// Nullable Int64 passed through unchanged.
			/// </summary>
			public virtual System.Int64? HeadportFromIdZone
			{
				get 
				{ 
					return base.GetSystemInt64("HeadportFromIdZone");
				}
				
				set
				{
					if(base.SetSystemInt64("HeadportFromIdZone", value))
						OnPropertyChanged("HeadportFromIdZone");
				}
			}
			
			/// <summary>
			/// Nullable Int64 passed through unchanged; nothing here ties it to HeadportFromIdZone.
			/// </summary>
			public virtual System.Int64? HeadportToIdZone
			{
				get 
				{ 
					return base.GetSystemInt64("HeadportToIdZone");
				}
				
				set
				{
					if(base.SetSystemInt64("HeadportToIdZone", value))
						OnPropertyChanged("HeadportToIdZone");
				}
			}
			
			/// <summary>
			/// Three-state flag: null, true or false are each stored as given.
			/// </summary>
			public virtual System.Boolean? IsPickupRequest
			{
				get 
				{ 
					return base.GetSystemBoolean("IsPickupRequest");
				}
				
				set
				{
					if(base.SetSystemBoolean("IsPickupRequest", value))
						OnPropertyChanged("IsPickupRequest");
				}
			}
			
			/// <summary>
			/// Changing this value also resets a cached related object, as IdClient does.
			/// </summary>
			public virtual System.Int64? ConsignmentCreatedIdUser
			{
				get 
				{ 
					return base.GetSystemInt64("ConsignmentCreatedIdUser");
				}
				
				set
				{
					if(base.SetSystemInt64("ConsignmentCreatedIdUser", value))
					{
						// Clears the cached _UpToUserByConsignmentCreatedIdUser, then notifies for
						// UpToUserByConsignmentCreatedIdUser before ConsignmentCreatedIdUser. This
						// happens only when SetSystemInt64 returns true.
						this._UpToUserByConsignmentCreatedIdUser = null;
						this.OnPropertyChanged("UpToUserByConsignmentCreatedIdUser");
						OnPropertyChanged("ConsignmentCreatedIdUser");
					}
				}
			}
			
			/// <summary>
			/// Nullable Int64 passed through unchanged.
			/// </summary>
			public virtual System.Int64? SenderIdAddressPoint
			{
				get 
				{ 
					return base.GetSystemInt64("SenderIdAddressPoint");
				}
				
				set
				{
					if(base.SetSystemInt64("SenderIdAddressPoint", value))
						OnPropertyChanged("SenderIdAddressPoint");
				}
			}
			
			/// <summary>
			/// Nullable Int64 passed through unchanged.
			/// </summary>
			public virtual System.Int64? ReceiverIdAddressPoint
			{
				get 
				{ 
					return base.GetSystemInt64("ReceiverIdAddressPoint");
				}
				
				set
				{
					if(base.SetSystemInt64("ReceiverIdAddressPoint", value))
						OnPropertyChanged("ReceiverIdAddressPoint");
				}
			}
			
			/// <summary>
			/// Nullable date with the same floor mapping as ConsignExpectedDeliveryDate.
			/// </summary>
			public virtual System.DateTime? ConsignmentBookingDateTime
			{
				get 
				{ 
					System.DateTime? data = base.GetSystemDateTime("ConsignmentBookingDateTime");
					if (data != null)
						if ((DateTime)data == SqlDateTime.MinValue.Value)
							data = DateTime.MinValue;
					return data;
				}
				
				set
				{	
					// Non-null values earlier than SqlDateTime.MinValue are raised to it; null is
					// stored as null.
					if (value.HasValue)
						if ((DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
							value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					if(base.SetSystemDateTime("ConsignmentBookingDateTime", value))
						OnPropertyChanged("ConsignmentBookingDateTime");
				}
			}
			
			/// <summary>
			/// Three-state flag stored as given, including null.
			/// </summary>
			public virtual System.Boolean? ConsignmentHasHadShortDel
			{
				get 
				{ 
					return base.GetSystemBoolean("ConsignmentHasHadShortDel");
				}
				
				set
				{
					if(base.SetSystemBoolean("ConsignmentHasHadShortDel", value))
						OnPropertyChanged("ConsignmentHasHadShortDel");
				}
			}
			
			/// <summary>
			/// Three-state flag stored as given, including null.
			/// </summary>
			public virtual System.Boolean? ConsignmentHasHadCardLeft
			{
				get 
				{ 
					return base.GetSystemBoolean("ConsignmentHasHadCardLeft");
				}
				
				set
				{
					if(base.SetSystemBoolean("ConsignmentHasHadCardLeft", value))
						OnPropertyChanged("ConsignmentHasHadCardLeft");
				}
			}
			
			/// <summary>
			/// Nullable Int64 passed through unchanged.
			/// </summary>
			public virtual System.Int64? ConsignmentIdImportRule
			{
				get 
				{ 
					return base.GetSystemInt64("ConsignmentIdImportRule");
				}
				
				set
				{
					if(base.SetSystemInt64("ConsignmentIdImportRule", value))
						OnPropertyChanged("ConsignmentIdImportRule");
				}
			}
			
			/// <summary>
			/// Nullable date; a stored SqlDateTime.MinValue reads back as DateTime.MinValue.
			/// </summary>
			public virtual System.DateTime? ConsignmentLastMainStatusChange
			{
				get 
				{ 
					System.DateTime? data = base.GetSystemDateTime("ConsignmentLastMainStatusChange");
					if (data != null)
						if ((DateTime)data == SqlDateTime.MinValue.Value)
							data = DateTime.MinValue;
					return data;
				}
				
				set
				{	
					// Same clamp as the other nullable date setters.
					if (value.HasValue)
						if ((DateTime)value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
							value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					if(base.SetSystemDateTime("ConsignmentLastMainStatusChange", value))
						OnPropertyChanged("ConsignmentLastMainStatusChange");
				}
			}
			
			public virtual System.String ConsignmentImportForceAssignmentOrDefaultValue(System.String defaultValue)
			{
				// Null-only fallback for ConsignmentImportForceAssignment.
				return (this.ConsignmentImportForceAssignmentIsNull) ? defaultValue : this.ConsignmentImportForceAssignment;
			}
			
									
			public virtual System.Boolean ConsignmentImportForceAssignmentIsNull
			{
				get { return base.GetSystemString("ConsignmentImportForceAssignment") == null; }
			}
			
			public virtual System.String ConsignmentImportForceAssignment
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentImportForceAssignment") ?? string.Empty;
				}
				
				set
				{
					// Same truncation rule as the other text setters.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentImportForceAssignment");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ConsignmentImportForceAssignment", value))
						OnPropertyChanged("ConsignmentImportForceAssignment");
				}
			}
			
			public virtual System.String ConsignmentSenderContactOrDefaultValue(System.String defaultValue)
			{
				// Null-only fallback for ConsignmentSenderContact.
				return (this.ConsignmentSenderContactIsNull) ? defaultValue : this.ConsignmentSenderContact;
			}
			
									
			public virtual System.Boolean ConsignmentSenderContactIsNull
			{
				get { return base.GetSystemString("ConsignmentSenderContact") == null; }
			}
			
			public virtual System.String ConsignmentSenderContact
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentSenderContact") ?? string.Empty;
				}
				
				set
				{
					// Cut to the column limit only when the limit is positive.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentSenderContact");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ConsignmentSenderContact", value))
						OnPropertyChanged("ConsignmentSenderContact");
				}
			}
			
			public virtual System.String ConsignmentSenderPhoneOrDefaultValue(System.String defaultValue)
			{
				// Null-only fallback for ConsignmentSenderPhone.
				return (this.ConsignmentSenderPhoneIsNull) ? defaultValue : this.ConsignmentSenderPhone;
			}
			
									
			public virtual System.Boolean ConsignmentSenderPhoneIsNull
			{
				get { return base.GetSystemString("ConsignmentSenderPhone") == null; }
			}
			
			public virtual System.String ConsignmentSenderPhone
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentSenderPhone") ?? string.Empty;
				}
				
				set
				{
					// Example: with a limit of 3, "12345" is stored as "123".
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentSenderPhone");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ConsignmentSenderPhone", value))
						OnPropertyChanged("ConsignmentSenderPhone");
				}
			}
			
			public virtual System.String ConsignmentReceiverContactOrDefaultValue(System.String defaultValue)
			{
				// Null-only fallback for ConsignmentReceiverContact.
				return (this.ConsignmentReceiverContactIsNull) ? defaultValue : this.ConsignmentReceiverContact;
			}
			
									
			public virtual System.Boolean ConsignmentReceiverContactIsNull
			{
				get { return base.GetSystemString("ConsignmentReceiverContact") == null; }
			}
			
			public virtual System.String ConsignmentReceiverContact
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentReceiverContact") ?? string.Empty;
				}
				
				set
				{
					// Same metadata-driven truncation as the other text setters.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentReceiverContact");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					if(base.SetSystemString("ConsignmentReceiverContact", value))
						OnPropertyChanged("ConsignmentReceiverContact");
				}
			}
			
			public virtual System.String ConsignmentReceiverPhoneOrDefaultValue(System.String defaultValue)
			{
				// Null-only fallback for ConsignmentReceiverPhone.
				return (this.ConsignmentReceiverPhoneIsNull) ? defaultValue : this.ConsignmentReceiverPhone;
			}
			
									
			public virtual System.Boolean ConsignmentReceiverPhoneIsNull
			{
				get { return base.GetSystemString("ConsignmentReceiverPhone") == null; }
			}
			
			public virtual System.String ConsignmentReceiverPhone
			{
				get 
				{ 
					return base.GetSystemString("ConsignmentReceiverPhone") ?? string.Empty;
				}
				
				set
				{
					// Same truncation as ConsignmentSenderPhone, against this column's own limit.
					esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("ConsignmentReceiverPhone");
					if (meta != null)
					{
						int max = (int)meta.CharacterMaxLength;
						if (value != null && value.Length > max)
						{
							if (max > 0) 
								value = value.Substring(0, max);
						}
					}
					// Raises ConsignmentReceiverPhone only when SetSystemString returns true.
					if(base.SetSystemString("ConsignmentReceiverPhone", value))
						OnPropertyChanged("ConsignmentReceiverPhone");
				}
			}
			
		#endregion
	}
}
