/*
 * Maps one row of the EquipmentTransactionReferences table to typed properties and loads it by
 * primary key, through a dynamic query or a stored procedure depending on the connection's
 * SqlAccessType. The entity's connection name comes from DataAccess.SessionData, first with group
 * 0 and again whenever ForceDataBaseGroup stores a new group. The dynamic primary-key load copies
 * the query's connection name back onto the entity. Typed properties read and write columns
 * through the base esEntity getters and setters, and raise change notifications when the base
 * setter returns true. The nested esStrings class exposes the same columns as text for SetProperty
 * and other string-based callers, and loads are timed and logged through
 * EquipmentTransactionReferences.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentTransactionReferences : esEntity
	{
		public esEquipmentTransactionReferences()
		{
		    // Field initializers run before this body, so forceDatabaseGroup is still 0 here and
		    // the name is picked for SessionData.SQL1 with group 0 until ForceDataBaseGroup is
		    // called.
		    this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionReferences", "Constructor");
		}	

		#region forceDatabaseGroup
		/// <summary>
		/// Database group handed to SessionData when connection names are picked;
		/// LoadByPrimaryKeyDynamic also copies it into its query.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{			
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is recomputed at once, because the one picked in the constructor
			// used group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionReferences", "ForceDataBaseGroup");
		}	
		#endregion
		
		public Object GetColumn(string columnName)
		{
			// Passes the base value together with the column name to GlobalMetadata.GetColumnCheck
			// and returns whatever that yields.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}		
		
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(long idEquipmentTransactionReferences)
		{
			// Picks the load path from the entity's current connection; the overload below lets
			// the caller choose it instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idEquipmentTransactionReferences);
			else
				return LoadByPrimaryKeyStoredProcedure(idEquipmentTransactionReferences); 
		}

        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idEquipmentTransactionReferences)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idEquipmentTransactionReferences);
			else
				return LoadByPrimaryKeyStoredProcedure(idEquipmentTransactionReferences); 
		}
		
		private bool LoadByPrimaryKeyDynamic(long idEquipmentTransactionReferences)
		{
			EquipmentTransactionReferencesQuery query = new EquipmentTransactionReferencesQuery();
			// A new query starts on SessionData.SQL1RO with group 0; giving it the entity's group
			// first matters because ReadWriteDb reads that group when it switches the query to
			// SQL1.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);

			query.ReadWriteDb();
			// Entity and query end up with the same connection name, the read-write one chosen
			// just above.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdEquipmentTransactionReferences == idEquipmentTransactionReferences);
			
			// Load runs the query, logs the timing with a row count of 1 and returns the query's
			// result.
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idEquipmentTransactionReferences)
		{
			esParameters parms = new esParameters();
			parms.Add("IdEquipmentTransactionReferences",idEquipmentTransactionReferences);
			
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region ToXML
		
		public override void SetProperties(IDictionary values)
		{
			// Each key goes through SetProperty in turn, so an unknown key throws partway and the
			// keys already applied stay set; a key that is not a string makes the foreach cast
			// throw.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		public override void SetProperty(string name, object value)
		{
			// Three cases: a name the metadata maps to a property goes through the typed switches
			// below, a name present only as a column goes to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null or text is routed through the esStrings converters, so "42" for IdClient
				// becomes 42, and an empty string for IdClient sets it to null.
				if (value == null || value is String)
				{
					switch (name)
					{
						case "IdEquipmentTransactionReferences": this.str.IdEquipmentTransactionReferences = (string)value; break;							
						case "IdEquipmentTransaction": this.str.IdEquipmentTransaction = (string)value; break;							
						case "EquipmentTransactionDate": this.str.EquipmentTransactionDate = (string)value; break;							
						case "EquipmentTransactionRefNumber": this.str.EquipmentTransactionRefNumber = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "EquipmentTransactionRefStatus": this.str.EquipmentTransactionRefStatus = (string)value; break;							
					}
				}			
				else
				{
					// Typed values are assigned only when their runtime type matches the property;
					// on a mismatch nothing is assigned but OnPropertyChanged is still raised, and
					// a non-string value for EquipmentTransactionRefNumber matches no case and is
					// ignored.
					switch (name)
					{
						case "IdEquipmentTransactionReferences":
							if (value == null || value is System.Int64)
								this.IdEquipmentTransactionReferences = (System.Int64)value;
							OnPropertyChanged("IdEquipmentTransactionReferences");
							break;
						case "IdEquipmentTransaction":
							if (value == null || value is System.Int64)
								this.IdEquipmentTransaction = (System.Int64?)value;
							OnPropertyChanged("IdEquipmentTransaction");
							break;
						case "EquipmentTransactionDate":
							if (value == null || value is System.DateTime)
								this.EquipmentTransactionDate = (System.DateTime)value;
							OnPropertyChanged("EquipmentTransactionDate");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "EquipmentTransactionRefStatus":
							if (value == null || value is System.Int32)
								this.EquipmentTransactionRefStatus = (System.Int32)value;
							OnPropertyChanged("EquipmentTransactionRefStatus");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties
		
		public virtual System.Int64 IdEquipmentTransactionReferences
		{
			get
			{
				return base.GetSystemInt64(EquipmentTransactionReferencesMetadata.ColumnNames.IdEquipmentTransactionReferences).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(EquipmentTransactionReferencesMetadata.ColumnNames.IdEquipmentTransactionReferences, value))
					OnPropertyChanged(EquipmentTransactionReferencesMetadata.PropertyNames.IdEquipmentTransactionReferences);
			}
		}		
		
		/// <summary>
		/// Cached related EquipmentTransaction for IdEquipmentTransaction; the setter below clears
		/// it whenever the id changes, so it never refers to the previous transaction.
		/// </summary>
		[CLSCompliant(false)]
		internal protected EquipmentTransaction _UpToEquipmentTransactionByIdEquipmentTransaction;
		public virtual System.Int64? IdEquipmentTransaction
		{
			get
			{
				return base.GetSystemInt64(EquipmentTransactionReferencesMetadata.ColumnNames.IdEquipmentTransaction);
			}
			
			set
			{
				if(base.SetSystemInt64(EquipmentTransactionReferencesMetadata.ColumnNames.IdEquipmentTransaction, value))
				{
					// Listeners are told that both the related object and the id changed.
					this._UpToEquipmentTransactionByIdEquipmentTransaction = null;
					this.OnPropertyChanged("UpToEquipmentTransactionByIdEquipmentTransaction");
					OnPropertyChanged(EquipmentTransactionReferencesMetadata.PropertyNames.IdEquipmentTransaction);
				}
			}
		}		
		
		public virtual System.DateTime EquipmentTransactionDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(EquipmentTransactionReferencesMetadata.ColumnNames.EquipmentTransactionDate).Value;
				// A stored SqlDateTime.MinValue reads back as DateTime.MinValue, the inverse of
				// the clamp in the setter.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				System.DateTime valueToCheck = (System.DateTime) value;
				System.Data.SqlTypes.SqlDateTime min = System.Data.SqlTypes.SqlDateTime.MinValue;

				// Values earlier than SqlDateTime.MinValue, which SqlDateTime cannot represent,
				// are raised to it; setting DateTime.MinValue therefore stores
				// SqlDateTime.MinValue, and the getter returns DateTime.MinValue again.
				if (valueToCheck < min.Value)
				{
					min = System.Data.SqlTypes.SqlDateTime.MinValue;				
					 value = (System.DateTime) min.Value;
				}

				if(base.SetSystemDateTime(EquipmentTransactionReferencesMetadata.ColumnNames.EquipmentTransactionDate, value))
					OnPropertyChanged(EquipmentTransactionReferencesMetadata.PropertyNames.EquipmentTransactionDate);
			}
		}		
		
		public virtual System.String EquipmentTransactionRefNumber
		{
			get
			{
				// A null column reads as an empty string, so this getter never returns null.
				if (base.GetSystemString(EquipmentTransactionReferencesMetadata.ColumnNames.EquipmentTransactionRefNumber) == null)
					return string.Empty;
				return base.GetSystemString(EquipmentTransactionReferencesMetadata.ColumnNames.EquipmentTransactionRefNumber);
			}
			
			set
			{
				// Use the Metadata property to get the length of the string it's mapped to
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(EquipmentTransactionReferencesMetadata.PropertyNames.EquipmentTransactionRefNumber);
				if (colmeta != null)
				{
					// The limit comes from the column metadata; a value of 0 or less turns
					// truncation off.
					int MaxCharLength = (int) colmeta.CharacterMaxLength;
					if (MaxCharLength > 0 && value != null && value.Length > MaxCharLength)
					{
						// Over-long text is cut rather than rejected: with a limit of 10, a
						// 14-character value keeps its first 10 characters.
						value = value.Substring(0, MaxCharLength);
					}
				}

				if(base.SetSystemString(EquipmentTransactionReferencesMetadata.ColumnNames.EquipmentTransactionRefNumber, value))
					OnPropertyChanged(EquipmentTransactionReferencesMetadata.PropertyNames.EquipmentTransactionRefNumber);
			}
		}		
		
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(EquipmentTransactionReferencesMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(EquipmentTransactionReferencesMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(EquipmentTransactionReferencesMetadata.PropertyNames.IdClient);
			}
		}		
		
		public virtual System.Int32 EquipmentTransactionRefStatus
		{
			get
			{
				return base.GetSystemInt32(EquipmentTransactionReferencesMetadata.ColumnNames.EquipmentTransactionRefStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(EquipmentTransactionReferencesMetadata.ColumnNames.EquipmentTransactionRefStatus, value))
					OnPropertyChanged(EquipmentTransactionReferencesMetadata.PropertyNames.EquipmentTransactionRefStatus);
			}
		}		
		
		/// <summary>
		/// Created on first use and marked NonSerialized, so after deserialization the next access
		/// builds a fresh esStrings for this entity.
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
        /// Text view over the entity's typed properties: getters format with ToString and setters
        /// parse with Convert, which throws FormatException on text that is not a valid number or
        /// date.
        /// </summary>
        [Serializable]
		public sealed class esStrings
		{
			public esStrings(esEquipmentTransactionReferences entity)
			{
				this.entity = entity;
			}
			
			public System.String IdEquipmentTransactionReferences
			{
				get
				{
					System.Int64? data = entity.IdEquipmentTransactionReferences;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text leaves this non-nullable key unchanged rather than
					// clearing it.
					if(value == null || value.Length == 0) return;
					
					Int64? tmpForConversion = Convert.ToInt64(value);
					entity.IdEquipmentTransactionReferences = (System.Int64)tmpForConversion;
				}
			}
			
			public System.String IdEquipmentTransaction
			{
				get
				{
					System.Int64? data = entity.IdEquipmentTransaction;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// For nullable columns, empty or null text clears the value to null.
					if(value == null || value.Length == 0)
					{
						entity.IdEquipmentTransaction = null;
						return;
					}
					
					Int64? tmpForConversion = Convert.ToInt64(value);
					entity.IdEquipmentTransaction = tmpForConversion;
				}
			}
			
			public System.String EquipmentTransactionDate
			{
				get
				{
					System.DateTime? data = entity.EquipmentTransactionDate;
					// DateTime.ToString and Convert.ToDateTime both follow the current culture, so
					// the text format depends on the thread's culture.
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0) return;
					
					DateTime? tmpForConversion = Convert.ToDateTime(value);
					entity.EquipmentTransactionDate = (System.DateTime)tmpForConversion;
				}
			}
			
			public System.String EquipmentTransactionRefNumber
			{
				get
				{
					System.String data = entity.EquipmentTransactionRefNumber;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.EquipmentTransactionRefNumber = null;
						return;
					}
					
					String tmpForConversion = Convert.ToString(value);
					entity.EquipmentTransactionRefNumber = tmpForConversion;
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdClient = null;
						return;
					}
					
					Int64? tmpForConversion = Convert.ToInt64(value);
					entity.IdClient = tmpForConversion;
				}
			}
			
			public System.String EquipmentTransactionRefStatus
			{
				get
				{
					System.Int32? data = entity.EquipmentTransactionRefStatus;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text leaves the status unchanged because the property is a
					// non-nullable Int32.
					if(value == null || value.Length == 0) return;
					
					Int32? tmpForConversion = Convert.ToInt32(value);
					entity.EquipmentTransactionRefStatus = (System.Int32)tmpForConversion;
				}
			}
			
			private esEquipmentTransactionReferences entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(EquipmentTransactionReferencesQuery query)
		{
			// Routes the query's load results to OnQueryLoaded and gives the query this entity's
			// connection only when the query reports none of its own.
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		[NonSerialized]
		private esEquipmentTransactionReferences.esStrings esstrings;
		
		protected override IMetadata Meta
		{
			get
			{
				return EquipmentTransactionReferencesMetadata.Meta();
			}
		}	
		
		
		public EquipmentTransactionReferencesQuery Query
		{
			get
			{			
				if (this.query == null)
				{
					this.query = new EquipmentTransactionReferencesQuery();
					// The lazily created query takes the entity's current connection name, so it
					// follows any earlier ForceDataBaseGroup call.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		
		public bool Load(EquipmentTransactionReferencesQuery query)
		{
			DateTime timingStart = DateTime.UtcNow;
			// Any earlier query is replaced, so the Query property afterwards returns the one just
			// loaded.
			this.query = query;
			this.InitQuery(this.query);
			bool value = this.Query.Load();
			
			DateTime timingEnd = DateTime.UtcNow;
			// Timing covers the query load only, logged with a row count of 1 and the query's
			// LastQuery text.
			EquipmentTransactionReferences.LogDatabasePerformance(timingStart, timingEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return value;
		}
		
		private EquipmentTransactionReferencesQuery query;
		
		public int GetColumnLength(string columnName)
		{
			// Lookup is by property name; a name the metadata does not know returns 0.
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
				return (int) colmeta.CharacterMaxLength;
			else
				return 0;
		}
	}
}
