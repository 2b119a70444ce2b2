/*
 * Holds one quote row as an EntitySpaces entity and moves its values between typed properties, a
 * text view and the database. Typed properties read and write named columns through the esEntity
 * helpers: strings are cut to the metadata's maximum length, and dates are kept within SQL
 * Server's datetime range. A load goes either through a fresh dynamic QuoteQuery or through a
 * stored procedure. Both the dynamic path and the lazily built Query carry the entity's connection
 * name, which comes from a database group that ForceDataBaseGroup can override and remember.
 * SetProperty sends loosely typed values either through the nested esStrings view, which parses
 * text, or through assignments that check the exact type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so only derived quote classes can be instantiated. It keeps a database-group
	/// choice, a cached query, a cached esStrings view and two related-object fields as its own
	/// state, and stores every column value in the esEntity base.
	/// </summary>
	[Serializable]
	abstract public class esQuote : esEntity
	{		
	
		/// <summary>
		/// Picks the connection name as soon as the entity exists, so a Load or Query issued right
		/// after construction already has a connection name taken from the session data.
		/// </summary>
		public esQuote()
		{
			// Field initializers run before a constructor body, so forceDatabaseGroup is still 0
			// here. A different group only takes effect through a later ForceDataBaseGroup call.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Quote", "Constructor");
		}
		
		/// <summary>
		/// Overrides the database group after construction. The value is kept in forceDatabaseGroup
		/// and the connection name is recomputed at once, so queries created afterwards start from
		/// the new name.
		/// </summary>
		public void ForceDataBaseGroup( int databaseGroupEnumVal )
		{
			forceDatabaseGroup = databaseGroupEnumVal; //store this force value in case of eventual entity reload
			// The same SessionData lookup as the constructor, now given the forced group. A Query
			// object created before this call keeps the connection name it copied when it was
			// built, because the Query getter copies the name only once.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Quote", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Zero until ForceDataBaseGroup is called. It is internal, so code elsewhere in the
		/// assembly can set it directly, but doing so does not recompute es.Connection.Name the way
		/// ForceDataBaseGroup does.
		/// </summary>
		internal int forceDatabaseGroup = 0;		

		/// <summary>
		/// 	Allows easy access to the column's value.
		/// </summary>
		/// <param name="columnName">a valid column name as defined in the metadata</param>
		/// <returns>column's value</returns>
		public object GetColumn(string columnName)
		{
			// The raw stored value is fetched first and is not converted here.
			object o = base.GetColumn(columnName);
			// The raw value and the column name both go to GlobalMetadata.GetColumnCheck, and its
			// result is what callers receive. Every caller of this method therefore sees the same
			// post-processing.
			return GlobalMetadata.GetColumnCheck(o, columnName);
		}
	
		/// <summary>
		/// Loads one quote by its key and picks the access path from the entity's current
		/// connection setting. It returns whatever the chosen loader returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idQuote)
		{
			// Any access type other than DynamicSQL takes the stored-procedure path, so that path
			// acts as the default branch.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idQuote); 
			else
				return LoadByPrimaryKeyStoredProcedure(idQuote);
		}

		/// <summary>
		/// Same dispatch as the one-argument overload, except that the caller names the access
		/// type. The connection's own SqlAccessType is ignored for this one load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idQuote)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idQuote); 
			else
				return LoadByPrimaryKeyStoredProcedure(idQuote);
		}

		/// <summary>
		/// Builds a fresh QuoteQuery instead of reusing the cached Query, so conditions already
		/// added to Query do not mix into this key lookup. Because Load stores the query it is
		/// given, this new query becomes the cached one afterwards.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idQuote)
		{
			QuoteQuery query = new QuoteQuery();
			// Passes the remembered group on, so the query works out its connection from the same
			// group the entity was forced to, or from 0 when it never was.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// ReadWriteDb runs before the name is copied back on the next line, so the entity
			// receives the connection name the query holds after this call.
			query.ReadWriteDb();
			// Copies the query's connection name onto the entity, so the entity's own connection
			// name matches the one used to read the row.
			this.es.Connection.Name = query.es2.Connection.Name;

			// The == between the query column and the key builds a query condition through the
			// DynamicQuery operator overloads; it is not evaluated as a bool here. The query then
			// filters on the single key column.
			query.Where(query.IdQuote == idQuote);
			// Goes through this class's Load(QuoteQuery), so a dynamic key load is timed and
			// logged while the stored-procedure path is not.
			return Load(query);
		}
		
		/// <summary>
		/// Runs the procedure named by es.spLoadByPrimaryKey with one parameter. No QuoteQuery is
		/// built, so forceDatabaseGroup reaches this path only through the connection name already
		/// set on the entity.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idQuote)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the procedure's own parameter name. A rename on
			// either side breaks this path while the dynamic path keeps working.
			parms.Add("IdQuote", idQuote);
			// Calls base.Load directly and bypasses this class's Load. No performance record is
			// written and the cached Query is left as it was.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Applies every dictionary entry through SetProperty. An unknown key throws at that key,
		/// and the entries already applied before it stay applied, because nothing is rolled back.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key raises
			// InvalidCastException. Entries are applied in the dictionary's own enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets one value by name with three outcomes. A property known to the metadata goes
		/// through one of two switches, a name known only as a column goes to SetColumn, and any
		/// other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// The metadata lookup is by property name. A name that exists as a column but not as a
			// mapped property falls through to ContainsColumn below.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values both take the text route through str, where each setter
				// parses or clears. For example, SetProperty("TotalQty", "12") ends as TotalQty =
				// 12 through Convert.ToInt32, and SetProperty("TotalQty", "") sets TotalQty to
				// null.
				if (value == null || value is System.String)
				{
					// A name the metadata knows but that has no case in this switch reaches
					// default and is ignored without error.
					switch (name)
					{
						// The IdQuote text setter ignores null and empty text, so
						// SetProperty("IdQuote", null) leaves the key unchanged instead of
						// clearing it.
						case "IdQuote": this.str.IdQuote = (string)value; break;
						// Unlike IdQuote, null text clears IdClient. The IdClient setter then also
						// drops the related Client field when the base reports a change.
						case "IdClient": this.str.IdClient = (string)value; break;
						// A null for QuoteDate is ignored, as for IdQuote, because its text setter
						// only acts on non-empty text.
						case "QuoteDate": this.str.QuoteDate = (string)value; break;
						case "QuoteCreatedDate": this.str.QuoteCreatedDate = (string)value; break;
						case "QuoteCreatedIdUser": this.str.QuoteCreatedIdUser = (string)value; break;
						case "SenderName": this.str.SenderName = (string)value; break;
						case "SenderAddress": this.str.SenderAddress = (string)value; break;
						case "SenderAddress2": this.str.SenderAddress2 = (string)value; break;
						case "SenderIdSuburb": this.str.SenderIdSuburb = (string)value; break;
						case "ReceiverName": this.str.ReceiverName = (string)value; break;
						case "ReceiverAddress": this.str.ReceiverAddress = (string)value; break;
						case "ReceiverAddress2": this.str.ReceiverAddress2 = (string)value; break;
						case "ReceiverIdSuburb": this.str.ReceiverIdSuburb = (string)value; break;
						case "SenderReference": this.str.SenderReference = (string)value; break;
						case "ReceiverReference": this.str.ReceiverReference = (string)value; break;
						case "SpecialInstructions": this.str.SpecialInstructions = (string)value; break;
						case "QuoteNumber": this.str.QuoteNumber = (string)value; break;
						// QuoteStatus, like CustomerAgentLimit, is a non-nullable int, so its text
						// setter also ignores null or empty input and keeps the old value.
						case "QuoteStatus": this.str.QuoteStatus = (string)value; break;
						case "SenderIdAddressPoint": this.str.SenderIdAddressPoint = (string)value; break;
						case "ReceiverIdAddressPoint": this.str.ReceiverIdAddressPoint = (string)value; break;
						case "SenderContact": this.str.SenderContact = (string)value; break;
						case "SenderPhone": this.str.SenderPhone = (string)value; break;
						case "ReceiverContact": this.str.ReceiverContact = (string)value; break;
						case "ReceiverPhone": this.str.ReceiverPhone = (string)value; break;
						case "CustomerAgentIdClient": this.str.CustomerAgentIdClient = (string)value; break;
						case "CustomerAgentLimit": this.str.CustomerAgentLimit = (string)value; break;
						case "SenderEmail": this.str.SenderEmail = (string)value; break;
						case "ReceiverEmail": this.str.ReceiverEmail = (string)value; break;
						case "LengthUnitOfMeasure": this.str.LengthUnitOfMeasure = (string)value; break;
						case "DangerousGoodNote": this.str.DangerousGoodNote = (string)value; break;
						case "IdDangerousGoods": this.str.IdDangerousGoods = (string)value; break;
						case "IdDangerousGoodsMulti": this.str.IdDangerousGoodsMulti = (string)value; break;
						case "TotalQty": this.str.TotalQty = (string)value; break;
						case "TotalWeight": this.str.TotalWeight = (string)value; break;
						case "TotalCubic": this.str.TotalCubic = (string)value; break;
						case "ServiceType": this.str.ServiceType = (string)value; break;
						case "PickupCloseTime": this.str.PickupCloseTime = (string)value; break;
						case "DeliveryCloseTime": this.str.DeliveryCloseTime = (string)value; break;
						case "PriceBaseTotal": this.str.PriceBaseTotal = (string)value; break;
						case "PriceAdditionalServiceTotal": this.str.PriceAdditionalServiceTotal = (string)value; break;
						case "PriceLevyTotal": this.str.PriceLevyTotal = (string)value; break;
						case "PriceTaxTotal": this.str.PriceTaxTotal = (string)value; break;
						case "PriceGrandTotal": this.str.PriceGrandTotal = (string)value; break;
						case "DistanceForRating": this.str.DistanceForRating = (string)value; break;
						case "TimeForRating": this.str.TimeForRating = (string)value; break;
						case "HeadportFromIdZone": this.str.HeadportFromIdZone = (string)value; break;
						case "HeadportToIdZone": this.str.HeadportToIdZone = (string)value; break;
						case "CustomerAgentIdentifierName": this.str.CustomerAgentIdentifierName = (string)value; break;
						case "CustomerAgentAddress": this.str.CustomerAgentAddress = (string)value; break;
						case "CustomerAgentIdSuburb": this.str.CustomerAgentIdSuburb = (string)value; break;
						case "CustomerAgentAddress2": this.str.CustomerAgentAddress2 = (string)value; break;
						case "CustomerAgentPhone": this.str.CustomerAgentPhone = (string)value; break;
						case "CustomerAgentEmail": this.str.CustomerAgentEmail = (string)value; break;
						case "DescDisplaySummary": this.str.DescDisplaySummary = (string)value; break;
						case "PickupDriverPopupAlert": this.str.PickupDriverPopupAlert = (string)value; break;
						case "DeliveryDriverPopupAlert": this.str.DeliveryDriverPopupAlert = (string)value; break;
						case "PickupSpecialInstructions": this.str.PickupSpecialInstructions = (string)value; break;
						case "IsPointToPoint": this.str.IsPointToPoint = (string)value; break;
						case "PickupRequired": this.str.PickupRequired = (string)value; break;
						case "WeightUnitOfMeasure": this.str.WeightUnitOfMeasure = (string)value; break;
						case "BookingNotesPickup": this.str.BookingNotesPickup = (string)value; break;
						case "BookingNotesDelivery": this.str.BookingNotesDelivery = (string)value; break;
						case "OtherReferences": this.str.OtherReferences = (string)value; break;
						case "CustomerAgentContactName": this.str.CustomerAgentContactName = (string)value; break;
						case "CustomerAgentIdAddressPoint": this.str.CustomerAgentIdAddressPoint = (string)value; break;
						case "PriceTaxTitle": this.str.PriceTaxTitle = (string)value; break;
						case "QuoteNoteToCustomer": this.str.QuoteNoteToCustomer = (string)value; break;
						case "QuoteNoteInternal": this.str.QuoteNoteInternal = (string)value; break;
						// Date text is parsed by Convert.ToDateTime with the current culture, so
						// the same string can give different dates under different regional
						// settings.
						case "QuotePickupReadyDateTime": this.str.QuotePickupReadyDateTime = (string)value; break;
						case "QuoteDeliveryBookingDateTime": this.str.QuoteDeliveryBookingDateTime = (string)value; break;
						case "QuoteRemoteUniqueId": this.str.QuoteRemoteUniqueId = (string)value; break;
						case "QuoteCrc": this.str.QuoteCrc = (string)value; break;
						// A known property missing from this list is skipped without error and
						// without notification.
						default: break;
					}
				}
				else
				{
					// Non-null, non-string values land here. Only columns with a non-string type
					// have cases, so a number passed for a string property such as SenderName
					// reaches default and is dropped.
					switch (name)
					{
						case "IdQuote":
							// The value is never null in this branch, so the test comes down to
							// the exact boxed type. For example, an int 5 for IdQuote fails the
							// Int64 test and nothing is assigned.
							if (value == null || value is System.Int64)
								this.IdQuote = (System.Int64)value;
							// The notification is raised after the type test whatever its outcome.
							// Listeners can therefore see a change event when nothing was
							// assigned, and may also see a second one raised by the typed setter.
							OnPropertyChanged("IdQuote");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdClient");
							break;
						case "QuoteDate":
							if (value == null || value is System.DateTime)
								this.QuoteDate = (System.DateTime)value;
							OnPropertyChanged("QuoteDate");
							break;
						case "QuoteCreatedDate":
							if (value == null || value is System.DateTime)
								this.QuoteCreatedDate = (System.DateTime)value;
							OnPropertyChanged("QuoteCreatedDate");
							break;
						case "QuoteCreatedIdUser":
							if (value == null || value is System.Int64)
								this.QuoteCreatedIdUser = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("QuoteCreatedIdUser");
							break;
						case "SenderIdSuburb":
							if (value == null || value is System.Int64)
								this.SenderIdSuburb = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("SenderIdSuburb");
							break;
						case "ReceiverIdSuburb":
							if (value == null || value is System.Int64)
								this.ReceiverIdSuburb = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("ReceiverIdSuburb");
							break;
						case "QuoteStatus":
							// Boxed types have to match exactly. A long 3L for QuoteStatus fails
							// the Int32 test, because unboxing neither widens nor narrows.
							if (value == null || value is System.Int32)
								this.QuoteStatus = (System.Int32)value;
							OnPropertyChanged("QuoteStatus");
							break;
						case "SenderIdAddressPoint":
							if (value == null || value is System.Int64)
								this.SenderIdAddressPoint = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("SenderIdAddressPoint");
							break;
						case "ReceiverIdAddressPoint":
							if (value == null || value is System.Int64)
								this.ReceiverIdAddressPoint = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("ReceiverIdAddressPoint");
							break;
						case "CustomerAgentIdClient":
							if (value == null || value is System.Int64)
								this.CustomerAgentIdClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("CustomerAgentIdClient");
							break;
						case "CustomerAgentLimit":
							// CustomerAgentLimit takes the same exact Int32 test as QuoteStatus,
							// so a boxed long or short is ignored here.
							if (value == null || value is System.Int32)
								this.CustomerAgentLimit = (System.Int32)value;
							OnPropertyChanged("CustomerAgentLimit");
							break;
						case "IdDangerousGoods":
							// Going through the property setter means the related DangerousGoods
							// field is cleared when the base reports a change.
							if (value == null || value is System.Int64)
								this.IdDangerousGoods = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdDangerousGoods");
							break;
						case "TotalQty":
							// TotalQty and TotalWeight accept only a boxed Int32. A decimal such
							// as 12.5m is not converted and is ignored.
							if (value == null || value is System.Int32)
								this.TotalQty = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("TotalQty");
							break;
						case "TotalWeight":
							if (value == null || value is System.Int32)
								this.TotalWeight = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("TotalWeight");
							break;
						case "TotalCubic":
							// A double such as 1.5 fails this test for the decimal column. Callers
							// have to box a decimal, for example 1.5m.
							if (value == null || value is System.Decimal)
								this.TotalCubic = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("TotalCubic");
							break;
						case "PickupCloseTime":
							// Assignment uses the nullable-date setter, which clamps only values
							// that are present and earlier than SqlDateTime.MinValue.
							if (value == null || value is System.DateTime)
								this.PickupCloseTime = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("PickupCloseTime");
							break;
						case "DeliveryCloseTime":
							if (value == null || value is System.DateTime)
								this.DeliveryCloseTime = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("DeliveryCloseTime");
							break;
						case "PriceBaseTotal":
							// Every price column takes the same decimal-only test, so values of
							// any other numeric type reach no assignment.
							if (value == null || value is System.Decimal)
								this.PriceBaseTotal = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("PriceBaseTotal");
							break;
						case "PriceAdditionalServiceTotal":
							if (value == null || value is System.Decimal)
								this.PriceAdditionalServiceTotal = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("PriceAdditionalServiceTotal");
							break;
						case "PriceLevyTotal":
							if (value == null || value is System.Decimal)
								this.PriceLevyTotal = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("PriceLevyTotal");
							break;
						case "PriceTaxTotal":
							if (value == null || value is System.Decimal)
								this.PriceTaxTotal = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("PriceTaxTotal");
							break;
						case "PriceGrandTotal":
							if (value == null || value is System.Decimal)
								this.PriceGrandTotal = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("PriceGrandTotal");
							break;
						case "DistanceForRating":
							if (value == null || value is System.Decimal)
								this.DistanceForRating = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("DistanceForRating");
							break;
						case "TimeForRating":
							if (value == null || value is System.Decimal)
								this.TimeForRating = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("TimeForRating");
							break;
						case "HeadportFromIdZone":
							if (value == null || value is System.Int64)
								this.HeadportFromIdZone = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("HeadportFromIdZone");
							break;
						case "HeadportToIdZone":
							if (value == null || value is System.Int64)
								this.HeadportToIdZone = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("HeadportToIdZone");
							break;
						case "CustomerAgentIdSuburb":
							if (value == null || value is System.Int64)
								this.CustomerAgentIdSuburb = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("CustomerAgentIdSuburb");
							break;
						case "IsPointToPoint":
							// Only a boxed bool passes. The string "true" would have taken the
							// text route above instead, where Convert.ToBoolean parses it.
							if (value == null || value is System.Boolean)
								this.IsPointToPoint = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("IsPointToPoint");
							break;
						case "PickupRequired":
							if (value == null || value is System.Boolean)
								this.PickupRequired = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("PickupRequired");
							break;
						case "CustomerAgentIdAddressPoint":
							if (value == null || value is System.Int64)
								this.CustomerAgentIdAddressPoint = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("CustomerAgentIdAddressPoint");
							break;
						case "QuotePickupReadyDateTime":
							if (value == null || value is System.DateTime)
								this.QuotePickupReadyDateTime = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("QuotePickupReadyDateTime");
							break;
						case "QuoteDeliveryBookingDateTime":
							if (value == null || value is System.DateTime)
								this.QuoteDeliveryBookingDateTime = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("QuoteDeliveryBookingDateTime");
							break;
						// Known properties whose type has no case here, the string columns among
						// them, end here without any assignment.
						default: break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Stores the raw object without the type tests, truncation or notifications that
				// this class adds in its property setters.
				this.SetColumn(name, value);
			}
			else
			{
				// The message contains the unknown name. SetProperties stops at the first such
				// name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#region Foreign Key Properties

			
		#region FK_Quote_Client
		
		/// <summary>
		/// Holds a related Client object for the IdClient key. The IdClient setter nulls it
		/// whenever the base reports that IdClient changed.
		/// </summary>
		[System.CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;
		#endregion

			
		#region FK_Quote_DangerousGoods
		
		/// <summary>
		/// Same arrangement for DangerousGoods keyed by IdDangerousGoods. IdDangerousGoodsMulti is
		/// a plain string and never touches this field.
		/// </summary>
		[System.CLSCompliant(false)]
		internal protected DangerousGoods _UpToDangerousGoodsByIdDangerousGoods;
		#endregion

		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Returns the Quote metadata that SetProperty, GetColumnLength and every string setter
		/// consult for property names and maximum lengths.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return QuoteMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Creates the query on first use and returns the same instance afterwards. Conditions
		/// added through it build up across calls until Load replaces it.
		/// </summary>
		public QuoteQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new QuoteQuery();
					// The entity's connection name is copied before InitQuery runs, so the query
					// starts with the name chosen by the constructor or by ForceDataBaseGroup.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// InitQuery then wires up the load callback and, if the query still has no
					// connection, gives it the entity's connection.
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Prepares any QuoteQuery for use with this entity. Both the Query getter and Load call
		/// it, so a query built by a caller gets the same wiring as the cached one.
		/// </summary>
		protected void InitQuery(QuoteQuery query)
		{
			// Sets the query's OnLoadDelegate to this entity's OnQueryLoaded. This ties the
			// query's loading to this instance rather than to any other entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection the query already has is kept, so a query prepared elsewhere with its
			// own connection is not overwritten.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		/// <summary>
		/// Runs a caller-built query for this entity and logs its timing. The passed query becomes
		/// the cached Query, so later reads of Query return it.
		/// </summary>
		public bool Load(QuoteQuery query)
		{	
			// Both timestamps come from UtcNow, so the measured span is not affected by local
			// time-zone changes between them.
			var startTime = DateTime.UtcNow;
				    
			// The field is set before InitQuery, so the Query getter used below returns this very
			// query instead of building a new one.
			this.query = query;
			this.InitQuery(this.query);
			// this.Query returns the field set above, so this is query.Load(). Its result is
			// returned unchanged after logging.
			var result = this.Query.Load();
	
			var endTime = DateTime.UtcNow;
			// Logs the start, the end, the Load query type, a count of 1 and the query's LastQuery
			// text. An exception thrown by Load skips this call, because no try/finally surrounds
			// it.
			Quote.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return result;
		}		
		
		/// <summary>
		/// Null until the Query getter or Load sets it. LoadByPrimaryKeyDynamic replaces it on each
		/// call through Load.
		/// </summary>
		private QuoteQuery query;		
		#endregion

		#region Dynamic Query Convenience Methods
		/// <summary>
		/// Reports the metadata's maximum character length for a property name, which is the same
		/// limit the string setters cut to. Unknown names give 0.
		/// </summary>
		public int GetColumnLength(string columnName) 
		{
			esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			
			// A result of 0 matches the setters' rule, since they only truncate when the limit is
			// above 0. The cast to int narrows the metadata value.
			return columnMetadata == null? 0 : (int)columnMetadata.CharacterMaxLength;
		}
		#endregion

		#region IQuote Members
	
		/// <summary>
		/// The key column. The getter reads .Value, so it needs a stored value: Nullable.Value
		/// throws InvalidOperationException when the column holds none.
		/// </summary>
		virtual public long IdQuote
		{
			get
			{
				return base.GetSystemInt64("IdQuote").Value;
			}
			
			set
			{
				// The change notification depends on the base setter's result, a pattern that
				// every setter below follows.
				if(base.SetSystemInt64("IdQuote", value))
					OnPropertyChanged("IdQuote");
			}
		}
	
		/// <summary>
		/// Nullable key to a Client. A change here also raises a change for UpToClientByIdClient
		/// besides its own.
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					// Cleared before the notifications fire, so at that point the field no longer
					// holds the Client loaded for the old key.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					OnPropertyChanged("IdClient");
				}
			}
		}
	
		/// <summary>
		/// Non-nullable date stored as a SQL datetime. Setting DateTime.MinValue stores
		/// SqlDateTime.MinValue, and reading gives DateTime.MinValue back.
		/// </summary>
		virtual public System.DateTime QuoteDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime("QuoteDate").Value;
				// A stored value that really equals SqlDateTime.MinValue is also reported as
				// DateTime.MinValue. The two cannot be told apart once stored.
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? DateTime.MinValue : data;
			}
			
			set
			{
				// SQL datetime cannot hold anything earlier than SqlDateTime.MinValue, so such
				// values are raised to that minimum. DateTime.MinValue becomes the SQL minimum,
				// and any later date is stored as given.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; }
				if(base.SetSystemDateTime("QuoteDate", value))
					OnPropertyChanged("QuoteDate");
			}
		}
	
		/// <summary>
		/// Same clamping and minimum mapping as QuoteDate, with the same .Value read that needs a
		/// stored value.
		/// </summary>
		virtual public System.DateTime QuoteCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime("QuoteCreatedDate").Value;
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? DateTime.MinValue : data;
			}
			
			set
			{
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; }
				if(base.SetSystemDateTime("QuoteCreatedDate", value))
					OnPropertyChanged("QuoteCreatedDate");
			}
		}
	
		/// <summary>
		/// Nullable user id. Unlike the dates and strings, numeric columns go straight to the base
		/// with no range or length checks.
		/// </summary>
		virtual public System.Nullable<System.Int64> QuoteCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("QuoteCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("QuoteCreatedIdUser", value))
					OnPropertyChanged("QuoteCreatedIdUser");
			}
		}
	
		/// <summary>
		/// First of many string columns that share one pattern. The getter turns a stored null into
		/// an empty string, the setter truncates to the metadata length, and the OrDefaultValue and
		/// IsNull members keep null distinguishable from empty.
		/// </summary>
		virtual public System.String SenderName
		{
			get
			{
				System.String data = base.GetSystemString("SenderName");
				// Because null is turned into empty here, this getter cannot show whether
				// SenderName is null or empty. SenderNameIsNull answers that.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Null skips the length check and is passed through to the base as null.
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("SenderName");
					// A missing metadata entry gives 0, and 0 turns off the truncation below.
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					// Example: with a limit of 10, the 12-character "ABCDEFGHIJKL" is stored as
					// "ABCDEFGHIJ". The cut is silent, with no error or flag.
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				// The truncated value, not the caller's original, is what reaches the base.
				if(base.SetSystemString("SenderName", value))
					OnPropertyChanged("SenderName");
			}
		}
		
		/// <summary>
		/// Maps to Quote.SenderName
		/// </summary>
		virtual public System.String SenderNameOrDefaultValue(System.String defaultValue)
		{
			// Reads the raw stored string so that null can be detected. An object variable is
			// enough because only the null test matters.
			object val = base.GetSystemString("SenderName");
			// Returns defaultValue only for null; an empty stored string comes back as empty.
			// SenderNameOrDefaultValue("n/a") therefore gives "n/a" for null and "" for "".
			return val == null ? defaultValue : this.SenderName;
		}
		
		/// <summary>
		/// True only when the column holds null, which is the one case the SenderName getter hides
		/// by returning empty.
		/// </summary>
		virtual public bool SenderNameIsNull
		{
			get
			{
				return base.GetSystemString("SenderName") == null;
			}
		}
	
		/// <summary>
		/// Same null-to-empty getter and truncating setter as SenderName, using the SenderAddress
		/// metadata entry for its limit.
		/// </summary>
		virtual public System.String SenderAddress
		{
			get
			{
				System.String data = base.GetSystemString("SenderAddress");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("SenderAddress");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					// Substring(0, max) keeps the leading characters, so text past the limit is
					// lost from the end.
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("SenderAddress", value))
					OnPropertyChanged("SenderAddress");
			}
		}
		
		/// <summary>
		/// Maps to Quote.SenderAddress
		/// </summary>
		virtual public System.String SenderAddressOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("SenderAddress");
			// A stored value of only spaces is returned as it is, since only null selects the
			// default.
			return val == null ? defaultValue : this.SenderAddress;
		}
		
		/// <summary>
		/// The esStrings setter stores null for empty text, so an address blanked through str reads
		/// as null here.
		/// </summary>
		virtual public bool SenderAddressIsNull
		{
			get
			{
				return base.GetSystemString("SenderAddress") == null;
			}
		}
	
		/// <summary>
		/// Second address line, handled the same way as SenderAddress but with its own metadata
		/// limit.
		/// </summary>
		virtual public System.String SenderAddress2
		{
			get
			{
				System.String data = base.GetSystemString("SenderAddress2");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("SenderAddress2");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("SenderAddress2", value))
					OnPropertyChanged("SenderAddress2");
			}
		}
		
		/// <summary>
		/// Maps to Quote.SenderAddress2
		/// </summary>
		virtual public System.String SenderAddress2OrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("SenderAddress2");
			// Returns the default both when the line was never set and when it was cleared to
			// null.
			return val == null ? defaultValue : this.SenderAddress2;
		}
		
		virtual public bool SenderAddress2IsNull
		{
			get
			{
				return base.GetSystemString("SenderAddress2") == null;
			}
		}
	
		/// <summary>
		/// Plain nullable id with no related-object field in this class, so a change here clears
		/// nothing, unlike IdClient.
		/// </summary>
		virtual public System.Nullable<System.Int64> SenderIdSuburb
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
	
		/// <summary>
		/// Receiver-side counterpart of SenderName. Its truncation uses the ReceiverName metadata
		/// limit, which can differ from the sender's.
		/// </summary>
		virtual public System.String ReceiverName
		{
			get
			{
				System.String data = base.GetSystemString("ReceiverName");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("ReceiverName");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					// The same silent cut applies: with a limit of 5, "Receiver" would be stored
					// as "Recei".
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("ReceiverName", value))
					OnPropertyChanged("ReceiverName");
			}
		}
		
		/// <summary>
		/// Maps to Quote.ReceiverName
		/// </summary>
		virtual public System.String ReceiverNameOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("ReceiverName");
			return val == null ? defaultValue : this.ReceiverName;
		}
		
		/// <summary>
		/// Only a null column gives true. An empty string set directly through this property gives
		/// false.
		/// </summary>
		virtual public bool ReceiverNameIsNull
		{
			get
			{
				return base.GetSystemString("ReceiverName") == null;
			}
		}
	
		/// <summary>
		/// Receiver address line, with the same getter, truncation and null handling as the
		/// sender's.
		/// </summary>
		virtual public System.String ReceiverAddress
		{
			get
			{
				System.String data = base.GetSystemString("ReceiverAddress");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("ReceiverAddress");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("ReceiverAddress", value))
					OnPropertyChanged("ReceiverAddress");
			}
		}
		
		/// <summary>
		/// Maps to Quote.ReceiverAddress
		/// </summary>
		virtual public System.String ReceiverAddressOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("ReceiverAddress");
			return val == null ? defaultValue : this.ReceiverAddress;
		}
		
		virtual public bool ReceiverAddressIsNull
		{
			get
			{
				return base.GetSystemString("ReceiverAddress") == null;
			}
		}
	
		/// <summary>
		/// Second receiver address line, truncated against its own metadata entry.
		/// </summary>
		virtual public System.String ReceiverAddress2
		{
			get
			{
				System.String data = base.GetSystemString("ReceiverAddress2");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("ReceiverAddress2");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("ReceiverAddress2", value))
					OnPropertyChanged("ReceiverAddress2");
			}
		}
		
		/// <summary>
		/// Maps to Quote.ReceiverAddress2
		/// </summary>
		virtual public System.String ReceiverAddress2OrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("ReceiverAddress2");
			return val == null ? defaultValue : this.ReceiverAddress2;
		}
		
		virtual public bool ReceiverAddress2IsNull
		{
			get
			{
				return base.GetSystemString("ReceiverAddress2") == null;
			}
		}
	
		/// <summary>
		/// Nullable id passed straight to the base. Null clears it, with no related field to reset.
		/// </summary>
		virtual public System.Nullable<System.Int64> ReceiverIdSuburb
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
	
		/// <summary>
		/// Sender's reference text. It follows the shared string pattern, so an over-long reference
		/// is cut without warning.
		/// </summary>
		virtual public System.String SenderReference
		{
			get
			{
				System.String data = base.GetSystemString("SenderReference");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("SenderReference");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("SenderReference", value))
					OnPropertyChanged("SenderReference");
			}
		}
		
		/// <summary>
		/// Maps to Quote.SenderReference
		/// </summary>
		virtual public System.String SenderReferenceOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("SenderReference");
			return val == null ? defaultValue : this.SenderReference;
		}
		
		virtual public bool SenderReferenceIsNull
		{
			get
			{
				return base.GetSystemString("SenderReference") == null;
			}
		}
	
		/// <summary>
		/// Receiver's reference text, with the same pattern as SenderReference.
		/// </summary>
		virtual public System.String ReceiverReference
		{
			get
			{
				System.String data = base.GetSystemString("ReceiverReference");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("ReceiverReference");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("ReceiverReference", value))
					OnPropertyChanged("ReceiverReference");
			}
		}
		
		/// <summary>
		/// Maps to Quote.ReceiverReference
		/// </summary>
		virtual public System.String ReceiverReferenceOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("ReceiverReference");
			return val == null ? defaultValue : this.ReceiverReference;
		}
		
		virtual public bool ReceiverReferenceIsNull
		{
			get
			{
				return base.GetSystemString("ReceiverReference") == null;
			}
		}
	
		/// <summary>
		/// Free text that is still cut to the metadata limit, so long instructions can lose their
		/// end.
		/// </summary>
		virtual public System.String SpecialInstructions
		{
			get
			{
				System.String data = base.GetSystemString("SpecialInstructions");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("SpecialInstructions");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("SpecialInstructions", value))
					OnPropertyChanged("SpecialInstructions");
			}
		}
		
		/// <summary>
		/// Maps to Quote.SpecialInstructions
		/// </summary>
		virtual public System.String SpecialInstructionsOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("SpecialInstructions");
			return val == null ? defaultValue : this.SpecialInstructions;
		}
		
		virtual public bool SpecialInstructionsIsNull
		{
			get
			{
				return base.GetSystemString("SpecialInstructions") == null;
			}
		}
	
		/// <summary>
		/// Unlike most string columns here, QuoteNumber has no OrDefaultValue or IsNull helper. A
		/// null number shows only as an empty string through this getter.
		/// </summary>
		virtual public System.String QuoteNumber
		{
			get
			{
				System.String data = base.GetSystemString("QuoteNumber");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("QuoteNumber");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("QuoteNumber", value))
					OnPropertyChanged("QuoteNumber");
			}
		}
	
		/// <summary>
		/// Non-nullable int read through .Value, so a row without a status cannot be read through
		/// this getter. Its text form in esStrings is never empty.
		/// </summary>
		virtual public System.Int32 QuoteStatus
		{
			get
			{
				return base.GetSystemInt32("QuoteStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("QuoteStatus", value))
					OnPropertyChanged("QuoteStatus");
			}
		}
	
		/// <summary>
		/// Nullable id for the sender side, passed to the base without checks.
		/// </summary>
		virtual public System.Nullable<System.Int64> SenderIdAddressPoint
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
		/// Nullable id for the receiver side, passed to the base without checks.
		/// </summary>
		virtual public System.Nullable<System.Int64> ReceiverIdAddressPoint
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
		/// Sender contact text, following the shared null-to-empty and truncation pattern.
		/// </summary>
		virtual public System.String SenderContact
		{
			get
			{
				System.String data = base.GetSystemString("SenderContact");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("SenderContact");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("SenderContact", value))
					OnPropertyChanged("SenderContact");
			}
		}
		
		/// <summary>
		/// Maps to Quote.SenderContact
		/// </summary>
		virtual public System.String SenderContactOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("SenderContact");
			return val == null ? defaultValue : this.SenderContact;
		}
		
		virtual public bool SenderContactIsNull
		{
			get
			{
				return base.GetSystemString("SenderContact") == null;
			}
		}
	
		/// <summary>
		/// Phone numbers are kept as text and only length-limited. No format check happens here.
		/// </summary>
		virtual public System.String SenderPhone
		{
			get
			{
				System.String data = base.GetSystemString("SenderPhone");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("SenderPhone");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("SenderPhone", value))
					OnPropertyChanged("SenderPhone");
			}
		}
		
		/// <summary>
		/// Maps to Quote.SenderPhone
		/// </summary>
		virtual public System.String SenderPhoneOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("SenderPhone");
			return val == null ? defaultValue : this.SenderPhone;
		}
		
		virtual public bool SenderPhoneIsNull
		{
			get
			{
				return base.GetSystemString("SenderPhone") == null;
			}
		}
	
		/// <summary>
		/// Receiver contact text, the same as SenderContact with its own limit.
		/// </summary>
		virtual public System.String ReceiverContact
		{
			get
			{
				System.String data = base.GetSystemString("ReceiverContact");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("ReceiverContact");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("ReceiverContact", value))
					OnPropertyChanged("ReceiverContact");
			}
		}
		
		/// <summary>
		/// Maps to Quote.ReceiverContact
		/// </summary>
		virtual public System.String ReceiverContactOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("ReceiverContact");
			return val == null ? defaultValue : this.ReceiverContact;
		}
		
		virtual public bool ReceiverContactIsNull
		{
			get
			{
				return base.GetSystemString("ReceiverContact") == null;
			}
		}
	
		/// <summary>
		/// Receiver phone as text, only length-limited.
		/// </summary>
		virtual public System.String ReceiverPhone
		{
			get
			{
				System.String data = base.GetSystemString("ReceiverPhone");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("ReceiverPhone");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("ReceiverPhone", value))
					OnPropertyChanged("ReceiverPhone");
			}
		}
		
		/// <summary>
		/// Maps to Quote.ReceiverPhone
		/// </summary>
		virtual public System.String ReceiverPhoneOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("ReceiverPhone");
			return val == null ? defaultValue : this.ReceiverPhone;
		}
		
		virtual public bool ReceiverPhoneIsNull
		{
			get
			{
				return base.GetSystemString("ReceiverPhone") == null;
			}
		}
	
		/// <summary>
		/// Nullable client id with no related-object field in this class. Unlike IdClient, a change
		/// here clears nothing.
		/// </summary>
		virtual public System.Nullable<System.Int64> CustomerAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("CustomerAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerAgentIdClient", value))
					OnPropertyChanged("CustomerAgentIdClient");
			}
		}
	
		/// <summary>
		/// Non-nullable int like QuoteStatus. The getter's .Value needs a stored value.
		/// </summary>
		virtual public System.Int32 CustomerAgentLimit
		{
			get
			{
				return base.GetSystemInt32("CustomerAgentLimit").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("CustomerAgentLimit", value))
					OnPropertyChanged("CustomerAgentLimit");
			}
		}
	
		/// <summary>
		/// E-mail text with only the length cut applied. No address check happens here.
		/// </summary>
		virtual public System.String SenderEmail
		{
			get
			{
				System.String data = base.GetSystemString("SenderEmail");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("SenderEmail");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("SenderEmail", value))
					OnPropertyChanged("SenderEmail");
			}
		}
		
		/// <summary>
		/// Maps to Quote.SenderEmail
		/// </summary>
		virtual public System.String SenderEmailOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("SenderEmail");
			return val == null ? defaultValue : this.SenderEmail;
		}
		
		virtual public bool SenderEmailIsNull
		{
			get
			{
				return base.GetSystemString("SenderEmail") == null;
			}
		}
	
		/// <summary>
		/// Receiver e-mail, treated like SenderEmail.
		/// </summary>
		virtual public System.String ReceiverEmail
		{
			get
			{
				System.String data = base.GetSystemString("ReceiverEmail");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("ReceiverEmail");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("ReceiverEmail", value))
					OnPropertyChanged("ReceiverEmail");
			}
		}
		
		/// <summary>
		/// Maps to Quote.ReceiverEmail
		/// </summary>
		virtual public System.String ReceiverEmailOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("ReceiverEmail");
			return val == null ? defaultValue : this.ReceiverEmail;
		}
		
		virtual public bool ReceiverEmailIsNull
		{
			get
			{
				return base.GetSystemString("ReceiverEmail") == null;
			}
		}
	
		/// <summary>
		/// Unit text for lengths. No list of allowed units is enforced in this class.
		/// </summary>
		virtual public System.String LengthUnitOfMeasure
		{
			get
			{
				System.String data = base.GetSystemString("LengthUnitOfMeasure");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("LengthUnitOfMeasure");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("LengthUnitOfMeasure", value))
					OnPropertyChanged("LengthUnitOfMeasure");
			}
		}
		
		/// <summary>
		/// Maps to Quote.LengthUnitOfMeasure
		/// </summary>
		virtual public System.String LengthUnitOfMeasureOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("LengthUnitOfMeasure");
			return val == null ? defaultValue : this.LengthUnitOfMeasure;
		}
		
		virtual public bool LengthUnitOfMeasureIsNull
		{
			get
			{
				return base.GetSystemString("LengthUnitOfMeasure") == null;
			}
		}
	
		/// <summary>
		/// Note text for dangerous goods, under the shared string pattern.
		/// </summary>
		virtual public System.String DangerousGoodNote
		{
			get
			{
				System.String data = base.GetSystemString("DangerousGoodNote");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("DangerousGoodNote");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("DangerousGoodNote", value))
					OnPropertyChanged("DangerousGoodNote");
			}
		}
		
		/// <summary>
		/// Maps to Quote.DangerousGoodNote
		/// </summary>
		virtual public System.String DangerousGoodNoteOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("DangerousGoodNote");
			return val == null ? defaultValue : this.DangerousGoodNote;
		}
		
		virtual public bool DangerousGoodNoteIsNull
		{
			get
			{
				return base.GetSystemString("DangerousGoodNote") == null;
			}
		}
	
		/// <summary>
		/// Nullable key to a DangerousGoods record. Like IdClient, a change also resets the related
		/// field and raises a change for it.
		/// </summary>
		virtual public System.Nullable<System.Int64> IdDangerousGoods
		{
			get
			{
				return base.GetSystemInt64("IdDangerousGoods");
			}
			
			set
			{
				if(base.SetSystemInt64("IdDangerousGoods", value))
				{
					// Cleared before both notifications fire.
					this._UpToDangerousGoodsByIdDangerousGoods = null;
					this.OnPropertyChanged("UpToDangerousGoodsByIdDangerousGoods");
					OnPropertyChanged("IdDangerousGoods");
				}
			}
		}
	
		/// <summary>
		/// A text column, not a key: changing it leaves the DangerousGoods field alone. It is cut
		/// like other strings, so a long value can be shortened in the middle of an entry.
		/// </summary>
		virtual public System.String IdDangerousGoodsMulti
		{
			get
			{
				System.String data = base.GetSystemString("IdDangerousGoodsMulti");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("IdDangerousGoodsMulti");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("IdDangerousGoodsMulti", value))
					OnPropertyChanged("IdDangerousGoodsMulti");
			}
		}
		
		/// <summary>
		/// Maps to Quote.IdDangerousGoodsMulti
		/// </summary>
		virtual public System.String IdDangerousGoodsMultiOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("IdDangerousGoodsMulti");
			return val == null ? defaultValue : this.IdDangerousGoodsMulti;
		}
		
		virtual public bool IdDangerousGoodsMultiIsNull
		{
			get
			{
				return base.GetSystemString("IdDangerousGoodsMulti") == null;
			}
		}
	
		/// <summary>
		/// Nullable count. The object route through SetProperty accepts only a boxed Int32 for it.
		/// </summary>
		virtual public System.Nullable<System.Int32> TotalQty
		{
			get
			{
				return base.GetSystemInt32("TotalQty");
			}
			
			set
			{
				if(base.SetSystemInt32("TotalQty", value))
					OnPropertyChanged("TotalQty");
			}
		}
	
		/// <summary>
		/// Stored as a nullable int, so fractional weights cannot be kept. Through esStrings, text
		/// such as "12.5" makes Convert.ToInt32 throw FormatException.
		/// </summary>
		virtual public System.Nullable<System.Int32> TotalWeight
		{
			get
			{
				return base.GetSystemInt32("TotalWeight");
			}
			
			set
			{
				if(base.SetSystemInt32("TotalWeight", value))
					OnPropertyChanged("TotalWeight");
			}
		}
	
		/// <summary>
		/// Nullable decimal passed straight to the base. This class applies no rounding or scale.
		/// </summary>
		virtual public System.Nullable<System.Decimal> TotalCubic
		{
			get
			{
				return base.GetSystemDecimal("TotalCubic");
			}
			
			set
			{
				if(base.SetSystemDecimal("TotalCubic", value))
					OnPropertyChanged("TotalCubic");
			}
		}
	
		/// <summary>
		/// Service type as text, under the shared string pattern.
		/// </summary>
		virtual public System.String ServiceType
		{
			get
			{
				System.String data = base.GetSystemString("ServiceType");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("ServiceType");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("ServiceType", value))
					OnPropertyChanged("ServiceType");
			}
		}
		
		/// <summary>
		/// Maps to Quote.ServiceType
		/// </summary>
		virtual public System.String ServiceTypeOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("ServiceType");
			return val == null ? defaultValue : this.ServiceType;
		}
		
		virtual public bool ServiceTypeIsNull
		{
			get
			{
				return base.GetSystemString("ServiceType") == null;
			}
		}
	
		/// <summary>
		/// Nullable date with QuoteDate's clamping. Null passes through the getter unchanged,
		/// because comparing a null Nullable&lt;DateTime&gt; with a date gives false.
		/// </summary>
		virtual public System.Nullable<System.DateTime> PickupCloseTime
		{
			get
			{
				System.Nullable<System.DateTime> data = base.GetSystemDateTime("PickupCloseTime");
				// When the stored value is the SQL minimum, DateTime.MinValue is returned inside
				// the Nullable, not null.
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// HasValue guards the clamp, so null is stored as null instead of being raised to
				// the minimum.
				if (value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; }
				if(base.SetSystemDateTime("PickupCloseTime", value))
					OnPropertyChanged("PickupCloseTime");
			}
		}
	
		/// <summary>
		/// Same handling as PickupCloseTime: null stays null and early dates are clamped.
		/// </summary>
		virtual public System.Nullable<System.DateTime> DeliveryCloseTime
		{
			get
			{
				System.Nullable<System.DateTime> data = base.GetSystemDateTime("DeliveryCloseTime");
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				if (value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; }
				if(base.SetSystemDateTime("DeliveryCloseTime", value))
					OnPropertyChanged("DeliveryCloseTime");
			}
		}
	
		/// <summary>
		/// Decimal passed straight to the base. No total is computed from the other price columns
		/// in this class.
		/// </summary>
		virtual public System.Nullable<System.Decimal> PriceBaseTotal
		{
			get
			{
				return base.GetSystemDecimal("PriceBaseTotal");
			}
			
			set
			{
				if(base.SetSystemDecimal("PriceBaseTotal", value))
					OnPropertyChanged("PriceBaseTotal");
			}
		}
	
		/// <summary>
		/// Decimal total stored as given, with no link to PriceBaseTotal kept here.
		/// </summary>
		virtual public System.Nullable<System.Decimal> PriceAdditionalServiceTotal
		{
			get
			{
				return base.GetSystemDecimal("PriceAdditionalServiceTotal");
			}
			
			set
			{
				if(base.SetSystemDecimal("PriceAdditionalServiceTotal", value))
					OnPropertyChanged("PriceAdditionalServiceTotal");
			}
		}
	
		/// <summary>
		/// Decimal total stored as given.
		/// </summary>
		virtual public System.Nullable<System.Decimal> PriceLevyTotal
		{
			get
			{
				return base.GetSystemDecimal("PriceLevyTotal");
			}
			
			set
			{
				if(base.SetSystemDecimal("PriceLevyTotal", value))
					OnPropertyChanged("PriceLevyTotal");
			}
		}
	
		/// <summary>
		/// Decimal total stored as given. PriceTaxTitle holds its label separately.
		/// </summary>
		virtual public System.Nullable<System.Decimal> PriceTaxTotal
		{
			get
			{
				return base.GetSystemDecimal("PriceTaxTotal");
			}
			
			set
			{
				if(base.SetSystemDecimal("PriceTaxTotal", value))
					OnPropertyChanged("PriceTaxTotal");
			}
		}
	
		/// <summary>
		/// The grand total is set directly. This class does not add up the other price columns into
		/// it.
		/// </summary>
		virtual public System.Nullable<System.Decimal> PriceGrandTotal
		{
			get
			{
				return base.GetSystemDecimal("PriceGrandTotal");
			}
			
			set
			{
				if(base.SetSystemDecimal("PriceGrandTotal", value))
					OnPropertyChanged("PriceGrandTotal");
			}
		}
	
		/// <summary>
		/// Nullable decimal used as given. Its unit is not defined in this class.
		/// </summary>
		virtual public System.Nullable<System.Decimal> DistanceForRating
		{
			get
			{
				return base.GetSystemDecimal("DistanceForRating");
			}
			
			set
			{
				if(base.SetSystemDecimal("DistanceForRating", value))
					OnPropertyChanged("DistanceForRating");
			}
		}
	
		/// <summary>
		/// Nullable decimal stored as given.
		/// </summary>
		virtual public System.Nullable<System.Decimal> TimeForRating
		{
			get
			{
				return base.GetSystemDecimal("TimeForRating");
			}
			
			set
			{
				if(base.SetSystemDecimal("TimeForRating", value))
					OnPropertyChanged("TimeForRating");
			}
		}
	
		/// <summary>
		/// Nullable zone id, without a related-object field.
		/// </summary>
		virtual public System.Nullable<System.Int64> HeadportFromIdZone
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
		/// Nullable zone id, without a related-object field.
		/// </summary>
		virtual public System.Nullable<System.Int64> HeadportToIdZone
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
		/// Customer agent name text under the shared string pattern.
		/// </summary>
		virtual public System.String CustomerAgentIdentifierName
		{
			get
			{
				System.String data = base.GetSystemString("CustomerAgentIdentifierName");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("CustomerAgentIdentifierName");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("CustomerAgentIdentifierName", value))
					OnPropertyChanged("CustomerAgentIdentifierName");
			}
		}
		
		/// <summary>
		/// Maps to Quote.CustomerAgentIdentifierName
		/// </summary>
		virtual public System.String CustomerAgentIdentifierNameOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("CustomerAgentIdentifierName");
			return val == null ? defaultValue : this.CustomerAgentIdentifierName;
		}
		
		virtual public bool CustomerAgentIdentifierNameIsNull
		{
			get
			{
				return base.GetSystemString("CustomerAgentIdentifierName") == null;
			}
		}
	
		/// <summary>
		/// Customer agent address line, cut to its own limit.
		/// </summary>
		virtual public System.String CustomerAgentAddress
		{
			get
			{
				System.String data = base.GetSystemString("CustomerAgentAddress");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("CustomerAgentAddress");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("CustomerAgentAddress", value))
					OnPropertyChanged("CustomerAgentAddress");
			}
		}
		
		/// <summary>
		/// Maps to Quote.CustomerAgentAddress
		/// </summary>
		virtual public System.String CustomerAgentAddressOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("CustomerAgentAddress");
			return val == null ? defaultValue : this.CustomerAgentAddress;
		}
		
		virtual public bool CustomerAgentAddressIsNull
		{
			get
			{
				return base.GetSystemString("CustomerAgentAddress") == null;
			}
		}
	
		/// <summary>
		/// Nullable suburb id for the customer agent, passed to the base unchecked.
		/// </summary>
		virtual public System.Nullable<System.Int64> CustomerAgentIdSuburb
		{
			get
			{
				return base.GetSystemInt64("CustomerAgentIdSuburb");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerAgentIdSuburb", value))
					OnPropertyChanged("CustomerAgentIdSuburb");
			}
		}
	
		/// <summary>
		/// Second customer agent address line.
		/// </summary>
		virtual public System.String CustomerAgentAddress2
		{
			get
			{
				System.String data = base.GetSystemString("CustomerAgentAddress2");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("CustomerAgentAddress2");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("CustomerAgentAddress2", value))
					OnPropertyChanged("CustomerAgentAddress2");
			}
		}
		
		/// <summary>
		/// Maps to Quote.CustomerAgentAddress2
		/// </summary>
		virtual public System.String CustomerAgentAddress2OrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("CustomerAgentAddress2");
			return val == null ? defaultValue : this.CustomerAgentAddress2;
		}
		
		virtual public bool CustomerAgentAddress2IsNull
		{
			get
			{
				return base.GetSystemString("CustomerAgentAddress2") == null;
			}
		}
	
		/// <summary>
		/// Customer agent phone text, only length-limited.
		/// </summary>
		virtual public System.String CustomerAgentPhone
		{
			get
			{
				System.String data = base.GetSystemString("CustomerAgentPhone");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("CustomerAgentPhone");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("CustomerAgentPhone", value))
					OnPropertyChanged("CustomerAgentPhone");
			}
		}
		
		/// <summary>
		/// Maps to Quote.CustomerAgentPhone
		/// </summary>
		virtual public System.String CustomerAgentPhoneOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("CustomerAgentPhone");
			return val == null ? defaultValue : this.CustomerAgentPhone;
		}
		
		virtual public bool CustomerAgentPhoneIsNull
		{
			get
			{
				return base.GetSystemString("CustomerAgentPhone") == null;
			}
		}
	
		/// <summary>
		/// Customer agent e-mail text, only length-limited.
		/// </summary>
		virtual public System.String CustomerAgentEmail
		{
			get
			{
				System.String data = base.GetSystemString("CustomerAgentEmail");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("CustomerAgentEmail");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("CustomerAgentEmail", value))
					OnPropertyChanged("CustomerAgentEmail");
			}
		}
		
		/// <summary>
		/// Maps to Quote.CustomerAgentEmail
		/// </summary>
		virtual public System.String CustomerAgentEmailOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("CustomerAgentEmail");
			return val == null ? defaultValue : this.CustomerAgentEmail;
		}
		
		virtual public bool CustomerAgentEmailIsNull
		{
			get
			{
				return base.GetSystemString("CustomerAgentEmail") == null;
			}
		}
	
		/// <summary>
		/// Summary text that is stored and cut like any other string column. Nothing in this class
		/// fills it in.
		/// </summary>
		virtual public System.String DescDisplaySummary
		{
			get
			{
				System.String data = base.GetSystemString("DescDisplaySummary");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("DescDisplaySummary");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("DescDisplaySummary", value))
					OnPropertyChanged("DescDisplaySummary");
			}
		}
		
		/// <summary>
		/// Maps to Quote.DescDisplaySummary
		/// </summary>
		virtual public System.String DescDisplaySummaryOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("DescDisplaySummary");
			return val == null ? defaultValue : this.DescDisplaySummary;
		}
		
		virtual public bool DescDisplaySummaryIsNull
		{
			get
			{
				return base.GetSystemString("DescDisplaySummary") == null;
			}
		}
	
		/// <summary>
		/// Alert text for the pickup side, under the shared string pattern.
		/// </summary>
		virtual public System.String PickupDriverPopupAlert
		{
			get
			{
				System.String data = base.GetSystemString("PickupDriverPopupAlert");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("PickupDriverPopupAlert");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("PickupDriverPopupAlert", value))
					OnPropertyChanged("PickupDriverPopupAlert");
			}
		}
		
		/// <summary>
		/// Maps to Quote.PickupDriverPopupAlert
		/// </summary>
		virtual public System.String PickupDriverPopupAlertOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("PickupDriverPopupAlert");
			return val == null ? defaultValue : this.PickupDriverPopupAlert;
		}
		
		virtual public bool PickupDriverPopupAlertIsNull
		{
			get
			{
				return base.GetSystemString("PickupDriverPopupAlert") == null;
			}
		}
	
		/// <summary>
		/// Alert text for the delivery side, under the shared string pattern.
		/// </summary>
		virtual public System.String DeliveryDriverPopupAlert
		{
			get
			{
				System.String data = base.GetSystemString("DeliveryDriverPopupAlert");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("DeliveryDriverPopupAlert");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("DeliveryDriverPopupAlert", value))
					OnPropertyChanged("DeliveryDriverPopupAlert");
			}
		}
		
		/// <summary>
		/// Maps to Quote.DeliveryDriverPopupAlert
		/// </summary>
		virtual public System.String DeliveryDriverPopupAlertOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("DeliveryDriverPopupAlert");
			return val == null ? defaultValue : this.DeliveryDriverPopupAlert;
		}
		
		virtual public bool DeliveryDriverPopupAlertIsNull
		{
			get
			{
				return base.GetSystemString("DeliveryDriverPopupAlert") == null;
			}
		}
	
		/// <summary>
		/// Pickup instructions, kept separate from SpecialInstructions and cut to their own limit.
		/// </summary>
		virtual public System.String PickupSpecialInstructions
		{
			get
			{
				System.String data = base.GetSystemString("PickupSpecialInstructions");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("PickupSpecialInstructions");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("PickupSpecialInstructions", value))
					OnPropertyChanged("PickupSpecialInstructions");
			}
		}
		
		/// <summary>
		/// Maps to Quote.PickupSpecialInstructions
		/// </summary>
		virtual public System.String PickupSpecialInstructionsOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("PickupSpecialInstructions");
			return val == null ? defaultValue : this.PickupSpecialInstructions;
		}
		
		virtual public bool PickupSpecialInstructionsIsNull
		{
			get
			{
				return base.GetSystemString("PickupSpecialInstructions") == null;
			}
		}
	
		/// <summary>
		/// Nullable bool, so it has three states: true, false and null for unset. The esStrings
		/// view shows null as empty text.
		/// </summary>
		virtual public System.Nullable<System.Boolean> IsPointToPoint
		{
			get
			{
				return base.GetSystemBoolean("IsPointToPoint");
			}
			
			set
			{
				if(base.SetSystemBoolean("IsPointToPoint", value))
					OnPropertyChanged("IsPointToPoint");
			}
		}
	
		/// <summary>
		/// Three-state nullable bool like IsPointToPoint.
		/// </summary>
		virtual public System.Nullable<System.Boolean> PickupRequired
		{
			get
			{
				return base.GetSystemBoolean("PickupRequired");
			}
			
			set
			{
				if(base.SetSystemBoolean("PickupRequired", value))
					OnPropertyChanged("PickupRequired");
			}
		}
	
		/// <summary>
		/// Unit text for weights. No list of allowed units is enforced in this class.
		/// </summary>
		virtual public System.String WeightUnitOfMeasure
		{
			get
			{
				System.String data = base.GetSystemString("WeightUnitOfMeasure");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("WeightUnitOfMeasure");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("WeightUnitOfMeasure", value))
					OnPropertyChanged("WeightUnitOfMeasure");
			}
		}
		
		/// <summary>
		/// Maps to Quote.WeightUnitOfMeasure
		/// </summary>
		virtual public System.String WeightUnitOfMeasureOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("WeightUnitOfMeasure");
			return val == null ? defaultValue : this.WeightUnitOfMeasure;
		}
		
		virtual public bool WeightUnitOfMeasureIsNull
		{
			get
			{
				return base.GetSystemString("WeightUnitOfMeasure") == null;
			}
		}
	
		/// <summary>
		/// Booking notes for pickup, under the shared string pattern.
		/// </summary>
		virtual public System.String BookingNotesPickup
		{
			get
			{
				System.String data = base.GetSystemString("BookingNotesPickup");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("BookingNotesPickup");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("BookingNotesPickup", value))
					OnPropertyChanged("BookingNotesPickup");
			}
		}
		
		/// <summary>
		/// Maps to Quote.BookingNotesPickup
		/// </summary>
		virtual public System.String BookingNotesPickupOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("BookingNotesPickup");
			return val == null ? defaultValue : this.BookingNotesPickup;
		}
		
		virtual public bool BookingNotesPickupIsNull
		{
			get
			{
				return base.GetSystemString("BookingNotesPickup") == null;
			}
		}
	
		/// <summary>
		/// Booking notes for delivery, under the shared string pattern.
		/// </summary>
		virtual public System.String BookingNotesDelivery
		{
			get
			{
				System.String data = base.GetSystemString("BookingNotesDelivery");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("BookingNotesDelivery");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("BookingNotesDelivery", value))
					OnPropertyChanged("BookingNotesDelivery");
			}
		}
		
		/// <summary>
		/// Maps to Quote.BookingNotesDelivery
		/// </summary>
		virtual public System.String BookingNotesDeliveryOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("BookingNotesDelivery");
			return val == null ? defaultValue : this.BookingNotesDelivery;
		}
		
		virtual public bool BookingNotesDeliveryIsNull
		{
			get
			{
				return base.GetSystemString("BookingNotesDelivery") == null;
			}
		}
	
		/// <summary>
		/// Free text for extra references, cut to its metadata limit.
		/// </summary>
		virtual public System.String OtherReferences
		{
			get
			{
				System.String data = base.GetSystemString("OtherReferences");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("OtherReferences");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("OtherReferences", value))
					OnPropertyChanged("OtherReferences");
			}
		}
		
		/// <summary>
		/// Maps to Quote.OtherReferences
		/// </summary>
		virtual public System.String OtherReferencesOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("OtherReferences");
			return val == null ? defaultValue : this.OtherReferences;
		}
		
		virtual public bool OtherReferencesIsNull
		{
			get
			{
				return base.GetSystemString("OtherReferences") == null;
			}
		}
	
		/// <summary>
		/// Customer agent contact name text.
		/// </summary>
		virtual public System.String CustomerAgentContactName
		{
			get
			{
				System.String data = base.GetSystemString("CustomerAgentContactName");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("CustomerAgentContactName");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("CustomerAgentContactName", value))
					OnPropertyChanged("CustomerAgentContactName");
			}
		}
		
		/// <summary>
		/// Maps to Quote.CustomerAgentContactName
		/// </summary>
		virtual public System.String CustomerAgentContactNameOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("CustomerAgentContactName");
			return val == null ? defaultValue : this.CustomerAgentContactName;
		}
		
		virtual public bool CustomerAgentContactNameIsNull
		{
			get
			{
				return base.GetSystemString("CustomerAgentContactName") == null;
			}
		}
	
		/// <summary>
		/// Nullable address point id for the customer agent, passed to the base unchecked.
		/// </summary>
		virtual public System.Nullable<System.Int64> CustomerAgentIdAddressPoint
		{
			get
			{
				return base.GetSystemInt64("CustomerAgentIdAddressPoint");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerAgentIdAddressPoint", value))
					OnPropertyChanged("CustomerAgentIdAddressPoint");
			}
		}
	
		/// <summary>
		/// Label text that goes with PriceTaxTotal, stored as a plain string.
		/// </summary>
		virtual public System.String PriceTaxTitle
		{
			get
			{
				System.String data = base.GetSystemString("PriceTaxTitle");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("PriceTaxTitle");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("PriceTaxTitle", value))
					OnPropertyChanged("PriceTaxTitle");
			}
		}
		
		/// <summary>
		/// Maps to Quote.PriceTaxTitle
		/// </summary>
		virtual public System.String PriceTaxTitleOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("PriceTaxTitle");
			return val == null ? defaultValue : this.PriceTaxTitle;
		}
		
		virtual public bool PriceTaxTitleIsNull
		{
			get
			{
				return base.GetSystemString("PriceTaxTitle") == null;
			}
		}
	
		/// <summary>
		/// Note shown to the customer, cut to its limit like other text.
		/// </summary>
		virtual public System.String QuoteNoteToCustomer
		{
			get
			{
				System.String data = base.GetSystemString("QuoteNoteToCustomer");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("QuoteNoteToCustomer");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("QuoteNoteToCustomer", value))
					OnPropertyChanged("QuoteNoteToCustomer");
			}
		}
		
		/// <summary>
		/// Maps to Quote.QuoteNoteToCustomer
		/// </summary>
		virtual public System.String QuoteNoteToCustomerOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("QuoteNoteToCustomer");
			return val == null ? defaultValue : this.QuoteNoteToCustomer;
		}
		
		virtual public bool QuoteNoteToCustomerIsNull
		{
			get
			{
				return base.GetSystemString("QuoteNoteToCustomer") == null;
			}
		}
	
		/// <summary>
		/// Internal note, treated the same as QuoteNoteToCustomer in this class.
		/// </summary>
		virtual public System.String QuoteNoteInternal
		{
			get
			{
				System.String data = base.GetSystemString("QuoteNoteInternal");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("QuoteNoteInternal");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("QuoteNoteInternal", value))
					OnPropertyChanged("QuoteNoteInternal");
			}
		}
		
		/// <summary>
		/// Maps to Quote.QuoteNoteInternal
		/// </summary>
		virtual public System.String QuoteNoteInternalOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("QuoteNoteInternal");
			return val == null ? defaultValue : this.QuoteNoteInternal;
		}
		
		virtual public bool QuoteNoteInternalIsNull
		{
			get
			{
				return base.GetSystemString("QuoteNoteInternal") == null;
			}
		}
	
		/// <summary>
		/// Nullable date with the same clamp and minimum mapping as PickupCloseTime.
		/// </summary>
		virtual public System.Nullable<System.DateTime> QuotePickupReadyDateTime
		{
			get
			{
				System.Nullable<System.DateTime> data = base.GetSystemDateTime("QuotePickupReadyDateTime");
				// Null stays null here; only the exact SQL minimum is turned into
				// DateTime.MinValue.
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// A present value earlier than the SQL minimum, such as DateTime.MinValue, is
				// stored as the SQL minimum.
				if (value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; }
				if(base.SetSystemDateTime("QuotePickupReadyDateTime", value))
					OnPropertyChanged("QuotePickupReadyDateTime");
			}
		}
	
		/// <summary>
		/// Same nullable-date handling as QuotePickupReadyDateTime.
		/// </summary>
		virtual public System.Nullable<System.DateTime> QuoteDeliveryBookingDateTime
		{
			get
			{
				System.Nullable<System.DateTime> data = base.GetSystemDateTime("QuoteDeliveryBookingDateTime");
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}
			
			set
			{
				if (value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) { value = System.Data.SqlTypes.SqlDateTime.MinValue.Value; }
				if(base.SetSystemDateTime("QuoteDeliveryBookingDateTime", value))
					OnPropertyChanged("QuoteDeliveryBookingDateTime");
			}
		}
	
		/// <summary>
		/// Identifier kept as text. Truncation can shorten an over-long value, which then no longer
		/// matches its source.
		/// </summary>
		virtual public System.String QuoteRemoteUniqueId
		{
			get
			{
				System.String data = base.GetSystemString("QuoteRemoteUniqueId");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("QuoteRemoteUniqueId");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("QuoteRemoteUniqueId", value))
					OnPropertyChanged("QuoteRemoteUniqueId");
			}
		}
		
		/// <summary>
		/// Maps to Quote.QuoteRemoteUniqueId
		/// </summary>
		virtual public System.String QuoteRemoteUniqueIdOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("QuoteRemoteUniqueId");
			return val == null ? defaultValue : this.QuoteRemoteUniqueId;
		}
		
		virtual public bool QuoteRemoteUniqueIdIsNull
		{
			get
			{
				return base.GetSystemString("QuoteRemoteUniqueId") == null;
			}
		}
	
		/// <summary>
		/// Stored as text and cut like other strings. Nothing in this class computes or checks it.
		/// </summary>
		virtual public System.String QuoteCrc
		{
			get
			{
				System.String data = base.GetSystemString("QuoteCrc");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				if (value != null) {
					esColumnMetadata metadata = Meta.Columns.FindByPropertyName("QuoteCrc");
					int max = metadata == null ? 0 : (int)metadata.CharacterMaxLength;
					if (max > 0 && value.Length > max) { value = value.Substring(0, max); } 
				}
				if(base.SetSystemString("QuoteCrc", value))
					OnPropertyChanged("QuoteCrc");
			}
		}
		
		/// <summary>
		/// Maps to Quote.QuoteCrc
		/// </summary>
		virtual public System.String QuoteCrcOrDefaultValue(System.String defaultValue)
		{
			object val = base.GetSystemString("QuoteCrc");
			return val == null ? defaultValue : this.QuoteCrc;
		}
		
		virtual public bool QuoteCrcIsNull
		{
			get
			{
				return base.GetSystemString("QuoteCrc") == null;
			}
		}
	
		#endregion
		

		#region String Properties

		/// <summary>
		/// Browsable(false) keeps this helper out of property grids, so only the typed columns show
		/// there.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first access and then reused. Because esstrings is not serialized, a
				// deserialized entity builds a fresh view here the first time it is used.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// NonSerialized keeps the view, and its back-reference, out of the serialized entity. It
		/// is rebuilt lazily by the getter above.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
			
		/// <summary>
		/// Text view over an esQuote. Each property formats the entity's typed value with ToString
		/// and parses text back with Convert; for nullable columns, empty text means null.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Holds the entity by reference, so every read and write goes straight to that
			/// entity's columns. The view keeps no values of its own that could fall out of date.
			/// </summary>
			public esStrings(esQuote entity)
			{
				this.entity = entity;
			}
			
	
			/// <summary>
			/// The getter wraps the non-nullable key in Nullable, so it never returns empty. A key
			/// of 42 reads as "42".
			/// </summary>
			public System.String IdQuote
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdQuote;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text is ignored because the key cannot be null. Text such as
					// "abc" makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0)
					{
						entity.IdQuote = Convert.ToInt64(value);
					}
				}
			}
				
			/// <summary>
			/// Nullable id: "" and null both set IdClient to null, which also drops the related
			/// Client field when the base reports a change.
			/// </summary>
			public System.String IdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
					{
						// Convert.ToInt64 parses with the current culture. It throws
						// FormatException on text such as "12.0" and OverflowException beyond the
						// Int64 range.
						entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String QuoteDate
			{
				get
				{
					// QuoteDate never gives null, so a row holding the SQL minimum shows
					// DateTime.MinValue, formatted by the current culture.
					System.Nullable<System.DateTime> data = entity.QuoteDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is ignored because QuoteDate is non-nullable. Other text is
					// parsed by Convert.ToDateTime using the current culture.
					if(value != null && value.Length > 0)
					{
						entity.QuoteDate = Convert.ToDateTime(value);
					}
				}
			}
				
			/// <summary>
			/// Same behaviour as QuoteDate: never empty when read, and empty input is ignored.
			/// </summary>
			public System.String QuoteCreatedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.QuoteCreatedDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.QuoteCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
				
			/// <summary>
			/// Nullable id: empty text clears it, and any other text must parse as Int64.
			/// </summary>
			public System.String QuoteCreatedIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.QuoteCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteCreatedIdUser = null;
					else
					{
						entity.QuoteCreatedIdUser = Convert.ToInt64(value);
					}
				}
			}
				
			/// <summary>
			/// Empty text becomes null, so an empty sender name cannot be stored through this view.
			/// SenderNameIsNull then reports true.
			/// </summary>
			public System.String SenderName
			{
				get
				{
					System.String data = entity.SenderName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderName = null;
					else
					{
						// Convert.ToString returns a string argument as it is. The entity setter
						// then applies the metadata length cut.
						entity.SenderName = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Same text mapping as SenderName: reads are never null and empty writes clear the
			/// column.
			/// </summary>
			public System.String SenderAddress
			{
				get
				{
					System.String data = entity.SenderAddress;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderAddress = null;
					else
					{
						entity.SenderAddress = Convert.ToString(value);
					}
				}
			}
				
			public System.String SenderAddress2
			{
				get
				{
					System.String data = entity.SenderAddress2;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderAddress2 = null;
					else
					{
						entity.SenderAddress2 = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Nullable id text: "" clears it, and "17" stores 17.
			/// </summary>
			public System.String SenderIdSuburb
			{
				get
				{
					System.Nullable<System.Int64> data = entity.SenderIdSuburb;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderIdSuburb = null;
					else
					{
						entity.SenderIdSuburb = Convert.ToInt64(value);
					}
				}
			}
				
			/// <summary>
			/// Empty text clears ReceiverName. Longer text is cut by the entity setter.
			/// </summary>
			public System.String ReceiverName
			{
				get
				{
					System.String data = entity.ReceiverName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverName = null;
					else
					{
						entity.ReceiverName = Convert.ToString(value);
					}
				}
			}
				
			public System.String ReceiverAddress
			{
				get
				{
					System.String data = entity.ReceiverAddress;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverAddress = null;
					else
					{
						entity.ReceiverAddress = Convert.ToString(value);
					}
				}
			}
				
			public System.String ReceiverAddress2
			{
				get
				{
					System.String data = entity.ReceiverAddress2;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverAddress2 = null;
					else
					{
						entity.ReceiverAddress2 = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Nullable id text handled like SenderIdSuburb.
			/// </summary>
			public System.String ReceiverIdSuburb
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ReceiverIdSuburb;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverIdSuburb = null;
					else
					{
						entity.ReceiverIdSuburb = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String SenderReference
			{
				get
				{
					System.String data = entity.SenderReference;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderReference = null;
					else
					{
						entity.SenderReference = Convert.ToString(value);
					}
				}
			}
				
			public System.String ReceiverReference
			{
				get
				{
					System.String data = entity.ReceiverReference;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverReference = null;
					else
					{
						entity.ReceiverReference = Convert.ToString(value);
					}
				}
			}
				
			public System.String SpecialInstructions
			{
				get
				{
					System.String data = entity.SpecialInstructions;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SpecialInstructions = null;
					else
					{
						entity.SpecialInstructions = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Empty text stores null for QuoteNumber. The entity getter then shows it as empty
			/// again.
			/// </summary>
			public System.String QuoteNumber
			{
				get
				{
					System.String data = entity.QuoteNumber;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteNumber = null;
					else
					{
						entity.QuoteNumber = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Non-nullable: empty text is ignored, and a status of 3 always reads as "3".
			/// </summary>
			public System.String QuoteStatus
			{
				get
				{
					System.Nullable<System.Int32> data = entity.QuoteStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.QuoteStatus = Convert.ToInt32(value);
					}
				}
			}
				
			/// <summary>
			/// Nullable id text: empty clears, and anything else must parse as Int64.
			/// </summary>
			public System.String SenderIdAddressPoint
			{
				get
				{
					System.Nullable<System.Int64> data = entity.SenderIdAddressPoint;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderIdAddressPoint = null;
					else
					{
						entity.SenderIdAddressPoint = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String ReceiverIdAddressPoint
			{
				get
				{
					System.Nullable<System.Int64> data = entity.ReceiverIdAddressPoint;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverIdAddressPoint = null;
					else
					{
						entity.ReceiverIdAddressPoint = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String SenderContact
			{
				get
				{
					System.String data = entity.SenderContact;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderContact = null;
					else
					{
						entity.SenderContact = Convert.ToString(value);
					}
				}
			}
				
			public System.String SenderPhone
			{
				get
				{
					System.String data = entity.SenderPhone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderPhone = null;
					else
					{
						entity.SenderPhone = Convert.ToString(value);
					}
				}
			}
				
			public System.String ReceiverContact
			{
				get
				{
					System.String data = entity.ReceiverContact;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverContact = null;
					else
					{
						entity.ReceiverContact = Convert.ToString(value);
					}
				}
			}
				
			public System.String ReceiverPhone
			{
				get
				{
					System.String data = entity.ReceiverPhone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverPhone = null;
					else
					{
						entity.ReceiverPhone = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Nullable client id text: empty clears it. This id has no related field to reset.
			/// </summary>
			public System.String CustomerAgentIdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.CustomerAgentIdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerAgentIdClient = null;
					else
					{
						entity.CustomerAgentIdClient = Convert.ToInt64(value);
					}
				}
			}
				
			/// <summary>
			/// Non-nullable like QuoteStatus: empty input keeps the old limit, and non-numeric text
			/// throws FormatException.
			/// </summary>
			public System.String CustomerAgentLimit
			{
				get
				{
					System.Nullable<System.Int32> data = entity.CustomerAgentLimit;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.CustomerAgentLimit = Convert.ToInt32(value);
					}
				}
			}
				
			public System.String SenderEmail
			{
				get
				{
					System.String data = entity.SenderEmail;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SenderEmail = null;
					else
					{
						entity.SenderEmail = Convert.ToString(value);
					}
				}
			}
				
			public System.String ReceiverEmail
			{
				get
				{
					System.String data = entity.ReceiverEmail;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ReceiverEmail = null;
					else
					{
						entity.ReceiverEmail = Convert.ToString(value);
					}
				}
			}
				
			public System.String LengthUnitOfMeasure
			{
				get
				{
					System.String data = entity.LengthUnitOfMeasure;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LengthUnitOfMeasure = null;
					else
					{
						entity.LengthUnitOfMeasure = Convert.ToString(value);
					}
				}
			}
				
			public System.String DangerousGoodNote
			{
				get
				{
					System.String data = entity.DangerousGoodNote;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DangerousGoodNote = null;
					else
					{
						entity.DangerousGoodNote = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Clearing through empty text also resets the related DangerousGoods field when the
			/// base reports a change.
			/// </summary>
			public System.String IdDangerousGoods
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdDangerousGoods;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdDangerousGoods = null;
					else
					{
						entity.IdDangerousGoods = Convert.ToInt64(value);
					}
				}
			}
				
			/// <summary>
			/// Plain text mapping. Empty clears the column and does not touch IdDangerousGoods.
			/// </summary>
			public System.String IdDangerousGoodsMulti
			{
				get
				{
					System.String data = entity.IdDangerousGoodsMulti;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdDangerousGoodsMulti = null;
					else
					{
						entity.IdDangerousGoodsMulti = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Int32 text: "5" stores 5, "" clears, and "5.0" throws FormatException in
			/// Convert.ToInt32.
			/// </summary>
			public System.String TotalQty
			{
				get
				{
					System.Nullable<System.Int32> data = entity.TotalQty;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.TotalQty = null;
					else
					{
						entity.TotalQty = Convert.ToInt32(value);
					}
				}
			}
				
			/// <summary>
			/// Same Int32 parsing as TotalQty, so fractional weights cannot be entered through this
			/// view.
			/// </summary>
			public System.String TotalWeight
			{
				get
				{
					System.Nullable<System.Int32> data = entity.TotalWeight;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.TotalWeight = null;
					else
					{
						entity.TotalWeight = Convert.ToInt32(value);
					}
				}
			}
				
			/// <summary>
			/// Convert.ToDecimal uses the current culture's decimal separator, so "1,5" and "1.5"
			/// can parse differently depending on regional settings.
			/// </summary>
			public System.String TotalCubic
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.TotalCubic;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.TotalCubic = null;
					else
					{
						entity.TotalCubic = Convert.ToDecimal(value);
					}
				}
			}
				
			public System.String ServiceType
			{
				get
				{
					System.String data = entity.ServiceType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ServiceType = null;
					else
					{
						entity.ServiceType = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// A stored SQL minimum reads back as DateTime.MinValue text, not as empty, because the
			/// entity getter turns it into a value.
			/// </summary>
			public System.String PickupCloseTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.PickupCloseTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PickupCloseTime = null;
					else
					{
						entity.PickupCloseTime = Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String DeliveryCloseTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeliveryCloseTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeliveryCloseTime = null;
					else
					{
						entity.DeliveryCloseTime = Convert.ToDateTime(value);
					}
				}
			}
				
			/// <summary>
			/// Decimal text parsed with the current culture. Empty text clears the price.
			/// </summary>
			public System.String PriceBaseTotal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.PriceBaseTotal;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceBaseTotal = null;
					else
					{
						entity.PriceBaseTotal = Convert.ToDecimal(value);
					}
				}
			}
				
			public System.String PriceAdditionalServiceTotal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.PriceAdditionalServiceTotal;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceAdditionalServiceTotal = null;
					else
					{
						entity.PriceAdditionalServiceTotal = Convert.ToDecimal(value);
					}
				}
			}
				
			public System.String PriceLevyTotal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.PriceLevyTotal;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceLevyTotal = null;
					else
					{
						entity.PriceLevyTotal = Convert.ToDecimal(value);
					}
				}
			}
				
			public System.String PriceTaxTotal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.PriceTaxTotal;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceTaxTotal = null;
					else
					{
						entity.PriceTaxTotal = Convert.ToDecimal(value);
					}
				}
			}
				
			/// <summary>
			/// Same decimal parsing as the other price columns. Empty text clears the grand total.
			/// </summary>
			public System.String PriceGrandTotal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.PriceGrandTotal;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceGrandTotal = null;
					else
					{
						entity.PriceGrandTotal = Convert.ToDecimal(value);
					}
				}
			}
				
			public System.String DistanceForRating
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.DistanceForRating;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DistanceForRating = null;
					else
					{
						entity.DistanceForRating = Convert.ToDecimal(value);
					}
				}
			}
				
			public System.String TimeForRating
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.TimeForRating;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.TimeForRating = null;
					else
					{
						entity.TimeForRating = Convert.ToDecimal(value);
					}
				}
			}
				
			/// <summary>
			/// Nullable zone id text: empty clears it, and anything else must parse as Int64.
			/// </summary>
			public System.String HeadportFromIdZone
			{
				get
				{
					System.Nullable<System.Int64> data = entity.HeadportFromIdZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.HeadportFromIdZone = null;
					else
					{
						entity.HeadportFromIdZone = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String HeadportToIdZone
			{
				get
				{
					System.Nullable<System.Int64> data = entity.HeadportToIdZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.HeadportToIdZone = null;
					else
					{
						entity.HeadportToIdZone = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String CustomerAgentIdentifierName
			{
				get
				{
					System.String data = entity.CustomerAgentIdentifierName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerAgentIdentifierName = null;
					else
					{
						entity.CustomerAgentIdentifierName = Convert.ToString(value);
					}
				}
			}
				
			public System.String CustomerAgentAddress
			{
				get
				{
					System.String data = entity.CustomerAgentAddress;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerAgentAddress = null;
					else
					{
						entity.CustomerAgentAddress = Convert.ToString(value);
					}
				}
			}
				
			public System.String CustomerAgentIdSuburb
			{
				get
				{
					System.Nullable<System.Int64> data = entity.CustomerAgentIdSuburb;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerAgentIdSuburb = null;
					else
					{
						entity.CustomerAgentIdSuburb = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String CustomerAgentAddress2
			{
				get
				{
					System.String data = entity.CustomerAgentAddress2;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerAgentAddress2 = null;
					else
					{
						entity.CustomerAgentAddress2 = Convert.ToString(value);
					}
				}
			}
				
			public System.String CustomerAgentPhone
			{
				get
				{
					System.String data = entity.CustomerAgentPhone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerAgentPhone = null;
					else
					{
						entity.CustomerAgentPhone = Convert.ToString(value);
					}
				}
			}
				
			public System.String CustomerAgentEmail
			{
				get
				{
					System.String data = entity.CustomerAgentEmail;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerAgentEmail = null;
					else
					{
						entity.CustomerAgentEmail = Convert.ToString(value);
					}
				}
			}
				
			public System.String DescDisplaySummary
			{
				get
				{
					System.String data = entity.DescDisplaySummary;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DescDisplaySummary = null;
					else
					{
						entity.DescDisplaySummary = Convert.ToString(value);
					}
				}
			}
				
			public System.String PickupDriverPopupAlert
			{
				get
				{
					System.String data = entity.PickupDriverPopupAlert;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PickupDriverPopupAlert = null;
					else
					{
						entity.PickupDriverPopupAlert = Convert.ToString(value);
					}
				}
			}
				
			public System.String DeliveryDriverPopupAlert
			{
				get
				{
					System.String data = entity.DeliveryDriverPopupAlert;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeliveryDriverPopupAlert = null;
					else
					{
						entity.DeliveryDriverPopupAlert = Convert.ToString(value);
					}
				}
			}
				
			public System.String PickupSpecialInstructions
			{
				get
				{
					System.String data = entity.PickupSpecialInstructions;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PickupSpecialInstructions = null;
					else
					{
						entity.PickupSpecialInstructions = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// A bool reads as "True" or "False". Convert.ToBoolean accepts those words in any
			/// letter case and throws FormatException on "1" or "yes".
			/// </summary>
			public System.String IsPointToPoint
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.IsPointToPoint;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IsPointToPoint = null;
					else
					{
						entity.IsPointToPoint = Convert.ToBoolean(value);
					}
				}
			}
				
			/// <summary>
			/// Same three-state text mapping as IsPointToPoint, with empty text meaning null.
			/// </summary>
			public System.String PickupRequired
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.PickupRequired;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PickupRequired = null;
					else
					{
						entity.PickupRequired = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String WeightUnitOfMeasure
			{
				get
				{
					System.String data = entity.WeightUnitOfMeasure;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WeightUnitOfMeasure = null;
					else
					{
						entity.WeightUnitOfMeasure = Convert.ToString(value);
					}
				}
			}
				
			public System.String BookingNotesPickup
			{
				get
				{
					System.String data = entity.BookingNotesPickup;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.BookingNotesPickup = null;
					else
					{
						entity.BookingNotesPickup = Convert.ToString(value);
					}
				}
			}
				
			public System.String BookingNotesDelivery
			{
				get
				{
					System.String data = entity.BookingNotesDelivery;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.BookingNotesDelivery = null;
					else
					{
						entity.BookingNotesDelivery = Convert.ToString(value);
					}
				}
			}
				
			public System.String OtherReferences
			{
				get
				{
					System.String data = entity.OtherReferences;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OtherReferences = null;
					else
					{
						entity.OtherReferences = Convert.ToString(value);
					}
				}
			}
				
			public System.String CustomerAgentContactName
			{
				get
				{
					System.String data = entity.CustomerAgentContactName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerAgentContactName = null;
					else
					{
						entity.CustomerAgentContactName = Convert.ToString(value);
					}
				}
			}
				
			public System.String CustomerAgentIdAddressPoint
			{
				get
				{
					System.Nullable<System.Int64> data = entity.CustomerAgentIdAddressPoint;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerAgentIdAddressPoint = null;
					else
					{
						entity.CustomerAgentIdAddressPoint = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String PriceTaxTitle
			{
				get
				{
					System.String data = entity.PriceTaxTitle;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceTaxTitle = null;
					else
					{
						entity.PriceTaxTitle = Convert.ToString(value);
					}
				}
			}
				
			public System.String QuoteNoteToCustomer
			{
				get
				{
					System.String data = entity.QuoteNoteToCustomer;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteNoteToCustomer = null;
					else
					{
						entity.QuoteNoteToCustomer = Convert.ToString(value);
					}
				}
			}
				
			public System.String QuoteNoteInternal
			{
				get
				{
					System.String data = entity.QuoteNoteInternal;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteNoteInternal = null;
					else
					{
						entity.QuoteNoteInternal = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Nullable date text: empty clears it, and other text is parsed with the current
			/// culture and then clamped by the entity setter.
			/// </summary>
			public System.String QuotePickupReadyDateTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.QuotePickupReadyDateTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuotePickupReadyDateTime = null;
					else
					{
						entity.QuotePickupReadyDateTime = Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String QuoteDeliveryBookingDateTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.QuoteDeliveryBookingDateTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteDeliveryBookingDateTime = null;
					else
					{
						entity.QuoteDeliveryBookingDateTime = Convert.ToDateTime(value);
					}
				}
			}
				
			/// <summary>
			/// Empty text clears the identifier. Longer text is cut by the entity setter.
			/// </summary>
			public System.String QuoteRemoteUniqueId
			{
				get
				{
					System.String data = entity.QuoteRemoteUniqueId;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteRemoteUniqueId = null;
					else
					{
						entity.QuoteRemoteUniqueId = Convert.ToString(value);
					}
				}
			}
				
			/// <summary>
			/// Same text mapping as the other string columns.
			/// </summary>
			public System.String QuoteCrc
			{
				get
				{
					System.String data = entity.QuoteCrc;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteCrc = null;
					else
					{
						entity.QuoteCrc = Convert.ToString(value);
					}
				}
			}
			

			/// <summary>
			/// Set once in the constructor. The view keeps no other state, so any number of
			/// esStrings instances over one entity always agree.
			/// </summary>
			private esQuote entity;
		}
		#endregion
	}
}
