/*
 * Maps one row of the ProcessFlowOverride table onto typed properties of an EntitySpaces entity,
 * and loads that row by primary key through either dynamic SQL or a stored procedure. The
 * connection name comes from SessionData, based on a database group number that ForceDataBaseGroup
 * can change after construction. Values can be written through typed properties, through the
 * nested esStrings wrapper that parses text, or by name through SetProperty, which sends each
 * value down one of those two paths. Loads run through a cached ProcessFlowOverrideQuery that
 * InitQuery wires to this entity, and each load is timed and logged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ProcessFlowOverride' table
	/// </summary>
	[Serializable]
	abstract public class esProcessFlowOverride : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when choosing the connection name; it is still zero
		/// when the constructor runs, so only ForceDataBaseGroup or a later dynamic load uses a
		/// nonzero value.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Cached query behind the Query property; Load replaces it with the query it is given.
		/// </summary>
		private ProcessFlowOverrideQuery query;
		
		public esProcessFlowOverride()
		{
			// The group is still the default zero here, so the connection is chosen for group zero
			// until ForceDataBaseGroup is called.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ProcessFlowOverride", "Constructor");
		}
		
		/// <summary>
		/// Call this before loading so that the connection name, and the query built by
		/// LoadByPrimaryKeyDynamic, both use the given group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ProcessFlowOverride", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			// The raw value from the base entity goes through GlobalMetadata.GetColumnCheck along
			// with the column name, and whatever that returns is the result.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		/// <param name="idProcessFlowOverride">Value of IdProcessFlowOverride for this row</param>
		/// <remarks>
		/// Example, Loading the ProcessFlowOverride with IdProcessFlowOverride = 1.
		/// <code>
		/// ProcessFlowOverride obj = new ProcessFlowOverride();
		/// obj.LoadByPrimaryKey((int)1);
		/// </code>
		/// </remarks>
		/// <returns>
		/// <para>Returns true if the row was successfully found and loaded, false if not.</para>
		/// </returns>
		public virtual bool LoadByPrimaryKey(long idProcessFlowOverride)
		{

			// The access type configured on the current connection decides the path; the other
			// overload lets the caller choose it instead.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idProcessFlowOverride);
			else
				return LoadByPrimaryKeyStoredProcedure(idProcessFlowOverride);
		}
		
		/// <summary>
		/// Loads a single row of via the primary key
		/// </summary>
		/// <param name="sqlAccessType">An enum that specifies to perform the query using 'Dynamic SQL' or a 'Stored Procedure'</param>
		/// <param name="idProcessFlowOverride">Value of IdProcessFlowOverride for this row</param>
		/// <remarks>
		/// Example, Loading the ProcessFlowOverride with IdProcessFlowOverride = 1.
		/// <code>
		/// ProcessFlowOverride obj = new ProcessFlowOverride();
		/// obj.LoadByPrimaryKey(esSqlAccessType.StoredProcedure, (int)1);
		/// </code>
		/// </remarks>
		/// <returns>Returns true if the row was successfully found and loaded, false if not.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idProcessFlowOverride)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idProcessFlowOverride);
			else
				return LoadByPrimaryKeyStoredProcedure(idProcessFlowOverride);
		}
		

		
		/// <summary>
		/// Builds a fresh query instead of reusing the cached one, so earlier Where clauses cannot
		/// leak into a primary key load.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idProcessFlowOverride)
		{
			ProcessFlowOverrideQuery query = new ProcessFlowOverrideQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			
            // ReadWriteDb is called before the connection name is copied, so the entity takes on
            // whatever connection the query ends up with.
            query.ReadWriteDb();

			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(
					    query.IdProcessFlowOverride == idProcessFlowOverride
				       );
			// Load caches this query, wires it through InitQuery and returns true only if a row
			// came back.
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idProcessFlowOverride)
		{
			// The parameter name must match the one the stored procedure named by
			// es.spLoadByPrimaryKey expects.
			esParameters parms = new esParameters();
			parms.Add("IdProcessFlowOverride", idProcessFlowOverride);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Applies entries in key order; a key that matches no property or column makes SetProperty
		/// throw, and entries already applied stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Resolves the name in three steps: a mapped property, then any other column the loaded
		/// data contains (for example one added by a query), and otherwise an exception.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings wrapper, which parses text into
				// the column type; for example "42" for IdClient becomes the Int64 42, and null or
				// "" clears a nullable column.
				if (value == null || value.GetType().ToString() == "System.String")
				{
					switch (name)
					{
						case "IdProcessFlowOverride": this.str.IdProcessFlowOverride = (string)value; break;	
						case "IdClient": this.str.IdClient = (string)value; break;	
						case "ProcessFlowOverrideStatus": this.str.ProcessFlowOverrideStatus = (string)value; break;	
						case "ProcessFlowOverrideCreatedDate": this.str.ProcessFlowOverrideCreatedDate = (string)value; break;	
						case "ProcessFlowOverrideCreatedIdUser": this.str.ProcessFlowOverrideCreatedIdUser = (string)value; break;	
						case "ProcessFlowOverrideTitle": this.str.ProcessFlowOverrideTitle = (string)value; break;	
						case "ProcessFlowOverrideDescription": this.str.ProcessFlowOverrideDescription = (string)value; break;	
						case "ProcessFlowOverrideFilter": this.str.ProcessFlowOverrideFilter = (string)value; break;	
						case "ProcessFlowOverrideEventType": this.str.ProcessFlowOverrideEventType = (string)value; break;	
						case "ProcessFlowOverrideNextStatus": this.str.ProcessFlowOverrideNextStatus = (string)value; break;	
					}
				}
				else
				{
					// Values that are neither null nor strings are only assigned when their
					// runtime type matches the column exactly; an Int32 passed for IdClient is not
					// assigned, but PropertyChanged is still raised.
					switch (name)
					{
						case "IdProcessFlowOverride":
							
								if (value == null || value is System.Int64)
									this.IdProcessFlowOverride = (Int64)value;
								OnPropertyChanged("IdProcessFlowOverride");
							
							break;
						case "IdClient":
							
								if (value == null || value is System.Int64)
									this.IdClient = (Nullable<System.Int64>)value;
								OnPropertyChanged("IdClient");
							
							break;
						case "ProcessFlowOverrideStatus":
							
								if (value == null || value is System.Int32)
									this.ProcessFlowOverrideStatus = (Int32)value;
								OnPropertyChanged("ProcessFlowOverrideStatus");
							
							break;
						case "ProcessFlowOverrideCreatedDate":
							
								if (value == null || value is System.DateTime)
									this.ProcessFlowOverrideCreatedDate = (DateTime)value;
								OnPropertyChanged("ProcessFlowOverrideCreatedDate");
							
							break;
						case "ProcessFlowOverrideCreatedIdUser":
							
								if (value == null || value is System.Int64)
									this.ProcessFlowOverrideCreatedIdUser = (Nullable<System.Int64>)value;
								OnPropertyChanged("ProcessFlowOverrideCreatedIdUser");
							
							break;

						case "ProcessFlowOverrideEventType":
							
								if (value == null || value is System.Int32)
									this.ProcessFlowOverrideEventType = (Nullable<System.Int32>)value;
								OnPropertyChanged("ProcessFlowOverrideEventType");
							
							break;
						case "ProcessFlowOverrideNextStatus":
							
								if (value == null || value is System.Int32)
									this.ProcessFlowOverrideNextStatus = (Nullable<System.Int32>)value;
								OnPropertyChanged("ProcessFlowOverrideNextStatus");
							
							break;
						// Title, Description and Filter have no case here, so a non-string value
						// for them is ignored without an error.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// SetColumn writes the value as given, without type checks or truncation.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to ProcessFlowOverride.IdProcessFlowOverride
		/// </summary>
		virtual public System.Int64 IdProcessFlowOverride
		{
			get
			{
				// Reads .Value directly, so this column is treated as non-nullable; the typed
				// setter takes only a plain Int64.
				return base.GetSystemInt64("IdProcessFlowOverride").Value;
			}
			
			set
			{
				// SetSystemInt64 returns true only when the stored value actually changed, so
				// listeners hear only real changes.
				if(base.SetSystemInt64("IdProcessFlowOverride", value))
					OnPropertyChanged("IdProcessFlowOverride");
			}
		}
		
		/// <summary>
		/// Maps to ProcessFlowOverride.IdClient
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
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to ProcessFlowOverride.ProcessFlowOverrideStatus
		/// </summary>
		virtual public System.Int32 ProcessFlowOverrideStatus
		{
			get
			{
				return base.GetSystemInt32("ProcessFlowOverrideStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ProcessFlowOverrideStatus", value))
					OnPropertyChanged("ProcessFlowOverrideStatus");
			}
		}
		
		/// <summary>
		/// Maps to ProcessFlowOverride.ProcessFlowOverrideCreatedDate
		/// </summary>
		virtual public System.DateTime ProcessFlowOverrideCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime("ProcessFlowOverrideCreatedDate").Value;
				// SQL Server's smallest datetime is mapped back to DateTime.MinValue, so a value
				// clamped by the setter reads back as the .NET minimum.
				return (data == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data;
			}
			
			set
			{
				// Values below SqlDateTime.MinValue cannot be stored in SQL datetime, so they are
				// raised to it; for example, writing DateTime.MinValue stores
				// SqlDateTime.MinValue, and the getter returns DateTime.MinValue again.
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ProcessFlowOverrideCreatedDate", value))
					OnPropertyChanged("ProcessFlowOverrideCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to ProcessFlowOverride.ProcessFlowOverrideCreatedIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> ProcessFlowOverrideCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("ProcessFlowOverrideCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("ProcessFlowOverrideCreatedIdUser", value))
					OnPropertyChanged("ProcessFlowOverrideCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to ProcessFlowOverride.ProcessFlowOverrideTitle
		/// </summary>
		virtual public System.String ProcessFlowOverrideTitle
		{
			get
			{
				// A database null is returned as String.Empty; use the IsNull or OrDefaultValue
				// members where null and empty must be told apart.
				return base.GetSystemString("ProcessFlowOverrideTitle") == null ? String.Empty : base.GetSystemString("ProcessFlowOverrideTitle");
			}
			
			set
			{
				// Text longer than the column's CharacterMaxLength is cut down; for example, with
				// a limit of 50, a 60-character title keeps its first 50 characters. A limit of
				// zero or less turns truncation off, and so does missing metadata.
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ProcessFlowOverrideTitle");
				if (colmetadata != null)
				{
					int maxLength = colmetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ProcessFlowOverrideTitle", value))
					OnPropertyChanged("ProcessFlowOverrideTitle");
			}
		}
		
		/// <summary>
		/// Returns the default only when the stored value is null; an empty string that is stored
		/// is returned as it is.
		/// </summary>
		virtual public string ProcessFlowOverrideDescriptionOrDefaultValue(string defaultValue)
		{
			return (base.GetSystemString("ProcessFlowOverrideDescription")) != null ? this.ProcessFlowOverrideDescription : defaultValue;
		}
		

		/// <summary>
		/// Checks the stored value directly, because the property getter turns null into
		/// String.Empty.
		/// </summary>
		virtual public bool ProcessFlowOverrideDescriptionIsNull
		{
			get
			{
				return base.GetSystemString("ProcessFlowOverrideDescription") == null;
			}
		}
		
		/// <summary>
		/// Maps to ProcessFlowOverride.ProcessFlowOverrideDescription
		/// </summary>
		virtual public System.String ProcessFlowOverrideDescription
		{
			get
			{
				return base.GetSystemString("ProcessFlowOverrideDescription") == null ? String.Empty : base.GetSystemString("ProcessFlowOverrideDescription");
			}
			
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ProcessFlowOverrideDescription");
				if (colmetadata != null)
				{
					int maxLength = colmetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ProcessFlowOverrideDescription", value))
					OnPropertyChanged("ProcessFlowOverrideDescription");
			}
		}
		
		/// <summary>
		/// Returns the default only when the stored value is null; an empty string that is stored
		/// is returned as it is.
		/// </summary>
		virtual public string ProcessFlowOverrideFilterOrDefaultValue(string defaultValue)
		{
			return (base.GetSystemString("ProcessFlowOverrideFilter")) != null ? this.ProcessFlowOverrideFilter : defaultValue;
		}
		

		/// <summary>
		/// Checks the stored value directly, because the property getter turns null into
		/// String.Empty.
		/// </summary>
		virtual public bool ProcessFlowOverrideFilterIsNull
		{
			get
			{
				return base.GetSystemString("ProcessFlowOverrideFilter") == null;
			}
		}
		
		/// <summary>
		/// Maps to ProcessFlowOverride.ProcessFlowOverrideFilter
		/// </summary>
		virtual public System.String ProcessFlowOverrideFilter
		{
			get
			{
				return base.GetSystemString("ProcessFlowOverrideFilter") == null ? String.Empty : base.GetSystemString("ProcessFlowOverrideFilter");
			}
			
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ProcessFlowOverrideFilter");
				if (colmetadata != null)
				{
					int maxLength = colmetadata.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ProcessFlowOverrideFilter", value))
					OnPropertyChanged("ProcessFlowOverrideFilter");
			}
		}
		
		/// <summary>
		/// Maps to ProcessFlowOverride.ProcessFlowOverrideEventType
		/// </summary>
		virtual public System.Nullable<System.Int32> ProcessFlowOverrideEventType
		{
			get
			{
				return base.GetSystemInt32("ProcessFlowOverrideEventType");
			}
			
			set
			{
				if(base.SetSystemInt32("ProcessFlowOverrideEventType", value))
					OnPropertyChanged("ProcessFlowOverrideEventType");
			}
		}
		
		/// <summary>
		/// Maps to ProcessFlowOverride.ProcessFlowOverrideNextStatus
		/// </summary>
		virtual public System.Nullable<System.Int32> ProcessFlowOverrideNextStatus
		{
			get
			{
				return base.GetSystemInt32("ProcessFlowOverrideNextStatus");
			}
			
			set
			{
				if(base.SetSystemInt32("ProcessFlowOverrideNextStatus", value))
					OnPropertyChanged("ProcessFlowOverrideNextStatus");
			}
		}

		/// <summary>
		/// Hidden from designers; the wrapper is created on first use and kept for the entity's
		/// lifetime.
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
		/// Text view of the entity: each getter formats the typed property, and each setter parses
		/// text into it with Convert, which throws FormatException on text that is not a number or
		/// date.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esProcessFlowOverride entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdProcessFlowOverride
			{
				get
				{
					System.Int64? data = entity.IdProcessFlowOverride;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The column is not nullable, so null or empty text leaves the current value
					// alone instead of clearing it.
					if(value != null && value.Length > 0)
						entity.IdProcessFlowOverride = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The column is nullable, so null or empty text clears it to null.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String ProcessFlowOverrideStatus
			{
				get
				{
					System.Int32? data = entity.ProcessFlowOverrideStatus;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The column is not nullable, so null or empty text is ignored.
					if(value != null && value.Length > 0)
						entity.ProcessFlowOverrideStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String ProcessFlowOverrideCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ProcessFlowOverrideCreatedDate;
					// Convert.ToString and Convert.ToDateTime in the setter both use the current
					// culture, so text from this getter parses back only under the same culture.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is ignored; other text is parsed and then clamped by the typed
					// setter.
					if(value != null && value.Length > 0)
						entity.ProcessFlowOverrideCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ProcessFlowOverrideCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ProcessFlowOverrideCreatedIdUser;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ProcessFlowOverrideCreatedIdUser = null;
					else
						entity.ProcessFlowOverrideCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String ProcessFlowOverrideTitle
			{
				get
				{
					System.String data = entity.ProcessFlowOverrideTitle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, not as an empty string; the typed setter still
					// truncates to the column length.
					if(value == null || value.Length == 0)
						entity.ProcessFlowOverrideTitle = null;
					else
						entity.ProcessFlowOverrideTitle = Convert.ToString(value);
				}
			}
				
			public System.String ProcessFlowOverrideDescription
			{
				get
				{
					System.String data = entity.ProcessFlowOverrideDescription;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null; the typed setter truncates longer text.
					if(value == null || value.Length == 0)
						entity.ProcessFlowOverrideDescription = null;
					else
						entity.ProcessFlowOverrideDescription = Convert.ToString(value);
				}
			}
				
			public System.String ProcessFlowOverrideFilter
			{
				get
				{
					System.String data = entity.ProcessFlowOverrideFilter;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null; the typed setter truncates longer text.
					if(value == null || value.Length == 0)
						entity.ProcessFlowOverrideFilter = null;
					else
						entity.ProcessFlowOverrideFilter = Convert.ToString(value);
				}
			}
				
			public System.String ProcessFlowOverrideEventType
			{
				get
				{
					System.Int32? data = entity.ProcessFlowOverrideEventType;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable column; text that is not a number throws
					// FormatException.
					if(value == null || value.Length == 0)
						entity.ProcessFlowOverrideEventType = null;
					else
						entity.ProcessFlowOverrideEventType = Convert.ToInt32(value);
				}
			}
				
			public System.String ProcessFlowOverrideNextStatus
			{
				get
				{
					System.Int32? data = entity.ProcessFlowOverrideNextStatus;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable column; text that is not a number throws
					// FormatException.
					if(value == null || value.Length == 0)
						entity.ProcessFlowOverrideNextStatus = null;
					else
						entity.ProcessFlowOverrideNextStatus = Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// Owning entity; every get and set goes through its typed properties, so truncation,
			/// date clamping and change notification still apply.
			/// </summary>
			private esProcessFlowOverride entity;
		}
		
		/// <summary>
		/// Not serialized; after deserialization the str getter builds a new wrapper for the
		/// restored entity.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		
		override protected IMetadata Meta
		{
			get
			{
				// Shared metadata that SetProperty, string truncation and GetColumnLength use to
				// look up columns by property name.
				return ProcessFlowOverrideMetadata.Meta();
			}
		}
		
		
		/// <summary>
		/// Access the ProcessFlowOverride data using strongly typed properties
		/// </summary>
		public ProcessFlowOverrideQuery Query
		{
			get
			{
				// Built on first use with this entity's current connection name; a later
				// ForceDataBaseGroup does not update a query that is already cached.
				if (query == null)
				{
					query = new ProcessFlowOverrideQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			    
				return query;
			}
		}
		
		/// <summary>
		/// Times the load in UTC and logs it with a count of 1 and the SQL the query last ran,
		/// whether or not a row was found.
		/// </summary>
		public bool Load(ProcessFlowOverrideQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			this.query = query;
			// Must run before Load so that OnQueryLoaded gets the results and the query has a
			// connection.
			InitQuery(this.query);
			// this.query was just set, so Query returns the given query rather than building a new
			// one.
			bool res = this.Query.Load();
			DateTime endTime = DateTime.UtcNow;
			ProcessFlowOverride.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, Query.es.LastQuery);
			return res;
		}

		protected void InitQuery(ProcessFlowOverrideQuery query)
		{
			// Routes the loaded data back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection the query already has is kept, so LoadByPrimaryKeyDynamic's
			// group-specific connection is not replaced by the entity's.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}
		
		/// <summary>
		/// Returns the CharacterMaxLength from metadata for a property name, or 0 when the name is
		/// not found, which matches the no-limit case of the string setters.
		/// </summary>
		public Int32 GetColumnLength(string columnName)
		{
			esColumnMetadata metadata = this.Meta.Columns.FindByPropertyName(columnName);
			int maxLength = 0;
			
			if (metadata != null) 
				maxLength = metadata.CharacterMaxLength;
			
			return maxLength;
		}
		
	}
}
