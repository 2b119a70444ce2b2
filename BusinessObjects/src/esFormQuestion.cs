/*
 * Maps one FormQuestion row to an EntitySpaces entity. Its connection name comes from SessionData
 * for a database group: the constructor uses the default group, and ForceDataBaseGroup can replace
 * it. Loading by primary key runs either a dynamic FormQuestionQuery or a stored procedure, and
 * Load times each query and reports it through FormQuestion.LogDatabasePerformance. Typed
 * properties read and write columns through the base entity and raise a change notification when
 * the base setter returns true. The nested esStrings view converts each column to and from text,
 * and SetProperty chooses a view from the runtime type of the value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// The class is abstract, so callers work with a subclass instance; esstrings is excluded from
	/// serialization and rebuilt on demand by str.
	/// </summary>
	[Serializable]
	abstract public class esFormQuestion : esEntity
	{
		/// <summary>
		/// This runs before anything can set forceDatabaseGroup, so the group passed here is always
		/// the int default 0. Call ForceDataBaseGroup afterwards to choose another group.
		/// </summary>
		public esFormQuestion()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			    DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormQuestion", "Constructor");
		}
		/// <summary>
		/// Holds the group last set by ForceDataBaseGroup. LoadByPrimaryKeyDynamic copies it into
		/// each query it builds, so the query resolves its connection from the same group.
		/// </summary>
		internal int forceDatabaseGroup;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		    // The group is stored before the connection name is recomputed, so later primary-key
		    // loads use this group too.
		    forceDatabaseGroup = databaseGroupEnumVal; 
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
			    DataAccess.SessionData.SQL1, forceDatabaseGroup, "FormQuestion", "ForceDataBaseGroup");
		}

	    /// <summary>
	    /// This method has neither override nor new, so it hides the base GetColumn only when
	    /// called through an esFormQuestion reference. The base value goes through
	    /// GlobalMetadata.GetColumnCheck together with the column name.
	    /// </summary>
	    public object GetColumn(string columnName)
        {
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }

		#region LoadByPrimaryKey
		
		/// <summary>
		/// The access type of the entity's current connection picks the path: DynamicSQL builds a
		/// query, and any other value calls the stored procedure. The result of the chosen Load
		/// call is returned.
		/// </summary>
		virtual public bool LoadByPrimaryKey(long idFormQuestion)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idFormQuestion);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idFormQuestion);
		}

        /// <summary>
        /// Works like the overload above, but the caller's access type decides the path, whatever
        /// the connection is set to.
        /// </summary>
        virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idFormQuestion)
        {
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return this.LoadByPrimaryKeyDynamic(idFormQuestion);
            else
                return this.LoadByPrimaryKeyStoredProcedure(idFormQuestion);
        }

		private bool LoadByPrimaryKeyDynamic(long idFormQuestion)
		{
			FormQuestionQuery query = new FormQuestionQuery();
			// The query resolves its connection from the forced group and from ReadWriteDb before
			// the name is copied, so the entity and the query end up with the same connection
			// name.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdFormQuestion == idFormQuestion);
			// Load stores this query in the query field. InitQuery keeps the query's own
			// connection whenever es2.HasConnection is already true.
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idFormQuestion)
		{
			esParameters parms = new esParameters();
			// The key is passed under the name IdFormQuestion to the procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("IdFormQuestion", idFormQuestion);			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		



		#region SetProperties/SetProperty Method

		/// <summary>
		/// The foreach casts each key to string, so a non-string key throws InvalidCastException.
		/// An unknown name throws from SetProperty and stops the loop, and entries applied before
		/// it stay applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach(string key in values.Keys)
			{
				SetProperty( key, values[ key ] );
			}				
		}

		public override void  SetProperty(string name, object value)
		{
			// Names known to the metadata go through the typed switches. Names that are only base
			// columns go to SetColumn, and any other name throws.
			if(Meta.Columns.FindByPropertyName(name) != null)			
			{
				// Null and text both go through the esStrings view, which parses text, so "42" for
				// IdForm stores 42. Null leaves the non-nullable IdFormQuestion,
				// FormQuestionCreatedDate, FormQuestionSort, FormQuestionType and
				// FormQuestionStatus unchanged, and sets the other columns to null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdFormQuestion": this.str.IdFormQuestion = (string)value; break;							
						case "IdForm": this.str.IdForm = (string)value; break;							
						case "FormQuestionCreatedDate": this.str.FormQuestionCreatedDate = (string)value; break;							
						case "FormQuestionCreatedByIdUser": this.str.FormQuestionCreatedByIdUser = (string)value; break;							
						case "FormQuestionSort": this.str.FormQuestionSort = (string)value; break;							
						case "FormQuestionTitle": this.str.FormQuestionTitle = (string)value; break;							
						case "FormQuestionType": this.str.FormQuestionType = (string)value; break;							
						case "FormQuestionStatus": this.str.FormQuestionStatus = (string)value; break;							
						case "FormQuestionPossibleAnswer": this.str.FormQuestionPossibleAnswer = (string)value; break;							
						case "FormQuestionSkipUnderNormalSituation": this.str.FormQuestionSkipUnderNormalSituation = (string)value; break;							
						case "FormQuestionForceAnswer": this.str.FormQuestionForceAnswer = (string)value; break;							
						case "FormQuestionIsSystemQuestion": this.str.FormQuestionIsSystemQuestion = (string)value; break;							
						case "FormQuestionLinkField": this.str.FormQuestionLinkField = (string)value; break;							
					}
				}
				else
				{
					// Other values go to the typed properties. If the runtime type differs from
					// the column type, such as an int for IdForm, nothing is assigned, yet
					// OnPropertyChanged still fires. FormQuestionTitle and
					// FormQuestionPossibleAnswer have no case here, so a non-string value for them
					// changes nothing.
					switch (name)
					{
						case "IdFormQuestion":
							if (value == null || value is System.Int64)
								this.IdFormQuestion = (long)value;
							OnPropertyChanged("IdFormQuestion");							
							break;
						case "IdForm":
							if (value == null || value is System.Int64)
								this.IdForm = (System.Int64?)value;
							OnPropertyChanged("IdForm");							
							break;
						case "FormQuestionCreatedDate":
							if (value == null || value is System.DateTime)
								this.FormQuestionCreatedDate = (System.DateTime)value;
							OnPropertyChanged("FormQuestionCreatedDate");							
							break;
						case "FormQuestionCreatedByIdUser":
							if (value == null || value is System.Int64)
								this.FormQuestionCreatedByIdUser = (System.Int64?)value;
							OnPropertyChanged("FormQuestionCreatedByIdUser");							
							break;
						case "FormQuestionSort":
							if (value == null || value is System.Int32)
								this.FormQuestionSort = (int)value;
							OnPropertyChanged("FormQuestionSort");							
							break;
						case "FormQuestionType":
							if (value == null || value is System.Int32)
								this.FormQuestionType = (int)value;
							OnPropertyChanged("FormQuestionType");							
							break;
						case "FormQuestionStatus":
							if (value == null || value is System.Int32)
								this.FormQuestionStatus = (int)value;
							OnPropertyChanged("FormQuestionStatus");							
							break;
						case "FormQuestionSkipUnderNormalSituation":
							if (value == null || value is System.Boolean)
								this.FormQuestionSkipUnderNormalSituation = (bool?)value;
							OnPropertyChanged("FormQuestionSkipUnderNormalSituation");							
							break;
						case "FormQuestionForceAnswer":
							if (value == null || value is System.Boolean)
								this.FormQuestionForceAnswer = (bool?)value;
							OnPropertyChanged("FormQuestionForceAnswer");							
							break;
						case "FormQuestionIsSystemQuestion":
							if (value == null || value is System.Boolean)
								this.FormQuestionIsSystemQuestion = (bool?)value;
							OnPropertyChanged("FormQuestionIsSystemQuestion");							
							break;
						case "FormQuestionLinkField":
							if (value == null || value is System.Int32)
								this.FormQuestionLinkField = (int?)value;
							OnPropertyChanged("FormQuestionLinkField");							
							break;
					}
				}
			}
			else if(base.ContainsColumn(name))
				base.SetColumn(name, value);
		    else
		    {
			    // A plain Exception is thrown, naming the property that was not found.
			    throw new Exception("SetProperty Error: '" + name + "'" + " not found");
		    }
		}
		#endregion
		
		

        #region IdFormQuestion
		virtual public long IdFormQuestion
		{
			get
			{
				// Calling .Value on the nullable result throws InvalidOperationException while the
				// column is null.
				return base.GetSystemInt64(FormQuestionMetadata.ColumnNames.IdFormQuestion).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(FormQuestionMetadata.ColumnNames.IdFormQuestion, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.IdFormQuestion);
			}
		}
		#endregion
		
		#region IdForm
		virtual public System.Int64? IdForm
		{
			get
			{
				return base.GetSystemInt64(FormQuestionMetadata.ColumnNames.IdForm);
			}
			
			set
			{
				// When the key changes, the cached parent Form is dropped. A notification for
				// UpToFormByIdForm is raised before the one for IdForm, so listeners learn that
				// the related Form is out of date.
				if(base.SetSystemInt64(FormQuestionMetadata.ColumnNames.IdForm, value))
				{
					this._UpToFormByIdForm = null;
					OnPropertyChanged("UpToFormByIdForm");
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.IdForm);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Caches the Form that IdForm points to; the IdForm setter clears it whenever the key
		/// changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Form _UpToFormByIdForm;
		
		#region FormQuestionCreatedDate
		virtual public System.DateTime FormQuestionCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(FormQuestionMetadata.ColumnNames.FormQuestionCreatedDate);
				// A stored SqlDateTime.MinValue reads back as DateTime.MinValue, which undoes the
				// clamp in the setter. A null column makes data.Value throw
				// InvalidOperationException.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Values earlier than SqlDateTime.MinValue are raised to it. For example, setting
				// DateTime.MinValue stores SqlDateTime.MinValue, and the getter then returns
				// DateTime.MinValue again.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(FormQuestionMetadata.ColumnNames.FormQuestionCreatedDate, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionCreatedDate);
			}
		}
		#endregion
		
		#region FormQuestionCreatedByIdUser
		virtual public System.Int64? FormQuestionCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64(FormQuestionMetadata.ColumnNames.FormQuestionCreatedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(FormQuestionMetadata.ColumnNames.FormQuestionCreatedByIdUser, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionCreatedByIdUser);
			}
		}
		#endregion
		
		#region FormQuestionSort
		virtual public int FormQuestionSort
		{
			get
			{
				// Like IdFormQuestion, this getter throws while the column is null;
				// FormQuestionType and FormQuestionStatus behave the same way.
				return base.GetSystemInt32(FormQuestionMetadata.ColumnNames.FormQuestionSort).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(FormQuestionMetadata.ColumnNames.FormQuestionSort, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionSort);
			}
		}
		#endregion
		
		#region FormQuestionTitle
		virtual public string FormQuestionTitle
		{
			get
			{
				System.String data = base.GetSystemString(FormQuestionMetadata.ColumnNames.FormQuestionTitle);
				// Null is reported as string.Empty, so this getter cannot tell a null column from
				// an empty one.
				return (data == null) ? string.Empty : data;
			}
			
			set
			{
				if (value != null)
				{
					// The value is cut to the column's CharacterMaxLength when that limit is
					// positive: with a limit of 50, a 60-character title keeps its first 50
					// characters. A limit of 0 or less, or a column missing from the metadata,
					// leaves the value whole, and null is passed on unchanged.
					EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(FormQuestionMetadata.PropertyNames.FormQuestionTitle);
				    if (colmeta != null)
					    if (value.Length > (int)colmeta.CharacterMaxLength && (int)colmeta.CharacterMaxLength > 0)
						    value = value.Substring(0, (int)colmeta.CharacterMaxLength);
				}
			
				if(base.SetSystemString(FormQuestionMetadata.ColumnNames.FormQuestionTitle, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionTitle);
			}
		}
		#endregion
		
		#region FormQuestionType
		virtual public int FormQuestionType
		{
			get
			{
				return base.GetSystemInt32(FormQuestionMetadata.ColumnNames.FormQuestionType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(FormQuestionMetadata.ColumnNames.FormQuestionType, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionType);
			}
		}
		#endregion
		
		#region FormQuestionStatus
		virtual public int FormQuestionStatus
		{
			get
			{
				return base.GetSystemInt32(FormQuestionMetadata.ColumnNames.FormQuestionStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(FormQuestionMetadata.ColumnNames.FormQuestionStatus, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionStatus);
			}
		}
		#endregion
		
		#region FormQuestionPossibleAnswer
		/// <summary>
		/// Maps to FormQuestion.FormQuestionPossibleAnswer
		/// </summary>
		virtual public string FormQuestionPossibleAnswer
		{
			get
			{
				System.String data = base.GetSystemString(FormQuestionMetadata.ColumnNames.FormQuestionPossibleAnswer);
				return (data == null) ? string.Empty : data;
			}
			
			set
			{
				if (value != null)
				{
					// Applies the same truncation rule as FormQuestionTitle.
					EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(FormQuestionMetadata.PropertyNames.FormQuestionPossibleAnswer);
				    if (colmeta != null)
					    if (value.Length > (int)colmeta.CharacterMaxLength && (int)colmeta.CharacterMaxLength > 0)
						    value = value.Substring(0, (int)colmeta.CharacterMaxLength);
				}
			
				if(base.SetSystemString(FormQuestionMetadata.ColumnNames.FormQuestionPossibleAnswer, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionPossibleAnswer);
			}
		}
		/// <summary>
		/// Maps to FormQuestion.FormQuestionPossibleAnswer
		/// </summary>
		virtual public string FormQuestionPossibleAnswerOrDefaultValue(string defaultValue)
		{
			// This checks the raw column rather than FormQuestionPossibleAnswer, whose getter
			// turns null into an empty string. So a stored empty string is returned as it is, and
			// only null yields defaultValue.
			if (this.FormQuestionPossibleAnswerIsNull)
				return defaultValue;
			else
				return this.FormQuestionPossibleAnswer;
		}
		/// <summary>
		/// Maps to FormQuestion.FormQuestionPossibleAnswer
		/// </summary>
		virtual public bool FormQuestionPossibleAnswerIsNull
		{
			get 
			{
				// Reads the base value directly, without the null-to-empty mapping of the property
				// getter.
				return base.GetSystemString(FormQuestionMetadata.ColumnNames.FormQuestionPossibleAnswer) == null;
			}
		}
		#endregion
		
		#region FormQuestionSkipUnderNormalSituation
		virtual public System.Boolean? FormQuestionSkipUnderNormalSituation
		{
			get
			{
				return base.GetSystemBoolean(FormQuestionMetadata.ColumnNames.FormQuestionSkipUnderNormalSituation);
			}
			
			set
			{
				if(base.SetSystemBoolean(FormQuestionMetadata.ColumnNames.FormQuestionSkipUnderNormalSituation, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionSkipUnderNormalSituation);
			}
		}
		#endregion
		
		#region FormQuestionForceAnswer
		virtual public System.Boolean? FormQuestionForceAnswer
		{
			get
			{
				return base.GetSystemBoolean(FormQuestionMetadata.ColumnNames.FormQuestionForceAnswer);
			}
			
			set
			{
				if(base.SetSystemBoolean(FormQuestionMetadata.ColumnNames.FormQuestionForceAnswer, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionForceAnswer);
			}
		}
		#endregion
		
		#region FormQuestionIsSystemQuestion
		virtual public System.Boolean? FormQuestionIsSystemQuestion
		{
			get
			{
				return base.GetSystemBoolean(FormQuestionMetadata.ColumnNames.FormQuestionIsSystemQuestion);
			}
			
			set
			{
				if(base.SetSystemBoolean(FormQuestionMetadata.ColumnNames.FormQuestionIsSystemQuestion, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionIsSystemQuestion);
			}
		}
		#endregion
		
		#region FormQuestionLinkField
		virtual public System.Int32? FormQuestionLinkField
		{
			get
			{
				return base.GetSystemInt32(FormQuestionMetadata.ColumnNames.FormQuestionLinkField);
			}
			
			set
			{
				if(base.SetSystemInt32(FormQuestionMetadata.ColumnNames.FormQuestionLinkField, value))
					OnPropertyChanged(FormQuestionMetadata.PropertyNames.FormQuestionLinkField);
			}
		}
		#endregion
		
		/// <summary>
		/// The view is created on first access and cached in esstrings. That field is not
		/// serialized, so a deserialized entity builds a fresh view the next time it is accessed.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esFormQuestion.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esFormQuestion.esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Presents the entity as text. Getters format with System.Convert, so the date follows the
		/// current culture and booleans come out as "True" or "False". Setters parse with
		/// System.Convert and throw FormatException or OverflowException on bad text.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esFormQuestion entity)
			{
				this.entity = entity;
			}
			
			public System.String IdFormQuestion
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdFormQuestion;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For a non-nullable column, null or empty text is ignored and the old value
					// stays. FormQuestionCreatedDate, FormQuestionSort, FormQuestionType and
					// FormQuestionStatus follow the same rule.
					if(!string.IsNullOrEmpty(value))
						entity.IdFormQuestion = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdForm
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdForm;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For a nullable column, null or empty text stores null: "" clears IdForm,
					// while "7" stores 7.
					if(string.IsNullOrEmpty(value))
						entity.IdForm = null;
					else
						entity.IdForm = System.Convert.ToInt64(value);
				}
			}
			
			public System.String FormQuestionCreatedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.FormQuestionCreatedDate;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so the same text can
					// give different dates under different culture settings; the getter formats
					// with that culture as well.
					if(!string.IsNullOrEmpty(value))
						entity.FormQuestionCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String FormQuestionCreatedByIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.FormQuestionCreatedByIdUser;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.FormQuestionCreatedByIdUser = null;
					else
						entity.FormQuestionCreatedByIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String FormQuestionSort
			{
				get
				{
					System.Nullable<System.Int32> data = entity.FormQuestionSort;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.FormQuestionSort = System.Convert.ToInt32(value);
				}
			}
			
			public System.String FormQuestionTitle
			{
				get
				{
					System.String data = entity.FormQuestionTitle;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null rather than an empty string, and the entity getter
					// maps null back to "", so reading it back gives "" either way.
					if(string.IsNullOrEmpty(value))
						entity.FormQuestionTitle = null;
					else
						entity.FormQuestionTitle = System.Convert.ToString(value);
				}
			}
			
			public System.String FormQuestionType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.FormQuestionType;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.FormQuestionType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String FormQuestionStatus
			{
				get
				{
					System.Nullable<System.Int32> data = entity.FormQuestionStatus;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.FormQuestionStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String FormQuestionPossibleAnswer
			{
				get
				{
					System.String data = entity.FormQuestionPossibleAnswer;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.FormQuestionPossibleAnswer = null;
					else
						entity.FormQuestionPossibleAnswer = System.Convert.ToString(value);
				}
			}
			
			public System.String FormQuestionSkipUnderNormalSituation
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.FormQuestionSkipUnderNormalSituation;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only "True" or "False", ignoring case; text such
					// as "1" or "yes" throws FormatException.
					if(string.IsNullOrEmpty(value))
						entity.FormQuestionSkipUnderNormalSituation = null;
					else
						entity.FormQuestionSkipUnderNormalSituation = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String FormQuestionForceAnswer
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.FormQuestionForceAnswer;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.FormQuestionForceAnswer = null;
					else
						entity.FormQuestionForceAnswer = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String FormQuestionIsSystemQuestion
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.FormQuestionIsSystemQuestion;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.FormQuestionIsSystemQuestion = null;
					else
						entity.FormQuestionIsSystemQuestion = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String FormQuestionLinkField
			{
				get
				{
					System.Nullable<System.Int32> data = entity.FormQuestionLinkField;
					return (data == null) ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.FormQuestionLinkField = null;
					else
						entity.FormQuestionLinkField = System.Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// Every property of the view reads and writes through this entity, so the view holds
			/// no values of its own.
			/// </summary>
			private esFormQuestion entity;
		}
		
		#region IEntity Members
		
		#region Query
		/// <summary>
		/// The query is built on first access with the entity's connection name at that moment. A
		/// later change to the name does not reach a query that already exists, and Load replaces
		/// the field with the query passed to it.
		/// </summary>
		public FormQuestionQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new FormQuestionQuery();
					// The name is set before InitQuery, whose connection assignment runs only when
					// the query has no connection yet.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		#endregion

		#region Load
		public bool Load(FormQuestionQuery query)
		{
		    DateTime start = DateTime.UtcNow;

		    // Storing the query first makes the Query property return it, so Query.Load() runs
		    // this query and Query.es.LastQuery gives its text.
		    this.query = query;
			this.InitQuery(this.query);
			bool ret = Query.Load();

		    DateTime end = DateTime.UtcNow;
            // The UTC interval is logged as a single Load query together with the last SQL run,
            // whether or not a row was found. If Query.Load() throws, nothing is logged.
            FormQuestion.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);

            return ret;
		}
		#endregion

		#region InitQuery
		protected void InitQuery(FormQuestionQuery query)
		{
			// OnQueryLoaded is set as the query's load callback, so the query's results come back
			// to this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
		    // A connection the query already has, such as one set up through ReadWriteDb, is kept;
		    // only a query without one takes the entity's connection.
		    if (!query.es2.HasConnection)
		        query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion	
		
		#region Meta
		protected override IMetadata Meta
		{
			// The metadata comes from FormQuestionMetadata.Meta() on every access.
			get { return FormQuestionMetadata.Meta(); }
		}
		#endregion
		
		public int GetColumnLength(string columnName)
		{
			// Despite its parameter name, this looks up by property name, and it returns 0 for an
			// unknown name. A result of 0 or less is what the string setters treat as no length
			// limit.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;
			return 0;
		}
		#endregion
				
		/// <summary>
		/// Shared by Query, Load and InitQuery; each call to Load overwrites it.
		/// </summary>
		private FormQuestionQuery query;

		[NonSerialized]
		private esFormQuestion.esStrings esstrings;
	}
}
