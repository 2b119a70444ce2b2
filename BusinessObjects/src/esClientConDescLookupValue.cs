/*
 * Base entity for one row of the ClientConDescLookupValue table: typed properties read and write
 * EntitySpaces column values, and the nested esStrings wrapper exposes the same columns as text,
 * converting both ways. The connection name comes from DataAccess.SessionData for the group in
 * forceDatabaseGroup, and the lazily built Query copies that name when first created.
 * LoadByPrimaryKey picks dynamic SQL or the stored procedure from the access type; the dynamic
 * route goes through Load, which attaches the query to this entity, runs it and logs its timing.
 * SetProperty sends string or null values through esStrings and other values to the typed setters.
 */
using System;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ClientConDescLookupValue' table
	/// </summary>

	[Serializable]
	public abstract class esClientConDescLookupValue : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// forceDatabaseGroup has no initializer, so the constructor always asks SessionData for
		/// group 0; ForceDataBaseGroup repeats the lookup with another group.
		/// </summary>
		public esClientConDescLookupValue()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookupValue", "Constructor");
		}
		
		/// <summary>
		/// Group number passed to SessionData and to the queries built by LoadByPrimaryKeyDynamic;
		/// 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Call this before reading Query: a query already built keeps the connection name it
		/// copied, while the dynamic primary-key load picks up the new group because it builds a
		/// fresh query each time.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		     forceDatabaseGroup = databaseGroupEnumVal;
		     this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ClientConDescLookupValue", "ForceDataBaseGroup");
		}
    
		///<summary>
		/// Gets the column given the string columnName.
		/// </summary>
		/// <param name="columnName">The string representation of the column</param>
		/// <returns>An esDBColumn.</returns>
		/// <remarks>If the column does not exist the exception is suppressed</remarks>
		public new object GetColumn(string columnName)
		{
			// The base lookup result is passed with its name to GlobalMetadata.GetColumnCheck, and
			// whatever that returns is what callers get.
			object column = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(column, columnName);
		}
		
	    /// <summary>
	    /// Loads an entity by primary key
    	/// Loads an entity by primary key using dynamic SQL in the case of a DynamicQuery
    	/// Loads an entity by primary key using a stored procedure in the case of esDefault
	    /// </summary>

		/// <param name="idClientConDescLookupValue"></param>
		public virtual bool LoadByPrimaryKey(System.Int64 idClientConDescLookupValue)
		{
			// Dispatches on the entity's connection access type; any value other than DynamicSQL
			// takes the stored-procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientConDescLookupValue); 
			else
				return LoadByPrimaryKeyStoredProcedure(idClientConDescLookupValue);
		}
		
    	/// <summary>
	    /// Loads an entity by primary key
    	/// Loads an entity by primary key using dynamic SQL in the case of whereParameters
    	/// Loads an entity by primary key using a stored procedure in the case of esDefault
	    /// </summary>

		/// <param name="sqlAccessType"></param>	
		/// <param name="idClientConDescLookupValue"></param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idClientConDescLookupValue)
		{
			// Same dispatch as the overload above, but the caller picks the access type instead of
			// the connection.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientConDescLookupValue); 
			else
				return LoadByPrimaryKeyStoredProcedure(idClientConDescLookupValue);
		}
		
		/// <summary>
		/// This method is used internally To EntitySpaces
		/// </summary>
		/// <param name="idClientConDescLookupValue"></param>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idClientConDescLookupValue)
		{
		    // A fresh query per call carries the forced group and the ReadWriteDb setting; copying
		    // its connection name back makes this entity use the same connection afterwards.
		    ClientConDescLookupValueQuery query = new ClientConDescLookupValueQuery();
		    query.ForceDataBaseGroup(forceDatabaseGroup);
		    query.ReadWriteDb();
            query.Where(query.IdClientConDescLookupValue == idClientConDescLookupValue);
		    this.es.Connection.Name = query.es2.Connection.Name;
            // Load attaches this query to the entity, replacing any query previously held in
            // Query.
            return this.Load(query);
		}
		
		/// <summary>
		/// This method is used internally To EntitySpaces
		/// </summary>
		/// <param name="idClientConDescLookupValue"></param>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idClientConDescLookupValue)
		{
			// The key is passed as the named parameter IdClientConDescLookupValue to the procedure
			// named in es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("IdClientConDescLookupValue", idClientConDescLookupValue);		
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Properties
		
		/// <summary>
		/// The foreach casts each key to string, so a non-string key throws InvalidCastException;
		/// values are applied one at a time, so a failure leaves earlier ones already set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);			
			}
		}

		/// <summary>
		/// Names are first matched against the metadata's property names; strings and null are
		/// parsed through esStrings, e.g. "12.5" for ClientConDescDefaultLength becomes 12.5m via
		/// Convert.ToDecimal, and null clears a nullable column.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					// ClientConDescLookupValue reaches its setter only through this switch, since
					// the typed switch below has no case for it.
					switch (name)
					{
						case "IdClientConDescLookupValue": this.str.IdClientConDescLookupValue = (string)value; break; 							
						case "IdClientConDescLookup": this.str.IdClientConDescLookup = (string)value; break; 							
						case "ClientConDescLookupValueStatus": this.str.ClientConDescLookupValueStatus = (string)value; break; 							
						case "ClientConDescLookupValue": this.str.ClientConDescLookupValue = (string)value; break; 							
						case "ClientConDescDefaultWeight": this.str.ClientConDescDefaultWeight = (string)value; break; 							
						case "ClientConDescDefaultLength": this.str.ClientConDescDefaultLength = (string)value; break; 							
						case "ClientConDescDefaultWidth": this.str.ClientConDescDefaultWidth = (string)value; break; 							
						case "ClientConDescDefaultHeight": this.str.ClientConDescDefaultHeight = (string)value; break; 							
					}
				}
				else
				{
					switch (name)
					{
						// A value of another boxed type is not assigned, yet the change
						// notification still fires; a boxed int 5 sent for this Int64 column
						// leaves the key unchanged.
						case "IdClientConDescLookupValue":
							
								if (value == null || value is System.Int64)
									this.IdClientConDescLookupValue = (System.Int64)value;
								OnPropertyChanged("IdClientConDescLookupValue");
								break;
							
						case "IdClientConDescLookup":
							
								if (value == null || value is System.Int64)
									this.IdClientConDescLookup = (System.Int64?)value;
								OnPropertyChanged("IdClientConDescLookup");
								break;
							
						case "ClientConDescLookupValueStatus":
							
								if (value == null || value is System.Int32)
									this.ClientConDescLookupValueStatus = (System.Int32)value;
								OnPropertyChanged("ClientConDescLookupValueStatus");
								break;
							
						case "ClientConDescDefaultWeight":
							
								if (value == null || value is System.Int32)
									this.ClientConDescDefaultWeight = (System.Int32?)value;
								OnPropertyChanged("ClientConDescDefaultWeight");
								break;
							
						case "ClientConDescDefaultLength":
							
								if (value == null || value is System.Decimal)
									this.ClientConDescDefaultLength = (System.Decimal?)value;
								OnPropertyChanged("ClientConDescDefaultLength");
								break;
							
						case "ClientConDescDefaultWidth":
							
								if (value == null || value is System.Decimal)
									this.ClientConDescDefaultWidth = (System.Decimal?)value;
								OnPropertyChanged("ClientConDescDefaultWidth");
								break;
							
						case "ClientConDescDefaultHeight":
							
								if (value == null || value is System.Decimal)
									this.ClientConDescDefaultHeight = (System.Decimal?)value;
								OnPropertyChanged("ClientConDescDefaultHeight");
								break;
							

						// Names matched in the metadata but absent from this switch, such as
						// ClientConDescLookupValue with a non-string value, are ignored.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names not in the metadata but reported by ContainsColumn are written directly
				// with SetColumn.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name throws a plain Exception that includes the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to ClientConDescLookupValue.IdClientConDescLookupValue
		/// </summary>
		virtual public System.Int64 IdClientConDescLookupValue
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds null, such as on
				// an entity whose key has not been loaded or set.
				return base.GetSystemInt64(ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookupValue).Value;
			}
			
			set
			{
				// The change notification fires only when the base setter returns true; every
				// typed property below follows the same pattern.
				if(base.SetSystemInt64(ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookupValue, value))
					OnPropertyChanged("IdClientConDescLookupValue");
			}
		}
		
		/// <summary>
		/// Cached related ClientConDescLookup for the foreign key IdClientConDescLookup; the key
		/// setter clears it so a stale object is not kept after the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected ClientConDescLookup _UpToClientConDescLookupByIdClientConDescLookup;
		
		/// <summary>
		/// Maps to ClientConDescLookupValue.IdClientConDescLookup
		/// </summary>
		virtual public System.Int64? IdClientConDescLookup
		{
			get
			{
				return base.GetSystemInt64(ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookup);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientConDescLookupValueMetadata.ColumnNames.IdClientConDescLookup, value))
				{
					this._UpToClientConDescLookupByIdClientConDescLookup = null;
					// Listeners hear that the related object changed before hearing about the key
					// itself.
					this.OnPropertyChanged("UpToClientConDescLookupByIdClientConDescLookup");
					OnPropertyChanged("IdClientConDescLookup");
				}
			}
		}
		
		/// <summary>
		/// Maps to ClientConDescLookupValue.ClientConDescLookupValueStatus
		/// </summary>
		virtual public System.Int32 ClientConDescLookupValueStatus
		{
			get
			{
				// As with the primary key, a null status makes .Value throw.
				return base.GetSystemInt32(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValueStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValueStatus, value))
					OnPropertyChanged("ClientConDescLookupValueStatus");
			}
		}
		
		/// <summary>
		/// Maps to ClientConDescLookupValue.ClientConDescLookupValue
		/// </summary>
		virtual public System.String ClientConDescLookupValue
		{
			get
			{
				// Null is reported as an empty string, so this property cannot tell a null column
				// from an empty one.
				if (base.GetSystemString(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValue) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValue);
			}
			
			set
			{
	            if ( value != null )
	            {
	            	EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientConDescLookupValueMetadata.PropertyNames.ClientConDescLookupValue);
		            if ( col != null )
		            {
		                // Text longer than the column's CharacterMaxLength is cut: with a maximum
		                // of 50, a 60-character string keeps its first 50 characters, and a
		                // maximum of 0 turns the cut off.
		                Int32 maxLglen = (Int32)col.CharacterMaxLength;
			            if ( maxLglen > 0 && value.Length > maxLglen ) 
			                value = value.Substring(0, maxLglen); 
		            }
	            }
				
				
				if(base.SetSystemString(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescLookupValue, value))
					OnPropertyChanged("ClientConDescLookupValue");
			}
		}
		
		/// <summary>
		/// Maps to ClientConDescLookupValue.ClientConDescDefaultWeight
		/// </summary>
		virtual public System.Int32? ClientConDescDefaultWeight
		{
			get
			{
				// Nullable columns return null without throwing, unlike the key and status
				// getters.
				return base.GetSystemInt32(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultWeight);
			}
			
			set
			{
				if(base.SetSystemInt32(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultWeight, value))
					OnPropertyChanged("ClientConDescDefaultWeight");
			}
		}
		
		/// <summary>
		/// Maps to ClientConDescLookupValue.ClientConDescDefaultLength
		/// </summary>
		virtual public System.Decimal? ClientConDescDefaultLength
		{
			get
			{
				return base.GetSystemDecimal(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultLength);
			}
			
			set
			{
				if(base.SetSystemDecimal(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultLength, value))
					OnPropertyChanged("ClientConDescDefaultLength");
			}
		}
		
		/// <summary>
		/// Maps to ClientConDescLookupValue.ClientConDescDefaultWidth
		/// </summary>
		virtual public System.Decimal? ClientConDescDefaultWidth
		{
			get
			{
				return base.GetSystemDecimal(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultWidth);
			}
			
			set
			{
				if(base.SetSystemDecimal(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultWidth, value))
					OnPropertyChanged("ClientConDescDefaultWidth");
			}
		}
		
		/// <summary>
		/// Maps to ClientConDescLookupValue.ClientConDescDefaultHeight
		/// </summary>
		virtual public System.Decimal? ClientConDescDefaultHeight
		{
			get
			{
				return base.GetSystemDecimal(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultHeight);
			}
			
			set
			{
				if(base.SetSystemDecimal(ClientConDescLookupValueMetadata.ColumnNames.ClientConDescDefaultHeight, value))
					OnPropertyChanged("ClientConDescDefaultHeight");
			}
		}
		
		#endregion
		
		#region String Properties
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Built on first use; esstrings is NonSerialized, so a deserialized entity starts
				// with null and gets a new wrapper here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// The wrapper stores nothing but its entity; every property reads and writes through
			/// it.
			/// </summary>
			public esStrings(esClientConDescLookupValue entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdClientConDescLookupValue
			{
				get
				{
					System.Int64? data = entity.IdClientConDescLookupValue;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored and leaves the key as it was; non-numeric text
					// makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0) 
						entity.IdClientConDescLookupValue = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdClientConDescLookup
			{
				get
				{
					System.Int64? data = entity.IdClientConDescLookup;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns empty text clears the value, while "42" becomes 42L.
					if(value == null || value.Length == 0) 
						entity.IdClientConDescLookup = null;

					else
						entity.IdClientConDescLookup = Convert.ToInt64(value);
				}
			}
				
			public System.String ClientConDescLookupValueStatus
			{
				get
				{
					System.Int32? data = entity.ClientConDescLookupValueStatus;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// As with the key, null or empty text leaves the status unchanged.
					if(value != null && value.Length > 0) 
						entity.ClientConDescLookupValueStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ClientConDescLookupValue
			{
				get
				{
					System.String data = entity.ClientConDescLookupValue;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					// Empty text is stored as null, which the entity getter then reports back as
					// an empty string.
					if(value == null || value.Length == 0) 
						entity.ClientConDescLookupValue = null;

					else
						entity.ClientConDescLookupValue = value;
				}
			}
				
			public System.String ClientConDescDefaultWeight
			{
				get
				{
					System.Int32? data = entity.ClientConDescDefaultWeight;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ClientConDescDefaultWeight = null;

					else
						entity.ClientConDescDefaultWeight = Convert.ToInt32(value);
				}
			}
				
			public System.String ClientConDescDefaultLength
			{
				get
				{
					System.Decimal? data = entity.ClientConDescDefaultLength;
					// Convert.ToString formats with the current culture, matching the parsing done
					// by the setter.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDecimal parses with the current culture, so "1,5" and "1.5" can
					// read differently under different thread culture settings.
					if(value == null || value.Length == 0) 
						entity.ClientConDescDefaultLength = null;

					else
						entity.ClientConDescDefaultLength = Convert.ToDecimal(value);
				}
			}
				
			public System.String ClientConDescDefaultWidth
			{
				get
				{
					System.Decimal? data = entity.ClientConDescDefaultWidth;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ClientConDescDefaultWidth = null;

					else
						entity.ClientConDescDefaultWidth = Convert.ToDecimal(value);
				}
			}
				
			public System.String ClientConDescDefaultHeight
			{
				get
				{
					System.Decimal? data = entity.ClientConDescDefaultHeight;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ClientConDescDefaultHeight = null;

					else
						entity.ClientConDescDefaultHeight = Convert.ToDecimal(value);
				}
			}
			
			private esClientConDescLookupValue entity;
		}
		#endregion
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// Metadata comes from ClientConDescLookupValueMetadata.Meta(), so every entity of
				// this type gets whatever instance that returns.
				return ClientConDescLookupValueMetadata.Meta();
			}
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Queryable Property.
		/// </summary>
		public ClientConDescLookupValueQuery Query
		{
			get
			{
				// Created once per entity with the entity's current connection name; InitQuery can
				// read this.Query without recursing because this.query is already assigned.
				if(this.query == null)
				{
					this.query = new ClientConDescLookupValueQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		private ClientConDescLookupValueQuery query;
		
		/// <summary>
		/// Loads an '<see cref="BusinessObjects.ClientConDescLookupValue"/>' object using the '<see cref="T:ClientConDescLookupValueQuery"/>'.
		/// </summary>
		/// <param name="query">The query object to use to load this object.</param>
		public bool Load(ClientConDescLookupValueQuery query)
		{
		    // The timing covers InitQuery and the load; the log call records it as a Load with a
		    // count of 1 and the SQL text from LastQuery.
		    DateTime timeStart = DateTime.UtcNow;
		    // this.query is set before InitQuery so that this.Query, inside InitQuery and on the
		    // next line, is the caller's query instead of a newly built one.
		    this.query = query;
		    this.InitQuery(this.query);
		    bool success = this.Query.Load();
		    DateTime timeEnd = DateTime.UtcNow;
		    BusinessObjects.ClientConDescLookupValue.LogDatabasePerformance(timeStart, timeEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery );
		    return success;
		}
		
		protected void InitQuery(ClientConDescLookupValueQuery query)
		{	
			// The query's load callback is pointed at the entity's OnQueryLoaded handler.
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			// In both callers this.Query is the same object as the parameter; the entity's
			// connection is assigned only when the query has none.
			if(!this.Query.es2.HasConnection)
				 this.Query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;						
		}

		/// <summary>
		/// Returns the maximum character length of the column, or 0 if the column is not found.
		/// </summary>
		/// <param name="columnName"></param>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name despite the parameter's name; an unknown name returns
			// 0.
			EntitySpaces.Interfaces.esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			if(columnMetadata != null) 
				return (int)columnMetadata.CharacterMaxLength; 
			else 
				return 0;
		}
		
	}
}
