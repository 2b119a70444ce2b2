/*
 * Maps rows of the SuburbOverride table to an entity class and a collection class built on
 * EntitySpaces. The entity exposes one typed property per column, plus a string view (esStrings)
 * that parses and formats the same values for text input. It loads a single row by its Int64 key,
 * either through a dynamic query or through the spLoadByPrimaryKey stored procedure. The
 * collection loads pages, counts rows and loads rows filtered on client, suburb, postcode, state
 * and status. Both classes take their connection name from SessionData for a database group
 * number. That group passes from a query to the collection and then to each loaded entity, and
 * every load or count is timed and logged through SuburbOverride.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSuburbOverride : esEntity
	{		
		/// <summary>
		/// At construction forceDatabaseGroup still holds its default 0, so the first connection
		/// name is always looked up for group 0.
		/// </summary>
		public esSuburbOverride()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SuburbOverride","Constructor");
		}
		/// <summary>
		/// Stores the group and recomputes the connection name at once; call it before loading,
		/// because the loaders read forceDatabaseGroup at that moment.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SuburbOverride","ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The raw value from the base class is passed through GlobalMetadata.GetColumnCheck
			// together with the column name before it is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}



		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses the load path from the access type of the entity's current connection; any type
		/// other than DynamicSQL goes to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idSuburbOverride)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idSuburbOverride);
			}
			
			return LoadByPrimaryKeyStoredProcedure(idSuburbOverride);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller picks the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idSuburbOverride)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idSuburbOverride);
			}
			
			return LoadByPrimaryKeyStoredProcedure(idSuburbOverride);
		}


		#endregion
		
		#region LoadByPrimaryKeyDynamic
		
		/// <summary>
		/// Builds a key-equality query bound to this entity's database group; the result is true if
		/// the load succeeded.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idSuburbOverride)
        {
            SuburbOverrideQuery query = new SuburbOverrideQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
			query.Where(query.IdSuburbOverride == idSuburbOverride);
			// Copies the query's connection name onto the entity before loading, so entity and
			// query agree on the database when the group differs from 0.
			this.es.Connection.Name = query.es2.Connection.Name;
        return this.Load(query);
        }

		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		
		/// <summary>
		/// Passes the key as the single parameter "IdSuburbOverride" to the procedure named in
		/// spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idSuburbOverride)
		{
			esParameters parms = new esParameters();
			parms.Add("IdSuburbOverride", idSuburbOverride);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion


		/// <summary>
		/// Applies each key/value pair through SetProperty in dictionary order; the first unknown
		/// name throws, and pairs applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Names not found among the mapped property names can still go to an extra column that the
		/// entity contains; otherwise an Exception naming the property is thrown.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if(this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			else
			{
				// Null and string values go through the str view, which parses text, so "42"
				// becomes 42 for IdClient and null or "" clears a nullable column.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdSuburbOverride": this.str.IdSuburbOverride = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdSuburb": this.str.IdSuburb = (string)value; break;
						case "SuburbText": this.str.SuburbText = (string)value; break;
						case "PostcodeText": this.str.PostcodeText = (string)value; break;
						case "StateText": this.str.StateText = (string)value; break;
						case "SuburbOverrideStatus": this.str.SuburbOverrideStatus = (string)value; break;
						case "SuburbOverrideCreated": this.str.SuburbOverrideCreated = (string)value; break;
						case "SuburbOverrideIdUser": this.str.SuburbOverrideIdUser = (string)value; break;
					}
				}
				else
				{
					// Non-string values are assigned only when the boxed type matches exactly,
					// e.g. a boxed Int64 for IdClient; a boxed Int32 does not match that test.
					switch (name)
					{
						case "IdSuburbOverride": if (value == null || value is System.Int64)
														this.IdSuburbOverride = (System.Int64)value;
													OnPropertyChanged("IdSuburbOverride");
							break;
						case "IdClient": if (value == null || value is System.Int64)
														this.IdClient = (System.Nullable<System.Int64>)value;
													OnPropertyChanged("IdClient");
							break;
						case "IdSuburb": if (value == null || value is System.Int64)
														this.IdSuburb = (System.Nullable<System.Int64>)value;
													OnPropertyChanged("IdSuburb");
							break;
						case "SuburbOverrideStatus": if (value == null || value is System.Int32)
														this.SuburbOverrideStatus = (System.Int32)value;
													OnPropertyChanged("SuburbOverrideStatus");
							break;
						case "SuburbOverrideCreated": if (value == null || value is System.DateTime)
														this.SuburbOverrideCreated = (System.DateTime)value;
													OnPropertyChanged("SuburbOverrideCreated");
							break;
						case "SuburbOverrideIdUser": if (value == null || value is System.Int64)
														this.SuburbOverrideIdUser = (System.Nullable<System.Int64>)value;
													OnPropertyChanged("SuburbOverrideIdUser");
							break;
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to SuburbOverride.IdSuburbOverride
		/// </summary>
		virtual public System.Int64 IdSuburbOverride
		{
			// Reads through .Value, so the column must hold a value; an empty key column makes
			// this getter throw InvalidOperationException.
			get
			{
				return base.GetSystemInt64(SuburbOverrideMetadata.ColumnNames.IdSuburbOverride).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(SuburbOverrideMetadata.ColumnNames.IdSuburbOverride, value))
					OnPropertyChanged(SuburbOverrideMetadata.PropertyNames.IdSuburbOverride);
			}
		}
		
		/// <summary>
		/// Maps to SuburbOverride.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(SuburbOverrideMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(SuburbOverrideMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(SuburbOverrideMetadata.PropertyNames.IdClient);
			}
		}
		
		/// <summary>
		/// Maps to SuburbOverride.IdSuburb
		/// </summary>
		virtual public System.Nullable<System.Int64> IdSuburb
		{
			get
			{
				return base.GetSystemInt64(SuburbOverrideMetadata.ColumnNames.IdSuburb);
			}
			
			set
			{
				if(base.SetSystemInt64(SuburbOverrideMetadata.ColumnNames.IdSuburb, value))
					OnPropertyChanged(SuburbOverrideMetadata.PropertyNames.IdSuburb);
			}
		}
		
		/// <summary>
		/// Maps to SuburbOverride.SuburbText
		/// </summary>
		virtual public System.String SuburbText
		{
			get
			{
				// A null column is reported as an empty string, so callers never see null from
				// this property.
				if(base.GetSystemString(SuburbOverrideMetadata.ColumnNames.SuburbText) == null)
					return string.Empty;
				return base.GetSystemString(SuburbOverrideMetadata.ColumnNames.SuburbText);
			}
			
			set
			{
				// Text longer than the column's CharacterMaxLength is cut: with a limit of 50, a
				// 60-character value keeps its first 50 characters. A limit of 0 or less, or no
				// metadata, leaves it unchanged.
				if ( value != null )
				{
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName( SuburbOverrideMetadata.PropertyNames.SuburbText );
					if ( colMetadata != null )
					{
						int maxLength = (int)colMetadata.CharacterMaxLength;
						if ( value.Length > maxLength && maxLength > 0 )
							value = value.Substring(0, maxLength);
					}
				}
				
				// OnPropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemString(SuburbOverrideMetadata.ColumnNames.SuburbText, value))
					OnPropertyChanged(SuburbOverrideMetadata.PropertyNames.SuburbText);
			}
		}
		
		/// <summary>
		/// Maps to SuburbOverride.PostcodeText
		/// </summary>
		virtual public System.String PostcodeText
		{
			get
			{
				if(base.GetSystemString(SuburbOverrideMetadata.ColumnNames.PostcodeText) == null)
					return string.Empty;
				return base.GetSystemString(SuburbOverrideMetadata.ColumnNames.PostcodeText);
			}
			
			set
			{
				if ( value != null )
				{
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName( SuburbOverrideMetadata.PropertyNames.PostcodeText );
					if ( colMetadata != null )
					{
						int maxLength = (int)colMetadata.CharacterMaxLength;
						if ( value.Length > maxLength && maxLength > 0 )
							value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString(SuburbOverrideMetadata.ColumnNames.PostcodeText, value))
					OnPropertyChanged(SuburbOverrideMetadata.PropertyNames.PostcodeText);
			}
		}
		
		/// <summary>
		/// Maps to SuburbOverride.StateText
		/// </summary>
		virtual public System.String StateText
		{
			get
			{
				if(base.GetSystemString(SuburbOverrideMetadata.ColumnNames.StateText) == null)
					return string.Empty;
				return base.GetSystemString(SuburbOverrideMetadata.ColumnNames.StateText);
			}
			
			set
			{
				if ( value != null )
				{
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName( SuburbOverrideMetadata.PropertyNames.StateText );
					if ( colMetadata != null )
					{
						int maxLength = (int)colMetadata.CharacterMaxLength;
						if ( value.Length > maxLength && maxLength > 0 )
							value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString(SuburbOverrideMetadata.ColumnNames.StateText, value))
					OnPropertyChanged(SuburbOverrideMetadata.PropertyNames.StateText);
			}
		}
		
		/// <summary>
		/// Maps to SuburbOverride.SuburbOverrideStatus
		/// </summary>
		virtual public System.Int32 SuburbOverrideStatus
		{
			get
			{
				// Same rule as IdSuburbOverride: a null status column makes reading .Value throw.
				return base.GetSystemInt32(SuburbOverrideMetadata.ColumnNames.SuburbOverrideStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(SuburbOverrideMetadata.ColumnNames.SuburbOverrideStatus, value))
					OnPropertyChanged(SuburbOverrideMetadata.PropertyNames.SuburbOverrideStatus);
			}
		}
		
		/// <summary>
		/// Maps to SuburbOverride.SuburbOverrideCreated
		/// </summary>
		virtual public System.DateTime SuburbOverrideCreated
		{
			// Maps SQL Server's smallest datetime back to DateTime.MinValue, the inverse of the
			// setter's clamp.
			get
			{
				DateTime theValue = base.GetSystemDateTime(SuburbOverrideMetadata.ColumnNames.SuburbOverrideCreated).Value;
				if (theValue == SqlDateTime.MinValue.Value)
					theValue = DateTime.MinValue;
				return theValue;
			}
			
			// Values earlier than SqlDateTime.MinValue are raised to it before storing. Setting
			// DateTime.MinValue therefore stores the SQL minimum, and the getter returns
			// DateTime.MinValue again.
			set
			{
				DateTime theValue = value;
				if(theValue < SqlDateTime.MinValue.Value)
					theValue = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(SuburbOverrideMetadata.ColumnNames.SuburbOverrideCreated, theValue))
					OnPropertyChanged(SuburbOverrideMetadata.PropertyNames.SuburbOverrideCreated);
			}
		}
		
		/// <summary>
		/// Maps to SuburbOverride.SuburbOverrideIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> SuburbOverrideIdUser
		{
			get
			{
				return base.GetSystemInt64(SuburbOverrideMetadata.ColumnNames.SuburbOverrideIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(SuburbOverrideMetadata.ColumnNames.SuburbOverrideIdUser, value))
					OnPropertyChanged(SuburbOverrideMetadata.PropertyNames.SuburbOverrideIdUser);
			}
		}
		
		/// <summary>
		/// Lazily creates the string view; the backing field is NonSerialized, so after
		/// deserialization it is null and is rebuilt on first access.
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
		#region String Properties
		
		/// <summary>
		/// Text facade over an entity: getters format the typed property and setters parse with
		/// System.Convert, which throws FormatException or OverflowException on bad text.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esSuburbOverride entity)
			{
				this.entity = entity;
			}
			/// <summary>
			/// The typed property is non-nullable, so the getter always formats a number. The
			/// setter ignores null or empty text instead of clearing the key.
			/// </summary>
			public System.String IdSuburbOverride
			{
				get
				{
					System.Int64? data = entity.IdSuburbOverride;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						this.entity.IdSuburbOverride = System.Convert.ToInt64(value);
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
					// Empty or null text clears the nullable column; any other text must parse as
					// Int64.
					if(value == null || value.Length == 0) 
						this.entity.IdClient = null;
					else
						this.entity.IdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdSuburb
			{
				get
				{
					System.Int64? data = entity.IdSuburb;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.IdSuburb = null;
					else
						this.entity.IdSuburb = System.Convert.ToInt64(value);
				}
			}
				
			public System.String SuburbText
			{
				get
				{
					System.String data = entity.SuburbText;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, but the entity getter turns that back into an
					// empty string on read.
					if(value == null || value.Length == 0) 
						this.entity.SuburbText = null;
					else
						this.entity.SuburbText = System.Convert.ToString(value);
				}
			}
				
			public System.String PostcodeText
			{
				get
				{
					System.String data = entity.PostcodeText;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.PostcodeText = null;
					else
						this.entity.PostcodeText = System.Convert.ToString(value);
				}
			}
				
			public System.String StateText
			{
				get
				{
					System.String data = entity.StateText;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.StateText = null;
					else
						this.entity.StateText = System.Convert.ToString(value);
				}
			}
				
			public System.String SuburbOverrideStatus
			{
				get
				{
					System.Int32? data = entity.SuburbOverrideStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The status column cannot be cleared from text: empty input leaves the
					// current value as it is.
					if(value != null && value.Length > 0)
						this.entity.SuburbOverrideStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String SuburbOverrideCreated
			{
				get
				{
					// Formatting uses the current culture through Convert.ToString, and the setter
					// parses with Convert.ToDateTime the same way, so text round-trips only under
					// one culture.
					System.DateTime? data = entity.SuburbOverrideCreated;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						this.entity.SuburbOverrideCreated = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String SuburbOverrideIdUser
			{
				get
				{
					System.Int64? data = entity.SuburbOverrideIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.SuburbOverrideIdUser = null;
					else
						this.entity.SuburbOverrideIdUser = System.Convert.ToInt64(value);
				}
			}
			

			private esSuburbOverride entity;
		}
		#endregion
		
		
		
		/// <summary>
		/// Each access returns the shared metadata from SuburbOverrideMetadata.Meta().
		/// </summary>
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return SuburbOverrideMetadata.Meta(); }
		}

		/// <summary>
		/// Created once and cached. The new query gets the entity's connection name before
		/// InitQuery, which then attaches the connection itself only if the query has none.
		/// </summary>
		public SuburbOverrideQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new SuburbOverrideQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}

		
		/// <summary>
		/// Replaces the cached query, so Query returns this one afterwards. The load is timed in
		/// UTC and logged with a row count of 1 and the SQL text of the last query.
		/// </summary>
		public bool Load(SuburbOverrideQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);

			bool returnValue = this.Query.Load();
			DateTime timeEnd = DateTime.UtcNow;
			SuburbOverride.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Load, 1, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			return returnValue;
		}

		#region Private Helpers

		/// <summary>
		/// Routes loaded data back through OnQueryLoaded and shares this entity's connection unless
		/// the query already carries its own.
		/// </summary>
		protected void InitQuery(SuburbOverrideQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}

		#endregion
		#region GetColumnLength

		/// <summary>
		/// Looks the name up among property names, not column names. It returns CharacterMaxLength
		/// for a match and 0 when no property has that name.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
			{
				return (int)column.CharacterMaxLength;
			}
            else
            {
                return 0;
            }
        }

		#endregion


		
		#region Protected Properties

		/// <summary>
		/// Database group used to pick the connection name; 0 unless ForceDataBaseGroup has set it.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Query last used or created by Query and Load; it is serialized with the entity.
		/// </summary>
		private SuburbOverrideQuery query;	

		[NonSerialized]
		private esSuburbOverride.esStrings esstrings;

		#endregion
		
	}
}

namespace BusinessObjects
{
	/// <summary>
	/// Collection of SuburbOverride rows. It shares the entity's connection naming and keeps its
	/// own cached query for paging, counting and filtered loads.
	/// </summary>
	[Serializable]
	abstract public class esSuburbOverrideCollection : esEntityCollection<SuburbOverride>
	{	
		public esSuburbOverrideCollection()
		{
		   this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SuburbOverride","Constructor");
		}
		/// <summary>
		/// Changes only the collection's connection name. Entities get the group later, inside
		/// Load, when the query carries a group above 0.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "SuburbOverride","ForceDataBaseGroup");
		}

		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return SuburbOverrideMetadata.Meta(); }
		}
		
		#region GetCollectionName
		override protected string GetCollectionName()
        {
			return "SuburbOverrideCollection";
        }
		#endregion
				
		#region LoadPageBy 
		
		/// <summary>
		/// PageSize and PageNumber are handed to the query; ordering is added only when at least
		/// one order item is given.
		/// </summary>
		virtual public bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SuburbOverrideQuery query = new SuburbOverrideQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			return this.Load(query);
		}

		virtual public bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			SuburbOverrideQuery query = new SuburbOverrideQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			// An empty column name skips ordering, so rows come back in whatever order the
			// database returns.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			return this.Load(query);
		}
		#endregion
		
		#region GetRecordCount
		
		/// <summary>
		/// CountAll makes ExecuteScalar return the row count for this collection's database group;
		/// the count is cast to int and logged as the row total.
		/// </summary>
		virtual public int GetRecordCount()
        {
			DateTime timeStart = DateTime.UtcNow;
			SuburbOverrideQuery filter = new SuburbOverrideQuery();
            filter.ForceDataBaseGroup(this.forceDatabaseGroup);
			filter.es.CountAll = true;
			int count = (int)filter.ExecuteScalar();
			DateTime timeEnd = DateTime.UtcNow;
			SuburbOverride.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, count, (Query as esDynamicQuerySerializable).es.LastQuery);
			return count;
		}
		#endregion

		#region LoadPageByIdClientSuburbTextPostcodeTextStateTextSuburbOverrideStatus		
		/// <summary>
		/// Adds five equality tests (client, suburb, postcode, state, status) to a paged query,
		/// combined by the query's default conjunction.
		/// </summary>
		virtual public bool LoadPageByIdClientSuburbTextPostcodeTextStateTextSuburbOverrideStatus(System.Int64 idClient, System.String suburbText, System.String postcodeText, System.String stateText, System.Int32 suburbOverrideStatus, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			SuburbOverrideQuery query = new SuburbOverrideQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);
			query.Where(query.IdClient == idClient, query.SuburbText == suburbText, query.PostcodeText == postcodeText, query.StateText == stateText, query.SuburbOverrideStatus == suburbOverrideStatus);

			return this.Load(query);
		}

		/// <summary>
		/// Counts rows matching the same five equality tests used by the filtered page loads,
		/// timing and logging the count like GetRecordCount.
		/// </summary>
		virtual public int GetRecordCountByIdClientSuburbTextPostcodeTextStateTextSuburbOverrideStatus(System.Int64 idClient, System.String suburbText, System.String postcodeText, System.String stateText, System.Int32 suburbOverrideStatus)
		{
			DateTime timeStart = DateTime.UtcNow;
			SuburbOverrideQuery filter = new SuburbOverrideQuery();
			filter.es.CountAll = true;
			filter.Where(filter.IdClient == idClient, filter.SuburbText == suburbText, filter.PostcodeText == postcodeText, filter.StateText == stateText, filter.SuburbOverrideStatus == suburbOverrideStatus);
			int count = (int)filter.ExecuteScalar();
			DateTime timeEnd = DateTime.UtcNow;
			SuburbOverride.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.RecordCount, count, (Query as esDynamicQuerySerializable).es.LastQuery);
			return count;
		}

        virtual public bool LoadPageByIdClientSuburbTextPostcodeTextStateTextSuburbOverrideStatus(System.Int64 idClient, System.String suburbText, System.String postcodeText, System.String stateText, System.Int32 suburbOverrideStatus, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
        {
            SuburbOverrideQuery query = new SuburbOverrideQuery();
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName, direction);

			query.Where(query.IdClient == idClient, query.SuburbText == suburbText, query.PostcodeText == postcodeText, query.StateText == stateText, query.SuburbOverrideStatus == suburbOverrideStatus);

            return this.Load(query);
        }
		
		#endregion
		
		#region LoadByPrimaryKey
		
        /// <summary>
        /// Same access-type dispatch as the entity's LoadByPrimaryKey, but on the five filter
        /// values; both branches end in a dynamic query.
        /// </summary>
        public virtual bool LoadByIdClientSuburbTextPostcodeTextStateTextSuburbOverrideStatus(System.Int64 idClient, System.String suburbText, System.String postcodeText, System.String stateText, System.Int32 suburbOverrideStatus)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByIdClientSuburbTextPostcodeTextStateTextSuburbOverrideStatusDynamic(idClient, suburbText, postcodeText, stateText, suburbOverrideStatus);
			}
			
			return LoadByIdClientSuburbTextPostcodeTextStateTextSuburbOverrideStatusStoredProcedure(idClient, suburbText, postcodeText, stateText, suburbOverrideStatus);
		}

		private bool LoadByIdClientSuburbTextPostcodeTextStateTextSuburbOverrideStatusDynamic(System.Int64 idClient, System.String suburbText, System.String postcodeText, System.String stateText, System.Int32 suburbOverrideStatus)
        {
            SuburbOverrideQuery query = new SuburbOverrideQuery();
			query.Where(query.IdClient == idClient, query.SuburbText == suburbText, query.PostcodeText == postcodeText, query.StateText == stateText, query.SuburbOverrideStatus == suburbOverrideStatus);

            return this.Load(query);
        }
		
		private bool LoadByIdClientSuburbTextPostcodeTextStateTextSuburbOverrideStatusStoredProcedure(System.Int64 idClient, System.String suburbText, System.String postcodeText, System.String stateText, System.Int32 suburbOverrideStatus)
		{
			// The filtered load runs as a dynamic query, because spLoadByPrimaryKey takes only
			// the key.
			return LoadByIdClientSuburbTextPostcodeTextStateTextSuburbOverrideStatusDynamic(idClient, suburbText, postcodeText, stateText, suburbOverrideStatus);
		}
		
		#endregion
		
		#region Dynamic Query Mode

		#region Query Logic

		/// <summary>
		/// Hooks the query's load callback to the collection and shares the collection's connection
		/// when the query has none.
		/// </summary>
		protected void InitQuery(SuburbOverrideQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		#endregion

		
		/// <summary>
		/// Lazily creates and initializes a query. Unlike the entity's version, it does not copy a
		/// connection name onto the new query.
		/// </summary>
		[BrowsableAttribute( false )]
		public SuburbOverrideQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new SuburbOverrideQuery();
					InitQuery(query);
				}
				return query;
			}
		}
		

		/// <summary>
		/// Adopts the query and its database group, loads, then logs the elapsed time with the
		/// number of rows now in the collection.
		/// </summary>
		public bool Load(SuburbOverrideQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;
			this.query = query;
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            InitQuery(this.query);
			bool returnValue = this.Query.Load();
			DateTime timeEnd = DateTime.UtcNow;
			SuburbOverride.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Load, this.Count, (Query as esDynamicQuerySerializable).es.LastQuery);

            // With a group above 0, every loaded entity is switched to that group, so later work
            // on single rows uses the same connection name as the load.
            if (this.forceDatabaseGroup > 0)
                foreach (SuburbOverride entity in this)
                {
                    entity.ForceDataBaseGroup(forceDatabaseGroup);
                }

			return returnValue;
		}

		/// <summary>
		/// Base-class hook for the dynamic query; it creates the same cached query that Query
		/// would, so both return one instance.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new SuburbOverrideQuery();
				InitQuery(query);
			}
			return query;
		}

		/// <summary>
		/// The cast throws InvalidCastException if the base class hands over a query of another
		/// type.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((SuburbOverrideQuery)query);
		}

		#endregion
		
		

		/// <summary>
		/// Database group for this collection; Load overwrites it with the group carried by the
		/// query it is given.
		/// </summary>
		internal int forceDatabaseGroup;

		private SuburbOverrideQuery query;
	}
}
