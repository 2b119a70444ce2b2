/*
 * Defines the base entity for one FormQuestionIfTt row. Each instance resolves its connection name
 * from SessionData, optionally for a forced database group, and loads by key either through a
 * FormQuestionIfTtQuery or through a stored procedure. Typed column properties read and write
 * through the esEntity getters and setters, raising change notifications only when the setter
 * reports true, while the nested esStrings class shows the same columns as text and handles
 * SetProperty's string input. Meta() supplies the column metadata used for name lookups and string
 * truncation.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFormQuestionIfTt : esEntity
	{
		#region RelationshipCounts
			/// <summary>
			/// Database group passed to GetSqlConnName; 0 unless ForceDataBaseGroup sets it, and
			/// key loads hand it on to their query.
			/// </summary>
			internal int forceDatabaseGroup = 0; 
		#endregion

		/// <summary>
		/// Cached related FormQuestion; the IdFormQuestion setter clears it so it is never kept for
		/// a different key.
		/// </summary>
		[CLSCompliant(false)]
		protected internal FormQuestion _UpToFormQuestionByIdFormQuestion;

		#region Constructor, ForceDataBaseGroup, GetColumn, Load

		public esFormQuestionIfTt()
		{
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,"FormQuestionIfTt", "Constructor");

		}

        /// <summary>
        /// Records the group and re-resolves the connection name; a query already cached by the
        /// Query property keeps the name copied when it was created.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "FormQuestionIfTt", "ForceDataBaseGroup");

        }



		public object GetColumn(string columnName)
		{
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

        /// <summary>
        /// Picks the load path from the entity's own connection: DynamicSQL builds a query, any
        /// other access type calls the stored procedure.
        /// </summary>
        virtual public bool LoadByPrimaryKey(System.Int64 idFormQuestionItTt)
        {
            if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByPrimaryKeyDynamic(idFormQuestionItTt);
            }
            else
            {
                return LoadByPrimaryKeyStoredProcedure(idFormQuestionItTt);
            }
        }

        
        virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idFormQuestionItTt)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByPrimaryKeyDynamic(idFormQuestionItTt);
            }
            else
            {
                return LoadByPrimaryKeyStoredProcedure(idFormQuestionItTt);
            }
        }

        private bool LoadByPrimaryKeyDynamic(System.Int64 idFormQuestionItTt)
        {
            // The query constructor picks the SQL1RO name; forcing the group and then ReadWriteDb
            // move it to SQL1 with this entity's group, the same kind of name the entity itself
            // uses.
            FormQuestionIfTtQuery query = new FormQuestionIfTtQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();

            // Copies the query's connection name onto the entity so entity and query agree on it
            // after the load.
            this.es.Connection.Name = query.es2.Connection.Name;

            query.Where(query.IdFormQuestionItTt.Equal(idFormQuestionItTt));

            return Load(query);
        }

        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idFormQuestionItTt)
        {
            esParameters parms = new esParameters();
            // The parameter name matches the key column; the esDefault provider map names
            // spLoadByPrimaryKey as proc_FormQuestionIfTtLoadByPrimaryKey.
            parms.Add("IdFormQuestionItTt", idFormQuestionItTt);

            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        #endregion
		
		#region Properties Region

        /// <summary>
        /// Applies each key as a property name in dictionary order; an unknown name throws from
        /// SetProperty after earlier keys have already been applied.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        public override void SetProperty(string name, object value) 
        {
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and string values go through the esStrings parsers: "7" for
                // FormQuestionIfTtType becomes 7, while "" clears the nullable IdFormQuestion but
                // leaves the non-nullable FormQuestionIfTtType unchanged.
                if (value == null || value is string)
                {
                    switch (name)
                    {
                        case "IdFormQuestionItTt": this.str.IdFormQuestionItTt = (string)value; break;                        
                        case "IdFormQuestion": this.str.IdFormQuestion = (string)value; break;                        
                        case "FormQuestionIfThisAnswer": this.str.FormQuestionIfThisAnswer = (string)value; break;                        
                        case "FormQuestionIfTtType": this.str.FormQuestionIfTtType = (string)value; break;                        
                        case "FormQuestionIfTtAction": this.str.FormQuestionIfTtAction = (string)value; break;                        
                        case "FormQuestionIfTtStatus": this.str.FormQuestionIfTtStatus = (string)value; break;                        
                        default: break;
                    }
                }
                else
                {
                    // Typed values are assigned only when their boxed type matches exactly, so an
                    // int passed for an Int64 column is not stored, yet the change notification is
                    // still raised; FormQuestionIfThisAnswer has no case here, so a non-string
                    // value for it is ignored.
                    switch (name)
                    {

						case "IdFormQuestionItTt" :
							{
								if (value == null || value is System.Int64)
									this.IdFormQuestionItTt = (System.Int64) value;
								OnPropertyChanged("IdFormQuestionItTt");
								break;
							}

						case "IdFormQuestion" :
							{
								if (value == null || value is System.Int64)
									this.IdFormQuestion = (System.Int64?) value;
								OnPropertyChanged("IdFormQuestion");
								break;
							}

						case "FormQuestionIfTtType" :
							{
								if (value == null || value is System.Int32)
									this.FormQuestionIfTtType = (System.Int32) value;
								OnPropertyChanged("FormQuestionIfTtType");
								break;
							}

						case "FormQuestionIfTtAction" :
							{
								if (value == null || value is System.Int64)
									this.FormQuestionIfTtAction = (System.Int64?) value;
								OnPropertyChanged("FormQuestionIfTtAction");
								break;
							}

						case "FormQuestionIfTtStatus" :
							{
								if (value == null || value is System.Int32)
									this.FormQuestionIfTtStatus = (System.Int32) value;
								OnPropertyChanged("FormQuestionIfTtStatus");
								break;
							}

						default:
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

		#region Column Properties

			/// <summary>
			/// Each typed property reads and writes the column of the same name and raises
			/// OnPropertyChanged only when the base setter returns true.
			/// </summary>
			virtual public System.Int64 IdFormQuestionItTt
			{
				get
				{
					return (System.Int64)GetSystemInt64("IdFormQuestionItTt");
				}
				set
				{
					if(SetSystemInt64("IdFormQuestionItTt", value))
					{
						OnPropertyChanged("IdFormQuestionItTt");
					}
				}
			}
			
			virtual public System.Int64? IdFormQuestion
			{
				get
				{
					return (System.Int64?)GetSystemInt64("IdFormQuestion");
				}
				set
				{
					if(SetSystemInt64("IdFormQuestion", value))
					{
						// A new key makes the cached FormQuestion stale, so it is dropped and
						// listeners of the relation property are notified along with those of the
						// key.
						this._UpToFormQuestionByIdFormQuestion = null;
						OnPropertyChanged("UpToFormQuestionByIdFormQuestion");
						OnPropertyChanged("IdFormQuestion");
					}
				}
			}
			
			/// <summary>
			/// Maps to FormQuestionIfTt.FormQuestionIfThisAnswer
			/// </summary>
			virtual public System.String FormQuestionIfThisAnswer
			{
				get
				{
					// A null column reads as an empty string, so callers never receive null from
					// this getter.
					if(GetSystemString("FormQuestionIfThisAnswer") == null)
					{
						return string.Empty;
					}
					
					return (System.String)GetSystemString("FormQuestionIfThisAnswer");
				}
				set
				{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("FormQuestionIfThisAnswer");
					if(col != null)
					{
						// Longer values are cut to CharacterMaxLength: with the 500 limit a
						// 620-character answer keeps its first 500 characters; a limit of 0 or
						// less disables the cut.
						int colSize = (int)col.CharacterMaxLength;
						
						if(value != null && value.Length > colSize && colSize > 0)
							value = value.Substring(0, colSize);
					}
					
					if(SetSystemString("FormQuestionIfThisAnswer", value))
					{
						OnPropertyChanged("FormQuestionIfThisAnswer");
					}
				}
			}
			
			virtual public System.Int32 FormQuestionIfTtType
			{
				get
				{
					return (System.Int32)GetSystemInt32("FormQuestionIfTtType");
				}
				set
				{
					if(SetSystemInt32("FormQuestionIfTtType", value))
					{
						OnPropertyChanged("FormQuestionIfTtType");
					}
				}
			}
			
			virtual public System.Int64? FormQuestionIfTtAction
			{
				get
				{
					return (System.Int64?)GetSystemInt64("FormQuestionIfTtAction");
				}
				set
				{
					if(SetSystemInt64("FormQuestionIfTtAction", value))
					{
						OnPropertyChanged("FormQuestionIfTtAction");
					}
				}
			}
			
			virtual public System.Int32 FormQuestionIfTtStatus
			{
				get
				{
					return (System.Int32)GetSystemInt32("FormQuestionIfTtStatus");
				}
				set
				{
					if(SetSystemInt32("FormQuestionIfTtStatus", value))
					{
						OnPropertyChanged("FormQuestionIfTtStatus");
					}
				}
			}
			
		#endregion
		

		#region String Properties

        [BrowsableAttribute( false )]
        public esStrings str
        {
            get
            {
                // Created on first use; the field is not serialized, so after deserialization it
                // is null and rebuilt here.
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }

                return esstrings;
            }
        }
		#endregion	
		
		#region Extra Properties

        protected override IMetadata Meta
        {
            get
            {
                return FormQuestionIfTtMetadata.Meta();
            }
        }	
        
    [NonSerialized()]        
    private esStrings esstrings;

		#endregion		

		#region QueryBuilder

        public FormQuestionIfTtQuery Query
        {
            get
            {
                // Built lazily with the entity's current connection name; later changes to the
                // entity's name do not reach a query that already exists.
                if (this.query == null)
                {
                    this.query = new FormQuestionIfTtQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(query);
                }

                return this.query;
            }
        }

        protected void InitQuery(FormQuestionIfTtQuery query)
        {
            // Routes query load results to this entity's OnQueryLoaded handler; the entity's own
            // connection is attached only if the query lacks one.
            query.OnLoadDelegate = this.OnQueryLoaded;

            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
        }      
		
        public bool Load(FormQuestionIfTtQuery query)
        {
			// Times the load and logs it with a row count of 1 and the SQL text from LastQuery;
			// the passed query also becomes the cached Query.
			DateTime queryStart = DateTime.UtcNow;
			this.query = query;
            this.InitQuery(this.query);

            bool retVal = this.Query.Load();

            DateTime queryStop = DateTime.UtcNow;
			FormQuestionIfTt.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, 1, this.Query.es.LastQuery);

			return retVal;
        }
                
        private FormQuestionIfTtQuery query;
        #endregion
        
		#region currProviderMetadata
		
		public int GetColumnLength(string columnName)
        {
            // Returns the declared maximum length for a property name, or 0 when the name is
            // unknown; for FormQuestionIfThisAnswer this is 500.
            esColumnMetadata info = this.Meta.Columns.FindByPropertyName(columnName);
            
			if (info != null)
			{
				return (int)info.CharacterMaxLength;
			}
			else
			{
             	return 0;
            }
        }       
		#endregion	

		#region Nested FormQuestionIfTtMetadata Properties
		
        /// <summary>
        /// Text view of the entity's columns, used by SetProperty for string input. Getters turn
        /// values into strings; setters parse text with Convert, which throws FormatException on
        /// non-numeric input such as "abc".
        /// </summary>
        [Serializable()] 
        sealed public class esStrings
        {
            public esStrings(esFormQuestionIfTt entity)
            {
                this.entity = entity;
            }
            			
			public System.String IdFormQuestionItTt
			{
				get
				{
					System.Int64? data = this.entity.IdFormQuestionItTt;
					return data == null ? string.Empty : Convert.ToString(data); 
				}
			
				set
				{
					// Empty or null text leaves the non-nullable key unchanged rather than
					// clearing it.
					if (value != null && value.Length > 0)
					{
						this.entity.IdFormQuestionItTt = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdFormQuestion
			{
				get
				{
					System.Int64? data = this.entity.IdFormQuestion;
					return data == null ? string.Empty : Convert.ToString(data);
				}
			
				set
				{
					// For a nullable column, empty or null text stores null.
					if (value == null || value.Length == 0)
						this.entity.IdFormQuestion = null;
					else
						this.entity.IdFormQuestion = Convert.ToInt64(value);
				}
			}
				
			public System.String FormQuestionIfThisAnswer
			{
				get
				{
					System.String data = this.entity.FormQuestionIfThisAnswer;
					return data == null ? string.Empty : Convert.ToString(data);
				}
			
				set
				{
					// Empty text stores null, which the entity getter then reads back as an empty
					// string.
					if (value == null || value.Length == 0)
						this.entity.FormQuestionIfThisAnswer = null;
					else
						this.entity.FormQuestionIfThisAnswer = Convert.ToString(value);
				}
			}
				
			public System.String FormQuestionIfTtType
			{
				get
				{
					System.Int32? data = this.entity.FormQuestionIfTtType;
					return data == null ? string.Empty : Convert.ToString(data); 
				}
			
				set
				{
					// Non-nullable like the key, as is the status below: empty text is ignored, so
					// the previous value remains.
					if (value != null && value.Length > 0)
					{
						this.entity.FormQuestionIfTtType = Convert.ToInt32(value);
					}
				}
			}
				
			public System.String FormQuestionIfTtAction
			{
				get
				{
					System.Int64? data = this.entity.FormQuestionIfTtAction;
					return data == null ? string.Empty : Convert.ToString(data);
				}
			
				set
				{
					if (value == null || value.Length == 0)
						this.entity.FormQuestionIfTtAction = null;
					else
						this.entity.FormQuestionIfTtAction = Convert.ToInt64(value);
				}
			}
				
			public System.String FormQuestionIfTtStatus
			{
				get
				{
					System.Int32? data = this.entity.FormQuestionIfTtStatus;
					return data == null ? string.Empty : Convert.ToString(data); 
				}
			
				set
				{
					if (value != null && value.Length > 0)
					{
						this.entity.FormQuestionIfTtStatus = Convert.ToInt32(value);
					}
				}
			}
			

			private esFormQuestionIfTt entity;
        }
		#endregion
		
	}
}
