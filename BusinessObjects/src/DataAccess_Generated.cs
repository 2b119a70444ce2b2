/*
 * Loads, pages and counts Quote rows on the EntitySpaces framework, and builds typed filter
 * columns for them. Each operation picks a named SQL connection through
 * SessionData.Instance.GetSqlConnName. The collection owns one lazily created QuoteQuery that
 * Query, GetDynamicQuery and Load share; InitQuery wires that query's load callback and gives it
 * the collection's connection when it has none. A database group number passes from a query into
 * the collection in Load, and from there onto every loaded Quote when it is above zero. Load and
 * both GetRecordCount methods time their work and report it to Quote.LogDatabasePerformance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[System.SerializableAttribute()]
	abstract public partial class esQuoteCollection : esEntityCollection<Quote>
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It is 0 until ForceDataBaseGroup or Load sets
		/// it, and Load replaces it with the group of whatever query it is given.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Backing query shared by Query, GetDynamicQuery and Load. It is null until first needed,
		/// and Load swaps in the caller's query.
		/// </summary>
		private QuoteQuery query;
		/// <summary>
		/// Runs before any code can set forceDatabaseGroup, so the connection name is resolved with
		/// SessionData.SQL1 and group 0; ForceDataBaseGroup renames it later.
		/// </summary>
		public esQuoteCollection()
		{
			((IEntityCollection)this).Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Quote", "Constructor");
		}

		/// <summary>
		/// Stores the group before calling GetSqlConnName, which reads the field, so the new
		/// connection name reflects the new group. A later Load overwrites the stored value with
		/// the group of the query it receives.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			((IEntityCollection)this).Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Quote", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return QuoteMetadata.Meta();
			}
		}

		protected override string GetCollectionName()
		{
			return "QuoteCollection";
		}

		/// <summary>
		/// Builds a fresh QuoteQuery limited to one page and passes pageSize and pageNumber to
		/// query.es unchanged. With no order items, no ORDER BY is added. The new query carries
		/// group 0, so Load resets this collection's forceDatabaseGroup to 0.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			QuoteQuery query = new QuoteQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			return Load(query);
		}

		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			QuoteQuery query = new QuoteQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// Only the exact empty string skips ordering; any other value, including null, reaches
			// OrderBy.
			if (columnName != String.Empty)
			{
				query.OrderBy(columnName,direction);
			}
			return Load(query);
		}

		/// <summary>
		/// Counts every Quote row on a throwaway query, so filters placed on the Query property
		/// neither affect the count nor get disturbed by it.
		/// </summary>
		public virtual Int32 GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
  		QuoteQuery query = new QuoteQuery();
			// Applies the collection's group, which also switches this query's connection to the
			// SQL1 name.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			// The unboxing cast needs ExecuteScalar to return a boxed int; any other runtime type
			// throws InvalidCastException.
			int count = (int)query.ExecuteScalar();
			DateTime queryStop = DateTime.UtcNow;
			Quote.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, count, Query.es.LastQuery);
			return count;
		}		

		/// <summary>
		/// Lazily creates and wires the shared query on first read, so filters added through it
		/// stay on the collection until Load replaces the query.
		/// </summary>
		[BrowsableAttribute( false )]
		public QuoteQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new QuoteQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Adopts the given query as the shared one, copies its group, wires it and loads it.
		/// Because Query now returns this.query, Query.Load() runs the caller's query. Example: a
		/// query given ForceDataBaseGroup(2) sets this collection's group to 2 and then stamps 2
		/// onto every loaded Quote, while a query with group 0 leaves the entities untouched.
		/// </summary>
		public bool Load(QuoteQuery query)
		{
      DateTime queryStart = DateTime.UtcNow;
			this.query = query;
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			// Must run before loading so OnQueryLoaded receives the rows and a query without a
			// connection borrows the collection's.
			InitQuery(this.query);
			bool success = Query.Load();
      DateTime queryStop = DateTime.UtcNow;
			// Count here is the number of entities the collection now holds after the load.
			Quote.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, Count, Query.es.LastQuery);
			// Groups of zero or below are not pushed to the entities.
			if (forceDatabaseGroup > 0)
			{
				foreach (Quote entity1 in this)
				{
					entity1.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			return success;
		}
		
		/// <summary>
		/// Framework hook that uses the same lazy creation as the Query property, so both return
		/// the same instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new QuoteQuery();
				this.InitQuery(query);
			}
			return query;
		}

		/// <summary>
		/// Reassigns OnLoadDelegate on every call. A query that already has a connection keeps it,
		/// so the connection name chosen through esQuoteQuery's methods is not replaced by the
		/// collection's.
		/// </summary>
		protected void InitQuery(QuoteQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if the framework passes a query that is not a
		/// QuoteQuery.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			InitQuery((QuoteQuery)query);
		}		
	}
	
	
	[System.SerializableAttribute()]
	abstract public partial class esQuoteQuery : esDynamicQuery
	{
		/// <summary>
		/// Group read by every connection-naming method below except ForceSQL1CAREWHENUSED. It is 0
		/// until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// The field is still 0 here, so a new query starts on the SessionData.SQL1RO connection
		/// name with group 0.
		/// </summary>
		public esQuoteQuery()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "Quote", "Constructor");
		}

		/// <summary>
		/// Switches to the SQL1 name and keeps the current group. Each naming method overwrites the
		/// name, so the last one called before execution decides the connection.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Quote", "ReadWriteDb");
		}

		/// <summary>
		/// Switches to the SQL1RO_Force name and keeps the current group, so calling it after
		/// ForceDataBaseGroup keeps the forced group on this connection name.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "Quote", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Sets the group and then switches to the SQL1 name, so any name chosen earlier by
		/// ReadOnlyForceDb is lost. A collection that loads this query copies the group from it.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Quote", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes group 0 whatever forceDatabaseGroup holds and leaves the field unchanged, so a
		/// later ReadWriteDb or ReadOnlyForceDb brings the stored group back.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "Quote", "ForceSQL1CAREWHENUSED");
		}

		protected override IMetadata Meta
		{
			get
			{
				return QuoteMetadata.Meta();
			}
		}		
	

		/// <summary>
		/// Counts the rows matching this query's current filters by turning CountAll on around
		/// ExecuteScalar. It turns CountAll off again so the same query can still load rows. If
		/// ExecuteScalar throws, that reset is skipped and CountAll stays true.
		/// </summary>
		public Int32 GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			this.es.CountAll = true;
			int count = (int)ExecuteScalar();
			this.es.CountAll = false;
			DateTime queryStop = DateTime.UtcNow;
			Quote.LogDatabasePerformance(queryStart, queryStop, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}

		/// <summary>
		/// Each column property builds a new esQueryItem on every read, binding the column name and
		/// its esSystemType to this query for where, order-by and select clauses. Id-keyed columns
		/// such as IdQuote, IdClient and SenderIdSuburb are Int64.
		/// </summary>
		public esQueryItem IdQuote
		{
			get
			{
				return new esQueryItem(this, "IdQuote", esSystemType.Int64);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		} 
		
		/// <summary>
		/// Date and time columns use esSystemType.DateTime, so comparisons against them take
		/// DateTime values.
		/// </summary>
		public esQueryItem QuoteDate
		{
			get
			{
				return new esQueryItem(this, "QuoteDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem QuoteCreatedDate
		{
			get
			{
				return new esQueryItem(this, "QuoteCreatedDate", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem QuoteCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, "QuoteCreatedIdUser", esSystemType.Int64);
			}
		} 
		
		public esQueryItem SenderName
		{
			get
			{
				return new esQueryItem(this, "SenderName", esSystemType.String);
			}
		} 
		
		public esQueryItem SenderAddress
		{
			get
			{
				return new esQueryItem(this, "SenderAddress", esSystemType.String);
			}
		} 
		
		public esQueryItem SenderAddress2
		{
			get
			{
				return new esQueryItem(this, "SenderAddress2", esSystemType.String);
			}
		} 
		
		public esQueryItem SenderIdSuburb
		{
			get
			{
				return new esQueryItem(this, "SenderIdSuburb", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ReceiverName
		{
			get
			{
				return new esQueryItem(this, "ReceiverName", esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverAddress
		{
			get
			{
				return new esQueryItem(this, "ReceiverAddress", esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverAddress2
		{
			get
			{
				return new esQueryItem(this, "ReceiverAddress2", esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverIdSuburb
		{
			get
			{
				return new esQueryItem(this, "ReceiverIdSuburb", esSystemType.Int64);
			}
		} 
		
		public esQueryItem SenderReference
		{
			get
			{
				return new esQueryItem(this, "SenderReference", esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverReference
		{
			get
			{
				return new esQueryItem(this, "ReceiverReference", esSystemType.String);
			}
		} 
		
		public esQueryItem SpecialInstructions
		{
			get
			{
				return new esQueryItem(this, "SpecialInstructions", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// QuoteNumber is typed String, so ordering by it compares text: "10" sorts before "9".
		/// </summary>
		public esQueryItem QuoteNumber
		{
			get
			{
				return new esQueryItem(this, "QuoteNumber", esSystemType.String);
			}
		} 
		
		public esQueryItem QuoteStatus
		{
			get
			{
				return new esQueryItem(this, "QuoteStatus", esSystemType.Int32);
			}
		} 
		
		public esQueryItem SenderIdAddressPoint
		{
			get
			{
				return new esQueryItem(this, "SenderIdAddressPoint", esSystemType.Int64);
			}
		} 
		
		public esQueryItem ReceiverIdAddressPoint
		{
			get
			{
				return new esQueryItem(this, "ReceiverIdAddressPoint", esSystemType.Int64);
			}
		} 
		
		public esQueryItem SenderContact
		{
			get
			{
				return new esQueryItem(this, "SenderContact", esSystemType.String);
			}
		} 
		
		public esQueryItem SenderPhone
		{
			get
			{
				return new esQueryItem(this, "SenderPhone", esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverContact
		{
			get
			{
				return new esQueryItem(this, "ReceiverContact", esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverPhone
		{
			get
			{
				return new esQueryItem(this, "ReceiverPhone", esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerAgentIdClient
		{
			get
			{
				return new esQueryItem(this, "CustomerAgentIdClient", esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerAgentLimit
		{
			get
			{
				return new esQueryItem(this, "CustomerAgentLimit", esSystemType.Int32);
			}
		} 
		
		public esQueryItem SenderEmail
		{
			get
			{
				return new esQueryItem(this, "SenderEmail", esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverEmail
		{
			get
			{
				return new esQueryItem(this, "ReceiverEmail", esSystemType.String);
			}
		} 
		
		public esQueryItem LengthUnitOfMeasure
		{
			get
			{
				return new esQueryItem(this, "LengthUnitOfMeasure", esSystemType.String);
			}
		} 
		
		public esQueryItem DangerousGoodNote
		{
			get
			{
				return new esQueryItem(this, "DangerousGoodNote", esSystemType.String);
			}
		} 
		
		public esQueryItem IdDangerousGoods
		{
			get
			{
				return new esQueryItem(this, "IdDangerousGoods", esSystemType.Int64);
			}
		} 
		
		/// <summary>
		/// Unlike IdDangerousGoods, which is Int64, this column is typed String.
		/// </summary>
		public esQueryItem IdDangerousGoodsMulti
		{
			get
			{
				return new esQueryItem(this, "IdDangerousGoodsMulti", esSystemType.String);
			}
		} 
		
		public esQueryItem TotalQty
		{
			get
			{
				return new esQueryItem(this, "TotalQty", esSystemType.Int32);
			}
		} 
		
		/// <summary>
		/// TotalWeight is Int32 while TotalCubic below is Double, so weight filters compare against
		/// whole numbers.
		/// </summary>
		public esQueryItem TotalWeight
		{
			get
			{
				return new esQueryItem(this, "TotalWeight", esSystemType.Int32);
			}
		} 
		
		public esQueryItem TotalCubic
		{
			get
			{
				return new esQueryItem(this, "TotalCubic", esSystemType.Double);
			}
		} 
		
		public esQueryItem ServiceType
		{
			get
			{
				return new esQueryItem(this, "ServiceType", esSystemType.String);
			}
		} 
		
		public esQueryItem PickupCloseTime
		{
			get
			{
				return new esQueryItem(this, "PickupCloseTime", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem DeliveryCloseTime
		{
			get
			{
				return new esQueryItem(this, "DeliveryCloseTime", esSystemType.DateTime);
			}
		} 
		
		/// <summary>
		/// The price columns and the two rating columns that follow them are Double.
		/// </summary>
		public esQueryItem PriceBaseTotal
		{
			get
			{
				return new esQueryItem(this, "PriceBaseTotal", esSystemType.Double);
			}
		} 
		
		public esQueryItem PriceAdditionalServiceTotal
		{
			get
			{
				return new esQueryItem(this, "PriceAdditionalServiceTotal", esSystemType.Double);
			}
		} 
		
		public esQueryItem PriceLevyTotal
		{
			get
			{
				return new esQueryItem(this, "PriceLevyTotal", esSystemType.Double);
			}
		} 
		
		public esQueryItem PriceTaxTotal
		{
			get
			{
				return new esQueryItem(this, "PriceTaxTotal", esSystemType.Double);
			}
		} 
		
		public esQueryItem PriceGrandTotal
		{
			get
			{
				return new esQueryItem(this, "PriceGrandTotal", esSystemType.Double);
			}
		} 
		
		public esQueryItem DistanceForRating
		{
			get
			{
				return new esQueryItem(this, "DistanceForRating", esSystemType.Double);
			}
		} 
		
		public esQueryItem TimeForRating
		{
			get
			{
				return new esQueryItem(this, "TimeForRating", esSystemType.Double);
			}
		} 
		
		public esQueryItem HeadportFromIdZone
		{
			get
			{
				return new esQueryItem(this, "HeadportFromIdZone", esSystemType.Int64);
			}
		} 
		
		public esQueryItem HeadportToIdZone
		{
			get
			{
				return new esQueryItem(this, "HeadportToIdZone", esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerAgentIdentifierName
		{
			get
			{
				return new esQueryItem(this, "CustomerAgentIdentifierName", esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerAgentAddress
		{
			get
			{
				return new esQueryItem(this, "CustomerAgentAddress", esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerAgentIdSuburb
		{
			get
			{
				return new esQueryItem(this, "CustomerAgentIdSuburb", esSystemType.Int64);
			}
		} 
		
		public esQueryItem CustomerAgentAddress2
		{
			get
			{
				return new esQueryItem(this, "CustomerAgentAddress2", esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerAgentPhone
		{
			get
			{
				return new esQueryItem(this, "CustomerAgentPhone", esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerAgentEmail
		{
			get
			{
				return new esQueryItem(this, "CustomerAgentEmail", esSystemType.String);
			}
		} 
		
		public esQueryItem DescDisplaySummary
		{
			get
			{
				return new esQueryItem(this, "DescDisplaySummary", esSystemType.String);
			}
		} 
		
		public esQueryItem PickupDriverPopupAlert
		{
			get
			{
				return new esQueryItem(this, "PickupDriverPopupAlert", esSystemType.String);
			}
		} 
		
		public esQueryItem DeliveryDriverPopupAlert
		{
			get
			{
				return new esQueryItem(this, "DeliveryDriverPopupAlert", esSystemType.String);
			}
		} 
		
		public esQueryItem PickupSpecialInstructions
		{
			get
			{
				return new esQueryItem(this, "PickupSpecialInstructions", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// Boolean columns compare against bool values.
		/// </summary>
		public esQueryItem IsPointToPoint
		{
			get
			{
				return new esQueryItem(this, "IsPointToPoint", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem PickupRequired
		{
			get
			{
				return new esQueryItem(this, "PickupRequired", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem WeightUnitOfMeasure
		{
			get
			{
				return new esQueryItem(this, "WeightUnitOfMeasure", esSystemType.String);
			}
		} 
		
		public esQueryItem BookingNotesPickup
		{
			get
			{
				return new esQueryItem(this, "BookingNotesPickup", esSystemType.String);
			}
		} 
		
		public esQueryItem BookingNotesDelivery
		{
			get
			{
				return new esQueryItem(this, "BookingNotesDelivery", esSystemType.String);
			}
		} 
		
		public esQueryItem OtherReferences
		{
			get
			{
				return new esQueryItem(this, "OtherReferences", esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerAgentContactName
		{
			get
			{
				return new esQueryItem(this, "CustomerAgentContactName", esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerAgentIdAddressPoint
		{
			get
			{
				return new esQueryItem(this, "CustomerAgentIdAddressPoint", esSystemType.Int64);
			}
		} 
		
		public esQueryItem PriceTaxTitle
		{
			get
			{
				return new esQueryItem(this, "PriceTaxTitle", esSystemType.String);
			}
		} 
		
		public esQueryItem QuoteNoteToCustomer
		{
			get
			{
				return new esQueryItem(this, "QuoteNoteToCustomer", esSystemType.String);
			}
		} 
		
		public esQueryItem QuoteNoteInternal
		{
			get
			{
				return new esQueryItem(this, "QuoteNoteInternal", esSystemType.String);
			}
		} 
		
		public esQueryItem QuotePickupReadyDateTime
		{
			get
			{
				return new esQueryItem(this, "QuotePickupReadyDateTime", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem QuoteDeliveryBookingDateTime
		{
			get
			{
				return new esQueryItem(this, "QuoteDeliveryBookingDateTime", esSystemType.DateTime);
			}
		} 
		
		public esQueryItem QuoteRemoteUniqueId
		{
			get
			{
				return new esQueryItem(this, "QuoteRemoteUniqueId", esSystemType.String);
			}
		} 
		
		/// <summary>
		/// Like QuoteRemoteUniqueId above, QuoteCrc is typed String, so filters compare it as text.
		/// </summary>
		public esQueryItem QuoteCrc
		{
			get
			{
				return new esQueryItem(this, "QuoteCrc", esSystemType.String);
			}
		} 
		
	}
}
