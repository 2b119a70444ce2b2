/*
 * Maps one row of the FormCompletedAnswer table onto an abstract entity that has typed properties,
 * a string view of those properties, and load-by-key logic. The constructor and ForceDataBaseGroup
 * set the connection name from SessionData, and the stored group number is copied into the query
 * that the dynamic primary-key load builds. LoadByPrimaryKey uses either dynamic SQL or a stored
 * procedure. The dynamic path hands its FormCompletedAnswerQuery to Load, which caches it as
 * Query, wires its load callback and logs the elapsed time. SetProperty and the nested esStrings
 * class both lead into the typed properties, which truncate strings and clamp dates before storing
 * them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'FormCompletedAnswer' table
	/// </summary>

	[Serializable]
	public abstract class esFormCompletedAnswer : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group number passed to SessionData when naming the connection, and to the query
		/// built in LoadByPrimaryKeyDynamic. It stays 0 until ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		public esFormCompletedAnswer()
		{
			// Field initializers run before this body, so forceDatabaseGroup is always 0 at this
			// point. Using another group needs a later ForceDataBaseGroup call.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"FormCompletedAnswer","Constructor");
		}

		/// <summary>
		/// Call this before the Query property is first read. Query copies the connection name only
		/// when it creates its query, so an already built query keeps the old name.
		/// LoadByPrimaryKeyDynamic picks up the stored group either way, because it builds a new
		/// query on each call.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup,"FormCompletedAnswer","ForceDataBaseGroup");
		}
	
		/// <summary>
		/// Returns the column value specified by the column name that was asked for.
		/// Useful dynamic function like GetInt32, GetLongString, etc..  This function checks for
		/// REAL null values and returns a CLR 'null'.
		/// </summary>
		/// <param name="columnName">column name as defined in your Metadata layer</param>
		/// <returns></returns>
		public object GetColumn(string columnName)
		{
			// The base lookup result and the column name both go to GlobalMetadata.GetColumnCheck,
			// and its return value is passed back unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key using dynamic SQL if EntitySpaces.SqlAccessType is EntitySpaces.SqlAccessType.DynamicSQL,
		/// else the Load is done using a Stored Procedure.
		/// </remarks>
		/// <param name="idFormCompletedAnswer"></param>
		/// <returns>true on success, false on failure</returns>
		/// <exception cref="EntitySpaces.Interfaces.esTransactionException">Thrown when this entity is currently saving on a separate thread.</exception>	
		public virtual bool LoadByPrimaryKey(Int64 idFormCompletedAnswer)
		{	
			// The path is chosen from the access type on the entity's connection. The overload
			// below lets the caller choose it per call instead.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idFormCompletedAnswer);
			else
				return LoadByPrimaryKeyStoredProcedure(idFormCompletedAnswer);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <returns>true on success, false on failure</returns>
		/// <exception cref="EntitySpaces.Interfaces.esTransactionException">Thrown when this entity is currently saving on a separate thread.</exception>
		/// <param name="sqlAccessType"></param>
		/// <param name="idFormCompletedAnswer"></param>	
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idFormCompletedAnswer)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idFormCompletedAnswer);
			else
				return LoadByPrimaryKeyStoredProcedure(idFormCompletedAnswer);
		}

		/// <summary>
		/// Loads an entity by primary key using dynamic SQL
		/// </summary>
		/// <param name="idFormCompletedAnswer"></param>
		/// <returns></returns>
		private bool LoadByPrimaryKeyDynamic(Int64 idFormCompletedAnswer)
		{
			// A new query is built on every call, so filters from an earlier load or from the
			// cached Query are not carried over.
			FormCompletedAnswerQuery query = new FormCompletedAnswerQuery();
			// The group is applied before ReadWriteDb. The query's resulting connection name is
			// then copied back to the entity, so the entity and the query it loads through use the
			// same name.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the primary key only, so at most one row can match.
			query.Where(query.IdFormCompletedAnswer == idFormCompletedAnswer);		


			// Load caches this query as Query, wires its callback, and times and logs the call.
			return Load(query);
		}

		/// <summary>
		/// Loads an entity by primary key with Stored Procedures
		/// </summary>
		/// <param name="idFormCompletedAnswer"></param>
		/// <returns></returns>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idFormCompletedAnswer)
		{
			// The parameter name must match the stored procedure's parameter. Unlike the dynamic
			// path, this path does not apply forceDatabaseGroup to any query.
			esParameters parms = new esParameters();
			parms.Add("IdFormCompletedAnswer",idFormCompletedAnswer);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region IPersistableEntity

		/// <summary>
		/// Sets the properties from the specified <paramref name="values">IDictionary</paramref> instance
		/// </summary>
		/// <param name="values">An IDictionary instance that contains key/value pairs where the key = the property name and the value = the property value</param>
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time through SetProperty. An unknown key throws midway and
			// leaves the keys handled before it already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets the specified <paramref name="value">value</paramref> to the property by the specified <paramref name="name">property name</paramref> in this instance
		/// </summary>
		/// <exception cref="System.Exception">Thrown when the property specified by <paramref name="name"/> is not found in the collection.</exception>
		/// <param name="name">The name of the property to set the specified value.</param>
		/// <param name="value">The value to set.</param>
		public override void SetProperty(string name, object value)
		{
			// There are three routes. A mapped property name is handled by the switches below.
			// Otherwise a plain column found by ContainsColumn is set through SetColumn. Any other
			// name throws an exception that contains the key.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings view, which parses text into the
				// column's type; for example, "42" for FormQuestionSort becomes the Int32 42. In
				// that view, null or an empty string is ignored for IdFormCompletedAnswer and
				// FormQuestionSort, and sets every other column to null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdFormCompletedAnswer": this.str.IdFormCompletedAnswer = (string)value; break;							
						case "IdFormCompleted": this.str.IdFormCompleted = (string)value; break;							
						case "IdFormQuestion": this.str.IdFormQuestion = (string)value; break;							
						case "FormQuestionTitle": this.str.FormQuestionTitle = (string)value; break;							
						case "FormQuestionSort": this.str.FormQuestionSort = (string)value; break;							
						case "FormQuestionAnswer": this.str.FormQuestionAnswer = (string)value; break;							
						case "FormQuestionType": this.str.FormQuestionType = (string)value; break;							
						case "FormQuestionAnswerTime": this.str.FormQuestionAnswerTime = (string)value; break;							
						case "FormQuestionSkipUnderNormalSituation": this.str.FormQuestionSkipUnderNormalSituation = (string)value; break;							
						case "FormQuestionSystemFlagged": this.str.FormQuestionSystemFlagged = (string)value; break;							
						case "FormQuestionPossibleAnswer": this.str.FormQuestionPossibleAnswer = (string)value; break;							
						case "FormQuestionAnswerLinkField": this.str.FormQuestionAnswerLinkField = (string)value; break;						
					}
				}
				else
				{
					// Only non-null, non-string values reach this switch. A value of another type,
					// such as an Int32 for an Int64 column, is not assigned, but the change
					// notification is still raised. The three string columns have no case here, so
					// a non-string value for them is ignored.
					switch (name)
					{
						case "IdFormCompletedAnswer":
						
							if (value == null || value is System.Int64)
								this.IdFormCompletedAnswer = (System.Int64)value;
							OnPropertyChanged("IdFormCompletedAnswer");
							break;
						
						case "IdFormCompleted":
						
							if (value == null || value is System.Int64)
								this.IdFormCompleted = (System.Int64?)value;
							OnPropertyChanged("IdFormCompleted");
							break;
						
						case "IdFormQuestion":
						
							if (value == null || value is System.Int64)
								this.IdFormQuestion = (System.Int64?)value;
							OnPropertyChanged("IdFormQuestion");
							break;
						
						case "FormQuestionSort":
						
							if (value == null || value is System.Int32)
								this.FormQuestionSort = (System.Int32)value;
							OnPropertyChanged("FormQuestionSort");
							break;
						
						case "FormQuestionType":
						
							if (value == null || value is System.Int32)
								this.FormQuestionType = (System.Int32?)value;
							OnPropertyChanged("FormQuestionType");
							break;
						
						case "FormQuestionAnswerTime":
						
							if (value == null || value is System.DateTime)
								this.FormQuestionAnswerTime = (System.DateTime?)value;
							OnPropertyChanged("FormQuestionAnswerTime");
							break;
						
						case "FormQuestionSkipUnderNormalSituation":
						
							if (value == null || value is System.Boolean)
								this.FormQuestionSkipUnderNormalSituation = (System.Boolean?)value;
							OnPropertyChanged("FormQuestionSkipUnderNormalSituation");
							break;
						
						case "FormQuestionSystemFlagged":
						
							if (value == null || value is System.Boolean)
								this.FormQuestionSystemFlagged = (System.Boolean?)value;
							OnPropertyChanged("FormQuestionSystemFlagged");
							break;
						
						case "FormQuestionAnswerLinkField":
						
							if (value == null || value is System.Int32)
								this.FormQuestionAnswerLinkField = (System.Int32?)value;
							OnPropertyChanged("FormQuestionAnswerLinkField");
							break;
						default:
							break;
					}
				}
			}
			else
			{
				// Lets names that are not in the metadata but are present as columns on the entity
				// be set directly.
				if (this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		/// <summary>
		/// Maps to FormCompletedAnswer.IdFormCompletedAnswer
		/// </summary>
		virtual public System.Int64 IdFormCompletedAnswer
		{
			get
			{
				// Nullable .Value throws InvalidOperationException when the column holds null, so
				// this getter expects the key column to have a value. FormQuestionSort reads its
				// column the same way.
				return base.GetSystemInt64("IdFormCompletedAnswer").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdFormCompletedAnswer", value))
					this.OnPropertyChanged("IdFormCompletedAnswer");
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.IdFormCompleted
		/// </summary>
		virtual public System.Int64? IdFormCompleted
		{
			get
			{
				return base.GetSystemInt64("IdFormCompleted");
			}
			
			set
			{
				// Runs only when the base reports an actual change. It drops the cached
				// FormCompleted reference that belonged to the old key, then notifies listeners of
				// both the reference and the key.
				if(base.SetSystemInt64("IdFormCompleted", value))
				{
					this._UpToFormCompletedByIdFormCompleted = null;
					this.OnPropertyChanged("UpToFormCompletedByIdFormCompleted");
					this.OnPropertyChanged("IdFormCompleted");
				}
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.IdFormQuestion
		/// </summary>
		virtual public System.Int64? IdFormQuestion
		{
			get
			{
				return base.GetSystemInt64("IdFormQuestion");
			}
			
			set
			{
				if(base.SetSystemInt64("IdFormQuestion", value))
					this.OnPropertyChanged("IdFormQuestion");
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.FormQuestionTitle
		/// </summary>
		virtual public System.String FormQuestionTitle
		{
			get
			{
				// Null is read as an empty string, so this getter cannot tell null from empty.
				return base.GetSystemString("FormQuestionTitle") ?? string.Empty;
			}
			
			set
			{
				// Strings longer than the column's metadata length are cut. For example, with a
				// maximum of 100, a 130-character value stores its first 100 characters. A maximum
				// of 0 or less, or missing metadata, leaves the value as given.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormQuestionTitle");
				if(colmeta != null)
				{
					int maxLength = colmeta.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("FormQuestionTitle", value))
					this.OnPropertyChanged("FormQuestionTitle");
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.FormQuestionSort
		/// </summary>
		virtual public System.Int32 FormQuestionSort
		{
			get
			{
				return base.GetSystemInt32("FormQuestionSort").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("FormQuestionSort", value))
					this.OnPropertyChanged("FormQuestionSort");
			}
		}
		
		/// <summary>
		/// Returns FormCompletedAnswer.FormQuestionAnswer, or the given default value when it is null
		/// </summary>
		virtual public System.String FormQuestionAnswerOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw base value, because the FormQuestionAnswer getter turns null into an
			// empty string. A stored "" returns "", and a stored null returns defaultValue.
			if(base.GetSystemString("FormQuestionAnswer") == null)
				return defaultValue;
			return this.FormQuestionAnswer;
		}
		
		/// <summary>
		/// True when FormCompletedAnswer.FormQuestionAnswer is null
		/// </summary>
		virtual public System.Boolean FormQuestionAnswerIsNull
		{
			get
			{
				// True only for null, not for an empty string.
				return base.GetSystemString("FormQuestionAnswer") == null;
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.FormQuestionAnswer
		/// </summary>
		virtual public System.String FormQuestionAnswer
		{
			get
			{
				return base.GetSystemString("FormQuestionAnswer") ?? string.Empty;
			}
			
			set
			{
				// Uses the same truncation rule as FormQuestionTitle.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormQuestionAnswer");
				if(colmeta != null)
				{
					int maxLength = colmeta.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("FormQuestionAnswer", value))
					this.OnPropertyChanged("FormQuestionAnswer");
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.FormQuestionType
		/// </summary>
		virtual public System.Int32? FormQuestionType
		{
			get
			{
				return base.GetSystemInt32("FormQuestionType");
			}
			
			set
			{
				if(base.SetSystemInt32("FormQuestionType", value))
					this.OnPropertyChanged("FormQuestionType");
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.FormQuestionAnswerTime
		/// </summary>
		virtual public System.DateTime? FormQuestionAnswerTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("FormQuestionAnswerTime");
				// Maps the SqlDateTime lower bound back to DateTime.MinValue, undoing the setter's
				// clamp. A value that was really stored as that bound is reported as
				// DateTime.MinValue as well.
				if(data != null && data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				System.DateTime? tmpDateTime = value;
				// Values earlier than SqlDateTime.MinValue, such as DateTime.MinValue, are raised
				// to that bound before storing, because a SQL Server datetime cannot hold them.
				// Setting DateTime.MinValue therefore reads back as DateTime.MinValue through the
				// getter above.
				if(tmpDateTime != null && tmpDateTime < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("FormQuestionAnswerTime", value))
					this.OnPropertyChanged("FormQuestionAnswerTime");
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.FormQuestionSkipUnderNormalSituation
		/// </summary>
		virtual public System.Boolean? FormQuestionSkipUnderNormalSituation
		{
			get
			{
				return base.GetSystemBoolean("FormQuestionSkipUnderNormalSituation");
			}
			
			set
			{
				if(base.SetSystemBoolean("FormQuestionSkipUnderNormalSituation", value))
					this.OnPropertyChanged("FormQuestionSkipUnderNormalSituation");
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.FormQuestionSystemFlagged
		/// </summary>
		virtual public System.Boolean? FormQuestionSystemFlagged
		{
			get
			{
				return base.GetSystemBoolean("FormQuestionSystemFlagged");
			}
			
			set
			{
				if(base.SetSystemBoolean("FormQuestionSystemFlagged", value))
					this.OnPropertyChanged("FormQuestionSystemFlagged");
			}
		}
		
		/// <summary>
		/// Returns FormCompletedAnswer.FormQuestionPossibleAnswer, or the given default value when it is null
		/// </summary>
		virtual public System.String FormQuestionPossibleAnswerOrDefaultValue(System.String defaultValue)
		{
			// Reads the raw value for the same reason as FormQuestionAnswerOrDefaultValue.
			if(base.GetSystemString("FormQuestionPossibleAnswer") == null)
				return defaultValue;
			return this.FormQuestionPossibleAnswer;
		}
		
		/// <summary>
		/// True when FormCompletedAnswer.FormQuestionPossibleAnswer is null
		/// </summary>
		virtual public System.Boolean FormQuestionPossibleAnswerIsNull
		{
			get
			{
				return base.GetSystemString("FormQuestionPossibleAnswer") == null;
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.FormQuestionPossibleAnswer
		/// </summary>
		virtual public System.String FormQuestionPossibleAnswer
		{
			get
			{
				return base.GetSystemString("FormQuestionPossibleAnswer") ?? string.Empty;
			}
			
			set
			{
				// Uses the same truncation rule as FormQuestionTitle.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("FormQuestionPossibleAnswer");
				if(colmeta != null)
				{
					int maxLength = colmeta.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("FormQuestionPossibleAnswer", value))
					this.OnPropertyChanged("FormQuestionPossibleAnswer");
			}
		}
		
		/// <summary>
		/// Maps to FormCompletedAnswer.FormQuestionAnswerLinkField
		/// </summary>
		virtual public System.Int32? FormQuestionAnswerLinkField
		{
			get
			{
				return base.GetSystemInt32("FormQuestionAnswerLinkField");
			}
			
			set
			{
				if(base.SetSystemInt32("FormQuestionAnswerLinkField", value))
					this.OnPropertyChanged("FormQuestionAnswerLinkField");
			}
		}
		
		#region Many To Many
		#endregion
	
		#region String Properties
		
		/// <summary>
		/// Created on first access and then kept. Its backing field is NonSerialized, so after
		/// deserialization it starts as null and is rebuilt here.
		/// </summary>
		[BrowsableAttribute( false )]
		public esFormCompletedAnswer.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esFormCompletedAnswer.esStrings(this);
				}
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Every member reads and writes through the entity's typed properties, so truncation,
			/// date clamping and change notification still apply.
			/// </summary>
			public esStrings(esFormCompletedAnswer entity)
			{
				this.entity = entity;
			}
			
					
			public System.String IdFormCompletedAnswer
			{
				get
				{
					System.Int64? data = entity.IdFormCompletedAnswer;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Null or empty text is ignored because this column is not nullable.
					// Non-numeric text throws FormatException from Convert.ToInt64, and
					// out-of-range text throws OverflowException.
					if(value != null && value.Length > 0)
						entity.IdFormCompletedAnswer = Convert.ToInt64(value);
				}
			}
					
			public System.String IdFormCompleted
			{
				get
				{
					System.Int64? data = entity.IdFormCompleted;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Empty or null clears the column to null. Other text is parsed; for example,
					// "17" becomes 17.
					if(value == null || value.Length == 0) entity.IdFormCompleted = null;
					else
					{
										entity.IdFormCompleted = Convert.ToInt64(value);
					}
				}
			}
					
			public System.String IdFormQuestion
			{
				get
				{
					System.Int64? data = entity.IdFormQuestion;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.IdFormQuestion = null;
					else
					{
										entity.IdFormQuestion = Convert.ToInt64(value);
					}
				}
			}
					
			public System.String FormQuestionTitle
			{
				get
				{
					System.String data = entity.FormQuestionTitle;
					// The entity getter already turns null into "", so this returns "" for a null
					// column.
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				set
				{
					// An empty string is stored as null, while the entity getter shows "" for
					// either case.
					if(value == null || value.Length == 0) entity.FormQuestionTitle = null;
					else
					{
										entity.FormQuestionTitle = Convert.ToString(value);
					}
				}
			}
					
			public System.String FormQuestionSort
			{
				get
				{
					System.Int32? data = entity.FormQuestionSort;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Ignores empty or null text for the same reason as IdFormCompletedAnswer.
					// Non-numeric text throws FormatException.
					if(value != null && value.Length > 0)
						entity.FormQuestionSort = Convert.ToInt32(value);
				}
			}
					
			public System.String FormQuestionAnswer
			{
				get
				{
					System.String data = entity.FormQuestionAnswer;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				set
				{
					// Storing null here makes FormQuestionAnswerIsNull report true.
					if(value == null || value.Length == 0) entity.FormQuestionAnswer = null;
					else
					{
										entity.FormQuestionAnswer = Convert.ToString(value);
					}
				}
			}
					
			public System.String FormQuestionType
			{
				get
				{
					System.Int32? data = entity.FormQuestionType;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Convert.ToInt32 throws FormatException for non-numeric text and
					// OverflowException beyond the Int32 range.
					if(value == null || value.Length == 0) entity.FormQuestionType = null;
					else
					{
										entity.FormQuestionType = Convert.ToInt32(value);
					}
				}
			}
					
			public System.String FormQuestionAnswerTime
			{
				get
				{
					System.DateTime? data = entity.FormQuestionAnswerTime;
					// DateTime.ToString formats with the current culture.
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.FormQuestionAnswerTime = null;
					else
					{
										// Convert.ToDateTime parses with the current culture, so
										// text from the getter parses back reliably only under the
										// same culture. The parsed value is then clamped by the
										// entity setter.
										entity.FormQuestionAnswerTime = Convert.ToDateTime(value);
					}
				}
			}
					
			public System.String FormQuestionSkipUnderNormalSituation
			{
				get
				{
					System.Boolean? data = entity.FormQuestionSkipUnderNormalSituation;
					// Boolean.ToString yields "True" or "False", which Convert.ToBoolean parses
					// back.
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.FormQuestionSkipUnderNormalSituation = null;
					else
					{
										// Convert.ToBoolean accepts "true" or "false" in any
										// letter case. Other text, such as "1" or "yes", throws
										// FormatException.
										entity.FormQuestionSkipUnderNormalSituation = Convert.ToBoolean(value);
					}
				}
			}
					
			public System.String FormQuestionSystemFlagged
			{
				get
				{
					System.Boolean? data = entity.FormQuestionSystemFlagged;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.FormQuestionSystemFlagged = null;
					else
					{
										// Follows the same parsing rules as
										// FormQuestionSkipUnderNormalSituation.
										entity.FormQuestionSystemFlagged = Convert.ToBoolean(value);
					}
				}
			}
					
			public System.String FormQuestionPossibleAnswer
			{
				get
				{
					System.String data = entity.FormQuestionPossibleAnswer;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				set
				{
					// An empty string is stored as null, so FormQuestionPossibleAnswerIsNull then
					// reports true.
					if(value == null || value.Length == 0) entity.FormQuestionPossibleAnswer = null;
					else
					{
										entity.FormQuestionPossibleAnswer = Convert.ToString(value);
					}
				}
			}
					
			public System.String FormQuestionAnswerLinkField
			{
				get
				{
					System.Int32? data = entity.FormQuestionAnswerLinkField;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					// Convert.ToInt32 throws FormatException for non-numeric text.
					if(value == null || value.Length == 0) entity.FormQuestionAnswerLinkField = null;
					else
					{
										entity.FormQuestionAnswerLinkField = Convert.ToInt32(value);
					}
				}
			}
			

			/// <summary>
			/// The entity that this view reads and writes, set once in the constructor.
			/// </summary>
			private esFormCompletedAnswer entity;
		}
		
		/// <summary>
		/// Not serialized with the entity; the str getter recreates the view when it is needed.
		/// </summary>
		[NonSerialized]
		private esFormCompletedAnswer.esStrings esstrings;
		#endregion
		
		/// <summary>
		/// Cached related FormCompleted. The IdFormCompleted setter resets it to null whenever the
		/// key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected FormCompleted _UpToFormCompletedByIdFormCompleted;

		
		#region Query Logic
		/// <summary>
		/// Query results are routed to this entity's OnQueryLoaded. The entity's connection is
		/// assigned only when the query has none, so a query that already has one keeps it.
		/// </summary>
		protected void InitQuery(FormCompletedAnswerQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// The query most recently passed to Load or created by Query. Both members share it.
		/// </summary>
		private FormCompletedAnswerQuery query;
		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Provides direct access to the query object that is used for the parent entity.
		/// </summary>
		public FormCompletedAnswerQuery Query
		{
			get
			{
				// Created lazily. The entity's connection name is copied before InitQuery, so the
				// connection check in InitQuery finds it.
				if (this.query == null)
				{
					this.query = new FormCompletedAnswerQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Loads the entity using a <c>FormCompletedAnswerQuery</c> instance.
		/// </summary>
		/// <returns>Returns true is this entity is loaded with data.</returns>
		/// <param name="query">A FormCompletedAnswerQuery instance</param>
		public bool Load(FormCompletedAnswerQuery query)
		{			
			// UTC timestamps keep the measured span free of local clock changes such as
			// daylight-saving shifts.
			System.DateTime startTime = System.DateTime.UtcNow;			

			// The given query replaces the cached one, filters included, so later reads of Query
			// return it.
			this.query = query;
			this.InitQuery(this.query);
			// Query returns this.query at this point, so no new query is created.
			bool success = this.Query.Load();

			System.DateTime stopTime = System.DateTime.UtcNow;			
			// Logged as one Load, together with the last query text. The timing covers only the
			// Load call.
			FormCompletedAnswer.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}
		#endregion
		
		
		#region GetColumnMaxCharLen
		
		/// <summary>
		/// Returns a <c>Int32</c> of the maximum length of a column.
		/// </summary>
		/// <returns>Returns an <c>Int32</c> of the maximum length of a column.</returns>
		/// <param name="columnName">Name of the column you want to retrieve the maximum length for</param>
		public int GetColumnLength(string columnName)
		{
			// Returns 0 for a name missing from the metadata; for example, an unknown name gives
			// 0. The string setters treat 0 as no length limit.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			return col == null ? 0 : col.CharacterMaxLength;
		}
		#endregion
		
		protected override IMetadata Meta
		{
			get
			{
				// This metadata is used for the lookups in SetProperty, the string setters and
				// GetColumnLength.
				return FormCompletedAnswerMetadata.Meta();
			}
		}		
		
	}
}
