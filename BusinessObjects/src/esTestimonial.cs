/*
 * Defines a base entity for one row of the Testimonial table, with typed properties over six
 * columns, string-based setters, and a primary-key load. Each instance picks its connection name
 * from `DataAccess.SessionData` using a database group number, which is 0 until
 * `ForceDataBaseGroup` changes it. A primary-key load either builds a `TestimonialQuery`, gives it
 * the entity's group and the `SQL1` connection, and passes it to `Load`, or runs the stored
 * procedure named by `es.spLoadByPrimaryKey`. `Load` caches the query, hooks it to this entity
 * through `InitQuery`, runs it, and logs its timing. Column lengths and types come from the shared
 * `TestimonialMetadata` instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esTestimonial : EntitySpaces.Core.esEntity
	{		
		/// <summary>
		/// The group number goes into every connection-name lookup; it is still 0 when the
		/// constructor body runs, because field initializers run first.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esTestimonial()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Testimonial", "Constructor");
		}
		
		/// <summary>
		/// Forces the data access methods to use the Database Connection associated with the enum value passed.
		/// </summary>
		/// <remarks>
		/// The enum value is configured in the web.config file for the site.
		/// </remarks>
		/// <param name="databaseGroupEnumVal"></param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The field is stored before the name is recomputed, so the lookup sees the new group;
			// a later primary-key load passes this same group to its query.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Testimonial", "ForceDataBaseGroup");
		}	

		public object GetColumn(string columnName)
		{
			// The base column value and its name both go to `GlobalMetadata.GetColumnCheck`, and
			// its result is what the caller receives.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

				
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="idTestimonial">PK value for Testimonial which is of type long</param> 		
		virtual public bool LoadByPrimaryKey(long idTestimonial)
		{
			// Any access type other than `DynamicSQL` takes the stored-procedure path.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idTestimonial);
			else
				return LoadByPrimaryKeyStoredProcedure(idTestimonial);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="idTestimonial">PK value for Testimonial which is of type long</param>		
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idTestimonial)
		{
			// The caller's access type decides the path, and the connection's own setting is
			// ignored.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idTestimonial);
			else
				return LoadByPrimaryKeyStoredProcedure(idTestimonial);
		}

		private bool LoadByPrimaryKeyDynamic(long idTestimonial)
		{
			TestimonialQuery query = new TestimonialQuery();
			// The group is passed even when it is 0, so the query's connection name is always
			// looked up again through `SQL1`.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes the query's connection name, so both name the same database before
			// the load runs.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdTestimonial == idTestimonial);			
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idTestimonial)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter.
			parms.Add("IdTestimonial", idTestimonial);	
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);		
		}


		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string by the `foreach`, so a non-string key throws
			// `InvalidCastException` partway through, leaving earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values are parsed by the `str` wrapper. For example, "17" for
				// `IdClient` becomes 17, and null or "" becomes a null column.
				if (value == null || value is string)
				{
					switch (name)
					{
						case TestimonialMetadata.PropertyNames.IdTestimonial:
							this.str.IdTestimonial = (string)value;
							break;
						case TestimonialMetadata.PropertyNames.IdClient:
							this.str.IdClient = (string)value;
							break;
						case TestimonialMetadata.PropertyNames.ClientUrl:
							this.str.ClientUrl = (string)value;
							break;
						case TestimonialMetadata.PropertyNames.ClientLogoIdFileLocation:
							this.str.ClientLogoIdFileLocation = (string)value;
							break;
						case TestimonialMetadata.PropertyNames.ClientTestimonialText:
							this.str.ClientTestimonialText = (string)value;
							break;
						case TestimonialMetadata.PropertyNames.ClientTestimonialActive:
							this.str.ClientTestimonialActive = (string)value;
							break;
					}
				}
				else
				{
					// Only the four non-string columns have cases here, so a non-string value for
					// `ClientUrl` or `ClientTestimonialText` changes nothing.
					switch (name)
					{
						case TestimonialMetadata.PropertyNames.IdTestimonial:
							// A value of another numeric type, such as a boxed `Int32` 5, skips
							// the assignment, but the change event is still raised.
							if (value is System.Int64)
								this.IdTestimonial = (System.Int64)value;
							OnPropertyChanged(TestimonialMetadata.PropertyNames.IdTestimonial);
							break;
						case TestimonialMetadata.PropertyNames.IdClient:
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(TestimonialMetadata.PropertyNames.IdClient);
							break;
						case TestimonialMetadata.PropertyNames.ClientLogoIdFileLocation:
							if (value is System.Int64)
								this.ClientLogoIdFileLocation = (System.Int64?)value;
							OnPropertyChanged(TestimonialMetadata.PropertyNames.ClientLogoIdFileLocation);
							break;
						case TestimonialMetadata.PropertyNames.ClientTestimonialActive:
							if (value is System.Boolean)
								this.ClientTestimonialActive = (System.Boolean)value;
							OnPropertyChanged(TestimonialMetadata.PropertyNames.ClientTestimonialActive);
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names that are columns but not mapped properties go straight to the column
				// store, without the type checks above.
				SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to Testimonial.IdTestimonial
		/// </summary>
		virtual public System.Int64 IdTestimonial
		{
			get
			{
				// `.Value` on a null column throws `InvalidOperationException`, for example on a
				// new entity before any id is set.
				return base.GetSystemInt64(TestimonialMetadata.ColumnNames.IdTestimonial).Value;
			}
			
			set
			{
				// The change event fires only when the base setter returns true.
				if(base.SetSystemInt64(TestimonialMetadata.ColumnNames.IdTestimonial, value))
					OnPropertyChanged(TestimonialMetadata.PropertyNames.IdTestimonial);
			}
		}
		
		/// <summary>
		/// Maps to Testimonial.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(TestimonialMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(TestimonialMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(TestimonialMetadata.PropertyNames.IdClient);
			}
		}
		
		/// <summary>
		/// Maps to Testimonial.ClientUrl
		/// </summary>
		virtual public System.String ClientUrl
		{
			get
			{
				System.String data = base.GetSystemString(TestimonialMetadata.ColumnNames.ClientUrl);
				// Null is read as an empty string, so callers cannot tell a null URL from an empty
				// one through this getter.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName(TestimonialMetadata.PropertyNames.ClientUrl);
				if(column != null)
				{
					// The metadata gives 200 here, so a 250-character URL is cut to its first 200
					// characters. A length of 0 or less turns the cut off.
					int maxLength = (int)column.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(TestimonialMetadata.ColumnNames.ClientUrl, value))
					OnPropertyChanged(TestimonialMetadata.PropertyNames.ClientUrl);
			}
		}
		
		/// <summary>
		/// Maps to Testimonial.ClientLogoIdFileLocation
		/// </summary>
		virtual public System.Int64? ClientLogoIdFileLocation
		{
			get
			{
				return base.GetSystemInt64(TestimonialMetadata.ColumnNames.ClientLogoIdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(TestimonialMetadata.ColumnNames.ClientLogoIdFileLocation, value))
					OnPropertyChanged(TestimonialMetadata.PropertyNames.ClientLogoIdFileLocation);
			}
		}
		
		virtual public System.String ClientTestimonialTextOrDefaultValue(System.String defaultValue)
		{
			// The raw column is read because the `ClientTestimonialText` getter turns null into an
			// empty string and would hide the null.
			if(base.GetSystemString(TestimonialMetadata.ColumnNames.ClientTestimonialText) == null)
				return defaultValue;
			return this.ClientTestimonialText;
		}
		
		virtual public System.Boolean ClientTestimonialTextIsNull
		{
			get
			{
				return base.GetSystemString(TestimonialMetadata.ColumnNames.ClientTestimonialText) == null;
			}
		}
		
		/// <summary>
		/// Maps to Testimonial.ClientTestimonialText
		/// </summary>
		virtual public System.String ClientTestimonialText
		{
			get
			{
				System.String data = base.GetSystemString(TestimonialMetadata.ColumnNames.ClientTestimonialText);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName(TestimonialMetadata.PropertyNames.ClientTestimonialText);
				if(column != null)
				{
					// The metadata gives 2000 here, so a 2500-character text keeps its first 2000
					// characters.
					int maxLength = (int)column.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(TestimonialMetadata.ColumnNames.ClientTestimonialText, value))
					OnPropertyChanged(TestimonialMetadata.PropertyNames.ClientTestimonialText);
			}
		}
		
		/// <summary>
		/// Maps to Testimonial.ClientTestimonialActive
		/// </summary>
		virtual public System.Boolean ClientTestimonialActive
		{
			get
			{
				// A null column makes `.Value` throw `InvalidOperationException`.
				return base.GetSystemBoolean(TestimonialMetadata.ColumnNames.ClientTestimonialActive).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(TestimonialMetadata.ColumnNames.ClientTestimonialActive, value))
					OnPropertyChanged(TestimonialMetadata.PropertyNames.ClientTestimonialActive);
			}
		}

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The wrapper is built on first use. Its field is not serialized, so after
				// deserialization it is null again and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		#region esStrings
		
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Every read and write goes through the entity's typed properties, so truncation and
			/// change events still apply.
			/// </summary>
			public esStrings(esTestimonial entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdTestimonial
			{
				get
				{
					System.Int64? data = entity.IdTestimonial;
					// The number is formatted with `Convert.ToString`, so 42 gives "42".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the id unchanged. Text such as "abc" makes
					// `Convert.ToInt64` throw `FormatException`.
					if(value != null && value.Length > 0) 
						entity.IdTestimonial = System.Convert.ToInt64(value);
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
					// Null or empty text stores a null column, unlike the id setter above, which
					// ignores it.
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else 
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
	
			public System.String ClientUrl
			{
				get
				{
					System.String data = entity.ClientUrl;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, not as an empty string.
					if(value == null || value.Length == 0) 
						entity.ClientUrl = null;
					else 
						entity.ClientUrl = System.Convert.ToString(value);
				}
			}
			
	
			public System.String ClientLogoIdFileLocation
			{
				get
				{
					System.Int64? data = entity.ClientLogoIdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ClientLogoIdFileLocation = null;
					else 
						entity.ClientLogoIdFileLocation = System.Convert.ToInt64(value);
				}
			}
			
	
			public System.String ClientTestimonialText
			{
				get
				{
					System.String data = entity.ClientTestimonialText;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ClientTestimonialText = null;
					else 
						entity.ClientTestimonialText = System.Convert.ToString(value);
				}
			}
			
	
			public System.String ClientTestimonialActive
			{
				get
				{
					System.Boolean? data = entity.ClientTestimonialActive;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// `Convert.ToBoolean` accepts "true" or "False" in any case, but "1" throws
					// `FormatException`; null or empty text changes nothing.
					if(value != null && value.Length > 0) 
						entity.ClientTestimonialActive = System.Convert.ToBoolean(value);
				}
			}
			private esTestimonial entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Properties		
		
		protected override IMetadata Meta
		{
			get{ return TestimonialMetadata.Meta(); }
		}		
		#endregion
		
		
		#region Query Logic
		protected void InitQuery(TestimonialQuery query)
		{
			// Load results are routed to `OnQueryLoaded`. A connection is attached only when the
			// query has none, so a name already chosen by `ForceDataBaseGroup` or `ReadWriteDb` is
			// kept.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Holds the lazily built query or the one last given to `Load`, which replaces it.
		/// </summary>
		private TestimonialQuery query;
		
		
		public TestimonialQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new TestimonialQuery();
					// The name is copied before `InitQuery` runs, so the query already has a
					// connection and keeps this name.
					query.es2.Connection.Name = this.es.Connection.Name;

					InitQuery(query);
				}

				return query;
			}	
		}
		
		/// <summary>
		/// Loads all of the records that match the passed query 
		/// </summary>
		/// <remarks>				
		/// Use this method along with the esQueryItem class to load specific postions of an entity based on Query parameters
		/// </remarks>
		
		public bool Load(TestimonialQuery query)
		{
			DateTime beginTime = DateTime.UtcNow;
			
			// The query is stored before `this.Query` is read, so the getter returns it and does
			// not build a new one.
			this.query = query;
			InitQuery(this.query);
			
			bool success = this.Query.Load();

			DateTime endTime = DateTime.UtcNow;
			// The row count is logged as 1, together with the text of the last query run.
			Testimonial.LogDatabasePerformance(beginTime, endTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}
		#endregion
				
		#region Utility Methods

	
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, so an unknown name returns 0, which the string
			// setters also read as "no limit".
			esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
			
			if(column != null)
				return (int)column.CharacterMaxLength;
			else
				return 0;
		}


		#endregion


	}
}
