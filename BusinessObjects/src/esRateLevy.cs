using System;
using System.Data;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateLevy' table
	/// </summary>

	[Serializable]
	public abstract class esRateLevy : esEntity
	{
		/// <summary>
		/// Holds 0 until ForceDataBaseGroup sets it. LoadByPrimaryKeyDynamic passes it on to the
		/// query it builds.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Cached query, created lazily by Query or replaced by each call to Load.
		/// </summary>
		private RateLevyQuery query;
		public esRateLevy()
		{
			// No initializer has set the group yet, so 0 is passed here. ForceDataBaseGroup
			// recomputes the name once a group is chosen.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateLevy", "Constructor");
		}

		/// <summary>
		/// Call this before loading. It changes the connection name of this entity, but a query
		/// already cached by Query keeps the name it copied when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateLevy", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		public virtual bool LoadByPrimaryKey(System.Int64 idRateLevy)
		{
			// Any access type other than DynamicSQL, including stored procedures, goes to the
			// stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateLevy);
			else
				return LoadByPrimaryKeyStoredProcedure( idRateLevy);
		}

		/// <summary>
		/// Same as the overload above, except that the caller picks the access type instead of the
		/// connection's SqlAccessType.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRateLevy)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateLevy);
			else
				return LoadByPrimaryKeyStoredProcedure( idRateLevy);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idRateLevy)
		{
			// This local shadows the cached field. Load stores it in that field afterwards.
			RateLevyQuery query = new RateLevyQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the query's name after ReadWriteDb makes the entity and the query use the
			// same connection name.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdRateLevy == idRateLevy);            

			// The result is whatever Load returns, and Load also logs the timing with a row count
			// of 1.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRateLevy)
		{
			esParameters parms = new esParameters();
			// The stored procedure named by es.spLoadByPrimaryKey receives the key as parameter
			// IdRateLevy. This path neither logs timing nor touches the cached query.
			parms.Add("IdRateLevy", idRateLevy);
            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one by one. An unknown key throws inside SetProperty, and any keys
			// applied before it stay set.
			foreach (string propertyName in values.Keys)
			SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
            // Names found in metadata are handled by the switches below. Other names go to
            // SetColumn if the row has such a column, and otherwise throw.
            if(this.Meta.Columns.FindByPropertyName(name) != null)
            {
				// Null takes this string branch. For IdClient, null reaches str.IdClient, which
				// clears the column. For IdRateLevy, str ignores null and empty text, so the value
				// stays unchanged.
				if(value == null || value is System.String)
				{
					// A metadata column with no case in this switch is left unchanged without an
					// error.
					switch (name)
					{
						case "IdRateLevy": this.str.IdRateLevy = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "RateLevyCreatedDate": this.str.RateLevyCreatedDate = (string)value; break;
						case "RateLevyCreatedByIdUser": this.str.RateLevyCreatedByIdUser = (string)value; break;
						case "RateLevyStatus": this.str.RateLevyStatus = (string)value; break;
						case "RateLevyName": this.str.RateLevyName = (string)value; break;
						case "RateLevyLogicFilter": this.str.RateLevyLogicFilter = (string)value; break;
						case "RateLevyType": this.str.RateLevyType = (string)value; break;
						case "RateType": this.str.RateType = (string)value; break;
						case "RateLevyIsDefault": this.str.RateLevyIsDefault = (string)value; break;
						case "RateLevyInternalTitle": this.str.RateLevyInternalTitle = (string)value; break;
						case "RateLevyMemo": this.str.RateLevyMemo = (string)value; break;
						case "AddToBaseIdRateLevey": this.str.AddToBaseIdRateLevey = (string)value; break;
					}
				}
				else
				{
					// RateLevyName, RateLevyLogicFilter, RateLevyInternalTitle and RateLevyMemo
					// have no case here, so a non-string value for them is ignored.
					switch (name)
					{
						case "IdRateLevy":
							// Only a boxed Int64 is assigned. A boxed Int32 5 fails the type test
							// and is skipped, yet OnPropertyChanged still fires. When the
							// assignment does change the value, the setter has already raised the
							// event, so it fires twice.
							if (value == null || value is System.Int64)
								this.IdRateLevy = (System.Int64)value;
							OnPropertyChanged("IdRateLevy");
							break;

						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;

						case "RateLevyCreatedDate":
							if (value == null || value is System.DateTime)
								this.RateLevyCreatedDate = (System.DateTime)value;
							OnPropertyChanged("RateLevyCreatedDate");
							break;

						case "RateLevyCreatedByIdUser":
							if (value == null || value is System.Int64)
								this.RateLevyCreatedByIdUser = (System.Int64?)value;
							OnPropertyChanged("RateLevyCreatedByIdUser");
							break;

						case "RateLevyStatus":
							if (value == null || value is System.Int32)
								this.RateLevyStatus = (System.Int32)value;
							OnPropertyChanged("RateLevyStatus");
							break;

						case "RateLevyType":
							if (value == null || value is System.Int32)
								this.RateLevyType = (System.Int32)value;
							OnPropertyChanged("RateLevyType");
							break;

						case "RateType":
							if (value == null || value is System.Int32)
								this.RateType = (System.Int32)value;
							OnPropertyChanged("RateType");
							break;

						case "RateLevyIsDefault":
							if (value == null || value is System.Boolean)
								this.RateLevyIsDefault = (System.Boolean?)value;
							OnPropertyChanged("RateLevyIsDefault");
							break;

						case "AddToBaseIdRateLevey":
							if (value == null || value is System.Int64)
								this.AddToBaseIdRateLevey = (System.Int64?)value;
							OnPropertyChanged("AddToBaseIdRateLevey");
							break;
					}
				}
			}
            else
            {
				if(this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateLevy.IdRateLevy
		/// </summary>
		public virtual System.Int64 IdRateLevy
		{
			get
			{
				// .Value on a null column throws InvalidOperationException, for example on a new
				// row before the key is set.
				return base.GetSystemInt64("IdRateLevy").Value;
			}

            set
            {
				if (base.SetSystemInt64("IdRateLevy", value))
					
						OnPropertyChanged("IdRateLevy");
			}
		}
		/// <summary>
		/// Maps to RateLevy.IdClient
		/// </summary>
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}

            set
            {
				if (base.SetSystemInt64("IdClient", value))
					
						OnPropertyChanged("IdClient");
			}
		}
		/// <summary>
		/// Maps to RateLevy.RateLevyCreatedDate
		/// </summary>
		public virtual System.DateTime RateLevyCreatedDate
		{
			get
			{
				// The SQL datetime floor written by the setter is mapped back to DateTime.MinValue
				// here.
				System.DateTime _dt = base.GetSystemDateTime("RateLevyCreatedDate").Value;
				if(_dt == System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
				{ 
					return DateTime.MinValue; 
				} 
				else 
				{				
					return _dt;
				}

			}

            set
            {
			// SQL Server datetime cannot hold earlier values. For example, DateTime.MinValue is
			// stored as the SQL floor and the getter turns it back into DateTime.MinValue, so it
			// round-trips.
			if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
			{ 
				value = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue; 
			} 

				if (base.SetSystemDateTime("RateLevyCreatedDate", value))
					
						OnPropertyChanged("RateLevyCreatedDate");
			}
		}
		/// <summary>
		/// Maps to RateLevy.RateLevyCreatedByIdUser
		/// </summary>
		public virtual System.Nullable<System.Int64> RateLevyCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64("RateLevyCreatedByIdUser");
			}

            set
            {
				if (base.SetSystemInt64("RateLevyCreatedByIdUser", value))
					
						OnPropertyChanged("RateLevyCreatedByIdUser");
			}
		}
		/// <summary>
		/// Maps to RateLevy.RateLevyStatus
		/// </summary>
		public virtual System.Int32 RateLevyStatus
		{
			get
			{
				return base.GetSystemInt32("RateLevyStatus").Value;
			}

            set
            {
				if (base.SetSystemInt32("RateLevyStatus", value))
					
						OnPropertyChanged("RateLevyStatus");
			}
		}
		/// <summary>
		/// Maps to RateLevy.RateLevyName
		/// </summary>
		public virtual System.String RateLevyName
		{
			get
			{
				// A database null reads as empty text. Use RateLevyNameIsNull-style checks where
				// they exist to tell the two apart.
				return base.GetSystemString("RateLevyName") ?? string.Empty;
			}

            set
            {
				// Text longer than the column is cut. With CharacterMaxLength 50, a 60-character
				// value keeps its first 50 characters. A length of 0 or less, or missing metadata,
				// means nothing is cut.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("RateLevyName");
				if(colmeta != null) 
				{
				  int colmaxlen = (int)colmeta.CharacterMaxLength;
				  if(value != null && value.Length > colmaxlen && colmaxlen > 0)
				  {
					value = value.Substring(0, (int)colmaxlen); 
				  }
				}

				// Null is passed through unchanged, so it stores a database null.
				if (base.SetSystemString("RateLevyName", value))
					
						OnPropertyChanged("RateLevyName");
			}
		}
		/// <summary>
		/// Maps to RateLevy.RateLevyLogicFilter
		/// </summary>
		public virtual System.String RateLevyLogicFilter
		{
			get
			{
				return base.GetSystemString("RateLevyLogicFilter") ?? string.Empty;
			}
			
			set
			{
				// Truncates by column length, the same way as RateLevyName.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("RateLevyLogicFilter");
				if(colmeta != null) 
				{
				  int colmaxlen = (int)colmeta.CharacterMaxLength;
				  if(value != null && value.Length > colmaxlen && colmaxlen > 0)
				  {
					value = value.Substring(0, (int)colmaxlen); 
				  }
				}
				
				if (base.SetSystemString("RateLevyLogicFilter", value))
				
					OnPropertyChanged("RateLevyLogicFilter");
			}
		}
		
		/// <summary>
		/// 	Returns true if the underlying column value is database NULL 
		/// </summary>
		public virtual bool RateLevyLogicFilterIsNull 
		{
			get
			{
				// Reads the raw column, because the property getter turns null into empty text and
				// so cannot reveal a null.
				return base.GetSystemString("RateLevyLogicFilter") == null;
			}
		}
				
		/// <summary>
		/// 	If the underlying column value is database NULL the defaultValue 
		/// 	is returned.  Otherwise,
		/// 	the value in the database is returned.
		/// </summary>
		public virtual System.String RateLevyLogicFilterOrDefaultValue(System.String defaultValue)
		{
			// defaultValue is returned only for a database null. A stored empty string is returned
			// as empty.
			if (this.RateLevyLogicFilterIsNull)
			{
				return defaultValue;
			}
			else
			{
				return this.RateLevyLogicFilter;
			}
		}

		/// <summary>
		/// Maps to RateLevy.RateLevyType
		/// </summary>
		public virtual System.Int32 RateLevyType
		{
			get
			{
				return base.GetSystemInt32("RateLevyType").Value;
			}

            set
            {
				if (base.SetSystemInt32("RateLevyType", value))
					
						OnPropertyChanged("RateLevyType");
			}
		}
		/// <summary>
		/// Maps to RateLevy.RateType
		/// </summary>
		public virtual System.Int32 RateType
		{
			get
			{
				return base.GetSystemInt32("RateType").Value;
			}

            set
            {
				if (base.SetSystemInt32("RateType", value))
					
						OnPropertyChanged("RateType");
			}
		}
		/// <summary>
		/// Maps to RateLevy.RateLevyIsDefault
		/// </summary>
		public virtual System.Nullable<System.Boolean> RateLevyIsDefault
		{
			get
			{
				return base.GetSystemBoolean("RateLevyIsDefault");
			}

            set
            {
				if (base.SetSystemBoolean("RateLevyIsDefault", value))
					
						OnPropertyChanged("RateLevyIsDefault");
			}
		}
		/// <summary>
		/// Maps to RateLevy.RateLevyInternalTitle
		/// </summary>
		public virtual System.String RateLevyInternalTitle
		{
			get
			{
				return base.GetSystemString("RateLevyInternalTitle") ?? string.Empty;
			}
			
			set
			{
				// Truncates by column length, the same way as RateLevyName.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("RateLevyInternalTitle");
				if(colmeta != null) 
				{
				  int colmaxlen = (int)colmeta.CharacterMaxLength;
				  if(value != null && value.Length > colmaxlen && colmaxlen > 0)
				  {
					value = value.Substring(0, (int)colmaxlen); 
				  }
				}
				
				if (base.SetSystemString("RateLevyInternalTitle", value))
				
					OnPropertyChanged("RateLevyInternalTitle");
			}
		}
		
		/// <summary>
		/// 	Returns true if the underlying column value is database NULL 
		/// </summary>
		public virtual bool RateLevyInternalTitleIsNull 
		{
			get
			{
				// Reads the raw column for the same reason as RateLevyLogicFilterIsNull.
				return base.GetSystemString("RateLevyInternalTitle") == null;
			}
		}
				
		/// <summary>
		/// 	If the underlying column value is database NULL the defaultValue 
		/// 	is returned.  Otherwise,
		/// 	the value in the database is returned.
		/// </summary>
		public virtual System.String RateLevyInternalTitleOrDefaultValue(System.String defaultValue)
		{
			if (this.RateLevyInternalTitleIsNull)
			{
				return defaultValue;
			}
			else
			{
				return this.RateLevyInternalTitle;
			}
		}

		/// <summary>
		/// Maps to RateLevy.RateLevyMemo
		/// </summary>
		public virtual System.String RateLevyMemo
		{
			get
			{
				return base.GetSystemString("RateLevyMemo") ?? string.Empty;
			}
			
			set
			{
				// Truncates by column length, the same way as RateLevyName.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("RateLevyMemo");
				if(colmeta != null) 
				{
				  int colmaxlen = (int)colmeta.CharacterMaxLength;
				  if(value != null && value.Length > colmaxlen && colmaxlen > 0)
				  {
					value = value.Substring(0, (int)colmaxlen); 
				  }
				}
				
				if (base.SetSystemString("RateLevyMemo", value))
				
					OnPropertyChanged("RateLevyMemo");
			}
		}
		
		/// <summary>
		/// 	Returns true if the underlying column value is database NULL 
		/// </summary>
		public virtual bool RateLevyMemoIsNull 
		{
			get
			{
				return base.GetSystemString("RateLevyMemo") == null;
			}
		}
				
		/// <summary>
		/// 	If the underlying column value is database NULL the defaultValue 
		/// 	is returned.  Otherwise,
		/// 	the value in the database is returned.
		/// </summary>
		public virtual System.String RateLevyMemoOrDefaultValue(System.String defaultValue)
		{
			// defaultValue is returned only for a database null, not for stored empty text.
			if (this.RateLevyMemoIsNull)
			{
				return defaultValue;
			}
			else
			{
				return this.RateLevyMemo;
			}
		}

		/// <summary>
		/// Maps to RateLevy.AddToBaseIdRateLevey
		/// </summary>
		public virtual System.Nullable<System.Int64> AddToBaseIdRateLevey
		{
			get
			{
				return base.GetSystemInt64("AddToBaseIdRateLevey");
			}

            set
            {
				if (base.SetSystemInt64("AddToBaseIdRateLevey", value))
					
						OnPropertyChanged("AddToBaseIdRateLevey");
			}
		}
		
		/// <summary>
		/// Created on first use and kept for the entity's lifetime. Browsable(false) hides it from
		/// designers and property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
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
		/// Not serialized, so after deserialization it is null and str creates a new wrapper.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings;
	
		/// <summary>
		/// A text view of the entity. Getters format typed values with Convert.ToString, and
		/// setters parse text with Convert and assign through the typed properties, so truncation
		/// and change notification still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esRateLevy entity)
			{
				this.entity = entity;
			}

			public System.String IdRateLevy
			{
				get
				{
					// The entity property is non-nullable, so data is never null here. A null
					// column throws inside the entity getter instead.
					System.Int64? data = entity.IdRateLevy;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For non-nullable columns, null or empty text leaves the value unchanged.
					// Text that is not a number, such as "12a", throws FormatException.
					if(value != null && value.Length > 0) entity.IdRateLevy = Convert.ToInt64(value);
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
					// For nullable columns, null or empty text clears the column to null instead
					// of being ignored.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}	

			public System.String RateLevyCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RateLevyCreatedDate;
					// Convert.ToString and Convert.ToDateTime both use the current culture, so the
					// text form depends on it.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) entity.RateLevyCreatedDate = Convert.ToDateTime(value);
				}
			}	

			public System.String RateLevyCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.RateLevyCreatedByIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateLevyCreatedByIdUser = null;
					else
						entity.RateLevyCreatedByIdUser = Convert.ToInt64(value);
				}
			}	

			public System.String RateLevyStatus
			{
				get
				{
					System.Int32? data = entity.RateLevyStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) entity.RateLevyStatus = Convert.ToInt32(value);
				}
			}	

			public System.String RateLevyName
			{
				get
				{
					System.String data = entity.RateLevyName;
					// The entity getter already maps null to empty, so a null column yields empty
					// text.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as a database null, not as an empty string.
					if(value == null || value.Length == 0)
						entity.RateLevyName = null;
					else
						entity.RateLevyName = Convert.ToString(value);
				}
			}	

			public System.String RateLevyLogicFilter
			{
				get
				{
					System.String data = entity.RateLevyLogicFilter;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateLevyLogicFilter = null;
					else
						entity.RateLevyLogicFilter = Convert.ToString(value);
				}
			}	

			public System.String RateLevyType
			{
				get
				{
					System.Int32? data = entity.RateLevyType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) entity.RateLevyType = Convert.ToInt32(value);
				}
			}	

			public System.String RateType
			{
				get
				{
					System.Int32? data = entity.RateType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) entity.RateType = Convert.ToInt32(value);
				}
			}	

			public System.String RateLevyIsDefault
			{
				get
				{
					System.Boolean? data = entity.RateLevyIsDefault;
					// Produces "True" or "False". The setter accepts true or false in any case,
					// and other text throws FormatException.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateLevyIsDefault = null;
					else
						entity.RateLevyIsDefault = Convert.ToBoolean(value);
				}
			}	

			public System.String RateLevyInternalTitle
			{
				get
				{
					System.String data = entity.RateLevyInternalTitle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateLevyInternalTitle = null;
					else
						entity.RateLevyInternalTitle = Convert.ToString(value);
				}
			}	

			public System.String RateLevyMemo
			{
				get
				{
					System.String data = entity.RateLevyMemo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateLevyMemo = null;
					else
						entity.RateLevyMemo = Convert.ToString(value);
				}
			}	

			public System.String AddToBaseIdRateLevey
			{
				get
				{
					System.Int64? data = entity.AddToBaseIdRateLevey;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddToBaseIdRateLevey = null;
					else
						entity.AddToBaseIdRateLevey = Convert.ToInt64(value);
				}
			}	

			/// <summary>
			/// The entity this wrapper reads and writes, set once in the constructor.
			/// </summary>
			private esRateLevy entity;
		}

		/// <summary>
		/// The shared metadata used by SetProperty, string truncation and GetColumnLength.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return RateLevyMetadata.Meta();
			}
		}



