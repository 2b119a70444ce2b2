/*
 * Base entity for one row of the ClientCardTxn table, built on EntitySpaces. The entity gets its
 * connection name from SessionData for a database group, and ForceDataBaseGroup resolves the name
 * again for a new group. Typed properties read and write columns by name through
 * ClientCardTxnMetadata and raise change notifications when the Set call returns true, and text
 * columns are cut to their metadata length. The nested esStrings view converts each column to and
 * from text. SetProperty sends string or null input through that view and other input to the typed
 * properties. A row loads through ClientCardTxnQuery, as dynamic SQL or through the primary-key
 * stored procedure, and Load times each query for logging.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ClientCardTxn' table
	/// </summary>

	[Serializable]
	abstract public class esClientCardTxn : esEntity
	{
		/// <summary>
		/// forceDatabaseGroup is already 0 here, because field initializers run before the
		/// constructor body, so every new entity resolves its connection name for group 0.
		/// </summary>
		public esClientCardTxn()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup,"ClientCardTxn", "Constructor");
		}
		
		/// <summary>
		/// The group is stored first so that later dynamic loads, which copy this field onto their
		/// query, use the same group. The entity's own connection name is then resolved again.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientCardTxn", "ForceDataBaseGroup");
		}

		internal int forceDatabaseGroup = 0;
	
		public object GetColumn(string columnName)
		{
			// The base column value is passed through GlobalMetadata.GetColumnCheck, together with
			// its name, before it is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
	
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Int64 idClientCardTxn)
		{
			// The load path follows the connection's SqlAccessType. Any value other than
			// DynamicSQL takes the stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idClientCardTxn);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idClientCardTxn);
		}

		/// <summary>
		/// Same dispatch as above, but the caller supplies the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idClientCardTxn)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idClientCardTxn);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idClientCardTxn);
		}
		
		/// <summary>
		/// Builds a read-write query for this entity's database group. The query's resolved
		/// connection name is copied back onto the entity, so both carry the same name before Load
		/// runs.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idClientCardTxn)
		{
			ClientCardTxnQuery query = new ClientCardTxnQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdClientCardTxn == idClientCardTxn);

			// This is this class's Load(ClientCardTxnQuery), which adopts the query as the
			// entity's own and logs its timing.
			return this.Load(query);
		}

		/// <summary>
		/// Passes the key as the parameter IdClientCardTxn to the stored procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idClientCardTxn)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClientCardTxn",idClientCardTxn);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
	
		
		#region SetProperties
		/// <summary>
		/// Applies each key through SetProperty in the dictionary's enumeration order. An unknown
		/// key throws and leaves the keys before it already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// There are three outcomes: a metadata property is set, a plain column is set through
		/// SetColumn, or an Exception naming the missing key is thrown.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the esStrings view, which parses text; for example,
				// "42" for IdClientCardTxn becomes 42L. Null therefore never reaches the typed
				// branch below.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdClientCardTxn":
							this.str.IdClientCardTxn = (string)value;
							break;
						case "IdClientCard":
							this.str.IdClientCard = (string)value;
							break;
						case "ClientCardTxnCreatedDate":
							this.str.ClientCardTxnCreatedDate = (string)value;
							break;
						case "ClientCardTxnStatus":
							this.str.ClientCardTxnStatus = (string)value;
							break;
						case "ClientCardTxnAmount":
							this.str.ClientCardTxnAmount = (string)value;
							break;
						case "ClientCardTxnCurrency":
							this.str.ClientCardTxnCurrency = (string)value;
							break;
						case "ClientCardTxnResultTxnId":
							this.str.ClientCardTxnResultTxnId = (string)value;
							break;
						case "ClientCardTxnResultNote":
							this.str.ClientCardTxnResultNote = (string)value;
							break;
						case "IdInvoice":
							this.str.IdInvoice = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						case "ClientCardTxnIdUser":
							this.str.ClientCardTxnIdUser = (string)value;
							break;
						case "ClientCardCommsSent":
							this.str.ClientCardCommsSent = (string)value;
							break;
						case "ClientCardTxnSettlementBatch":
							this.str.ClientCardTxnSettlementBatch = (string)value;
							break;

						default:
							break;
					}
				}
				else
				{
					// A non-string value is assigned only when its runtime type matches exactly. A
					// boxed int 5 for IdClientCardTxn fails the Int64 test and is skipped, yet
					// OnPropertyChanged still fires. The three text columns have no case here, so
					// non-string values for them are dropped.
					switch (name)
					{
						case "IdClientCardTxn":	 
						{
							if(value == null || value is System.Int64)
								this.IdClientCardTxn = (System.Int64)value;
							OnPropertyChanged("IdClientCardTxn");
							break;
						}
						case "IdClientCard":	 
						{
							if(value == null || value is System.Int64)
								this.IdClientCard = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdClientCard");
							break;
						}
						case "ClientCardTxnCreatedDate":	 
						{
							if(value == null || value is System.DateTime)
								this.ClientCardTxnCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ClientCardTxnCreatedDate");
							break;
						}
						case "ClientCardTxnStatus":	 
						{
							if(value == null || value is System.Int32)
								this.ClientCardTxnStatus = (System.Int32)value;
							OnPropertyChanged("ClientCardTxnStatus");
							break;
						}
						case "ClientCardTxnAmount":	 
						{
							if(value == null || value is System.Decimal)
								this.ClientCardTxnAmount = (System.Decimal)value;
							OnPropertyChanged("ClientCardTxnAmount");
							break;
						}
						case "ClientCardTxnCurrency":	 
						{
							if(value == null || value is System.Int32)
								this.ClientCardTxnCurrency = (System.Int32)value;
							OnPropertyChanged("ClientCardTxnCurrency");
							break;
						}
						case "IdInvoice":	 
						{
							if(value == null || value is System.Int64)
								this.IdInvoice = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdInvoice");
							break;
						}
						case "IdClient":	 
						{
							if(value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdClient");
							break;
						}
						case "ClientCardTxnIdUser":	 
						{
							if(value == null || value is System.Int64)
								this.ClientCardTxnIdUser = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("ClientCardTxnIdUser");
							break;
						}
						case "ClientCardCommsSent":	 
						{
							if(value == null || value is System.Boolean)
								this.ClientCardCommsSent = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("ClientCardCommsSent");
							break;
						}

						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Reached for a name that is a column but not a metadata property, and the value
				// is stored without conversion.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		/// <summary>
		/// The shared metadata instance behind the column lookups in SetProperty, the text setters
		/// and GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ClientCardTxnMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Cached related ClientCard, cleared whenever the IdClientCard setter reports a change.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ClientCard _UpToClientCardByIdClientCard;

		#region Properties

	
		public virtual System.Int64 IdClientCardTxn
		{
			get
			{
				// Assumes the column holds a value, because .Value on a null result throws
				// InvalidOperationException. The other non-nullable getters work the same way.
				return this.GetSystemInt64(ClientCardTxnMetadata.ColumnNames.IdClientCardTxn).Value;
			}
			
			set
			{
				// The notification is raised only when SetSystemInt64 returns true. Every typed
				// setter below follows this pattern.
				if(this.SetSystemInt64(ClientCardTxnMetadata.ColumnNames.IdClientCardTxn, value))
					this.OnPropertyChanged("IdClientCardTxn");
			}
		}
		
		
		/// <summary>
		/// Maps to ClientCardTxn.IdClientCard
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClientCard
		{
			get
			{
				return this.GetSystemInt64(ClientCardTxnMetadata.ColumnNames.IdClientCard);
			}
			
			set
			{
				if(this.SetSystemInt64(ClientCardTxnMetadata.ColumnNames.IdClientCard, value))
				{
					// Clearing the cached ClientCard and announcing UpToClientCardByIdClientCard
					// keeps the cached object from pointing at the previous key.
					this._UpToClientCardByIdClientCard = null;
					this.OnPropertyChanged("UpToClientCardByIdClientCard");
					this.OnPropertyChanged("IdClientCard");
				}
			}
		}
		
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnCreatedDate
		/// </summary>
		virtual public System.DateTime ClientCardTxnCreatedDate
		{
			get
			{
				System.DateTime? data = this.GetSystemDateTime(ClientCardTxnMetadata.ColumnNames.ClientCardTxnCreatedDate);
				// Turns the floor written by the setter back into DateTime.MinValue, so a default
				// date survives a round trip: DateTime.MinValue is set, SqlDateTime.MinValue is
				// stored, and DateTime.MinValue is read back.
				return (data == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data.Value;
			}

			set
			{
				DateTime date = value;
				// SQL Server datetime cannot hold anything earlier than SqlDateTime.MinValue, so
				// earlier values are raised to that floor before they are stored.
				if (date < SqlDateTime.MinValue.Value)
				{	
					value = SqlDateTime.MinValue.Value;
				}
				
				if(this.SetSystemDateTime(ClientCardTxnMetadata.ColumnNames.ClientCardTxnCreatedDate, value))
					this.OnPropertyChanged("ClientCardTxnCreatedDate");
			}
		}
		
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnStatus
		/// </summary>
		virtual public System.Int32 ClientCardTxnStatus
		{
			get
			{
				return this.GetSystemInt32(ClientCardTxnMetadata.ColumnNames.ClientCardTxnStatus).Value;
			}
			
			set
			{
				if(this.SetSystemInt32(ClientCardTxnMetadata.ColumnNames.ClientCardTxnStatus, value))
					this.OnPropertyChanged("ClientCardTxnStatus");
			}
		}
		
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnAmount
		/// </summary>
		virtual public System.Decimal ClientCardTxnAmount
		{
			get
			{
				return this.GetSystemDecimal(ClientCardTxnMetadata.ColumnNames.ClientCardTxnAmount).Value;
			}
			
			set
			{
				if(this.SetSystemDecimal(ClientCardTxnMetadata.ColumnNames.ClientCardTxnAmount, value))
					this.OnPropertyChanged("ClientCardTxnAmount");
			}
		}
		
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnCurrency
		/// </summary>
		virtual public System.Int32 ClientCardTxnCurrency
		{
			get
			{
				return this.GetSystemInt32(ClientCardTxnMetadata.ColumnNames.ClientCardTxnCurrency).Value;
			}
			
			set
			{
				if(this.SetSystemInt32(ClientCardTxnMetadata.ColumnNames.ClientCardTxnCurrency, value))
					this.OnPropertyChanged("ClientCardTxnCurrency");
			}
		}
		
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnResultTxnId
		/// </summary>
		/// <remarks>
		/// Must manually pass in the DEFAULT VALUE that you want when the data is DBNull as there
		/// is currently no way to override that value setting for <a href="mtk://efx-all/false/true/null/true/OTHER/ClientCardTxn.ClientCardTxnResultTxnId">EntitySpaces [ clientCardTxnResultTxnId ]</a> in MyMeta.
		/// </remarks>
		/// <param name="defaultValue">the default value you want when the data is DBNull</param>		
		virtual public System.String ClientCardTxnResultTxnIdOrDefaultValue(string defaultValue)
		{ 
			// Returns defaultValue only when the column is null. A stored empty string is returned
			// as it is.
			if (this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnResultTxnId) == null)
				return defaultValue; 
			return ClientCardTxnResultTxnId;
		}			
		
		
		/// <summary>
		/// Gets whether or not ClientCardTxn.ClientCardTxnResultTxnId is DbNull
		/// </summary>
		virtual public bool ClientCardTxnResultTxnIdIsNull
		{
			get
			{
				return this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnResultTxnId) == null;
			}
		}
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnResultTxnId
		/// </summary>
		virtual public System.String ClientCardTxnResultTxnId
		{
			get
			{
				// A null column reads as String.Empty, so use ClientCardTxnResultTxnIdIsNull or
				// the OrDefaultValue method to tell null from empty.
				if(this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnResultTxnId) == null)
					return String.Empty;				
				return this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnResultTxnId);
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ClientCardTxnMetadata.PropertyNames.ClientCardTxnResultTxnId);
				if (colmeta != null)
				{
					// Cuts the value to the metadata length when one is set. With a limit of 50, a
					// 60-character value keeps its first 50 characters, and a length of 0 or less
					// applies no limit.
					if (colmeta.CharacterMaxLength > 0)
					{
						int maxLengthDB = (int)colmeta.CharacterMaxLength;
						if (value != null)
							if (value.Length > maxLengthDB)
								value = value.Substring(0, maxLengthDB);
					}
				}
				// The value is cut before SetSystemString, so the shortened value is the one
				// stored and compared.
				if(this.SetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnResultTxnId, value))
					this.OnPropertyChanged("ClientCardTxnResultTxnId");
			}
		}	

		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnResultNote
		/// </summary>
		/// <remarks>
		/// Must manually pass in the DEFAULT VALUE that you want when the data is DBNull as there
		/// is currently no way to override that value setting for <a href="mtk://efx-all/false/true/null/true/OTHER/ClientCardTxn.ClientCardTxnResultNote">EntitySpaces [ clientCardTxnResultNote ]</a> in MyMeta.
		/// </remarks>
		/// <param name="defaultValue">the default value you want when the data is DBNull</param>		
		virtual public System.String ClientCardTxnResultNoteOrDefaultValue(string defaultValue)
		{ 
			if (this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnResultNote) == null)
				return defaultValue; 
			return ClientCardTxnResultNote;
		}			
		
		
		/// <summary>
		/// Gets whether or not ClientCardTxn.ClientCardTxnResultNote is DbNull
		/// </summary>
		virtual public bool ClientCardTxnResultNoteIsNull
		{
			get
			{
				return this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnResultNote) == null;
			}
		}
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnResultNote
		/// </summary>
		virtual public System.String ClientCardTxnResultNote
		{
			// Same null-as-empty reading and length cut as ClientCardTxnResultTxnId.
			get
			{
				if(this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnResultNote) == null)
					return String.Empty;				
				return this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnResultNote);
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ClientCardTxnMetadata.PropertyNames.ClientCardTxnResultNote);
				if (colmeta != null)
				{
					if (colmeta.CharacterMaxLength > 0)
					{
						int maxLengthDB = (int)colmeta.CharacterMaxLength;
						if (value != null)
							if (value.Length > maxLengthDB)
								value = value.Substring(0, maxLengthDB);
					}
				}
				if(this.SetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnResultNote, value))
					this.OnPropertyChanged("ClientCardTxnResultNote");
			}
		}	
		
		/// <summary>
		/// Maps to ClientCardTxn.IdInvoice
		/// </summary>
		virtual public System.Nullable<System.Int64> IdInvoice
		{
			get
			{
				return this.GetSystemInt64(ClientCardTxnMetadata.ColumnNames.IdInvoice);
			}
			
			set
			{
				if(this.SetSystemInt64(ClientCardTxnMetadata.ColumnNames.IdInvoice, value))
					this.OnPropertyChanged("IdInvoice");
			}
		}
		
		
		/// <summary>
		/// Maps to ClientCardTxn.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return this.GetSystemInt64(ClientCardTxnMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(this.SetSystemInt64(ClientCardTxnMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> ClientCardTxnIdUser
		{
			get
			{
				return this.GetSystemInt64(ClientCardTxnMetadata.ColumnNames.ClientCardTxnIdUser);
			}
			
			set
			{
				if(this.SetSystemInt64(ClientCardTxnMetadata.ColumnNames.ClientCardTxnIdUser, value))
					this.OnPropertyChanged("ClientCardTxnIdUser");
			}
		}
		
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardCommsSent
		/// </summary>
		virtual public System.Nullable<System.Boolean> ClientCardCommsSent
		{
			get
			{
				return this.GetSystemBoolean(ClientCardTxnMetadata.ColumnNames.ClientCardCommsSent);
			}
			
			set
			{
				if(this.SetSystemBoolean(ClientCardTxnMetadata.ColumnNames.ClientCardCommsSent, value))
					this.OnPropertyChanged("ClientCardCommsSent");
			}
		}
		
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnSettlementBatch
		/// </summary>
		/// <remarks>
		/// Must manually pass in the DEFAULT VALUE that you want when the data is DBNull as there
		/// is currently no way to override that value setting for <a href="mtk://efx-all/false/true/null/true/OTHER/ClientCardTxn.ClientCardTxnSettlementBatch">EntitySpaces [ clientCardTxnSettlementBatch ]</a> in MyMeta.
		/// </remarks>
		/// <param name="defaultValue">the default value you want when the data is DBNull</param>		
		virtual public System.String ClientCardTxnSettlementBatchOrDefaultValue(string defaultValue)
		{ 
			if (this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnSettlementBatch) == null)
				return defaultValue; 
			return ClientCardTxnSettlementBatch;
		}			
		
		
		/// <summary>
		/// Gets whether or not ClientCardTxn.ClientCardTxnSettlementBatch is DbNull
		/// </summary>
		virtual public bool ClientCardTxnSettlementBatchIsNull
		{
			get
			{
				return this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnSettlementBatch) == null;
			}
		}
		
		/// <summary>
		/// Maps to ClientCardTxn.ClientCardTxnSettlementBatch
		/// </summary>
		virtual public System.String ClientCardTxnSettlementBatch
		{
			// Same null-as-empty reading and length cut as ClientCardTxnResultTxnId.
			get
			{
				if(this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnSettlementBatch) == null)
					return String.Empty;				
				return this.GetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnSettlementBatch);
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ClientCardTxnMetadata.PropertyNames.ClientCardTxnSettlementBatch);
				if (colmeta != null)
				{
					if (colmeta.CharacterMaxLength > 0)
					{
						int maxLengthDB = (int)colmeta.CharacterMaxLength;
						if (value != null)
							if (value.Length > maxLengthDB)
								value = value.Substring(0, maxLengthDB);
					}
				}
				if(this.SetSystemString(ClientCardTxnMetadata.ColumnNames.ClientCardTxnSettlementBatch, value))
					this.OnPropertyChanged("ClientCardTxnSettlementBatch");
			}
		}	
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Created on first access. The backing field is not serialized, so after deserialization a
		/// fresh view is made on first use.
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
		
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps its entity for life, and every property reads and writes through that entity's
			/// typed properties, so no state is held here.
			/// </summary>
			public esStrings(esClientCardTxn entity)
			{
				this.entity = entity;
			}

			public System.String IdClientCardTxn
			{
				get
				{
					// Getters format with Convert.ToString, which follows the current culture, so
					// dates and decimals must be parsed back under the same culture.
					System.Int64? data = entity.IdClientCardTxn;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Null or empty text leaves the key unchanged, whereas the nullable columns'
					// setters below turn empty text into null.
					if (value != null && value.Length > 0)
						entity.IdClientCardTxn = Convert.ToInt64(value);
				}
			}

			public System.String IdClientCard
			{
				get
				{
					System.Int64? data = entity.IdClientCard;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text clears the column to null. Other text goes through
					// Convert.ToInt64, which throws FormatException on non-numeric input.
					if (value == null || value.Length == 0)
						entity.IdClientCard = null;
					else
						entity.IdClientCard = Convert.ToInt64(value);
				}
			}

			public System.String ClientCardTxnCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ClientCardTxnCreatedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Parsed with Convert.ToDateTime under the current culture, and the entity
					// setter then raises any date earlier than SqlDateTime.MinValue to that floor.
					if (value != null && value.Length > 0)
						entity.ClientCardTxnCreatedDate = Convert.ToDateTime(value);
				}
			}

			public System.String ClientCardTxnStatus
			{
				get
				{
					System.Int32? data = entity.ClientCardTxnStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value != null && value.Length > 0)
						entity.ClientCardTxnStatus = Convert.ToInt32(value);
				}
			}

			public System.String ClientCardTxnAmount
			{
				get
				{
					System.Decimal? data = entity.ClientCardTxnAmount;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Convert.ToDecimal follows the current culture, so "1,5" and "1.5" parse
					// differently depending on it.
					if (value != null && value.Length > 0)
						entity.ClientCardTxnAmount = Convert.ToDecimal(value);
				}
			}

			public System.String ClientCardTxnCurrency
			{
				get
				{
					System.Int32? data = entity.ClientCardTxnCurrency;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value != null && value.Length > 0)
						entity.ClientCardTxnCurrency = Convert.ToInt32(value);
				}
			}

			public System.String ClientCardTxnResultTxnId
			{
				get
				{
					System.String data = entity.ClientCardTxnResultTxnId;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text is passed on as null rather than as an empty string.
					if (value == null || value.Length == 0)
						entity.ClientCardTxnResultTxnId = null;
					else
						entity.ClientCardTxnResultTxnId = Convert.ToString(value);
				}
			}

			public System.String ClientCardTxnResultNote
			{
				get
				{
					System.String data = entity.ClientCardTxnResultNote;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ClientCardTxnResultNote = null;
					else
						entity.ClientCardTxnResultNote = Convert.ToString(value);
				}
			}

			public System.String IdInvoice
			{
				get
				{
					System.Int64? data = entity.IdInvoice;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.IdInvoice = null;
					else
						entity.IdInvoice = Convert.ToInt64(value);
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

			public System.String ClientCardTxnIdUser
			{
				get
				{
					System.Int64? data = entity.ClientCardTxnIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ClientCardTxnIdUser = null;
					else
						entity.ClientCardTxnIdUser = Convert.ToInt64(value);
				}
			}

			public System.String ClientCardCommsSent
			{
				get
				{
					System.Boolean? data = entity.ClientCardCommsSent;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case, and text
					// such as "1" throws FormatException.
					if (value == null || value.Length == 0)
						entity.ClientCardCommsSent = null;
					else
						entity.ClientCardCommsSent = Convert.ToBoolean(value);
				}
			}

			public System.String ClientCardTxnSettlementBatch
			{
				get
				{
					System.String data = entity.ClientCardTxnSettlementBatch;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ClientCardTxnSettlementBatch = null;
					else
						entity.ClientCardTxnSettlementBatch = Convert.ToString(value);
				}
			}
			
	
			private esClientCardTxn entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
				
		#region Query Logic
		/// <summary>
		/// Routes the query's load callback to this entity. If the query has no connection yet, it
		/// gets the entity's connection.
		/// </summary>
		protected void InitQuery(ClientCardTxnQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
	
		private ClientCardTxnQuery query;		
	
		/// <summary>
		/// Created on first access with the entity's connection name at that moment. A later
		/// ForceDataBaseGroup call does not rename a query that already exists.
		/// </summary>
		public ClientCardTxnQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientCardTxnQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query with the given one, so Query returns it from then on. The load
		/// is timed in UTC and logged as one Load with the query's LastQuery text, and an exception
		/// from Load skips the log.
		/// </summary>
		public bool Load(ClientCardTxnQuery query)
		{
			var startTime = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			// this.Query returns the query stored just above, since this.query is no longer null.
			bool retVal = this.Query.Load();
			var endTime = System.DateTime.UtcNow;
			ClientCardTxn.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}	
		
		
		
		/// <summary>
		/// Finds the metadata by property name and returns its CharacterMaxLength, or 0 when there
		/// is no such property.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
			{
				return (int)colmeta.CharacterMaxLength;
			}
			return 0;
		}
		
	}
}
