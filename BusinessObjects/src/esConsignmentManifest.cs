/*
 * Base entity for one row of the ConsignmentManifest table, built on EntitySpaces esEntity. Typed
 * properties read and write columns through the base GetSystem/SetSystem calls and raise
 * PropertyChanged only when a set reports a change. The nested esStrings view parses and formats
 * the same columns as text, and SetProperty routes name/value pairs to either view.
 * LoadByPrimaryKey picks dynamic SQL or a stored procedure; dynamic loads pass through Load and
 * InitQuery, which tie the query to this entity's connection and OnQueryLoaded. The connection
 * name is derived from forceDatabaseGroup, so ForceDataBaseGroup has to be called before a load
 * for that load to use the group.
 */
using System.Data;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ConsignmentManifest' table
	/// </summary>

	[Serializable]
	abstract public class esConsignmentManifest : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it, so
		/// the constructor always builds the connection name with group 0.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Related Client held by the entity. The IdClient setter sets it to null whenever the key
		/// changes, so it is not left paired with an old IdClient.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;

		/// <summary>
		/// Related User held by the entity. The ConsignmentCreatedIdUser setter sets it to null
		/// whenever that key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal User _UpToUserByConsignmentCreatedIdUser;

		/// <summary>
		/// Created lazily by str. It is not serialized, so after deserialization it is null and str
		/// builds a fresh one on next use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Names the connection before any load, using SQL1 and group 0, since forceDatabaseGroup
		/// has not been set yet.
		/// </summary>
		public esConsignmentManifest()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifest", "Constructor");
		}

		/// <summary>
		/// Stores the group and recomputes the connection name with it. A Query already built by
		/// the Query getter keeps the name it copied earlier, while LoadByPrimaryKeyDynamic passes
		/// the new group to the query it creates.
		/// </summary>
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentManifest", "ForceDataBaseGroup");
		}
		
		public object GetColumn (string columnName)
		{
			// Returns the base column value after passing it, with its name, through
			// GlobalMetadata.GetColumnCheck, rather than returning the raw value.
			return GlobalMetadata.GetColumnCheck((object) base.GetColumn(columnName), columnName);
		}

		public virtual bool LoadByPrimaryKey(long idConsignmentManifest)
		{
			// The path is chosen from the entity's current connection setting: DynamicSQL builds a
			// query, and any other access type calls the stored procedure. Either way the result
			// of the underlying load is returned.
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentManifest);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentManifest);
		}
		
		/// <summary>
		/// Makes the same choice, but the caller names the access type, overriding the connection's
		/// setting for this call only.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idConsignmentManifest)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentManifest);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentManifest);
		}

		private bool LoadByPrimaryKeyDynamic(long idConsignmentManifest)
		{
			ConsignmentManifestQuery query = new ConsignmentManifestQuery();
			// The group is passed so the query's connection name is built for the same group as
			// this entity.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
	
			query.Where(query.IdConsignmentManifest == idConsignmentManifest);
			// The query's connection name is copied back so the entity and the query agree.
			// InitQuery in Load only assigns a connection to a query that has none, so the query
			// keeps its own.
			this.es.Connection.Name = query.es2.Connection.Name;
								
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idConsignmentManifest)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The key goes in as parameter IdConsignmentManifest to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("IdConsignmentManifest", idConsignmentManifest);
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each pair goes through SetProperty in the dictionary's enumeration order. An unknown
			// key throws and leaves the keys before it already set.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// There are three routes. A name found in the property metadata is assigned through
			// the str view when the value is null or a string, so text is parsed; other values go
			// through the typed property. A name that is only a column goes to SetColumn, and
			// anything else throws. Example: ("IdClient", "42") is parsed to 42 by str.IdClient,
			// while ("IdClient", 42L) is assigned directly.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes the text route, where each str setter decides what null means
				// for its column.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdConsignmentManifest": this.str.IdConsignmentManifest = (string)value; break;							
						case "ConsignmentManifestNumber": this.str.ConsignmentManifestNumber = (string)value; break;							
						case "ConsignmentManifestType": this.str.ConsignmentManifestType = (string)value; break;							
						case "ConsignmentManifestCreatedDate": this.str.ConsignmentManifestCreatedDate = (string)value; break;							
						case "ConsignmentManifestNumberAlternate": this.str.ConsignmentManifestNumberAlternate = (string)value; break;							
						case "ConsignmentManifestDate": this.str.ConsignmentManifestDate = (string)value; break;							
						case "ConsignmentBatchIdentifier": this.str.ConsignmentBatchIdentifier = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "ConsignmentManifestStatus": this.str.ConsignmentManifestStatus = (string)value; break;							
						case "ConsignmentCreatedIdUser": this.str.ConsignmentCreatedIdUser = (string)value; break;
					}
				}
				else
				{
					// Typed values. String columns have no case here because strings took the
					// branch above, and a name with no case is ignored.
					switch (name)
					{
						case "IdConsignmentManifest":
                            if (value == null || value is System.Int64)
								this.IdConsignmentManifest = (System.Int64)value;
							// This is raised on every call, in addition to the setter's own notice
							// when the value actually changed.
							OnPropertyChanged("IdConsignmentManifest");
							break;
						case "ConsignmentManifestType":
                            if (value == null || value is System.Int32)
								this.ConsignmentManifestType = (System.Int32)value;
							OnPropertyChanged("ConsignmentManifestType");
							break;
						case "ConsignmentManifestCreatedDate":
                            if (value == null || value is System.DateTime)
								this.ConsignmentManifestCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ConsignmentManifestCreatedDate");
							break;
						case "ConsignmentManifestDate":
                            if (value == null || value is System.DateTime)
								this.ConsignmentManifestDate = (System.DateTime)value;
							OnPropertyChanged("ConsignmentManifestDate");
							break;
						case "IdClient":
                            if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "ConsignmentManifestStatus":
                            if (value == null || value is System.Int32)
								this.ConsignmentManifestStatus = (System.Int32)value;
							OnPropertyChanged("ConsignmentManifestStatus");
							break;
						case "ConsignmentCreatedIdUser":
                            if (value == null || value is System.Int64)
								this.ConsignmentCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("ConsignmentCreatedIdUser");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
			
		public virtual Int64 IdConsignmentManifest
		{
            // The column is read with .Value, so the column must hold a value; on null this throws
            // InvalidOperationException.
            get { return base.GetSystemInt64("IdConsignmentManifest").Value; }
            set { if (base.SetSystemInt64("IdConsignmentManifest", value)) { OnPropertyChanged("IdConsignmentManifest"); } }
		}
		
		public virtual String ConsignmentManifestNumber
		{
            // A null column reads as an empty string, so this property cannot tell null from
            // empty.
            get
            {
                if (base.GetSystemString("ConsignmentManifestNumber") == null)
                {
                    return System.String.Empty;
                }
                else
                {
                    return base.GetSystemString("ConsignmentManifestNumber");
                }
            }
            set
            {
                // Values longer than the column's CharacterMaxLength are cut to that length. For
                // example, with a maximum of 20, a 25-character value keeps its first 20. A
                // maximum of zero or less, or missing metadata, leaves the value whole.
                esColumnMetadata metadata = this.Meta.Columns.FindByPropertyName("ConsignmentManifestNumber");
                if (metadata != null)
                {
                    int lengthVal = (int)metadata.CharacterMaxLength;
                    if (value != null && value.Length > lengthVal && lengthVal > 0)
                    {
                        value = value.Substring(0, lengthVal);
                    }
                }
                // PropertyChanged is raised only when SetSystemString reports that the stored
                // value changed.
                if (base.SetSystemString("ConsignmentManifestNumber", value))
                    this.OnPropertyChanged("ConsignmentManifestNumber");
            }
		}
		
		public virtual Int32 ConsignmentManifestType
		{
           // Like IdConsignmentManifest, a null column makes this getter throw.
           get { return base.GetSystemInt32("ConsignmentManifestType").Value; }
           set { if (base.SetSystemInt32("ConsignmentManifestType", value)) { OnPropertyChanged("ConsignmentManifestType"); } }
		}
		
		public virtual DateTime ConsignmentManifestCreatedDate
		{
            get
            {
                DateTime retVal = base.GetSystemDateTime("ConsignmentManifestCreatedDate").Value;
                // SQL Server's smallest datetime is mapped back to DateTime.MinValue. So a value
                // that the setter raised to that floor, or one set exactly at it, reads back as
                // DateTime.MinValue.
                if (retVal == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    retVal = DateTime.MinValue;
                }
                return retVal;
            }
            set
            {
                DateTime dtValue = value;
                // Anything earlier than SqlDateTime.MinValue is raised to it before storing.
                // Setting DateTime.MinValue stores the floor, and the getter returns
                // DateTime.MinValue again.
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    dtValue = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    value = dtValue;
                }
                if (base.SetSystemDateTime("ConsignmentManifestCreatedDate", value))
                    this.OnPropertyChanged("ConsignmentManifestCreatedDate");
            }
		}
		
		/// <summary>
		/// This method Returns ConsignmentManifestNumberAlternate if there is no value assigned it returns defaultValue
		/// </summary>
		/// <param name="defaultValue">The value that is returned by the method if there is no value assigned</param>			
		public virtual String ConsignmentManifestNumberAlternateOrDefaultValue(string defaultValue)
        {
            // The raw column is checked rather than the property, because the property turns null
            // into an empty string. A stored empty string is returned as is, not replaced by
            // defaultValue.
            if (base.GetSystemString("ConsignmentManifestNumberAlternate") == null)
                return defaultValue;
            else
                return this.ConsignmentManifestNumberAlternate;
		}
		
		
		/// <summary>
		/// Indicates whether the ConsignmentManifestNumberAlternate column of the ConsignmentManifest table is null
		/// </summary>
		/// <value>If true, the ConsignmentManifestNumberAlternate is null</value>
		public virtual bool ConsignmentManifestNumberAlternateIsNull
        {
            // The raw column is read here because the ConsignmentManifestNumberAlternate property
            // returns an empty string for null and so cannot show it.
            get { return base.GetSystemString("ConsignmentManifestNumberAlternate") == null; }
		}
				
		public virtual String ConsignmentManifestNumberAlternate
		{
            // Same null-to-empty read and the same length truncation on set as
            // ConsignmentManifestNumber.
            get
            {
                if (base.GetSystemString("ConsignmentManifestNumberAlternate") == null)
                {
                    return System.String.Empty;
                }
                else
                {
                    return base.GetSystemString("ConsignmentManifestNumberAlternate");
                }
            }
            set
            {
                esColumnMetadata metadata = this.Meta.Columns.FindByPropertyName("ConsignmentManifestNumberAlternate");
                if (metadata != null)
                {
                    int lengthVal = (int)metadata.CharacterMaxLength;
                    if (value != null && value.Length > lengthVal && lengthVal > 0)
                    {
                        value = value.Substring(0, lengthVal);
                    }
                }
                if (base.SetSystemString("ConsignmentManifestNumberAlternate", value))
                    this.OnPropertyChanged("ConsignmentManifestNumberAlternate");
            }
		}
		
		public virtual DateTime ConsignmentManifestDate
		{
            // Same floor handling in both directions as ConsignmentManifestCreatedDate, and the
            // same throw on a null column.
            get
            {
                DateTime retVal = base.GetSystemDateTime("ConsignmentManifestDate").Value;
                if (retVal == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    retVal = DateTime.MinValue;
                }
                return retVal;
            }
            set
            {
                DateTime dtValue = value;
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    dtValue = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    value = dtValue;
                }
                if (base.SetSystemDateTime("ConsignmentManifestDate", value))
                    this.OnPropertyChanged("ConsignmentManifestDate");
            }
		}
		
		/// <summary>
		/// This method Returns ConsignmentBatchIdentifier if there is no value assigned it returns defaultValue
		/// </summary>
		/// <param name="defaultValue">The value that is returned by the method if there is no value assigned</param>			
		public virtual String ConsignmentBatchIdentifierOrDefaultValue(string defaultValue)
        {
            // The raw column is checked, so only a true null yields defaultValue; an empty stored
            // string does not.
            if (base.GetSystemString("ConsignmentBatchIdentifier") == null)
                return defaultValue;
            else
                return this.ConsignmentBatchIdentifier;
		}
		
		
		/// <summary>
		/// Indicates whether the ConsignmentBatchIdentifier column of the ConsignmentManifest table is null
		/// </summary>
		/// <value>If true, the ConsignmentBatchIdentifier is null</value>
		public virtual bool ConsignmentBatchIdentifierIsNull
        {
            get { return base.GetSystemString("ConsignmentBatchIdentifier") == null; }
		}
				
		public virtual String ConsignmentBatchIdentifier
		{
            // A null column reads as an empty string; use ConsignmentBatchIdentifierIsNull to tell
            // the two apart. The setter truncates to the column length as the other string columns
            // do.
            get
            {
                if (base.GetSystemString("ConsignmentBatchIdentifier") == null)
                {
                    return System.String.Empty;
                }
                else
                {
                    return base.GetSystemString("ConsignmentBatchIdentifier");
                }
            }
            set
            {
                esColumnMetadata metadata = this.Meta.Columns.FindByPropertyName("ConsignmentBatchIdentifier");
                if (metadata != null)
                {
                    int lengthVal = (int)metadata.CharacterMaxLength;
                    if (value != null && value.Length > lengthVal && lengthVal > 0)
                    {
                        value = value.Substring(0, lengthVal);
                    }
                }
                if (base.SetSystemString("ConsignmentBatchIdentifier", value))
                    this.OnPropertyChanged("ConsignmentBatchIdentifier");
            }
		}
		
		public virtual Int64? IdClient
		{
            // The type is nullable, so unlike the non-null columns this returns null rather than
            // throwing.
            get { return base.GetSystemInt64("IdClient"); }
            // On a real change the held Client is dropped, and notices go out for both
            // UpToClientByIdClient and IdClient so listeners of the related-object property are
            // told as well.
            set { if (base.SetSystemInt64("IdClient", value)) { this._UpToClientByIdClient = null; this.OnPropertyChanged("UpToClientByIdClient"); OnPropertyChanged("IdClient"); } }
		}
		
		public virtual Int32 ConsignmentManifestStatus
		{
            // A null column makes this getter throw, as with the other non-nullable columns.
            get { return base.GetSystemInt32("ConsignmentManifestStatus").Value; }
            set { if (base.SetSystemInt32("ConsignmentManifestStatus", value)) { OnPropertyChanged("ConsignmentManifestStatus"); } }
		}
		
		public virtual Int64? ConsignmentCreatedIdUser
		{
            get { return base.GetSystemInt64("ConsignmentCreatedIdUser"); }
            // On a real change the held User is dropped, and both
            // UpToUserByConsignmentCreatedIdUser and ConsignmentCreatedIdUser are announced.
            set { if (base.SetSystemInt64("ConsignmentCreatedIdUser", value)) { this._UpToUserByConsignmentCreatedIdUser = null; this.OnPropertyChanged("UpToUserByConsignmentCreatedIdUser"); OnPropertyChanged("ConsignmentCreatedIdUser"); } }
		}
	
		#region String Properties

		/// <summary>
		/// One esStrings is created on first access and the same instance is returned afterwards.
		/// BrowsableAttribute(false) hides it from property browsers.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		
		/// <summary>
		/// A text view over the entity. Getters format each typed property with Convert.ToString,
		/// and setters parse with Convert. Null or empty text clears nullable and string columns,
		/// but it is ignored for non-nullable ones, leaving their value unchanged.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esConsignmentManifest entity)
			{
				// Keeps the owning entity. Every property reads and writes through it, so this
				// view holds no values of its own.
				this.entity = entity;
			}
			
	
			public System.String IdConsignmentManifest
			{
				get
				{
					System.Int64? data = entity.IdConsignmentManifest;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Null or empty text is ignored and the current key is kept. Other text goes
					// through Convert.ToInt64, which throws FormatException on non-numeric input
					// and OverflowException beyond the Int64 range.
					if(value != null && value.Length > 0)
					{
						System.Int64? data = System.Convert.ToInt64(value);
						entity.IdConsignmentManifest = System.Convert.ToInt64(data);
					}
				}				
			}
			
	
			public System.String ConsignmentManifestNumber
			{
				get
				{
					System.String data = entity.ConsignmentManifestNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty text stores null, not an empty string, so the column ends up null;
					// longer text is truncated by the entity setter.
					if(value == null || value.Length == 0) entity.ConsignmentManifestNumber = null;
					else
					{
						System.String data = System.Convert.ToString(value);
						entity.ConsignmentManifestNumber = System.Convert.ToString(data);
					}
				}				
			}
			
	
			public System.String ConsignmentManifestType
			{
				get
				{
					System.Int32? data = entity.ConsignmentManifestType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty text is ignored. Convert.ToInt32 throws on non-numeric input or on
					// values outside the Int32 range.
					if(value != null && value.Length > 0)
					{
						System.Int32? data = System.Convert.ToInt32(value);
						entity.ConsignmentManifestType = System.Convert.ToInt32(data);
					}
				}				
			}
			
	
			public System.String ConsignmentManifestCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ConsignmentManifestCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Convert.ToDateTime parses with the current culture, so the same text can
					// give different dates on differently configured machines. Results earlier
					// than SqlDateTime.MinValue are raised to it by the entity setter.
					if(value != null && value.Length > 0)
					{
						System.DateTime? data = System.Convert.ToDateTime(value);
						entity.ConsignmentManifestCreatedDate = System.Convert.ToDateTime(data);
					}
				}				
			}
			
	
			public System.String ConsignmentManifestNumberAlternate
			{
				get
				{
					System.String data = entity.ConsignmentManifestNumberAlternate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.ConsignmentManifestNumberAlternate = null;
					else
					{
						System.String data = System.Convert.ToString(value);
						entity.ConsignmentManifestNumberAlternate = System.Convert.ToString(data);
					}
				}				
			}
			
	
			public System.String ConsignmentManifestDate
			{
				get
				{
					System.DateTime? data = entity.ConsignmentManifestDate;
					// The getter formats with the current culture as well, so its text round-trips
					// only on a machine with the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value != null && value.Length > 0)
					{
						System.DateTime? data = System.Convert.ToDateTime(value);
						entity.ConsignmentManifestDate = System.Convert.ToDateTime(data);
					}
				}				
			}
			
	
			public System.String ConsignmentBatchIdentifier
			{
				get
				{
					System.String data = entity.ConsignmentBatchIdentifier;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) entity.ConsignmentBatchIdentifier = null;
					else
					{
						System.String data = System.Convert.ToString(value);
						entity.ConsignmentBatchIdentifier = System.Convert.ToString(data);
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
					// Empty text clears the foreign key to null, which also drops the held Client
					// through the IdClient setter.
					if(value == null || value.Length == 0) entity.IdClient = null;
					else
					{
						System.Int64? data = System.Convert.ToInt64(value);
						entity.IdClient = System.Convert.ToInt64(data);
					}
				}				
			}
			
	
			public System.String ConsignmentManifestStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentManifestStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value != null && value.Length > 0)
					{
						System.Int32? data = System.Convert.ToInt32(value);
						entity.ConsignmentManifestStatus = System.Convert.ToInt32(data);
					}
				}				
			}
			
	
			public System.String ConsignmentCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ConsignmentCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty text clears the key to null, which also drops the held User through
					// the entity setter.
					if(value == null || value.Length == 0) entity.ConsignmentCreatedIdUser = null;
					else
					{
						System.Int64? data = System.Convert.ToInt64(value);
						entity.ConsignmentCreatedIdUser = System.Convert.ToInt64(data);
					}
				}				
			}
			

			private esConsignmentManifest entity;
		}
		#endregion
		
		protected override EntitySpaces.Interfaces.IMetadata Meta {
			// Metadata comes from ConsignmentManifestMetadata.Meta(). The length checks,
			// GetColumnLength and the SetProperty lookups all go through it.
			get { return ConsignmentManifestMetadata.Meta(); }
		}

		/// <summary>
		/// The query used by Load and returned by Query. Load replaces it with the caller's query.
		/// </summary>
		private ConsignmentManifestQuery query;
	
		public ConsignmentManifestQuery Query
		{
			get
			{
				// Built once, on first use, with this entity's current connection name, so a later
				// ForceDataBaseGroup does not reach an existing query.
				if (query == null)
				{
					query = new ConsignmentManifestQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public bool Load(ConsignmentManifestQuery query)
		{
			// Keeps the passed query as this entity's query, wires it with InitQuery and runs it.
			// It then logs the elapsed UTC time with row count 1 and the query's es.LastQuery, and
			// returns what the query's Load returned.
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			
			bool retVal = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
            ConsignmentManifest.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, 1, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)Query).es.LastQuery);
			return retVal;
		}
		
		protected void InitQuery(ConsignmentManifestQuery query)
		{
            // The query's load callback is pointed at this entity's OnQueryLoaded. The entity's
            // connection is lent only when the query has none, so a connection set on the query
            // beforehand is kept.
            query.OnLoadDelegate = this.OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((EntitySpaces.Core.IEntity)(this)).Connection;
            }
		}
		
		#region GetColumnLength
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name. A name not found gives 0, which the string setters
			// treat as no length limit.
			esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			if(colMetadata != null)
			{
				return (int)colMetadata.CharacterMaxLength;
			}
			return 0;	
		}
		#endregion
		
	}
}