#region Query Logic
		
		/// <summary>
		/// 	Used internally by esData objects as part of the connection routines.
		/// </summary>
		public RateLevyQuery Query
		{
			get
			{
				// Created once, with the connection name the entity has at that moment. A later
				// ForceDataBaseGroup does not rename this cached query.
				if(this.query == null)
				{
					this.query = new RateLevyQuery();
					this.query.es2.Connection.Name = es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}

	    public bool Load(RateLevyQuery query)
	    {
			DateTime start = DateTime.UtcNow;
			// Replaces any cached query, so Query below returns this same query and LastQuery in
			// the log refers to it.
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			DateTime stop = DateTime.UtcNow;
			
			// The row count is logged as 1 whatever the load returned.
			RateLevy.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
	    }

		protected void InitQuery(RateLevyQuery query)
		{
			// OnQueryLoaded receives the loaded data back into this entity.
			query.OnLoadDelegate = base.OnQueryLoaded;
			// A connection is assigned only when the query has none, so a query that already
			// carries one keeps it.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
#endregion
		
		#region Utility Functions
		/// <summary>
		/// Utility function to quickly get the length of a string field type.
		/// </summary>
		/// <param name="columnName">String name of the Column to get the length information on.</param>
		/// <returns>Integer length of the current field type.</returns>
		public int GetColumnLength(string columnName)
		{
			// An unknown name returns 0, the same value that means "no limit" to the string
			// setters.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			return (col != null) ? (int)col.CharacterMaxLength : 0;
		}
		#endregion		
	}
}
