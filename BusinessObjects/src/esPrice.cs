/*
 * Defines the abstract base entity for rows of the Price table on EntitySpaces: typed properties
 * read and write columns through esEntity, the nested esStrings view converts every column to and
 * from text, and SetProperty routes a name and an untyped value to one of those two paths. A
 * connection name is resolved from SessionData when the entity is built and again whenever
 * ForceDataBaseGroup is called. The lazily created PriceQuery copies that name only once, when it
 * is first made, so the group must be forced before Query is first read. Loading runs either a
 * dynamic PriceQuery or a stored procedure. Query loads report their timing to
 * Price.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for Price rows. Each column property stores its value under a PriceMetadata
	/// column name and raises OnPropertyChanged under the matching property name, and only when the
	/// base setter reports that the stored value changed. A setter that writes the same value again
	/// therefore raises no notification.
	/// </summary>
	[Serializable]
	abstract public class esPrice : esEntity
	{

		/// <summary>
		/// Cached query behind the Query property. It stays null until Query is first read or
		/// Load(PriceQuery) is called. Load replaces it with the query passed in, so later reads of
		/// Query return that caller's query, not a fresh one.
		/// </summary>
		private PriceQuery query;	
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName when the connection name is
		/// resolved. Nothing initialises it, so it is 0 until ForceDataBaseGroup sets it.
		/// LoadByPrimaryKeyDynamic forwards it to the query it builds, so a forced group carries
		/// over to primary-key loads.
		/// </summary>
		internal int forceDatabaseGroup;		
	

		/// <summary>
		/// Resolves the connection name while the object is being built. forceDatabaseGroup still
		/// holds its default 0 at this point, so a constructed entity always starts on group 0's
		/// connection.
		/// </summary>
		public esPrice()
		{
			// The "Price" and "Constructor" strings go to GetSqlConnName next to the group,
			// together with the SessionData.SQL1 selector.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Price", "Constructor");			
		}
		

		/// <summary>
		/// Moves the entity to another database group's connection name. Call it before Query is
		/// first read: a query that already exists keeps the name it copied when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is stored first because the next line reads it, and
			// LoadByPrimaryKeyDynamic reads it later.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Same lookup as the constructor but with the new group. The caller label differs so
			// the two call sites can be told apart.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Price", "ForceDataBaseGroup");
		}


		
		
	
		//==============================================
		/// <summary>
		/// Maps to Price.IdPrice
		/// </summary>
		virtual public System.Int64 IdPrice
		{
			// Reads the Int64 column and unwraps it with .Value. The column must hold a value: if
			// the base getter returns null, Nullable.Value throws InvalidOperationException. Every
			// non-nullable property in this class follows the same rule.
			get
			{
				return base.GetSystemInt64(PriceMetadata.ColumnNames.IdPrice).Value;
			}
			
			set
			{
				// SetSystemInt64 returns true only when the stored value changed, so assigning the
				// current id again raises no notification.
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.IdPrice, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.IdPrice);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceType
		/// </summary>
		virtual public System.Int32 PriceType
		{
			// PriceType is non-nullable, so reading it before a value is loaded or set throws from
			// .Value, as with IdPrice.
			get
			{
				return base.GetSystemInt32(PriceMetadata.ColumnNames.PriceType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(PriceMetadata.ColumnNames.PriceType, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceType);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceCreatedDate
		/// </summary>
		virtual public System.DateTime PriceCreatedDate
		{
			get
			{
				// The stored value is unwrapped first and then mapped back. A null column throws
				// here, as in the other non-nullable getters.
				System.DateTime data = base.GetSystemDateTime(PriceMetadata.ColumnNames.PriceCreatedDate).Value;
				// SqlDateTime.MinValue is 1753-01-01, the floor the setter clamps to. The getter
				// reports that floor as DateTime.MinValue, so callers see the .NET minimum rather
				// than the SQL one.
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				    data = System.DateTime.MinValue;
				return data;
			}

			set
			{
				System.DateTime dt = value;
				// Dates before the SQL floor are raised to it. Example: setting 0001-01-01 stores
				// 1753-01-01, and the getter then returns DateTime.MinValue again, so
				// DateTime.MinValue survives a round trip.
				if(dt < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					dt = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					// value is overwritten as well as dt because the call below stores value, not
					// dt.
					value = dt;
				}
				if(base.SetSystemDateTime(PriceMetadata.ColumnNames.PriceCreatedDate, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceCreatedDate);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceCreatedByIdUser
		/// </summary>
		virtual public System.Int64? PriceCreatedByIdUser
		{
			get
			{
				// Nullable column: the base result is returned as is, so an unset or NULL column
				// reads as null instead of throwing.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.PriceCreatedByIdUser);
			}
			
			set
			{
				// null is a valid argument and clears the column. A notification follows only when
				// the base setter reports a change.
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.PriceCreatedByIdUser, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceCreatedByIdUser);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceStatus
		/// </summary>
		virtual public System.Int32 PriceStatus
		{
			get
			{
				// Non-nullable Int32. A null column throws from .Value when read.
				return base.GetSystemInt32(PriceMetadata.ColumnNames.PriceStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(PriceMetadata.ColumnNames.PriceStatus, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceStatus);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceForeignID
		/// </summary>
		virtual public System.Int64? PriceForeignID
		{
			get
			{
				return base.GetSystemInt64(PriceMetadata.ColumnNames.PriceForeignID);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.PriceForeignID, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceForeignID);
			}
		}		
	
		/// <summary>
		/// Maps to Price.CustomerAgentIdClient
		/// </summary>
		virtual public System.Int64? CustomerAgentIdClient
		{
			get
			{
				return base.GetSystemInt64(PriceMetadata.ColumnNames.CustomerAgentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.CustomerAgentIdClient, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.CustomerAgentIdClient);
			}
		}		
	
		/// <summary>
		/// Maps to Price.CustomerAgentLimit
		/// </summary>
		virtual public System.Int32 CustomerAgentLimit
		{
			get
			{
				// Same non-null rule. The value is stored as given, with no range check in this
				// class.
				return base.GetSystemInt32(PriceMetadata.ColumnNames.CustomerAgentLimit).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(PriceMetadata.ColumnNames.CustomerAgentLimit, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.CustomerAgentLimit);
			}
		}		
	
		/// <summary>
		/// Maps to Price.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Nullable Int64. Null passes straight through in both directions.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.IdClient);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceLevyTotal
		/// </summary>
		virtual public System.Decimal PriceLevyTotal
		{
			get
			{
				// Non-nullable decimal. The column must be populated before it is read.
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceLevyTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceLevyTotal, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceLevyTotal);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceTaxTotal
		/// </summary>
		virtual public System.Decimal PriceTaxTotal
		{
			get
			{
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceTaxTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceTaxTotal, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceTaxTotal);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceBaseTotal
		/// </summary>
		virtual public System.Decimal PriceBaseTotal
		{
			get
			{
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceBaseTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceBaseTotal, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceBaseTotal);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceAdditionalServiceTotal
		/// </summary>
		virtual public System.Decimal PriceAdditionalServiceTotal
		{
			get
			{
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceAdditionalServiceTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceAdditionalServiceTotal, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceAdditionalServiceTotal);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceGrandTotal
		/// </summary>
		virtual public System.Decimal PriceGrandTotal
		{
			get
			{
				// Stored as its own column. Nothing in this class derives it from the levy, tax,
				// base or additional-service totals, so each total has to be set separately.
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceGrandTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceGrandTotal, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceGrandTotal);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceDataTable
		/// </summary>
		virtual public System.Int32 PriceDataTable
		{
			get
			{
				// Plain Int32 column with the same non-null read rule as the other non-nullable
				// properties.
				return base.GetSystemInt32(PriceMetadata.ColumnNames.PriceDataTable).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(PriceMetadata.ColumnNames.PriceDataTable, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceDataTable);
			}
		}		
		
		/// <summary>
		/// Returns PriceRateNotes, or defaultValue when the column is null.
		/// </summary>
		virtual public System.String PriceRateNotesOrDefaultValue(System.String defaultValue)
		{
			// Tests the raw column rather than PriceRateNotes, because the property turns null
			// into an empty string and could not tell the two apart. Example: stored NULL with
			// default "n/a" returns "n/a"; a stored "" returns "".
			if(base.GetSystemString(PriceMetadata.ColumnNames.PriceRateNotes) == null)
				return defaultValue;
			return this.PriceRateNotes;
		}

		/// <summary>
		/// True when Price.PriceRateNotes is null.
		/// </summary>
		virtual public System.Boolean PriceRateNotesIsNull
		{
			get
			{
				// True only for a NULL column. An empty string stored in the column reports false.
				return base.GetSystemString(PriceMetadata.ColumnNames.PriceRateNotes) == null;
			}
		}

		/// <summary>
		/// Maps to Price.PriceRateNotes
		/// </summary>
		virtual public System.String PriceRateNotes
		{
			get
			{
				System.String data = base.GetSystemString(PriceMetadata.ColumnNames.PriceRateNotes);
				// NULL is reported as String.Empty, so callers never receive null from this
				// property.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// The length limit comes from the column metadata found by property name. If no
				// metadata is found, the value is stored untruncated.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(PriceMetadata.PropertyNames.PriceRateNotes);
				if(col != null)
				{
					// Example: if the metadata reports 50 and a 60-character note is assigned,
					// only the first 50 characters are kept.
					int maxLength = (int)col.CharacterMaxLength;
					// A reported length of 0 or less skips truncation. A null value also passes
					// through untouched, so the column is cleared.
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				// The notification is raised for the truncated value that was actually stored, not
				// the text passed in.
				if(base.SetSystemString(PriceMetadata.ColumnNames.PriceRateNotes, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceRateNotes);
			}
		}		
		
		/// <summary>
		/// Maps to Price.IdInvoice
		/// </summary>
		virtual public System.Int64? IdInvoice
		{
			get
			{
				// Nullable invoice reference. Null means no value is stored.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.IdInvoice);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.IdInvoice, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.IdInvoice);
			}
		}		
	
		/// <summary>
		/// Maps to Price.InvoiceProcessType
		/// </summary>
		virtual public System.Int32? InvoiceProcessType
		{
			get
			{
				// Nullable Int32, so null is a valid state on read and write.
				return base.GetSystemInt32(PriceMetadata.ColumnNames.InvoiceProcessType);
			}
			
			set
			{
				if(base.SetSystemInt32(PriceMetadata.ColumnNames.InvoiceProcessType, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.InvoiceProcessType);
			}
		}		
	
		/// <summary>
		/// Maps to Price.InvoiceProcessTypeSetFrom
		/// </summary>
		virtual public System.Int32? InvoiceProcessTypeSetFrom
		{
			get
			{
				// Same nullable Int32 pattern as InvoiceProcessType. The column is read and
				// written independently of it.
				return base.GetSystemInt32(PriceMetadata.ColumnNames.InvoiceProcessTypeSetFrom);
			}
			
			set
			{
				if(base.SetSystemInt32(PriceMetadata.ColumnNames.InvoiceProcessTypeSetFrom, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.InvoiceProcessTypeSetFrom);
			}
		}		
	
		/// <summary>
		/// Maps to Price.IdClientCard
		/// </summary>
		virtual public System.Int64? IdClientCard
		{
			get
			{
				// Nullable Int64 with the same null pass-through as the other nullable columns.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.IdClientCard);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.IdClientCard, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.IdClientCard);
			}
		}		
	
		/// <summary>
		/// Maps to Price.IdInvoiceGroupRule
		/// </summary>
		virtual public System.Int64? IdInvoiceGroupRule
		{
			get
			{
				// Nullable Int64. No link to other columns is enforced here.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.IdInvoiceGroupRule);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.IdInvoiceGroupRule, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.IdInvoiceGroupRule);
			}
		}		
		
		/// <summary>
		/// Returns PriceUserNotes, or defaultValue when the column is null.
		/// </summary>
		virtual public System.String PriceUserNotesOrDefaultValue(System.String defaultValue)
		{
			// Returns the caller's default only for a NULL column. An empty stored string is
			// returned as is.
			if(base.GetSystemString(PriceMetadata.ColumnNames.PriceUserNotes) == null)
				return defaultValue;
			return this.PriceUserNotes;
		}

		/// <summary>
		/// True when Price.PriceUserNotes is null.
		/// </summary>
		virtual public System.Boolean PriceUserNotesIsNull
		{
			get
			{
				// Reads the raw value so that NULL and an empty string are told apart.
				return base.GetSystemString(PriceMetadata.ColumnNames.PriceUserNotes) == null;
			}
		}

		/// <summary>
		/// Maps to Price.PriceUserNotes
		/// </summary>
		virtual public System.String PriceUserNotes
		{
			get
			{
				System.String data = base.GetSystemString(PriceMetadata.ColumnNames.PriceUserNotes);
				// Maps NULL to an empty string, like the other string columns.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Truncation follows the metadata length, as for PriceRateNotes. Without metadata
				// the text is stored whole.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(PriceMetadata.PropertyNames.PriceUserNotes);
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				// The notification fires only if the truncated text differs from what was stored
				// before.
				if(base.SetSystemString(PriceMetadata.ColumnNames.PriceUserNotes, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceUserNotes);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceInvoiceCheckRequired
		/// </summary>
		virtual public System.Boolean? PriceInvoiceCheckRequired
		{
			get
			{
				// Nullable Boolean, so the column has three states: true, false and null.
				return base.GetSystemBoolean(PriceMetadata.ColumnNames.PriceInvoiceCheckRequired);
			}
			
			set
			{
				if(base.SetSystemBoolean(PriceMetadata.ColumnNames.PriceInvoiceCheckRequired, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceInvoiceCheckRequired);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceReviewRequired
		/// </summary>
		virtual public System.Boolean? PriceReviewRequired
		{
			get
			{
				// Three-state flag. Null is kept distinct from false.
				return base.GetSystemBoolean(PriceMetadata.ColumnNames.PriceReviewRequired);
			}
			
			set
			{
				if(base.SetSystemBoolean(PriceMetadata.ColumnNames.PriceReviewRequired, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceReviewRequired);
			}
		}		
		
		/// <summary>
		/// Returns PriceReviewRequiredSystemComment, or defaultValue when the column is null.
		/// </summary>
		virtual public System.String PriceReviewRequiredSystemCommentOrDefaultValue(System.String defaultValue)
		{
			// The default is used only when the column is NULL.
			if(base.GetSystemString(PriceMetadata.ColumnNames.PriceReviewRequiredSystemComment) == null)
				return defaultValue;
			return this.PriceReviewRequiredSystemComment;
		}

		/// <summary>
		/// True when Price.PriceReviewRequiredSystemComment is null.
		/// </summary>
		virtual public System.Boolean PriceReviewRequiredSystemCommentIsNull
		{
			get
			{
				// True only when the raw column is NULL.
				return base.GetSystemString(PriceMetadata.ColumnNames.PriceReviewRequiredSystemComment) == null;
			}
		}

		/// <summary>
		/// Maps to Price.PriceReviewRequiredSystemComment
		/// </summary>
		virtual public System.String PriceReviewRequiredSystemComment
		{
			get
			{
				System.String data = base.GetSystemString(PriceMetadata.ColumnNames.PriceReviewRequiredSystemComment);
				// NULL reads as an empty string.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// The same metadata-driven truncation as the other string columns.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(PriceMetadata.PropertyNames.PriceReviewRequiredSystemComment);
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(PriceMetadata.ColumnNames.PriceReviewRequiredSystemComment, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceReviewRequiredSystemComment);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceReviewRequiredCompletedIdUser
		/// </summary>
		virtual public System.Int64? PriceReviewRequiredCompletedIdUser
		{
			get
			{
				// Nullable user id. Null clears it.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.PriceReviewRequiredCompletedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.PriceReviewRequiredCompletedIdUser, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceReviewRequiredCompletedIdUser);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceIsLocked
		/// </summary>
		virtual public System.Boolean? PriceIsLocked
		{
			get
			{
				// Stored flag only. No setter in this class consults it, so other columns stay
				// writable whatever its value.
				return base.GetSystemBoolean(PriceMetadata.ColumnNames.PriceIsLocked);
			}
			
			set
			{
				if(base.SetSystemBoolean(PriceMetadata.ColumnNames.PriceIsLocked, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceIsLocked);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceRatingFromIdZone
		/// </summary>
		virtual public System.Int64? PriceRatingFromIdZone
		{
			get
			{
				// Nullable Int64 zone reference.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.PriceRatingFromIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.PriceRatingFromIdZone, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceRatingFromIdZone);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceRatingToIdZone
		/// </summary>
		virtual public System.Int64? PriceRatingToIdZone
		{
			get
			{
				// Nullable Int64. Nothing here checks it against PriceRatingFromIdZone.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.PriceRatingToIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.PriceRatingToIdZone, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceRatingToIdZone);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceCubicWeightUsed
		/// </summary>
		virtual public System.Decimal? PriceCubicWeightUsed
		{
			get
			{
				// Nullable decimal. Null is returned directly rather than as zero.
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceCubicWeightUsed);
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceCubicWeightUsed, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceCubicWeightUsed);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceIgnoreCubicConversion
		/// </summary>
		virtual public System.Boolean? PriceIgnoreCubicConversion
		{
			get
			{
				// Three-state nullable flag.
				return base.GetSystemBoolean(PriceMetadata.ColumnNames.PriceIgnoreCubicConversion);
			}
			
			set
			{
				if(base.SetSystemBoolean(PriceMetadata.ColumnNames.PriceIgnoreCubicConversion, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceIgnoreCubicConversion);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceHoldOffInvoice
		/// </summary>
		virtual public System.Boolean? PriceHoldOffInvoice
		{
			get
			{
				// Nullable flag, stored as given.
				return base.GetSystemBoolean(PriceMetadata.ColumnNames.PriceHoldOffInvoice);
			}
			
			set
			{
				if(base.SetSystemBoolean(PriceMetadata.ColumnNames.PriceHoldOffInvoice, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceHoldOffInvoice);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceBaseTotalImported
		/// </summary>
		virtual public System.Decimal? PriceBaseTotalImported
		{
			get
			{
				// The imported totals are separate nullable columns. Unlike PriceBaseTotal they
				// read as null instead of throwing when empty.
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceBaseTotalImported);
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceBaseTotalImported, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceBaseTotalImported);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceAdditionalServiceTotalImported
		/// </summary>
		virtual public System.Decimal? PriceAdditionalServiceTotalImported
		{
			get
			{
				// Nullable decimal kept apart from PriceAdditionalServiceTotal. Neither is copied
				// into the other here.
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceAdditionalServiceTotalImported);
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceAdditionalServiceTotalImported, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceAdditionalServiceTotalImported);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceLevyTotalImported
		/// </summary>
		virtual public System.Decimal? PriceLevyTotalImported
		{
			get
			{
				// Nullable decimal imported counterpart of PriceLevyTotal.
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceLevyTotalImported);
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceLevyTotalImported, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceLevyTotalImported);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceTaxTotalImported
		/// </summary>
		virtual public System.Decimal? PriceTaxTotalImported
		{
			get
			{
				// Nullable decimal imported counterpart of PriceTaxTotal.
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceTaxTotalImported);
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceTaxTotalImported, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceTaxTotalImported);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceGrandTotalImported
		/// </summary>
		virtual public System.Decimal? PriceGrandTotalImported
		{
			get
			{
				// Nullable decimal imported counterpart of PriceGrandTotal.
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceGrandTotalImported);
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceGrandTotalImported, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceGrandTotalImported);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceImportedResult
		/// </summary>
		virtual public System.Int32? PriceImportedResult
		{
			get
			{
				// Nullable Int32 stored as given.
				return base.GetSystemInt32(PriceMetadata.ColumnNames.PriceImportedResult);
			}
			
			set
			{
				if(base.SetSystemInt32(PriceMetadata.ColumnNames.PriceImportedResult, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportedResult);
			}
		}		
		
		/// <summary>
		/// Returns PriceImportedNotes, or defaultValue when the column is null.
		/// </summary>
		virtual public System.String PriceImportedNotesOrDefaultValue(System.String defaultValue)
		{
			// Uses the default only when the column is NULL, not when it holds an empty string.
			if(base.GetSystemString(PriceMetadata.ColumnNames.PriceImportedNotes) == null)
				return defaultValue;
			return this.PriceImportedNotes;
		}

		/// <summary>
		/// True when Price.PriceImportedNotes is null.
		/// </summary>
		virtual public System.Boolean PriceImportedNotesIsNull
		{
			get
			{
				// Distinguishes NULL from an empty stored string.
				return base.GetSystemString(PriceMetadata.ColumnNames.PriceImportedNotes) == null;
			}
		}

		/// <summary>
		/// Maps to Price.PriceImportedNotes
		/// </summary>
		virtual public System.String PriceImportedNotes
		{
			get
			{
				System.String data = base.GetSystemString(PriceMetadata.ColumnNames.PriceImportedNotes);
				// NULL is reported as an empty string.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// The metadata lookup supplies the truncation limit. A missing entry leaves the
				// text intact.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(PriceMetadata.PropertyNames.PriceImportedNotes);
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(PriceMetadata.ColumnNames.PriceImportedNotes, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportedNotes);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceImportedAckResultCompletedIdUser
		/// </summary>
		virtual public System.Int64? PriceImportedAckResultCompletedIdUser
		{
			get
			{
				// Nullable user id.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.PriceImportedAckResultCompletedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.PriceImportedAckResultCompletedIdUser, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportedAckResultCompletedIdUser);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceImportedAckPriceDiffCompletedIdUser
		/// </summary>
		virtual public System.Int64? PriceImportedAckPriceDiffCompletedIdUser
		{
			get
			{
				// Nullable user id, independent of PriceImportedAckResultCompletedIdUser.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.PriceImportedAckPriceDiffCompletedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.PriceImportedAckPriceDiffCompletedIdUser, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportedAckPriceDiffCompletedIdUser);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceImportAckResultIssue
		/// </summary>
		virtual public System.Boolean? PriceImportAckResultIssue
		{
			get
			{
				// Three-state flag.
				return base.GetSystemBoolean(PriceMetadata.ColumnNames.PriceImportAckResultIssue);
			}
			
			set
			{
				if(base.SetSystemBoolean(PriceMetadata.ColumnNames.PriceImportAckResultIssue, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportAckResultIssue);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceImportAckPriceDiff
		/// </summary>
		virtual public System.Boolean? PriceImportAckPriceDiff
		{
			get
			{
				// Three-state flag.
				return base.GetSystemBoolean(PriceMetadata.ColumnNames.PriceImportAckPriceDiff);
			}
			
			set
			{
				if(base.SetSystemBoolean(PriceMetadata.ColumnNames.PriceImportAckPriceDiff, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportAckPriceDiff);
			}
		}		
		
		/// <summary>
		/// Returns PriceImportAdditionalServiceNote, or defaultValue when the column is null.
		/// </summary>
		virtual public System.String PriceImportAdditionalServiceNoteOrDefaultValue(System.String defaultValue)
		{
			// Default only for NULL.
			if(base.GetSystemString(PriceMetadata.ColumnNames.PriceImportAdditionalServiceNote) == null)
				return defaultValue;
			return this.PriceImportAdditionalServiceNote;
		}

		/// <summary>
		/// True when Price.PriceImportAdditionalServiceNote is null.
		/// </summary>
		virtual public System.Boolean PriceImportAdditionalServiceNoteIsNull
		{
			get
			{
				// Raw NULL test.
				return base.GetSystemString(PriceMetadata.ColumnNames.PriceImportAdditionalServiceNote) == null;
			}
		}

		/// <summary>
		/// Maps to Price.PriceImportAdditionalServiceNote
		/// </summary>
		virtual public System.String PriceImportAdditionalServiceNote
		{
			get
			{
				System.String data = base.GetSystemString(PriceMetadata.ColumnNames.PriceImportAdditionalServiceNote);
				// NULL reads as an empty string.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Truncated to the column length when metadata gives a positive limit.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(PriceMetadata.PropertyNames.PriceImportAdditionalServiceNote);
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(PriceMetadata.ColumnNames.PriceImportAdditionalServiceNote, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportAdditionalServiceNote);
			}
		}		
		
		/// <summary>
		/// Returns PriceImportStaffNotes, or defaultValue when the column is null.
		/// </summary>
		virtual public System.String PriceImportStaffNotesOrDefaultValue(System.String defaultValue)
		{
			// Default only for NULL.
			if(base.GetSystemString(PriceMetadata.ColumnNames.PriceImportStaffNotes) == null)
				return defaultValue;
			return this.PriceImportStaffNotes;
		}

		/// <summary>
		/// True when Price.PriceImportStaffNotes is null.
		/// </summary>
		virtual public System.Boolean PriceImportStaffNotesIsNull
		{
			get
			{
				// Raw NULL test, as for the other string columns.
				return base.GetSystemString(PriceMetadata.ColumnNames.PriceImportStaffNotes) == null;
			}
		}

		/// <summary>
		/// Maps to Price.PriceImportStaffNotes
		/// </summary>
		virtual public System.String PriceImportStaffNotes
		{
			get
			{
				System.String data = base.GetSystemString(PriceMetadata.ColumnNames.PriceImportStaffNotes);
				// NULL reads as an empty string.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Truncation limit comes from the metadata, as above.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(PriceMetadata.PropertyNames.PriceImportStaffNotes);
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(PriceMetadata.ColumnNames.PriceImportStaffNotes, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportStaffNotes);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceIdRateScheduleUsed
		/// </summary>
		virtual public System.Int64? PriceIdRateScheduleUsed
		{
			get
			{
				// Nullable Int64 reference.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.PriceIdRateScheduleUsed);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.PriceIdRateScheduleUsed, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceIdRateScheduleUsed);
			}
		}		
		
		/// <summary>
		/// Returns PriceBiCrc, or defaultValue when the column is null.
		/// </summary>
		virtual public System.String PriceBiCrcOrDefaultValue(System.String defaultValue)
		{
			// Returns the default only for NULL. The stored text is returned unchanged otherwise.
			if(base.GetSystemString(PriceMetadata.ColumnNames.PriceBiCrc) == null)
				return defaultValue;
			return this.PriceBiCrc;
		}

		/// <summary>
		/// True when Price.PriceBiCrc is null.
		/// </summary>
		virtual public System.Boolean PriceBiCrcIsNull
		{
			get
			{
				// Raw NULL test.
				return base.GetSystemString(PriceMetadata.ColumnNames.PriceBiCrc) == null;
			}
		}

		/// <summary>
		/// Maps to Price.PriceBiCrc
		/// </summary>
		virtual public System.String PriceBiCrc
		{
			get
			{
				System.String data = base.GetSystemString(PriceMetadata.ColumnNames.PriceBiCrc);
				// NULL reads as an empty string.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Text longer than the metadata length is cut to that length before it is stored.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(PriceMetadata.PropertyNames.PriceBiCrc);
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(PriceMetadata.ColumnNames.PriceBiCrc, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceBiCrc);
			}
		}		
		
		/// <summary>
		/// Returns InvoiceGroupStr, or defaultValue when the column is null.
		/// </summary>
		virtual public System.String InvoiceGroupStrOrDefaultValue(System.String defaultValue)
		{
			// Default only for a NULL column.
			if(base.GetSystemString(PriceMetadata.ColumnNames.InvoiceGroupStr) == null)
				return defaultValue;
			return this.InvoiceGroupStr;
		}

		/// <summary>
		/// True when Price.InvoiceGroupStr is null.
		/// </summary>
		virtual public System.Boolean InvoiceGroupStrIsNull
		{
			get
			{
				// Raw NULL test.
				return base.GetSystemString(PriceMetadata.ColumnNames.InvoiceGroupStr) == null;
			}
		}

		/// <summary>
		/// Maps to Price.InvoiceGroupStr
		/// </summary>
		virtual public System.String InvoiceGroupStr
		{
			get
			{
				System.String data = base.GetSystemString(PriceMetadata.ColumnNames.InvoiceGroupStr);
				// NULL reads as an empty string.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Same truncation rule as the other string columns.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(PriceMetadata.PropertyNames.InvoiceGroupStr);
				if(col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(PriceMetadata.ColumnNames.InvoiceGroupStr, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.InvoiceGroupStr);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PricePreImportPreTaxTotal
		/// </summary>
		virtual public System.Decimal? PricePreImportPreTaxTotal
		{
			get
			{
				// Nullable decimal.
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PricePreImportPreTaxTotal);
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PricePreImportPreTaxTotal, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PricePreImportPreTaxTotal);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceLastPriceCheck
		/// </summary>
		virtual public System.Int64? PriceLastPriceCheck
		{
			get
			{
				// Nullable Int64 stored as given.
				return base.GetSystemInt64(PriceMetadata.ColumnNames.PriceLastPriceCheck);
			}
			
			set
			{
				if(base.SetSystemInt64(PriceMetadata.ColumnNames.PriceLastPriceCheck, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceLastPriceCheck);
			}
		}		
	
		/// <summary>
		/// Maps to Price.PriceChargedWeight
		/// </summary>
		virtual public System.Decimal? PriceChargedWeight
		{
			get
			{
				// Nullable decimal, the last mapped column. Its string form is handled at the end
				// of esStrings.
				return base.GetSystemDecimal(PriceMetadata.ColumnNames.PriceChargedWeight);
			}
			
			set
			{
				if(base.SetSystemDecimal(PriceMetadata.ColumnNames.PriceChargedWeight, value))
					OnPropertyChanged(PriceMetadata.PropertyNames.PriceChargedWeight);
			}
		}		
		
		#region String Properties
				
		/// <summary>
		/// Applies each entry by calling SetProperty in the dictionary's enumeration order. If one
		/// name is unknown, SetProperty throws partway through and the entries already applied stay
		/// applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// Every key must be a string: foreach casts each key, so a key of another type throws
			// InvalidCastException.
			foreach (string propertyName in values.Keys) 
			{
				// Each value goes through the full SetProperty routing, so a string value is
				// parsed and a typed value must match the column type exactly.
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Routes a property name and an untyped value. A mapped property gets a string value
		/// parsed through esStrings, or a typed value assigned directly. An unmapped name that is
		/// still a column goes to SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// The lookup is by property name, not column name.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null value also takes this branch. The esStrings setters clear nullable
				// columns on null but leave non-nullable columns unchanged.
				if (value == null || value is System.String)
				{
					// Each case hands the text to the matching esStrings property, which parses it
					// with the current culture. A mapped name without a case here does nothing.
					switch (name)
					{
						// Example: ("IdPrice", "42") reaches esStrings.IdPrice, which converts
						// "42" to 42L and assigns it. ("IdPrice", "") changes nothing.
						case "IdPrice" : this.str.IdPrice = (System.String)value; break;
						case "PriceType" : this.str.PriceType = (System.String)value; break;
						// The date text is parsed by Convert.ToDateTime and then passes through
						// the entity setter's clamp to the SQL minimum.
						case "PriceCreatedDate" : this.str.PriceCreatedDate = (System.String)value; break;
						case "PriceCreatedByIdUser" : this.str.PriceCreatedByIdUser = (System.String)value; break;
						case "PriceStatus" : this.str.PriceStatus = (System.String)value; break;
						case "PriceForeignID" : this.str.PriceForeignID = (System.String)value; break;
						case "CustomerAgentIdClient" : this.str.CustomerAgentIdClient = (System.String)value; break;
						case "CustomerAgentLimit" : this.str.CustomerAgentLimit = (System.String)value; break;
						case "IdClient" : this.str.IdClient = (System.String)value; break;
						case "PriceLevyTotal" : this.str.PriceLevyTotal = (System.String)value; break;
						case "PriceTaxTotal" : this.str.PriceTaxTotal = (System.String)value; break;
						case "PriceBaseTotal" : this.str.PriceBaseTotal = (System.String)value; break;
						case "PriceAdditionalServiceTotal" : this.str.PriceAdditionalServiceTotal = (System.String)value; break;
						case "PriceGrandTotal" : this.str.PriceGrandTotal = (System.String)value; break;
						case "PriceDataTable" : this.str.PriceDataTable = (System.String)value; break;
						// String columns pass through as text. An empty string is stored as NULL.
						case "PriceRateNotes" : this.str.PriceRateNotes = (System.String)value; break;
						case "IdInvoice" : this.str.IdInvoice = (System.String)value; break;
						case "InvoiceProcessType" : this.str.InvoiceProcessType = (System.String)value; break;
						case "InvoiceProcessTypeSetFrom" : this.str.InvoiceProcessTypeSetFrom = (System.String)value; break;
						case "IdClientCard" : this.str.IdClientCard = (System.String)value; break;
						case "IdInvoiceGroupRule" : this.str.IdInvoiceGroupRule = (System.String)value; break;
						case "PriceUserNotes" : this.str.PriceUserNotes = (System.String)value; break;
						// Boolean text must be "True" or "False", in any case, or conversion
						// throws FormatException.
						case "PriceInvoiceCheckRequired" : this.str.PriceInvoiceCheckRequired = (System.String)value; break;
						case "PriceReviewRequired" : this.str.PriceReviewRequired = (System.String)value; break;
						case "PriceReviewRequiredSystemComment" : this.str.PriceReviewRequiredSystemComment = (System.String)value; break;
						case "PriceReviewRequiredCompletedIdUser" : this.str.PriceReviewRequiredCompletedIdUser = (System.String)value; break;
						case "PriceIsLocked" : this.str.PriceIsLocked = (System.String)value; break;
						case "PriceRatingFromIdZone" : this.str.PriceRatingFromIdZone = (System.String)value; break;
						case "PriceRatingToIdZone" : this.str.PriceRatingToIdZone = (System.String)value; break;
						case "PriceCubicWeightUsed" : this.str.PriceCubicWeightUsed = (System.String)value; break;
						case "PriceIgnoreCubicConversion" : this.str.PriceIgnoreCubicConversion = (System.String)value; break;
						case "PriceHoldOffInvoice" : this.str.PriceHoldOffInvoice = (System.String)value; break;
						case "PriceBaseTotalImported" : this.str.PriceBaseTotalImported = (System.String)value; break;
						case "PriceAdditionalServiceTotalImported" : this.str.PriceAdditionalServiceTotalImported = (System.String)value; break;
						case "PriceLevyTotalImported" : this.str.PriceLevyTotalImported = (System.String)value; break;
						case "PriceTaxTotalImported" : this.str.PriceTaxTotalImported = (System.String)value; break;
						case "PriceGrandTotalImported" : this.str.PriceGrandTotalImported = (System.String)value; break;
						case "PriceImportedResult" : this.str.PriceImportedResult = (System.String)value; break;
						case "PriceImportedNotes" : this.str.PriceImportedNotes = (System.String)value; break;
						case "PriceImportedAckResultCompletedIdUser" : this.str.PriceImportedAckResultCompletedIdUser = (System.String)value; break;
						case "PriceImportedAckPriceDiffCompletedIdUser" : this.str.PriceImportedAckPriceDiffCompletedIdUser = (System.String)value; break;
						case "PriceImportAckResultIssue" : this.str.PriceImportAckResultIssue = (System.String)value; break;
						case "PriceImportAckPriceDiff" : this.str.PriceImportAckPriceDiff = (System.String)value; break;
						case "PriceImportAdditionalServiceNote" : this.str.PriceImportAdditionalServiceNote = (System.String)value; break;
						case "PriceImportStaffNotes" : this.str.PriceImportStaffNotes = (System.String)value; break;
						case "PriceIdRateScheduleUsed" : this.str.PriceIdRateScheduleUsed = (System.String)value; break;
						case "PriceBiCrc" : this.str.PriceBiCrc = (System.String)value; break;
						case "InvoiceGroupStr" : this.str.InvoiceGroupStr = (System.String)value; break;
						case "PricePreImportPreTaxTotal" : this.str.PricePreImportPreTaxTotal = (System.String)value; break;
						case "PriceLastPriceCheck" : this.str.PriceLastPriceCheck = (System.String)value; break;
						// Last string case. Names found in the metadata but absent from this
						// switch fall through silently.
						case "PriceChargedWeight" : this.str.PriceChargedWeight = (System.String)value; break;
					}
				}
				else
				{
					// Typed branch. The boxed value must have exactly the column's type: a boxed
					// int 5 for IdPrice fails the System.Int64 test and is not assigned. No
					// widening or conversion is attempted.
					switch (name)
					{						
						// The typed setter raises its own notification when the value changes. The
						// explicit call below then raises one again under the same property name.
						case "IdPrice" : if(value == null || value is System.Int64)
												this.IdPrice = (System.Int64)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.IdPrice);
											break; 				
						case "PriceType" : if(value == null || value is System.Int32)
												this.PriceType = (System.Int32)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceType);
											break; 				
						// A DateTime value still passes through the property setter, so dates
						// before 1753-01-01 are clamped.
						case "PriceCreatedDate" : if(value == null || value is System.DateTime)
												this.PriceCreatedDate = (System.DateTime)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceCreatedDate);
											break; 				
						// The nullable cast lets a boxed Int64 through. null never reaches this
						// branch because the string branch above takes it.
						case "PriceCreatedByIdUser" : if(value == null || value is System.Int64)
												this.PriceCreatedByIdUser = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceCreatedByIdUser);
											break; 				
						case "PriceStatus" : if(value == null || value is System.Int32)
												this.PriceStatus = (System.Int32)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceStatus);
											break; 				
						case "PriceForeignID" : if(value == null || value is System.Int64)
												this.PriceForeignID = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceForeignID);
											break; 				
						case "CustomerAgentIdClient" : if(value == null || value is System.Int64)
												this.CustomerAgentIdClient = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.CustomerAgentIdClient);
											break; 				
						case "CustomerAgentLimit" : if(value == null || value is System.Int32)
												this.CustomerAgentLimit = (System.Int32)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.CustomerAgentLimit);
											break; 				
						case "IdClient" : if(value == null || value is System.Int64)
												this.IdClient = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.IdClient);
											break; 				
						// Decimal columns need a boxed System.Decimal. A boxed double is not
						// assigned.
						case "PriceLevyTotal" : if(value == null || value is System.Decimal)
												this.PriceLevyTotal = (System.Decimal)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceLevyTotal);
											break; 				
						case "PriceTaxTotal" : if(value == null || value is System.Decimal)
												this.PriceTaxTotal = (System.Decimal)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceTaxTotal);
											break; 				
						case "PriceBaseTotal" : if(value == null || value is System.Decimal)
												this.PriceBaseTotal = (System.Decimal)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceBaseTotal);
											break; 				
						case "PriceAdditionalServiceTotal" : if(value == null || value is System.Decimal)
												this.PriceAdditionalServiceTotal = (System.Decimal)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceAdditionalServiceTotal);
											break; 				
						case "PriceGrandTotal" : if(value == null || value is System.Decimal)
												this.PriceGrandTotal = (System.Decimal)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceGrandTotal);
											break; 				
						case "PriceDataTable" : if(value == null || value is System.Int32)
												this.PriceDataTable = (System.Int32)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceDataTable);
											break; 				
						case "IdInvoice" : if(value == null || value is System.Int64)
												this.IdInvoice = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.IdInvoice);
											break; 				
						case "InvoiceProcessType" : if(value == null || value is System.Int32)
												this.InvoiceProcessType = (System.Int32?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.InvoiceProcessType);
											break; 				
						case "InvoiceProcessTypeSetFrom" : if(value == null || value is System.Int32)
												this.InvoiceProcessTypeSetFrom = (System.Int32?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.InvoiceProcessTypeSetFrom);
											break; 				
						case "IdClientCard" : if(value == null || value is System.Int64)
												this.IdClientCard = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.IdClientCard);
											break; 				
						case "IdInvoiceGroupRule" : if(value == null || value is System.Int64)
												this.IdInvoiceGroupRule = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.IdInvoiceGroupRule);
											break; 				
						// A nullable Boolean column needs a boxed System.Boolean. The text "true"
						// goes through the string branch instead.
						case "PriceInvoiceCheckRequired" : if(value == null || value is System.Boolean)
												this.PriceInvoiceCheckRequired = (System.Boolean?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceInvoiceCheckRequired);
											break; 				
						case "PriceReviewRequired" : if(value == null || value is System.Boolean)
												this.PriceReviewRequired = (System.Boolean?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceReviewRequired);
											break; 				
						case "PriceReviewRequiredCompletedIdUser" : if(value == null || value is System.Int64)
												this.PriceReviewRequiredCompletedIdUser = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceReviewRequiredCompletedIdUser);
											break; 				
						case "PriceIsLocked" : if(value == null || value is System.Boolean)
												this.PriceIsLocked = (System.Boolean?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceIsLocked);
											break; 				
						case "PriceRatingFromIdZone" : if(value == null || value is System.Int64)
												this.PriceRatingFromIdZone = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceRatingFromIdZone);
											break; 				
						case "PriceRatingToIdZone" : if(value == null || value is System.Int64)
												this.PriceRatingToIdZone = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceRatingToIdZone);
											break; 				
						case "PriceCubicWeightUsed" : if(value == null || value is System.Decimal)
												this.PriceCubicWeightUsed = (System.Decimal?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceCubicWeightUsed);
											break; 				
						case "PriceIgnoreCubicConversion" : if(value == null || value is System.Boolean)
												this.PriceIgnoreCubicConversion = (System.Boolean?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceIgnoreCubicConversion);
											break; 				
						case "PriceHoldOffInvoice" : if(value == null || value is System.Boolean)
												this.PriceHoldOffInvoice = (System.Boolean?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceHoldOffInvoice);
											break; 				
						case "PriceBaseTotalImported" : if(value == null || value is System.Decimal)
												this.PriceBaseTotalImported = (System.Decimal?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceBaseTotalImported);
											break; 				
						case "PriceAdditionalServiceTotalImported" : if(value == null || value is System.Decimal)
												this.PriceAdditionalServiceTotalImported = (System.Decimal?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceAdditionalServiceTotalImported);
											break; 				
						case "PriceLevyTotalImported" : if(value == null || value is System.Decimal)
												this.PriceLevyTotalImported = (System.Decimal?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceLevyTotalImported);
											break; 				
						case "PriceTaxTotalImported" : if(value == null || value is System.Decimal)
												this.PriceTaxTotalImported = (System.Decimal?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceTaxTotalImported);
											break; 				
						case "PriceGrandTotalImported" : if(value == null || value is System.Decimal)
												this.PriceGrandTotalImported = (System.Decimal?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceGrandTotalImported);
											break; 				
						case "PriceImportedResult" : if(value == null || value is System.Int32)
												this.PriceImportedResult = (System.Int32?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportedResult);
											break; 				
						case "PriceImportedAckResultCompletedIdUser" : if(value == null || value is System.Int64)
												this.PriceImportedAckResultCompletedIdUser = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportedAckResultCompletedIdUser);
											break; 				
						case "PriceImportedAckPriceDiffCompletedIdUser" : if(value == null || value is System.Int64)
												this.PriceImportedAckPriceDiffCompletedIdUser = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportedAckPriceDiffCompletedIdUser);
											break; 				
						case "PriceImportAckResultIssue" : if(value == null || value is System.Boolean)
												this.PriceImportAckResultIssue = (System.Boolean?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportAckResultIssue);
											break; 				
						case "PriceImportAckPriceDiff" : if(value == null || value is System.Boolean)
												this.PriceImportAckPriceDiff = (System.Boolean?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceImportAckPriceDiff);
											break; 				
						case "PriceIdRateScheduleUsed" : if(value == null || value is System.Int64)
												this.PriceIdRateScheduleUsed = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceIdRateScheduleUsed);
											break; 				
						case "PricePreImportPreTaxTotal" : if(value == null || value is System.Decimal)
												this.PricePreImportPreTaxTotal = (System.Decimal?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PricePreImportPreTaxTotal);
											break; 				
						case "PriceLastPriceCheck" : if(value == null || value is System.Int64)
												this.PriceLastPriceCheck = (System.Int64?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceLastPriceCheck);
											break; 				
						// Last typed case. String columns such as PriceRateNotes have no case
						// here, so a non-string value for them assigns nothing.
						case "PriceChargedWeight" : if(value == null || value is System.Decimal)
												this.PriceChargedWeight = (System.Decimal?)value;
											OnPropertyChanged(PriceMetadata.PropertyNames.PriceChargedWeight);
											break; 							
					}
				}
			}
			else if (this.ContainsColumn(name))
				this.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}
 		
		#endregion
		
		#region esStrings

		/// <summary>
		/// Text view of every column. BrowsableAttribute(false) hides it from property grids, and
		/// the wrapper is created on first access.
		/// </summary>
		[BrowsableAttribute(false)]
		public esStrings str
		{
			get
			{
				// The wrapper is built on first access and then reused for the entity's lifetime.
				if(esstrings == null)
				{
					// It keeps a reference back to this entity, so it reads and writes live values
					// rather than a snapshot.
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}	

		/// <summary>
		/// Not serialized, so it is null after deserialization. The str getter rebuilds it on the
		/// next access.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings = null;	

		/// <summary>
		/// Converts each column to and from strings using Convert with the current culture. Empty
		/// input clears nullable columns but leaves non-nullable columns unchanged. Malformed text
		/// throws from Convert.
		/// </summary>
		[Serializable]
		public  sealed class esStrings
		{
			/// <summary>
			/// Stores the owning entity. Every property here delegates to it.
			/// </summary>
			public esStrings(esPrice entity)
			{
				this.entity = entity;
			}
	
			public System.String IdPrice 
			{
				get
				{
					// The non-nullable IdPrice is widened to Int64?, so the null test below never
					// succeeds. An unset column throws from the entity getter instead of yielding
					// "".
					System.Int64? data = entity.IdPrice;
					// Convert.ToString formats with the current culture. For integers this usually
					// makes no difference, but decimals and dates differ between cultures.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// null or "" is ignored, so a non-nullable id cannot be cleared through the
					// string view.
					if (value != null && value.Length > 0)
					{
						// "12x" throws FormatException, and a value beyond the Int64 range throws
						// OverflowException. The entity is left unchanged in both cases.
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						// The cast back to Int64 cannot fail here because tmpValue was just built
						// from a value.
						this.entity.IdPrice = (System.Int64)tmpValue;
					}
				}
			}
			
			public System.String PriceType 
			{
				get
				{
					System.Int32? data = entity.PriceType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						// Int32 parse. "3000000000" exceeds Int32.MaxValue and throws
						// OverflowException.
						Int32? tmpValue = new Int32?(Convert.ToInt32(value));
						this.entity.PriceType = (System.Int32)tmpValue;
					}
				}
			}
			
			public System.String PriceCreatedDate 
			{
				get
				{
					System.DateTime? data = entity.PriceCreatedDate;
					// The getter has already mapped 1753-01-01 to DateTime.MinValue, so that case
					// is shown as the .NET minimum in current-culture format.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						// Parsed with current-culture rules, so "03/04/2020" means different days
						// under different cultures.
						DateTime? tmpValue = new DateTime?(Convert.ToDateTime(value));
						this.entity.PriceCreatedDate = (System.DateTime)tmpValue;
					}
				}
			}
			
			public System.String PriceCreatedByIdUser 
			{
				get
				{
					System.Int64? data = entity.PriceCreatedByIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Nullable columns treat empty text as a request to clear: null or "" stores
					// null.
					if (value == null || value.Length == 0)
					{
						this.entity.PriceCreatedByIdUser = null;
					}
					else
					{
						// Non-empty text must parse as Int64 or Convert throws.
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						this.entity.PriceCreatedByIdUser = tmpValue;
					}
				}
			}
			
			public System.String PriceStatus 
			{
				get
				{
					System.Int32? data = entity.PriceStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						// Empty text leaves PriceStatus unchanged rather than clearing it.
						Int32? tmpValue = new Int32?(Convert.ToInt32(value));
						this.entity.PriceStatus = (System.Int32)tmpValue;
					}
				}
			}
			
			public System.String PriceForeignID 
			{
				get
				{
					System.Int64? data = entity.PriceForeignID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceForeignID = null;
					}
					else
					{
						// Parsed text is assigned as a nullable value. The entity setter notifies
						// only on change.
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						this.entity.PriceForeignID = tmpValue;
					}
				}
			}
			
			public System.String CustomerAgentIdClient 
			{
				get
				{
					System.Int64? data = entity.CustomerAgentIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.CustomerAgentIdClient = null;
					}
					else
					{
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						this.entity.CustomerAgentIdClient = tmpValue;
					}
				}
			}
			
			public System.String CustomerAgentLimit 
			{
				get
				{
					System.Int32? data = entity.CustomerAgentLimit;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						Int32? tmpValue = new Int32?(Convert.ToInt32(value));
						// Empty text is ignored, as for the other non-nullable columns.
						this.entity.CustomerAgentLimit = (System.Int32)tmpValue;
					}
				}
			}
			
			public System.String IdClient 
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.IdClient = null;
					}
					else
					{
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						this.entity.IdClient = tmpValue;
					}
				}
			}
			
			public System.String PriceLevyTotal 
			{
				get
				{
					System.Decimal? data = entity.PriceLevyTotal;
					// Decimal text uses the current culture's separators, so 12.5 may show as
					// "12.5" or "12,5".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						// Example: under a culture that uses comma for decimals and dot for
						// grouping, "12.50" parses as 1250, not 12.5. Callers must supply text in
						// the current culture.
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PriceLevyTotal = (System.Decimal)tmpValue;
					}
				}
			}
			
			public System.String PriceTaxTotal 
			{
				get
				{
					System.Decimal? data = entity.PriceTaxTotal;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PriceTaxTotal = (System.Decimal)tmpValue;
					}
				}
			}
			
			public System.String PriceBaseTotal 
			{
				get
				{
					System.Decimal? data = entity.PriceBaseTotal;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						// Same culture-sensitive decimal parse. Empty text keeps the existing
						// total.
						this.entity.PriceBaseTotal = (System.Decimal)tmpValue;
					}
				}
			}
			
			public System.String PriceAdditionalServiceTotal 
			{
				get
				{
					System.Decimal? data = entity.PriceAdditionalServiceTotal;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PriceAdditionalServiceTotal = (System.Decimal)tmpValue;
					}
				}
			}
			
			public System.String PriceGrandTotal 
			{
				get
				{
					System.Decimal? data = entity.PriceGrandTotal;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						// Empty text is ignored, so the grand total cannot be cleared this way.
						this.entity.PriceGrandTotal = (System.Decimal)tmpValue;
					}
				}
			}
			
			public System.String PriceDataTable 
			{
				get
				{
					System.Int32? data = entity.PriceDataTable;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						Int32? tmpValue = new Int32?(Convert.ToInt32(value));
						// Non-nullable Int32. Empty input keeps the current value.
						this.entity.PriceDataTable = (System.Int32)tmpValue;
					}
				}
			}
			
			public System.String PriceRateNotes 
			{
				get
				{
					System.String data = entity.PriceRateNotes;
					// entity.PriceRateNotes never returns null, so this getter returns the stored
					// text or "".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as NULL. Reading it back gives "" from the getter and
					// true from PriceRateNotesIsNull.
					if (value == null || value.Length == 0)
					{
						this.entity.PriceRateNotes = null;
					}
					else
					{
						String tmpValue = Convert.ToString(value);
						// The entity setter truncates to the column length, so text set through
						// here can be shortened too.
						this.entity.PriceRateNotes = (System.String)tmpValue;
					}
				}
			}			
			
			public System.String IdInvoice 
			{
				get
				{
					System.Int64? data = entity.IdInvoice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.IdInvoice = null;
					}
					else
					{
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						// Nullable invoice id. Empty text clears it.
						this.entity.IdInvoice = tmpValue;
					}
				}
			}
			
			public System.String InvoiceProcessType 
			{
				get
				{
					System.Int32? data = entity.InvoiceProcessType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.InvoiceProcessType = null;
					}
					else
					{
						Int32? tmpValue = new Int32?(Convert.ToInt32(value));
						// Nullable Int32 parse. Overflow throws.
						this.entity.InvoiceProcessType = tmpValue;
					}
				}
			}
			
			public System.String InvoiceProcessTypeSetFrom 
			{
				get
				{
					System.Int32? data = entity.InvoiceProcessTypeSetFrom;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.InvoiceProcessTypeSetFrom = null;
					}
					else
					{
						Int32? tmpValue = new Int32?(Convert.ToInt32(value));
						// Nullable Int32 parse, as for InvoiceProcessType.
						this.entity.InvoiceProcessTypeSetFrom = tmpValue;
					}
				}
			}
			
			public System.String IdClientCard 
			{
				get
				{
					System.Int64? data = entity.IdClientCard;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.IdClientCard = null;
					}
					else
					{
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						// Nullable Int64 parse.
						this.entity.IdClientCard = tmpValue;
					}
				}
			}
			
			public System.String IdInvoiceGroupRule 
			{
				get
				{
					System.Int64? data = entity.IdInvoiceGroupRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.IdInvoiceGroupRule = null;
					}
					else
					{
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						// Nullable Int64 parse.
						this.entity.IdInvoiceGroupRule = tmpValue;
					}
				}
			}
			
			public System.String PriceUserNotes 
			{
				get
				{
					System.String data = entity.PriceUserNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes NULL in the column.
					if (value == null || value.Length == 0)
					{
						this.entity.PriceUserNotes = null;
					}
					else
					{
						String tmpValue = Convert.ToString(value);
						this.entity.PriceUserNotes = (System.String)tmpValue;
					}
				}
			}			
			
			public System.String PriceInvoiceCheckRequired 
			{
				get
				{
					System.Boolean? data = entity.PriceInvoiceCheckRequired;
					// A Boolean formats as "True" or "False", which the setter below parses back,
					// so the text form round-trips.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceInvoiceCheckRequired = null;
					}
					else
					{
						// Convert.ToBoolean accepts "true" or "false" in any case, with
						// surrounding whitespace. "1" or "yes" throws FormatException.
						Boolean? tmpValue = new Boolean?(Convert.ToBoolean(value));
						this.entity.PriceInvoiceCheckRequired = tmpValue;
					}
				}
			}
			
			public System.String PriceReviewRequired 
			{
				get
				{
					System.Boolean? data = entity.PriceReviewRequired;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceReviewRequired = null;
					}
					else
					{
						// Same Boolean parse rules. Empty text stores null, not false.
						Boolean? tmpValue = new Boolean?(Convert.ToBoolean(value));
						this.entity.PriceReviewRequired = tmpValue;
					}
				}
			}
			
			public System.String PriceReviewRequiredSystemComment 
			{
				get
				{
					System.String data = entity.PriceReviewRequiredSystemComment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						// Empty text clears the comment to NULL.
						this.entity.PriceReviewRequiredSystemComment = null;
					}
					else
					{
						String tmpValue = Convert.ToString(value);
						this.entity.PriceReviewRequiredSystemComment = (System.String)tmpValue;
					}
				}
			}			
			
			public System.String PriceReviewRequiredCompletedIdUser 
			{
				get
				{
					System.Int64? data = entity.PriceReviewRequiredCompletedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceReviewRequiredCompletedIdUser = null;
					}
					else
					{
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						// Nullable user id parse.
						this.entity.PriceReviewRequiredCompletedIdUser = tmpValue;
					}
				}
			}
			
			public System.String PriceIsLocked 
			{
				get
				{
					System.Boolean? data = entity.PriceIsLocked;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceIsLocked = null;
					}
					else
					{
						// Boolean parse. Empty text clears the flag to null.
						Boolean? tmpValue = new Boolean?(Convert.ToBoolean(value));
						this.entity.PriceIsLocked = tmpValue;
					}
				}
			}
			
			public System.String PriceRatingFromIdZone 
			{
				get
				{
					System.Int64? data = entity.PriceRatingFromIdZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceRatingFromIdZone = null;
					}
					else
					{
						// Nullable zone id parse.
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						this.entity.PriceRatingFromIdZone = tmpValue;
					}
				}
			}
			
			public System.String PriceRatingToIdZone 
			{
				get
				{
					System.Int64? data = entity.PriceRatingToIdZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceRatingToIdZone = null;
					}
					else
					{
						// Nullable zone id parse.
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						this.entity.PriceRatingToIdZone = tmpValue;
					}
				}
			}
			
			public System.String PriceCubicWeightUsed 
			{
				get
				{
					System.Decimal? data = entity.PriceCubicWeightUsed;
					// Nullable decimal. A NULL column yields "" rather than "0".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceCubicWeightUsed = null;
					}
					else
					{
						// Culture-sensitive decimal parse, as for PriceLevyTotal.
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PriceCubicWeightUsed = tmpValue;
					}
				}
			}
			
			public System.String PriceIgnoreCubicConversion 
			{
				get
				{
					System.Boolean? data = entity.PriceIgnoreCubicConversion;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceIgnoreCubicConversion = null;
					}
					else
					{
						// Boolean parse. Empty text gives null.
						Boolean? tmpValue = new Boolean?(Convert.ToBoolean(value));
						this.entity.PriceIgnoreCubicConversion = tmpValue;
					}
				}
			}
			
			public System.String PriceHoldOffInvoice 
			{
				get
				{
					System.Boolean? data = entity.PriceHoldOffInvoice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceHoldOffInvoice = null;
					}
					else
					{
						// Boolean parse. Empty text gives null.
						Boolean? tmpValue = new Boolean?(Convert.ToBoolean(value));
						this.entity.PriceHoldOffInvoice = tmpValue;
					}
				}
			}
			
			public System.String PriceBaseTotalImported 
			{
				get
				{
					System.Decimal? data = entity.PriceBaseTotalImported;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceBaseTotalImported = null;
					}
					else
					{
						// Imported totals are nullable, so empty text clears them, unlike the
						// non-imported totals.
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PriceBaseTotalImported = tmpValue;
					}
				}
			}
			
			public System.String PriceAdditionalServiceTotalImported 
			{
				get
				{
					System.Decimal? data = entity.PriceAdditionalServiceTotalImported;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceAdditionalServiceTotalImported = null;
					}
					else
					{
						// Culture-sensitive decimal parse.
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PriceAdditionalServiceTotalImported = tmpValue;
					}
				}
			}
			
			public System.String PriceLevyTotalImported 
			{
				get
				{
					System.Decimal? data = entity.PriceLevyTotalImported;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceLevyTotalImported = null;
					}
					else
					{
						// Culture-sensitive decimal parse.
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PriceLevyTotalImported = tmpValue;
					}
				}
			}
			
			public System.String PriceTaxTotalImported 
			{
				get
				{
					System.Decimal? data = entity.PriceTaxTotalImported;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceTaxTotalImported = null;
					}
					else
					{
						// Culture-sensitive decimal parse.
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PriceTaxTotalImported = tmpValue;
					}
				}
			}
			
			public System.String PriceGrandTotalImported 
			{
				get
				{
					System.Decimal? data = entity.PriceGrandTotalImported;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceGrandTotalImported = null;
					}
					else
					{
						// Culture-sensitive decimal parse. Empty text clears the column.
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PriceGrandTotalImported = tmpValue;
					}
				}
			}
			
			public System.String PriceImportedResult 
			{
				get
				{
					System.Int32? data = entity.PriceImportedResult;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceImportedResult = null;
					}
					else
					{
						// Nullable Int32 parse. Out-of-range text throws OverflowException.
						Int32? tmpValue = new Int32?(Convert.ToInt32(value));
						this.entity.PriceImportedResult = tmpValue;
					}
				}
			}
			
			public System.String PriceImportedNotes 
			{
				get
				{
					System.String data = entity.PriceImportedNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						// Empty notes are stored as NULL.
						this.entity.PriceImportedNotes = null;
					}
					else
					{
						String tmpValue = Convert.ToString(value);
						this.entity.PriceImportedNotes = (System.String)tmpValue;
					}
				}
			}			
			
			public System.String PriceImportedAckResultCompletedIdUser 
			{
				get
				{
					System.Int64? data = entity.PriceImportedAckResultCompletedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceImportedAckResultCompletedIdUser = null;
					}
					else
					{
						// Nullable user id parse.
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						this.entity.PriceImportedAckResultCompletedIdUser = tmpValue;
					}
				}
			}
			
			public System.String PriceImportedAckPriceDiffCompletedIdUser 
			{
				get
				{
					System.Int64? data = entity.PriceImportedAckPriceDiffCompletedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceImportedAckPriceDiffCompletedIdUser = null;
					}
					else
					{
						// Nullable user id parse.
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						this.entity.PriceImportedAckPriceDiffCompletedIdUser = tmpValue;
					}
				}
			}
			
			public System.String PriceImportAckResultIssue 
			{
				get
				{
					System.Boolean? data = entity.PriceImportAckResultIssue;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceImportAckResultIssue = null;
					}
					else
					{
						// Boolean parse, same accepted forms as above.
						Boolean? tmpValue = new Boolean?(Convert.ToBoolean(value));
						this.entity.PriceImportAckResultIssue = tmpValue;
					}
				}
			}
			
			public System.String PriceImportAckPriceDiff 
			{
				get
				{
					System.Boolean? data = entity.PriceImportAckPriceDiff;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceImportAckPriceDiff = null;
					}
					else
					{
						// Boolean parse. Empty text stores null.
						Boolean? tmpValue = new Boolean?(Convert.ToBoolean(value));
						this.entity.PriceImportAckPriceDiff = tmpValue;
					}
				}
			}
			
			public System.String PriceImportAdditionalServiceNote 
			{
				get
				{
					System.String data = entity.PriceImportAdditionalServiceNote;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						// Empty text clears the note.
						this.entity.PriceImportAdditionalServiceNote = null;
					}
					else
					{
						String tmpValue = Convert.ToString(value);
						this.entity.PriceImportAdditionalServiceNote = (System.String)tmpValue;
					}
				}
			}			
			
			public System.String PriceImportStaffNotes 
			{
				get
				{
					System.String data = entity.PriceImportStaffNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						// Empty text clears the notes.
						this.entity.PriceImportStaffNotes = null;
					}
					else
					{
						String tmpValue = Convert.ToString(value);
						this.entity.PriceImportStaffNotes = (System.String)tmpValue;
					}
				}
			}			
			
			public System.String PriceIdRateScheduleUsed 
			{
				get
				{
					System.Int64? data = entity.PriceIdRateScheduleUsed;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceIdRateScheduleUsed = null;
					}
					else
					{
						// Nullable Int64 parse.
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						this.entity.PriceIdRateScheduleUsed = tmpValue;
					}
				}
			}
			
			public System.String PriceBiCrc 
			{
				get
				{
					System.String data = entity.PriceBiCrc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						// Empty text stores NULL. Longer text is cut by the entity setter.
						this.entity.PriceBiCrc = null;
					}
					else
					{
						String tmpValue = Convert.ToString(value);
						this.entity.PriceBiCrc = (System.String)tmpValue;
					}
				}
			}			
			
			public System.String InvoiceGroupStr 
			{
				get
				{
					System.String data = entity.InvoiceGroupStr;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						// Empty text stores NULL.
						this.entity.InvoiceGroupStr = null;
					}
					else
					{
						String tmpValue = Convert.ToString(value);
						this.entity.InvoiceGroupStr = (System.String)tmpValue;
					}
				}
			}			
			
			public System.String PricePreImportPreTaxTotal 
			{
				get
				{
					System.Decimal? data = entity.PricePreImportPreTaxTotal;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PricePreImportPreTaxTotal = null;
					}
					else
					{
						// Culture-sensitive decimal parse into a nullable column.
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PricePreImportPreTaxTotal = tmpValue;
					}
				}
			}
			
			public System.String PriceLastPriceCheck 
			{
				get
				{
					System.Int64? data = entity.PriceLastPriceCheck;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceLastPriceCheck = null;
					}
					else
					{
						// Nullable Int64 parse.
						Int64? tmpValue = new Int64?(Convert.ToInt64(value));
						this.entity.PriceLastPriceCheck = tmpValue;
					}
				}
			}
			
			public System.String PriceChargedWeight 
			{
				get
				{
					System.Decimal? data = entity.PriceChargedWeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						this.entity.PriceChargedWeight = null;
					}
					else
					{
						// Culture-sensitive decimal parse. The last column has the same
						// clear-on-empty rule.
						decimal? tmpValue = new decimal?(Convert.ToDecimal(value));
						this.entity.PriceChargedWeight = tmpValue;
					}
				}
			}			
			
	
			/// <summary>
			/// Owning entity, set once by the constructor. Every property reads or writes through
			/// it.
			/// </summary>
			private esPrice entity;
		}
		#endregion
		
		/// <summary>
		/// Returns the column value, passed through GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName)
		{
			// Reads the raw value from esEntity first.
			object obj = base.GetColumn(columnName);
			
			// The value from GlobalMetadata.GetColumnCheck, given the raw value and the column
			// name, is returned in place of the raw value.
			return GlobalMetadata.GetColumnCheck(obj, columnName); 
		}		

		/// <summary>
		/// Metadata source for truncation limits, SetProperty's name check and GetColumnLength. It
		/// is fetched from PriceMetadata.Meta() on every access.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return PriceMetadata.Meta();
			}
		}


  #region  Query Logic
		/// <summary>
		/// Lazily created query that shares the entity's connection name and load callback.
		/// </summary>
		public PriceQuery Query 
		{
			get
			{
				// Built only once. Later reads return the same object until Load replaces it.
				if (this.query == null) 
				{
					this.query = new PriceQuery();
					// The connection name is copied at this moment. Calling ForceDataBaseGroup
					// afterwards does not update this query.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// Attaches the load callback so rows the query loads populate this entity.
					this.InitQuery(this.query);
				}			
				
				return this.query;
			}
		}
			
		/// <summary>
		/// Runs the given query into this entity and logs how long it took.
		/// </summary>
		public bool Load(PriceQuery query)
		{
			// UtcNow is used for both ends of the timing so the elapsed time is not affected by
			// local clock changes.
			System.DateTime startTime = System.DateTime.UtcNow;
			// Replaces the cached query, so the caller's query becomes the one Query returns from
			// now on.
			this.query = query;
			// Wires the callback and, if needed, the connection before the load runs.
			this.InitQuery(this.query);		
			// this.Query returns the query just stored, because the field is no longer null.
			bool returnValue = this.Query.Load();
			System.DateTime endTime = System.DateTime.UtcNow;

            // Logs one load with its start and end times and the query's LastQuery, read after the
            // load has finished.
            Price.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return returnValue;
		}

		protected void InitQuery(PriceQuery query)
		{
			// Without this callback the query would fetch rows but never copy them into this
			// entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// An existing connection on the query is kept. Only a query without one takes the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				// The connection object is assigned, not just its name.
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion


		#region Primary Key Logic

		/// <summary>
		/// Chooses the load path from the entity's current connection setting.
		/// </summary>
		virtual public bool LoadByPrimaryKey(Int64 idPrice)
		{
            switch (this.es.Connection.SqlAccessType)
            {
				// DynamicSQL builds a PriceQuery with a WHERE on IdPrice.
				case esSqlAccessType.DynamicSQL:
                    return LoadByPrimaryKeyDynamic(idPrice);
                // Any other access type uses the stored procedure.
                default:
                    return LoadByPrimaryKeyStoredProcedure(idPrice);
            }
		}

        /// <summary>
        /// Same dispatch as the overload above, but the caller picks the access type and the
        /// connection's setting is ignored.
        /// </summary>
        virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idPrice)
        {
             switch (sqlAccessType)
            {
				case esSqlAccessType.DynamicSQL:
                    return LoadByPrimaryKeyDynamic(idPrice);
                default:
                    return LoadByPrimaryKeyStoredProcedure(idPrice);
            }
        }

		/// <summary>
		/// Builds a one-row query on IdPrice and loads it through Load(PriceQuery), so the load is
		/// logged and the query becomes the cached Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idPrice)
		{
			PriceQuery query = new PriceQuery();
			// The query gets the entity's forced group, so it resolves the same group as the
			// entity.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// ReadWriteDb is called on the query before its connection name is copied to the
			// entity below.
			query.ReadWriteDb();
			// The entity takes the query's resolved connection name, so later operations on the
			// entity use the same connection as the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters by the primary key only. A missing id gives Load's result for no match.
			query.Where(query.IdPrice == idPrice);
			
			// Returns whatever the query load reports. It may be false when no row matches.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idPrice)
		{
			// The parameter name "IdPrice" must match the stored procedure's parameter.
			esParameters parms = new esParameters();
			parms.Add("IdPrice", idPrice);

            // Uses esEntity's general Load overload rather than Load(PriceQuery), so this path is
            // not timed or logged and does not replace the cached query.
            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		/// <summary>
		/// Returns the maximum character length of the column, or 0 when the column is not found.
		/// </summary>
		public int GetColumnLength(string columnName)
        {
            // Looks the name up as a property name in the metadata, like the string setters do.
            esColumnMetadata meta = (esColumnMetadata)this.Meta.Columns.FindByPropertyName(columnName);
            // Example: a column whose metadata length is 50 returns 50. An unknown name returns 0,
            // which the string setters also treat as no limit.
            return meta != null ? (int)meta.CharacterMaxLength : 0;
        }


	}
}
