/*
 * Base entity for one MergeDocuments row. It picks a connection name through SessionData and loads
 * a row by primary key, either with a MergeDocumentsQuery or with a stored procedure. It exposes
 * typed column properties on top of the EntitySpaces column store. The nested esStrings wrapper,
 * reached through str, converts each column to and from text, and SetProperty uses it for string
 * input, so dictionary-style form values can fill the entity. A group set through
 * ForceDataBaseGroup is carried into the query built for the primary-key load. Load stores the
 * query it runs in the query field, so Query returns it afterwards, and times the run for
 * LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using DataAccess;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so instances come from the MergeDocuments partial class; the connection name set
	/// in the constructor is replaced each time ForceDataBaseGroup runs.
	/// </summary>
	[Serializable]
	abstract public class esMergeDocuments : esEntity
	{
		public esMergeDocuments()
		{
			// The forceDatabaseGroup field still holds its default of 0 here, so the name is built
			// with no group until ForceDataBaseGroup is called.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "MergeDocuments", "Constructor");
		}

		/// <summary>
		/// Zero means no group forced; it is set only through ForceDataBaseGroup and is copied onto
		/// the query built by LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Must follow the assignment above, because the connection name is computed from the
			// group just stored.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "MergeDocuments", "ForceDataBaseGroup");			
		}

		public object GetColumn(string columnName)
		{
			// The value read from the column store goes through GlobalMetadata.GetColumnCheck with
			// the column name before it is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
						
		/// <summary>
		/// 	Loads an instance of MergeDocuments by PrimaryKey.
		/// 	Automatically chooses between dynamic / storedprocedure access depending
		/// upon whatever the .es.Connection.SqlAccessType is set to in your app.config.
		/// </summary>
		/// <param name="idMergeDocuments">PK: IdMergeDocuments of MergeDocuments.</param>
		/// <returns>Returns true if success otherwise false.</returns>		
		public virtual bool LoadByPrimaryKey( long idMergeDocuments)
		{
			// Uses the access type configured on this entity's connection; the overload below lets
			// a caller choose it per call instead.
			if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			 	return LoadByPrimaryKeyDynamic(idMergeDocuments); 
			else  
				return LoadByPrimaryKeyStoredProcedure(idMergeDocuments); 
		} 
          
		/// <summary>
		/// 	Loads an instance of MergeDocuments by PrimaryKey.
		/// 	Automatically chooses between dynamic / storedprocedure access depending
		/// upon what you supplied for sqlAccessType
		/// </summary>
		/// <param name="sqlAccessType">The SQL Access Type enum.</param>
		/// <param name="idMergeDocuments">PK: IdMergeDocuments of MergeDocuments.</param>
		/// <returns>Returns true if success otherwise false.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idMergeDocuments)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
			 	return LoadByPrimaryKeyDynamic(idMergeDocuments); 
			else  
				return LoadByPrimaryKeyStoredProcedure(idMergeDocuments);
		}

		/// <summary>
		/// 	Loads an instance of MergeDocuments by PrimaryKey.
		/// 	@param idMergeDocuments : PK: IdMergeDocuments of MergeDocuments.
		/// 	@return	Returns true if success otherwise false</returns>
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idMergeDocuments)
		{
			MergeDocumentsQuery query = new MergeDocumentsQuery();
			// The group is forced before ReadWriteDb: the query constructor starts on
			// SessionData.SQL1RO, and ReadWriteDb then rebuilds the name as SessionData.SQL1 with
			// this group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity adopts the query's connection name so its own connection matches the one
			// the row is read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdMergeDocuments == idMergeDocuments);
			// Load, defined below, caches and times the query; its result is returned unchanged.
			return Load(query);
		}
		
		

		private bool LoadByPrimaryKeyStoredProcedure(long idMergeDocuments)
		{
			// The parameter name must match the stored procedure's parameter; the procedure name
			// comes from es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("IdMergeDocuments", idMergeDocuments);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// 	Set a whole bunch of properties for this object from the specified Hashtable.
		/// </summary>
		/// <param name="values">A hashtable with keys that map to propertyNames. Usually obtained from Request.Form or Request.Querystring.</param>
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time, so an unknown key throws partway through and leaves
			// the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
	    /// <summary>
		/// 	Set a particular property for this object from the submitted string.
		/// </summary>
		/// <param name="name">Property name to set.</param>
		/// <param name="value">Value to set the property to.</param>
		public override void SetProperty(string name, object value)
		{
		    // Columns known to the metadata are routed by value type; other names fall through to
		    // the raw column store or throw.
		    if(Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the esStrings converters, so "42" for IdClient
				// stores 42L and "" clears it to null.
				if (value == null || value is string)
				{
				    switch (name)
					{
						case "IdMergeDocuments": this.str.IdMergeDocuments = (string)value; break;						
                        case "MergeDocumentType": this.str.MergeDocumentType = (string)value; break;						
                        case "MergeDocumentEnabled": this.str.MergeDocumentEnabled = (string)value; break;						
                        case "MergeDocumentText": this.str.MergeDocumentText = (string)value; break;						
                        case "IdClient": this.str.IdClient = (string)value; break;						
                        case "MergeDocumentAttachmentIdFileLocation": this.str.MergeDocumentAttachmentIdFileLocation = (string)value; break;							
					}
				}
				else
				{
				    switch (name)
					{					
                        case "IdMergeDocuments":
						
							// A value of another type, such as an int 5, is not assigned, but the
							// change notification below is still raised.
							if (value == null || value is long)
								this.IdMergeDocuments = (long)value;
							OnPropertyChanged("IdMergeDocuments");						
							break;
						
                        case "MergeDocumentEnabled":
						
							if (value == null || value is bool)
								this.MergeDocumentEnabled = (bool)value;
							OnPropertyChanged("MergeDocumentEnabled");						
							break;
						
                        case "IdClient":
						
							if (value == null || value is long)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");						
							break;
						
                        case "MergeDocumentAttachmentIdFileLocation":
						
							if (value == null || value is long)
								this.MergeDocumentAttachmentIdFileLocation = (System.Int64?)value;
							OnPropertyChanged("MergeDocumentAttachmentIdFileLocation");						
							break;						
						
						// MergeDocumentType and MergeDocumentText have no typed branch, so
						// non-string values for them are ignored.
						default:
							break;
					}				
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Handles names that the metadata does not describe but the loaded data does
				// contain, by writing the column directly.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		

		/// <summary>
		/// Maps to MergeDocuments.IdMergeDocuments
		/// </summary>
		virtual public long IdMergeDocuments
		{
			get
			{
				// Calling .Value on an empty Nullable throws InvalidOperationException, so reading
				// this before a row is loaded or set fails.
				return base.GetSystemInt64("IdMergeDocuments").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdMergeDocuments", value))
				{
					this.OnPropertyChanged("IdMergeDocuments");
				}
			}
		}		
		
		/// <summary>
		/// Maps to MergeDocuments.MergeDocumentType
		/// </summary>
		virtual public string MergeDocumentType
		{
			get
			{
				// A null column reads as an empty string, so callers cannot tell null from empty
				// through this property.
				return base.GetSystemString("MergeDocumentType") ?? String.Empty;
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("MergeDocumentType");
				if (colmeta != null)
				{
					// With a CharacterMaxLength of 10, a 12-character value is cut to its first 10
					// characters; a max of 0 or less disables trimming, and a column missing from
					// the metadata is stored as given.
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);										
				}
				if(base.SetSystemString("MergeDocumentType", value))
				{
					this.OnPropertyChanged("MergeDocumentType");
				}
			}
		}		
		
		/// <summary>
		/// Maps to MergeDocuments.MergeDocumentEnabled
		/// </summary>
		virtual public bool MergeDocumentEnabled
		{
			get
			{
				// As with IdMergeDocuments, a null column makes .Value throw
				// InvalidOperationException.
				return base.GetSystemBoolean("MergeDocumentEnabled").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("MergeDocumentEnabled", value))
				{
					this.OnPropertyChanged("MergeDocumentEnabled");
				}
			}
		}		
		
		/// <summary>
		/// Maps to MergeDocuments.MergeDocumentText
		/// </summary>
		virtual public string MergeDocumentText
		{
			get
			{
				return base.GetSystemString("MergeDocumentText") ?? String.Empty;
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("MergeDocumentText");
				if (colmeta != null)
				{
					// Same trimming rule as MergeDocumentType, using this column's own length.
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);										
				}
				if(base.SetSystemString("MergeDocumentText", value))
				{
					this.OnPropertyChanged("MergeDocumentText");
				}
			}
		}		
		
		/// <summary>
		/// Maps to MergeDocuments.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Unlike IdMergeDocuments, a null column is returned as null rather than throwing.
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					this.OnPropertyChanged("IdClient");
				}
			}
		}		
		
		/// <summary>
		/// Maps to MergeDocuments.MergeDocumentAttachmentIdFileLocation
		/// </summary>
		virtual public System.Int64? MergeDocumentAttachmentIdFileLocation
		{
			get
			{
				return base.GetSystemInt64("MergeDocumentAttachmentIdFileLocation");
			}
			
			set
			{
				if(base.SetSystemInt64("MergeDocumentAttachmentIdFileLocation", value))
				{
					this.OnPropertyChanged("MergeDocumentAttachmentIdFileLocation");
				}
			}
		}		
		
		/// <summary>
		/// The wrapper is created on first access and is bound to this entity; it is hidden from
		/// property browsers.
		/// </summary>
		[BrowsableAttribute( false )]
		public esMergeDocuments.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esMergeDocuments.esStrings(this);
				}
				return esstrings;
			}
		}
		

		/// <summary>
		/// Not serialized, so after deserialization this is null and the str getter builds a new
		/// wrapper.
		/// </summary>
		[NonSerialized]	
		private esMergeDocuments.esStrings esstrings;

		#region String Properties
		
		/// <summary>
		/// Text view of the entity: getters format the current value, and setters parse text and
		/// write through the typed properties, so trimming and change notifications still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esMergeDocuments entity)
			{
				this.entity = entity;
			}
			
			public System.String IdMergeDocuments
			{
				get
				{
					System.Int64? data = entity.IdMergeDocuments;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null text is ignored because the key is not nullable; other text is
					// parsed by Convert.ToInt64, which throws FormatException for input such as
					// "abc".
					if(value != null && value.Length > 0)
						entity.IdMergeDocuments = Convert.ToInt64(value);
				}
			}
				
			public System.String MergeDocumentType
			{
				get
				{
					System.String data = entity.MergeDocumentType;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text stores null, which the typed getter then reads back as an empty
					// string.
					if(value == null || value.Length == 0)
						entity.MergeDocumentType = null;
					else
						entity.MergeDocumentType = Convert.ToString(value);
				}
			}
				
			public System.String MergeDocumentEnabled
			{
				get
				{
					System.Boolean? data = entity.MergeDocumentEnabled;
					// Formats as "True" or "False".
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToBoolean accepts "true" or "FALSE" in any letter case; empty text
					// leaves the value unchanged because the column is not nullable.
					if(value != null && value.Length > 0)
						entity.MergeDocumentEnabled = Convert.ToBoolean(value);
				}
			}
				
			public System.String MergeDocumentText
			{
				get
				{
					System.String data = entity.MergeDocumentText;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.MergeDocumentText = null;
					else
						entity.MergeDocumentText = Convert.ToString(value);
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
					// Empty text clears the nullable column; "17" stores 17L.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String MergeDocumentAttachmentIdFileLocation
			{
				get
				{
					System.Int64? data = entity.MergeDocumentAttachmentIdFileLocation;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.MergeDocumentAttachmentIdFileLocation = null;
					else
						entity.MergeDocumentAttachmentIdFileLocation = Convert.ToInt64(value);
				}
			}
			

			private esMergeDocuments entity;
		}
		#endregion
		
		protected override IMetadata Meta
		{
			get
			{
				return MergeDocumentsMetadata.Meta();
			}
		}

		#region Query Logic		
		/// <summary>
		/// Points the query's load callback at this entity so loaded data fills it, and gives the
		/// query this entity's connection only when it has none.
		/// </summary>
		protected void InitQuery(MergeDocumentsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}		
		
		private MergeDocumentsQuery query;
				
		public MergeDocumentsQuery Query
		{
			get
			{
				// Built on first use with this entity's connection name; after Load has run, it
				// returns the query passed to Load instead.
				if (query == null)
				{
					query = new MergeDocumentsQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				
				return query;
			}
		}
		
	    /// <summary>
		/// 	Loads a collection of MergeDocuments from the current query
		/// </summary>		
		public bool Load(MergeDocumentsQuery query)
		{
			DateTime logQueryStarted = DateTime.UtcNow;
			
			this.query = query;  // cache off for requeries	
			InitQuery( this.query );
			// Runs through the Query property, which now returns the query just cached.
			bool retVal = this.Query.Load();
			
			DateTime logQueryEnded = DateTime.UtcNow;
			// The row count passed is fixed at 1 for an entity load.
			MergeDocuments.LogDatabasePerformance(logQueryStarted, logQueryEnded, QueryTypes.Load, 1, this.Query.es.LastQuery);

			return retVal;
		}

		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colmeta = Meta.Columns.FindByPropertyName(columnName);
			
			// Returns 0 for a name the metadata does not know, so GetColumnLength("Missing") gives
			// 0.
			return colmeta != null ? (int)colmeta.CharacterMaxLength : 0;
		}

		#endregion
		
	}
}
