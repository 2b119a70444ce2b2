/*
 * Represents one record with an Int64 key, two optional Int64 references, an enabled flag and a
 * created date, and keeps every value in the EntitySpaces column store inherited from esEntity.
 * The constructor and ForceDataBaseGroup pick the connection name from SessionData using the
 * current database group. LoadByPrimaryKey either runs a stored procedure or builds a dynamic
 * query on the read-write connection and passes it to Load, which installs it as Query, runs it
 * and logs the timing. SetProperty sends strings through the nested esStrings converter and typed
 * values to the typed properties. Changing a reference id drops the cached related object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;

using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esXmlImportEnabledFor : esEntity
	{	
		/// <summary>
		/// forceDatabaseGroup is still 0 at this point, so the connection name is resolved for
		/// group 0 until ForceDataBaseGroup is called.
		/// </summary>
		public esXmlImportEnabledFor()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
				this.forceDatabaseGroup, "XmlImportEnabledFor", "Constructor");
		} 

		/// <summary>
		/// Database group passed to SessionData whenever a connection name is resolved;
		/// LoadByPrimaryKeyDynamic also copies it onto the query it builds.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Re-resolves the connection name right away, so loads made after this call use the new
		/// group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,
				this.forceDatabaseGroup, "XmlImportEnabledFor", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The raw column value and its name both go to GlobalMetadata.GetColumnCheck, and its
			// result is what the caller receives.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		virtual public bool LoadByPrimaryKey(System.Int64 idXmlImportEnabledFor)
		{
			// The path is chosen by the access type configured on this entity's own connection.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idXmlImportEnabledFor);
			else
				return LoadByPrimaryKeyStoredProcedure(idXmlImportEnabledFor);
		}

		/// <summary>
		/// Same choice as the overload above, but the caller supplies the access type instead of
		/// the connection.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idXmlImportEnabledFor)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idXmlImportEnabledFor);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idXmlImportEnabledFor);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idXmlImportEnabledFor)
		{
			XmlImportEnabledForQuery query = new XmlImportEnabledForQuery();
			// The query constructor names a read-only connection, so the group is applied first
			// and ReadWriteDb then switches the lookup to the read-write connection; the entity
			// copies that name so both use the same database.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdXmlImportEnabledFor == idXmlImportEnabledFor);

			// Load installs this query as the entity's Query, so later reads of Query return this
			// key lookup.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idXmlImportEnabledFor)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the one the stored procedure declares.
			parms.Add("IdXmlImportEnabledFor", idXmlImportEnabledFor);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in enumeration order, so an unknown name throws only after the
			// earlier keys have already been set.
			foreach (string propertyName in values.Keys) this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// A name is handled in one of three ways: as a mapped property, as an extra column
			// present in the loaded data, or else it throws.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes this branch, so the nullable id setters in esStrings clear the
				// column, while the non-nullable ones ignore it.
				if (value == null || value is string)
				{
					switch (name)
					{
						// For example, "42" becomes 42 through Convert.ToInt64 inside esStrings.
						case "IdXmlImportEnabledFor": this.str.IdXmlImportEnabledFor = (string)value; break;
						case "IdXmlImportMappingRule": this.str.IdXmlImportMappingRule = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "XmlImportEnabled": this.str.XmlImportEnabled = (string)value; break;
						case "XmlImportCreatedDate": this.str.XmlImportCreatedDate = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdXmlImportEnabledFor":

							// A value of any other type, such as an Int32 5, leaves the column
							// unchanged, yet the change notification below is still raised.
							if (value == null || value is System.Int64)
								this.IdXmlImportEnabledFor = (System.Int64)value;
							OnPropertyChanged("IdXmlImportEnabledFor");
							break;
						case "IdXmlImportMappingRule":

							if (value == null || value is System.Int64)
								this.IdXmlImportMappingRule = (System.Int64?)value;
							OnPropertyChanged("IdXmlImportMappingRule");
							break;
						case "IdClient":

							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "XmlImportEnabled":

							if (value == null || value is System.Boolean)
								this.XmlImportEnabled = (System.Boolean)value;
							OnPropertyChanged("XmlImportEnabled");
							break;
						case "XmlImportCreatedDate":

							if (value == null || value is System.DateTime)
								this.XmlImportCreatedDate = (System.DateTime)value;
							OnPropertyChanged("XmlImportCreatedDate");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns that are absent from the metadata but present in the data, such as extra
				// selected columns, are written directly.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#region protected internal Properties
		#endregion

		#region Public Properties"
		
		virtual public System.Int64 IdXmlImportEnabledFor
		{
			get
			{
				// .Value requires a stored value; if the column holds null, reading the Nullable
				// throws InvalidOperationException.
				return base.GetSystemInt64(XmlImportEnabledForMetadata.ColumnNames.IdXmlImportEnabledFor).Value;
			}

			set
			{
				// The notification fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(XmlImportEnabledForMetadata.ColumnNames.IdXmlImportEnabledFor, value))
				{
					OnPropertyChanged("IdXmlImportEnabledFor");
				}
			}
		}		
		
		virtual public System.Int64? IdXmlImportMappingRule
		{
			get
			{
				return base.GetSystemInt64(XmlImportEnabledForMetadata.ColumnNames.IdXmlImportMappingRule);
			}

			set
			{
				// A changed id invalidates the cached mapping-rule object, so it is cleared and
				// bound listeners are told both properties changed.
				if(base.SetSystemInt64(XmlImportEnabledForMetadata.ColumnNames.IdXmlImportMappingRule, value))
				{
					this._UpToXmlImportMappingRuleByIdXmlImportMappingRule = null;
					this.OnPropertyChanged("UpToXmlImportMappingRuleByIdXmlImportMappingRule");
					OnPropertyChanged("IdXmlImportMappingRule");
				}
			}
		}		
		
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(XmlImportEnabledForMetadata.ColumnNames.IdClient);
			}

			set
			{
				if(base.SetSystemInt64(XmlImportEnabledForMetadata.ColumnNames.IdClient, value))
				{
					// Same invalidation as for the mapping rule, applied here to the cached client
					// object.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					OnPropertyChanged("IdClient");
				}
			}
		}		
		
		virtual public System.Boolean XmlImportEnabled
		{
			get
			{
				// Same rule as the key getter: a null column makes .Value throw.
				return base.GetSystemBoolean(XmlImportEnabledForMetadata.ColumnNames.XmlImportEnabled).Value;
			}

			set
			{
				if(base.SetSystemBoolean(XmlImportEnabledForMetadata.ColumnNames.XmlImportEnabled, value))
				{
					OnPropertyChanged("XmlImportEnabled");
				}
			}
		}		
		
		virtual public System.DateTime XmlImportCreatedDate
		{
			get
			{
				System.DateTime val = base.GetSystemDateTime(XmlImportEnabledForMetadata.ColumnNames.XmlImportCreatedDate).Value;
				// The SqlDateTime minimum maps back to DateTime.MinValue, so writing
				// DateTime.MinValue (clamped below) reads back as DateTime.MinValue.
				return (val == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : val;
			}

			set
			{
				var min = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				// Values earlier than SqlDateTime can hold are clamped up to its minimum before
				// storage.
				if (value < min)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime(XmlImportEnabledForMetadata.ColumnNames.XmlImportCreatedDate, value))
				{
					OnPropertyChanged("XmlImportCreatedDate");
				}
			}
		}		

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The field is NonSerialized, so after deserialization it is null and is rebuilt
				// here on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion
	
		#region esStrings Class (Public)

		/// <summary>
		/// Gives a string view of each column, converting to and from the typed properties of the
		/// owning entity.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esXmlImportEnabledFor entity)
			{
				this.entity = entity;
			}
			
			public System.String IdXmlImportEnabledFor
			{
				get
				{
					System.Int64? data = entity.IdXmlImportEnabledFor;
					// The Int64 getter never yields null, so this always formats the number; when
					// the column is null, the entity getter throws first.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored, and non-numeric text makes Convert.ToInt64
					// throw FormatException.
					if(value != null && value.Length > 0)
						entity.IdXmlImportEnabledFor = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdXmlImportMappingRule
			{
				get
				{
					System.Int64? data = entity.IdXmlImportMappingRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the optional reference instead of being ignored.
					if(value == null || value.Length == 0) 
						entity.IdXmlImportMappingRule = null;
					else 
						entity.IdXmlImportMappingRule = System.Convert.ToInt64(value);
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
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else 
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String XmlImportEnabled
			{
				get
				{
					System.Boolean? data = entity.XmlImportEnabled;
					// Convert.ToString writes "True" or "False", and Convert.ToBoolean in the
					// setter reads those back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.XmlImportEnabled = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String XmlImportCreatedDate
			{
				get
				{
					System.DateTime? data = entity.XmlImportCreatedDate;
					// Both this formatting and Convert.ToDateTime in the setter use the current
					// culture, so the text round-trips only under the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.XmlImportCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			private esXmlImportEnabledFor entity;
		}
		#endregion
	
		protected override IMetadata Meta
		{
			get
			{
				// The metadata that SetProperty and GetColumnLength use to look up columns by
				// property name.
				return XmlImportEnabledForMetadata.Meta();
			}
		}

		#region Query Logic
		/// <summary>
		/// Routes load results to OnQueryLoaded and lends the query the entity's connection only if
		/// it has none of its own.
		/// </summary>
		protected void InitQuery(XmlImportEnabledForQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = (esIConnection)((IEntity)this).Connection;
			}
		}

		public XmlImportEnabledForQuery Query
		{
			get
			{
				
				// A lazily built query takes the entity's current connection name before it is
				// hooked up.
				if(this.query == null)
				{
					this.query = new XmlImportEnabledForQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		public bool Load(XmlImportEnabledForQuery query)
		{
			var start = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);

			// Query now returns the query that was just installed above.
			bool val = this.Query.Load();

			var end = System.DateTime.UtcNow;
			// The row count is logged as 1, along with the SQL text of the query that was run.
			XmlImportEnabledFor.LogDatabasePerformance(start, end, QueryTypes.Load, 1, Query.es.LastQuery);

			return val;
		}
		#endregion

		#region GetColumnLength - Using the Metada
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			// Unknown property names yield 0 instead of throwing.
			return col == null ? 0 : (int)col.CharacterMaxLength;
		}
		#endregion
	
		#region Protected Properties
		#endregion
	
		/// <summary>
		/// Cached related objects; the id setters above set these to null when their id changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		protected internal XmlImportMappingRule _UpToXmlImportMappingRuleByIdXmlImportMappingRule;
		private XmlImportEnabledForQuery query;		
		[NonSerialized]
		private esStrings esstrings;
	}
}
