using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using BusinessObjects;
using DataAccess;


namespace BusinessObjects
{
	
	/// <summary>
	/// Encapsulates the 'tblImageProcessBatch' table
	/// </summary>

	[Serializable]
	public abstract class esImageProcessBatch : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// The connection name is resolved when the entity is created, while forceDatabaseGroup
		/// still holds its default of zero; call ForceDataBaseGroup afterwards to use another
		/// group.
		/// </summary>
		public esImageProcessBatch()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ImageProcessBatch", "Constructor");
		}



		/// <summary>
		/// Stores the group and re-resolves the connection name at once, so it must run before any
		/// load that should use that group; LoadByPrimaryKeyDynamic also reads the stored group
		/// when it builds its query.
		/// </summary>
		public void ForceDataBaseGroup( int databaseGroupEnumVal ) {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ImageProcessBatch", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Group number passed to SessionData when naming the connection; it is internal, and
		/// assigning it directly does not refresh the connection name the way ForceDataBaseGroup
		/// does.
		/// </summary>
		internal int forceDatabaseGroup; 

		#region Database CheckColumn Wrapper
			/// <summary>
			/// Declared without override, so it only hides the base GetColumn: a caller holding a
			/// base esEntity reference reaches the base version and skips the GetColumnCheck step.
			/// </summary>
			public  object GetColumn(string columnName) {
				return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
			}
		#endregion
		
				
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="idImageProcessBatch">IdImageProcessBatch</param> 
		/// <returns>true if the entity is successfully loaded, otherwise false</returns>
		public virtual bool LoadByPrimaryKey(long idImageProcessBatch)
		{
			// Routing follows the access type configured on the current connection; any value
			// other than DynamicSQL, StoredProcedure included, takes the stored-procedure path.
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idImageProcessBatch);
			else
				return LoadByPrimaryKeyStoredProcedure(idImageProcessBatch);
		}
		
		/// <summary>
		/// Loads an entity by primary key from the specified <paramref name="sqlAccessType"/>
		/// </summary>
		/// <param name="sqlAccessType">
		/// <para>The <see cref="EntitySpaces.Interfaces.esSqlAccessType"/> to access the database</para>
		/// <para>DynamicSQL to load using a Dynamic Query</para>
		/// <para>StoredProcedure to load using a Stored Procedure</para>
		/// </param>
		/// <returns>true if the entity is successfully loaded, otherwise false</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idImageProcessBatch)
		{
			// Same split as the overload above, but the caller's argument replaces the
			// connection's configured access type for this one load.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idImageProcessBatch);
			else
				return LoadByPrimaryKeyStoredProcedure(idImageProcessBatch);
		}

		/// <summary>
		/// Loads the EntityProperty Value by primary keys dynamically.
		/// </summary>
		/// <returns>true if successful false if not found</returns>
		private bool LoadByPrimaryKeyDynamic(long idImageProcessBatch)
		{
		    ImageProcessBatchQuery query = new ImageProcessBatchQuery();
            // The group is applied before ReadWriteDb, so the query's connection name reflects the
            // entity's forced group.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            // Copying the name back keeps the entity on the same connection name as the query, so
            // later work through this entity's connection uses the name chosen here.
            this.es.Connection.Name = query.es2.Connection.Name;
		  
		    ((esDynamicQuerySerializable)query).Where(query.IdImageProcessBatch.Equal(idImageProcessBatch));
		    
		    // Load replaces the cached query, wires the load delegate and logs timing; the
		    // returned flag comes from the query's own Load.
		    return this.Load(query);
		}
		
		/// <summary>
		/// Loads the ImageProcessBatch Entity by primary keys using stored procedures
		/// </summary>
		/// <returns>true if successful false if not found</returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idImageProcessBatch)
		{
			// Builds a single named parameter for the key and hands it, with the procedure name
			// held in es.spLoadByPrimaryKey, to the base Load.
			esParameters parms = new esParameters();
			parms.Add("IdImageProcessBatch", idImageProcessBatch);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#region IEntityProperty Members
		/// <summary>
		/// Public method to set properties that from a column name. 
		/// </summary>
		/// <param name="values"></param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
		    // Keys are applied one at a time through SetProperty, so an unknown name throws
		    // partway through and leaves the earlier keys already applied.
		    foreach (string propertyName in values.Keys)
		    {
                this.SetProperty(propertyName, values[propertyName]);		        
		    }
		}
		
		/// <summary>
		/// Public method to set a property by name. 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		public override void SetProperty(string name, object value)
		{
			// Three tiers: names found in the table metadata go through the typed switch, other
			// names the entity holds as columns are set raw, and anything else throws.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				switch(name)
				{
					case "IdImageProcessBatch": 
						// Null or a string goes through the esStrings setter, which parses the
						// text; for this non-nullable key, null or an empty string leaves the
						// value unchanged.
						if (value == null || value is string) 
							str.IdImageProcessBatch = (string)value; 
						else 
						{
							// The type test must match exactly: a boxed int does not pass "is
							// long", so callers should supply long values for the Int64 columns.
							if (value is long)
								this.IdImageProcessBatch = (long)value;
							OnPropertyChanged("IdImageProcessBatch");
						}
						break;
					case "IdClient": 
						// For this nullable column, null or an empty string reaches the esStrings
						// setter, which stores null; other text is parsed with Convert.ToInt64.
						if (value == null || value is string) 
							str.IdClient = (string)value; 
						else 
						{
							if (value is long)
								this.IdClient = (long?)value;
							OnPropertyChanged("IdClient");
						}
						break;
					case "ImageProcessBatchDate": 
						// Text is parsed by Convert.ToDateTime under the current culture, so the
						// same string can give different dates on differently configured machines.
						if (value == null || value is string) 
							str.ImageProcessBatchDate = (string)value; 
						else 
						{
							if (value is System.DateTime)
								this.ImageProcessBatchDate = (System.DateTime)value;
							OnPropertyChanged("ImageProcessBatchDate");
						}
						break;
					case "ImageProcessCreatedDate": 
						if (value == null || value is string) 
							str.ImageProcessCreatedDate = (string)value; 
						else 
						{
							if (value is System.DateTime)
								this.ImageProcessCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ImageProcessCreatedDate");
						}
						break;
					case "ImageProcessCreatedIdUser": 
						if (value == null || value is string) 
							str.ImageProcessCreatedIdUser = (string)value; 
						else 
						{
							if (value is long)
								this.ImageProcessCreatedIdUser = (long?)value;
							OnPropertyChanged("ImageProcessCreatedIdUser");
						}
						break;
					case "ImageProcessStatus": 
						// ImageProcessStatus is an Int32 column, so here the value must be a boxed
						// int rather than a long.
						if (value == null || value is string) 
							str.ImageProcessStatus = (string)value; 
						else 
						{
							if (value is int)
								this.ImageProcessStatus = (int)value;
							OnPropertyChanged("ImageProcessStatus");
						}
						break;
					case "ImageProcessComment": 
						// Comment and batch number are string columns, so only null or string
						// values have a branch; null or empty text stores null through esStrings.
						if (value == null || value is string) 
							str.ImageProcessComment = (string)value; 
						break;
					case "ImageProcessBatchNumber": 
						if (value == null || value is string) 
							str.ImageProcessBatchNumber = (string)value; 
						break;
					case "ImageProcessTotalCount": 
						if (value == null || value is string) 
							str.ImageProcessTotalCount = (string)value; 
						else 
						{
							if (value is int)
								this.ImageProcessTotalCount = (int)value;
							OnPropertyChanged("ImageProcessTotalCount");
						}
						break;
					case "ImageProcessSuccessCount": 
						if (value == null || value is string) 
							str.ImageProcessSuccessCount = (string)value; 
						else 
						{
							if (value is int)
								this.ImageProcessSuccessCount = (int)value;
							OnPropertyChanged("ImageProcessSuccessCount");
						}
						break;
					case "ImageProcessCustomerIdClient": 
						if (value == null || value is string) 
							str.ImageProcessCustomerIdClient = (string)value; 
						else 
						{
							if (value is long)
								this.ImageProcessCustomerIdClient = (long?)value;
							OnPropertyChanged("ImageProcessCustomerIdClient");
						}
						break;
					case "ImageProcessAgentIdClient": 
						if (value == null || value is string) 
							str.ImageProcessAgentIdClient = (string)value; 
						else 
						{
							if (value is long)
								this.ImageProcessAgentIdClient = (long?)value;
							OnPropertyChanged("ImageProcessAgentIdClient");
						}
						break;
					case "ImageProcessBatchDocType": 
						if (value == null || value is string) 
							str.ImageProcessBatchDocType = (string)value; 
						else 
						{
							if (value is int)
								this.ImageProcessBatchDocType = (int?)value;
							OnPropertyChanged("ImageProcessBatchDocType");
						}
						break;
					case "ImageProcessBatchDefaultDeliveryDate": 
						// Null or empty text clears this nullable date through esStrings; other
						// text is parsed as a date under the current culture.
						if (value == null || value is string) 
							str.ImageProcessBatchDefaultDeliveryDate = (string)value; 
						else 
						{
							if (value is System.DateTime)
								this.ImageProcessBatchDefaultDeliveryDate = (System.DateTime?)value;
							OnPropertyChanged("ImageProcessBatchDefaultDeliveryDate");
						}
						break;
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns outside the metadata but present on the entity are written directly,
				// with no type conversion and no OnPropertyChanged raised by this method.
				this.SetColumn(name, value);
			}
			else
			{
				// A plain Exception naming the property is thrown, so callers cannot catch a
				// narrower type for unknown names.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.IdImageProcessBatch
		/// </summary>
		public virtual long IdImageProcessBatch
		{
			get
			{
				// Non-nullable key: if the base getter returns null, reading .Value throws
				// InvalidOperationException.
				return base.GetSystemInt64("IdImageProcessBatch").Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemInt64 returns true; every typed
				// setter below follows the same pattern.
				if(base.SetSystemInt64("IdImageProcessBatch", value))
					OnPropertyChanged("IdImageProcessBatch");
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.IdClient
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
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessBatchDate
		/// </summary>
		public virtual System.DateTime ImageProcessBatchDate
		{
			get
			{
                // A stored SqlDateTime.MinValue is mapped back to DateTime.MinValue, which
                // reverses the setter's floor, so a value set to DateTime.MinValue reads back
                // unchanged.
                System.DateTime data = base.GetSystemDateTime("ImageProcessBatchDate").Value;
				if (data == SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				else
					return data;
			}

			set
			{
				// A SQL Server datetime cannot hold values earlier than SqlDateTime.MinValue, so
				// earlier values, DateTime.MinValue included, are raised to that floor before
				// storing.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
		
				if(base.SetSystemDateTime("ImageProcessBatchDate", value))
					OnPropertyChanged("ImageProcessBatchDate");
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessCreatedDate
		/// </summary>
		public virtual System.DateTime ImageProcessCreatedDate
		{
			get
			{
                System.DateTime data = base.GetSystemDateTime("ImageProcessCreatedDate").Value;
				if (data == SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				else
					return data;
			}

			set
			{
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
		
				if(base.SetSystemDateTime("ImageProcessCreatedDate", value))
					OnPropertyChanged("ImageProcessCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessCreatedIdUser
		/// </summary>
		public virtual System.Int64? ImageProcessCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("ImageProcessCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("ImageProcessCreatedIdUser", value))
					OnPropertyChanged("ImageProcessCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessStatus
		/// </summary>
		public virtual System.Int32 ImageProcessStatus
		{
			get
			{
				// Non-nullable status: if the base getter returns null, .Value throws
				// InvalidOperationException.
				return base.GetSystemInt32("ImageProcessStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ImageProcessStatus", value))
					OnPropertyChanged("ImageProcessStatus");
			}
		}
		
		/// <summary>
		/// Returns ImageProcessComment, or <paramref name="defaultValue"/> when the column is null
		/// </summary>
		public virtual System.String ImageProcessCommentOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw column rather than ImageProcessComment, because that property turns
			// null into an empty string and would hide the null.
			if (base.GetSystemString("ImageProcessComment") == null)
				return defaultValue;
			return this.ImageProcessComment;
		}
		
		/// <summary>
		/// True when tblImageProcessBatch.ImageProcessComment is null
		/// </summary>
		public virtual bool ImageProcessCommentIsNull
		{
			get
			{
				// Like the method above, this tests the raw column, since the ImageProcessComment
				// property never returns null.
				return base.GetSystemString("ImageProcessComment") == null;
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessComment
		/// </summary>
		virtual public System.String ImageProcessComment
		{
			get
			{
				// Null is returned as an empty string, so use ImageProcessCommentIsNull to tell a
				// null column from an empty one.
				return base.GetSystemString("ImageProcessComment") ?? string.Empty; 
			}
			
			set
			{
			    esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ImageProcessComment");
				if (col != null) 
				{
					// Truncation example: with a metadata length of 50, a 60-character comment is
					// cut to its first 50 characters before storing. A length of zero or less
					// skips truncation, and a null value is stored as null.
					int maxCharLength = (int)col.CharacterMaxLength;
					if(value != null && maxCharLength > 0 && value.Length > maxCharLength)
						value = value.Substring(0, maxCharLength);
				}
				
				if(base.SetSystemString("ImageProcessComment", value))
					OnPropertyChanged("ImageProcessComment");
			}
		}
		
		
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessBatchNumber
		/// </summary>
		virtual public System.String ImageProcessBatchNumber
		{
			get
			{
				// Same null-to-empty mapping as ImageProcessComment, but with no IsNull helper, so
				// this property cannot tell a null batch number from an empty one.
				return base.GetSystemString("ImageProcessBatchNumber") ?? string.Empty; 
			}
			
			set
			{
			    esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ImageProcessBatchNumber");
				if (col != null) 
				{
					// Truncated to the metadata length in the same way as the comment.
					int maxCharLength = (int)col.CharacterMaxLength;
					if(value != null && maxCharLength > 0 && value.Length > maxCharLength)
						value = value.Substring(0, maxCharLength);
				}
				
				if(base.SetSystemString("ImageProcessBatchNumber", value))
					OnPropertyChanged("ImageProcessBatchNumber");
			}
		}
		
		
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessTotalCount
		/// </summary>
		public virtual System.Int32 ImageProcessTotalCount
		{
			get
			{
				// Non-nullable count: if the base getter returns null, .Value throws
				// InvalidOperationException.
				return base.GetSystemInt32("ImageProcessTotalCount").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ImageProcessTotalCount", value))
					OnPropertyChanged("ImageProcessTotalCount");
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessSuccessCount
		/// </summary>
		public virtual System.Int32 ImageProcessSuccessCount
		{
			get
			{
				return base.GetSystemInt32("ImageProcessSuccessCount").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ImageProcessSuccessCount", value))
					OnPropertyChanged("ImageProcessSuccessCount");
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessCustomerIdClient
		/// </summary>
		public virtual System.Int64? ImageProcessCustomerIdClient
		{
			get
			{
				return base.GetSystemInt64("ImageProcessCustomerIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("ImageProcessCustomerIdClient", value))
					OnPropertyChanged("ImageProcessCustomerIdClient");
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessAgentIdClient
		/// </summary>
		public virtual System.Int64? ImageProcessAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("ImageProcessAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("ImageProcessAgentIdClient", value))
					OnPropertyChanged("ImageProcessAgentIdClient");
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessBatchDocType
		/// </summary>
		public virtual System.Int32? ImageProcessBatchDocType
		{
			get
			{
				return base.GetSystemInt32("ImageProcessBatchDocType");
			}
			
			set
			{
				if(base.SetSystemInt32("ImageProcessBatchDocType", value))
					OnPropertyChanged("ImageProcessBatchDocType");
			}
		}
		
		/// <summary>
		/// Maps to  tblImageProcessBatch.ImageProcessBatchDefaultDeliveryDate
		/// </summary>
		public virtual System.DateTime? ImageProcessBatchDefaultDeliveryDate
		{
			get
			{
                // Nullable date: null passes through unchanged, and the SqlDateTime.MinValue floor
                // maps to DateTime.MinValue as in the non-nullable dates.
                System.DateTime? data = base.GetSystemDateTime("ImageProcessBatchDefaultDeliveryDate");
				if (data == SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				else
					return data;
			}

			set
			{
				// A null value compares false against the floor, so null is stored as null rather
				// than raised to the floor.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
		
				if(base.SetSystemDateTime("ImageProcessBatchDefaultDeliveryDate", value))
					OnPropertyChanged("ImageProcessBatchDefaultDeliveryDate");
			}
		}
		
		/// <summary>
		/// Generates string objects for select columns in the esImageProcessBatch
		/// </summary>
		[Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created lazily, and created again after deserialization because the backing
				// field is not serialized.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		/// <summary>
		/// Excluded from serialization; the str getter rebuilds it on first use.
		/// </summary>
		[NonSerialized()]
		private esStrings esstrings;
		
		#region esStrings Inner Class
		
		/// <summary>
		/// Generates string objects for select columns in the esImageProcessBatch
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region Constructor
			/// <summary>
			/// Holds no state of its own; every property reads and writes through the wrapped
			/// entity.
			/// </summary>
			public esStrings(esImageProcessBatch entity)
			{
				this.entity = entity;
			}
			#endregion
			
			#region IdImageProcessBatch
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String IdImageProcessBatch
			{
				get
				{
					// Formatted with Convert.ToString under the current culture; for example, a
					// key of 42 gives "42".
					System.Int64? data = entity.IdImageProcessBatch;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Null or empty text leaves the key unchanged. Non-numeric text throws
					// FormatException, and text beyond the Int64 range throws OverflowException
					// from Convert.ToInt64.
					if(value != null && value.Length > 0)
				    	entity.IdImageProcessBatch = System.Convert.ToInt64(value);
				}
			}
			#endregion
			
			#region IdClient
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Unlike the non-nullable columns, empty text clears this column to null.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
				    	entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			#endregion
			
			#region ImageProcessBatchDate
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessBatchDate
			{
				get
				{
					System.DateTime? data = entity.ImageProcessBatchDate;
					// The date is formatted under the current culture, and a stored floor value
					// shows as DateTime.MinValue's text because the entity getter maps it first.
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Empty text leaves the date unchanged; parsing uses the current culture, so
					// text produced on a machine with another culture may fail to parse or swap
					// day and month.
					if(value != null && value.Length > 0)
				    	entity.ImageProcessBatchDate = System.Convert.ToDateTime(value);
				}
			}
			#endregion
			
			#region ImageProcessCreatedDate
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ImageProcessCreatedDate;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if(value != null && value.Length > 0)
				    	entity.ImageProcessCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			#endregion
			
			#region ImageProcessCreatedIdUser
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ImageProcessCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessCreatedIdUser = null;
					else
				    	entity.ImageProcessCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			#endregion
			
			#region ImageProcessStatus
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessStatus
			{
				get
				{
					System.Int32? data = entity.ImageProcessStatus;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Empty text leaves the status unchanged; Convert.ToInt32 throws
					// OverflowException for text such as "3000000000", which exceeds
					// Int32.MaxValue.
					if(value != null && value.Length > 0)
				    	entity.ImageProcessStatus = System.Convert.ToInt32(value);
				}
			}
			#endregion
			
			#region ImageProcessComment
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessComment
			{
				get
				{
					System.String data = entity.ImageProcessComment;
					// The entity property already maps null to empty, so this getter returns the
					// comment text as the entity gives it.
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null rather than an empty string, so
					// ImageProcessCommentIsNull becomes true after the comment is cleared through
					// this view.
					if(value == null || value.Length == 0)
						entity.ImageProcessComment = null;
					else
					{
				    	entity.ImageProcessComment = System.Convert.ToString(value);
					}
				}
			}
			#endregion
			
			#region ImageProcessBatchNumber
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessBatchNumber
			{
				get
				{
					System.String data = entity.ImageProcessBatchNumber;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessBatchNumber = null;
					else
					{
				    	entity.ImageProcessBatchNumber = System.Convert.ToString(value);
					}
				}
			}
			#endregion
			
			#region ImageProcessTotalCount
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessTotalCount
			{
				get
				{
					System.Int32? data = entity.ImageProcessTotalCount;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Counts follow the non-nullable rule: empty text is ignored rather than
					// written as zero.
					if(value != null && value.Length > 0)
				    	entity.ImageProcessTotalCount = System.Convert.ToInt32(value);
				}
			}
			#endregion
			
			#region ImageProcessSuccessCount
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessSuccessCount
			{
				get
				{
					System.Int32? data = entity.ImageProcessSuccessCount;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if(value != null && value.Length > 0)
				    	entity.ImageProcessSuccessCount = System.Convert.ToInt32(value);
				}
			}
			#endregion
			
			#region ImageProcessCustomerIdClient
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessCustomerIdClient
			{
				get
				{
					System.Int64? data = entity.ImageProcessCustomerIdClient;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessCustomerIdClient = null;
					else
				    	entity.ImageProcessCustomerIdClient = System.Convert.ToInt64(value);
				}
			}
			#endregion
			
			#region ImageProcessAgentIdClient
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ImageProcessAgentIdClient;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessAgentIdClient = null;
					else
				    	entity.ImageProcessAgentIdClient = System.Convert.ToInt64(value);
				}
			}
			#endregion
			
			#region ImageProcessBatchDocType
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessBatchDocType
			{
				get
				{
					System.Int32? data = entity.ImageProcessBatchDocType;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Empty text clears the nullable doc type; other text must parse as an Int32.
					if(value == null || value.Length == 0)
						entity.ImageProcessBatchDocType = null;
					else
				    	entity.ImageProcessBatchDocType = System.Convert.ToInt32(value);
				}
			}
			#endregion
			
			#region ImageProcessBatchDefaultDeliveryDate
			
			/// <summary>
			/// Return System.String
			/// </summary>
			public System.String ImageProcessBatchDefaultDeliveryDate
			{
				get
				{
					System.DateTime? data = entity.ImageProcessBatchDefaultDeliveryDate;
					return data == null ? string.Empty : System.Convert.ToString(data); 
				}
				
				set
				{
					// Empty text clears the delivery date; other text is parsed and then passes
					// through the entity setter's SqlDateTime floor.
					if(value == null || value.Length == 0)
						entity.ImageProcessBatchDefaultDeliveryDate = null;
					else
				    	entity.ImageProcessBatchDefaultDeliveryDate = System.Convert.ToDateTime(value);
				}
			}
			#endregion
			
			/// <summary>
			/// The back-reference is set once in the constructor; a view stays bound to the entity
			/// that created it.
			/// </summary>
			private esImageProcessBatch entity;
		}
		#endregion
		
		#region IBindingList Members

		/// <summary>
		/// SetProperty, the string setters' truncation and GetColumnLength all read their column
		/// metadata through this property, which returns ImageProcessBatchMetadata.Meta().
		/// </summary>
		protected override IMetadata Meta
		{
			get 
			{ 
				return BusinessObjects.ImageProcessBatchMetadata.Meta(); 
			}
		}	
		 
		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Created lazily; the new query takes this entity's connection name before InitQuery, so
		/// both use the same name.
		/// </summary>
		public ImageProcessBatchQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ImageProcessBatchQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
				
		protected void InitQuery(ImageProcessBatchQuery query)
		{
			// The query's OnLoadDelegate is pointed at this entity's OnQueryLoaded, which ties the
			// query's load to this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already attached to the query is kept; only a query without one borrows
			// the entity's connection object.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;	
		}

		
		public bool Load(ImageProcessBatchQuery query)
		{
            // UTC timestamps are taken just before and just after the load. Both go to the
            // performance log, together with the query type Load, a count of one and the last
            // query text.
            var used = DateTime.UtcNow;
			// The passed query replaces any cached one, so the Query property returns it from now
			// on.
			this.query = query;
			this.InitQuery(this.query);
			// Query here is the property, which now returns the passed query instead of creating a
			// new one.
			bool ret = Query.Load();
            var stop = DateTime.UtcNow;
            // The log call comes after Load, so if Load throws, no timing is recorded and the
            // exception propagates to the caller.
            ImageProcessBatch.LogDatabasePerformance(used, stop, QueryTypes.Load, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);
            return ret;
		}
		
		/// <summary>
		/// Cached query shared by the Query property, Load and InitQuery; it stays null until first
		/// use.
		/// </summary>
		ImageProcessBatchQuery query;
		#endregion
		
		#region Metadata Helpers
		 
		/// <summary>
		/// Retrieves the length of a string column. Useful for doing string truncation
		/// before saving. 
		/// </summary>
		/// <param name="columnName">Name of the column</param>
		/// <returns>Length of the specified column</returns>
		public int GetColumnLength(string columnName)
		{
		    // An unknown column name gives 0 instead of throwing; for a known column the result is
		    // whatever CharacterMaxLength holds, cast to int.
		    esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			return col != null ? (int)col.CharacterMaxLength : 0;
		}

		#endregion
	}
}
