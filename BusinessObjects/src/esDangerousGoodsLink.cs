/*
 * Base entity for one DangerousGoodsLink row on EntitySpaces esEntity. Typed properties read and
 * write the row's columns, the nested esStrings exposes the same columns as text, and
 * SetProperty/SetProperties route name-keyed values to one or the other. A primary-key load is
 * chosen by the connection's SqlAccessType: either a DangerousGoodsLinkQuery switched to the
 * read-write connection, or the entity's load-by-key stored procedure. The connection name comes
 * from SessionData and is recomputed whenever ForceDataBaseGroup changes the database group. The
 * query passed to Load is kept in a field, so Query returns it afterwards.
 */
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{

	[Serializable]
	abstract public class esDangerousGoodsLink : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when naming the connection. The initializer runs
		/// before the constructor body, so the constructor always uses 0 until ForceDataBaseGroup
		/// is called.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Cached related DangerousGoods; the IdDangerousGoods setter sets it to null whenever the
		/// key changes, so it is not left pointing at the old row.
		/// </summary>
		[CLSCompliant(false)]
		protected internal DangerousGoods _UpToDangerousGoodsByIdDangerousGoods;
		
		/// <summary>
		/// Created lazily by str; because it is NonSerialized it is null after deserialization, and
		/// str rebuilds it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		public esDangerousGoodsLink()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DangerousGoodsLink", "Constructor");
		}
		
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is recomputed at once, so the new group applies to later loads
			// through this entity.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "DangerousGoodsLink", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Picks the load path from this entity's own connection; the overload below lets the
		/// caller pick it instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idDangerousGoodsLink)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDangerousGoodsLink);
			else
				return LoadByPrimaryKeyStoredProcedure(idDangerousGoodsLink);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idDangerousGoodsLink)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDangerousGoodsLink);
			else
				return LoadByPrimaryKeyStoredProcedure(idDangerousGoodsLink);
		}

		private bool LoadByPrimaryKeyDynamic(long idDangerousGoodsLink)
		{
			DangerousGoodsLinkQuery query = new DangerousGoodsLinkQuery();
			// The group is set before ReadWriteDb because ReadWriteDb reads forceDatabaseGroup.
			// The query constructor starts on the read-only SQL1RO connection, and ReadWriteDb
			// moves it to SQL1.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			
			// Copies the query's connection name onto the entity, so both name the same database
			// as the lookup.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdDangerousGoodsLink == idDangerousGoodsLink);
			
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idDangerousGoodsLink)
		{
			esParameters parms = new esParameters();
			parms.Add("IdDangerousGoodsLink",idDangerousGoodsLink);
			// Runs the procedure named by es.spLoadByPrimaryKey with the single
			// IdDangerousGoodsLink parameter, on this entity's connection.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in the dictionary's enumeration order. SetProperty throws on an
			// unknown name, so keys applied before a failing one stay set.
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				
				// Null and strings go through esStrings. Null or empty text clears the three
				// nullable Int64 columns but leaves IdDangerousGoodsLink and
				// DangerousGoodsLinkStatus unchanged. Other text is parsed with Convert, e.g. "42"
				// sets IdClient to 42.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdDangerousGoodsLink": this.str.IdDangerousGoodsLink = (string)value; break;
						case "IdDangerousGoods": this.str.IdDangerousGoods = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "CustomerIdClient": this.str.CustomerIdClient = (string)value; break;
						case "DangerousGoodsLinkStatus": this.str.DangerousGoodsLinkStatus = (string)value; break;
						default:
							break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches the column
					// exactly, with no conversion; e.g. an Int32 given for IdClient is not
					// assigned.
					switch (name)
					{
						case "IdDangerousGoodsLink":
							if (value == null || value is System.Int64)
								this.IdDangerousGoodsLink = (System.Int64)value;
							OnPropertyChanged("IdDangerousGoodsLink");
							break;
						case "IdDangerousGoods":
							if (value == null || value is System.Int64)
								this.IdDangerousGoods = (System.Int64?)value;
							OnPropertyChanged("IdDangerousGoods");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "CustomerIdClient":
							if (value == null || value is System.Int64)
								this.CustomerIdClient = (System.Int64?)value;
							OnPropertyChanged("CustomerIdClient");
							break;
						case "DangerousGoodsLinkStatus":
							if (value == null || value is System.Int32)
								this.DangerousGoodsLinkStatus = (System.Int32)value;
							OnPropertyChanged("DangerousGoodsLinkStatus");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
				this.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		
		virtual public System.Int64 IdDangerousGoodsLink
		{
			get
			{
				// Value throws InvalidOperationException when the column holds null;
				// DangerousGoodsLinkStatus reads the same way.
				return base.GetSystemInt64("IdDangerousGoodsLink").Value;
			}
			
			set
			{
				// The change event is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdDangerousGoodsLink", value))
					OnPropertyChanged("IdDangerousGoodsLink");
			}
		}
		
		virtual public System.Int64? IdDangerousGoods
		{
			get
			{
				return base.GetSystemInt64("IdDangerousGoods");
			}
			
			set
			{
				if(base.SetSystemInt64("IdDangerousGoods", value))
				{
					// The cached DangerousGoods is dropped and its change announced before the
					// key's own event, so listeners on either one see the new key.
					this._UpToDangerousGoodsByIdDangerousGoods = null;
					this.OnPropertyChanged("UpToDangerousGoodsByIdDangerousGoods");
					OnPropertyChanged("IdDangerousGoods");
				}
			}
		}
		
		virtual public System.Int64? IdClient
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
		
		virtual public System.Int64? CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64("CustomerIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerIdClient", value))
					OnPropertyChanged("CustomerIdClient");
			}
		}
		
		virtual public System.Int32 DangerousGoodsLinkStatus
		{
			get
			{
				return base.GetSystemInt32("DangerousGoodsLinkStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("DangerousGoodsLinkStatus", value))
					OnPropertyChanged("DangerousGoodsLinkStatus");
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and then reused. It reads and writes through the entity and
				// holds no values of its own.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion
		
				
		protected override IMetadata Meta
		{	
			// SetProperty, GetColumnLength and the base class all take their column metadata from
			// DangerousGoodsLinkMetadata.Meta().
			get { return DangerousGoodsLinkMetadata.Meta(); }
		}
		
		
		
		#region Query Logic
		protected void InitQuery(DangerousGoodsLinkQuery query)
		{
			// Sets OnQueryLoaded as the query's load callback. The entity's connection is given to
			// the query only when the query reports none.
			query.OnLoadDelegate = OnQueryLoaded;
			
			if(!query.es2.HasConnection )
				query.es2.Connection = ((IEntity)this).Connection;
		}	
		#endregion

		DangerousGoodsLinkQuery query;		
		
		public DangerousGoodsLinkQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DangerousGoodsLinkQuery();
					// The name is copied before InitQuery, so a query made here uses the entity's
					// connection name instead of the read-only default set by the query
					// constructor.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}

		
		public bool Load(DangerousGoodsLinkQuery query)
		{
			DateTime start = DateTime.UtcNow;     // Performance logging
			
			// Storing the query first makes Query return it, so both the load and the LastQuery
			// logged afterwards use this query.
			this.query = query;
			InitQuery(this.query);
			bool retVal = this.Query.Load();
			
			DateTime stop = DateTime.UtcNow;     // Performance logging
			// Logged with a row count of 1, whatever retVal is.
			DangerousGoodsLink.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, this.Query.es.LastQuery);	
			
			return retVal;
		}
		
			

		#region Sql Parameters

		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
	
			// Unknown property names give 0; otherwise CharacterMaxLength is cast to int.
			if (col != null)
				return (int)col.CharacterMaxLength;
			else
				return 0;
		}
		#endregion		

		#region Esstrings
		/// <summary>
		/// Text view of the entity's columns. Getters format with Convert.ToString; setters parse
		/// with Convert.ToInt64 or ToInt32, which throw on text that is not a number.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDangerousGoodsLink entity)
			{
				this.entity = entity;
			}
	
			
			public System.String IdDangerousGoodsLink
			{
				get
				{
					System.Int64? data = entity.IdDangerousGoodsLink;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored here and for DangerousGoodsLinkStatus because
					// those properties are not nullable; the nullable columns below set null
					// instead.
					if(value != null && value.Length > 0)
						entity.IdDangerousGoodsLink = Convert.ToInt64(value);
				}
			}
			
			public System.String IdDangerousGoods
			{
				get
				{
					System.Int64? data = entity.IdDangerousGoods;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdDangerousGoods = null;
					else
						entity.IdDangerousGoods = Convert.ToInt64(value);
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
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerIdClient = null;
					else
						entity.CustomerIdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String DangerousGoodsLinkStatus
			{
				get
				{
					System.Int32? data = entity.DangerousGoodsLinkStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.DangerousGoodsLinkStatus = Convert.ToInt32(value);
				}
			}
			
	
			private esDangerousGoodsLink entity;
		}
		#endregion
	}
}
