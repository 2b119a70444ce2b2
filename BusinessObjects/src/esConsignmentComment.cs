/*
 * Holds one row of the ConsignmentComment table as an EntitySpaces entity. Each column is a typed
 * property that reads and writes through the base class's GetSystem and SetSystem accessors. The
 * nested esStrings wrapper, reached through str, turns the same columns into text and back, and
 * SetProperty sends each name and value either to that wrapper or to the typed properties.
 * LoadByPrimaryKey runs either a dynamic query through the timed Load or a stored procedure on the
 * entity's connection. The connection name is derived from the database group in
 * forceDatabaseGroup, so ForceDataBaseGroup must run before a load for another group to take
 * effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	#region esConsignmentComment

	/// <summary>
	/// Abstract base for the ConsignmentComment entity. It is marked Serializable, but its cached
	/// esStrings wrapper is excluded from serialization and rebuilt on demand.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentComment : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to each primary-key query. It stays 0 until
		/// ForceDataBaseGroup changes it, and the constructor sees that 0 because field
		/// initializers run before the constructor body.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Cached query shared by the Query property, Load and InitQuery. Load replaces it with the
		/// caller's query, so after a load it refers to the last query used.
		/// </summary>
		private ConsignmentCommentQuery query;
		/// <summary>
		/// Excluded from serialization, so after deserialization it is null and the str getter
		/// creates a new wrapper on first access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public esConsignmentComment()
		{
			// The group is still 0 here, so a new entity starts on the connection name for group
			// 0. The last two arguments give the table and the calling step.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ConsignmentComment", "Constructor");
		}

		/// <summary>
		/// Stores the group and recomputes the connection name at once, so it must be called before
		/// LoadByPrimaryKey or Query for them to use the new connection. A query already cached in
		/// this.query keeps the name it copied when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ConsignmentComment", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Returns the base column value after passing it and the column name through
		/// GlobalMetadata.GetColumnCheck. The method is declared without override, so it hides the
		/// base GetColumn, and a call through a base-typed reference does not reach this check.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck((object)base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses the load path from the access type configured on the entity's connection.
		/// DynamicSQL builds a query, and any other value calls the stored procedure; the result is
		/// whatever the chosen load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idConsignmentComment)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idConsignmentComment);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idConsignmentComment);
			}
		}

		/// <summary>
		/// Makes the same choice, but from the caller's access type instead of the connection's, so
		/// one call can force dynamic SQL or the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idConsignmentComment)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idConsignmentComment);
			}
			else
			{
				return this.LoadByPrimaryKeyStoredProcedure(idConsignmentComment);
			}
		}

		#endregion

		#region LoadByPrimaryKeyDynamic

		/// <summary>
		/// Builds a fresh query rather than reusing this.query, so conditions left on the cached
		/// query do not carry into the key lookup.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignmentComment)
		{
			ConsignmentCommentQuery query = new ConsignmentCommentQuery();
			// The group is applied before ReadWriteDb and before the name is copied back, because
			// the copy below takes whatever connection name the query ends up with.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name onto the entity, so the entity's connection
			// matches the one this lookup runs on.
			this.es.Connection.Name = query.es2.Connection.Name;

			// Filters on the key column only. Load then replaces the cached query with this one.
			query.Where(query.IdConsignmentComment == idConsignmentComment);
			return this.Load(query);
		}

		#endregion

		#region LoadByPrimaryKeyStoredProcedure

		/// <summary>
		/// Passes the key as a single parameter named IdConsignmentComment to the procedure named
		/// by es.spLoadByPrimaryKey, on the entity's current connection. Unlike the dynamic path,
		/// it neither reapplies the database group nor goes through the timed Load.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignmentComment)
		{
			esParameters parms = new esParameters();
			parms.Add("IdConsignmentComment", idConsignmentComment);


			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		/// <summary>
		/// Sets all properties named in the dictionary.
		/// </summary>
		/// <param name="values">Dictionary with named values</param>
		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string, so a non-string key throws InvalidCastException. Entries
			// go through SetProperty in the dictionary's enumeration order, and an unknown name
			// stops the loop with SetProperty's exception, leaving the earlier entries already
			// set.
			foreach (string propName in values.Keys)
				this.SetProperty(propName, values[propName]);
		}

		/// <summary>
		/// Sets the specified property from a string or from a value of the proper type
		/// if the metadata exists for that property. If no metadata is available
		/// it sets the column of the base object, throwing an error if the column
		/// is not found.
		/// </summary>
		/// <param name="name">Name of the property</param>
		/// <param name="value">Value to cast and assign to the property</param>
		public override void SetProperty(string name, object value)
		{
			// Looks the name up by property name. Only when no metadata matches does the
			// raw-column path at the end run.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null and string values both go through the str wrapper, which parses text into
				// the column type. For example, "3" for ConsignmentCommentStatus becomes 3 through
				// Convert.ToInt32. Null or "" clears a nullable column such as IdClient but leaves
				// non-nullable ones such as ConsignmentCommentStatus unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdConsignmentComment": this.str.IdConsignmentComment = (string)value; break;
						case "IdConsignment": this.str.IdConsignment = (string)value; break;
						case "ConsignmentCommentDate": this.str.ConsignmentCommentDate = (string)value; break;
						case "ConsignmentCommentIdUser": this.str.ConsignmentCommentIdUser = (string)value; break;
						case "ConsignmentCommentStatus": this.str.ConsignmentCommentStatus = (string)value; break;
						case "ConsignmentCommentType": this.str.ConsignmentCommentType = (string)value; break;
						case "ConsignmentComment": this.str.ConsignmentComment = (string)value; break;
						case "ConsignmentCommentTag": this.str.ConsignmentCommentTag = (string)value; break;
						case "ConsignmentCommentIsPrivate": this.str.ConsignmentCommentIsPrivate = (string)value; break;
						case "ConsignmentCommentDateIdTimeZone": this.str.ConsignmentCommentDateIdTimeZone = (string)value; break;
						case "ConsignmentCommentIdImportRule": this.str.ConsignmentCommentIdImportRule = (string)value; break;
						case "ConsignmentCommentApiImportTag": this.str.ConsignmentCommentApiImportTag = (string)value; break;
						case "ConsignmentCommentIsPrivateAgent": this.str.ConsignmentCommentIsPrivateAgent = (string)value; break;
						case "ConsignmentCommentReplicate": this.str.ConsignmentCommentReplicate = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ConsignmentCommentFlagAfterExportCheck": this.str.ConsignmentCommentFlagAfterExportCheck = (string)value; break;
					}
				}
				else
				{
					// Only non-null, non-string values reach this switch. A value whose runtime
					// type differs from the column type, such as an Int32 for an Int64 column, is
					// not assigned, yet OnPropertyChanged is still raised. When the value is
					// assigned, the property setter may raise the same notification again. The
					// three string columns have no case here, so a non-string value for them is
					// ignored.
					switch (name)
					{
						case "IdConsignmentComment":
							if (value == null || value is System.Int64)
								this.IdConsignmentComment = (System.Int64)value;
							OnPropertyChanged("IdConsignmentComment");
							break;
						case "IdConsignment":
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;
						case "ConsignmentCommentDate":
							if (value == null || value is System.DateTime)
								this.ConsignmentCommentDate = (System.DateTime)value;
							OnPropertyChanged("ConsignmentCommentDate");
							break;
						case "ConsignmentCommentIdUser":
							if (value == null || value is System.Int64)
								this.ConsignmentCommentIdUser = (System.Int64?)value;
							OnPropertyChanged("ConsignmentCommentIdUser");
							break;
						case "ConsignmentCommentStatus":
							if (value == null || value is System.Int32)
								this.ConsignmentCommentStatus = (System.Int32)value;
							OnPropertyChanged("ConsignmentCommentStatus");
							break;
						case "ConsignmentCommentType":
							if (value == null || value is System.Int32)
								this.ConsignmentCommentType = (System.Int32)value;
							OnPropertyChanged("ConsignmentCommentType");
							break;
						case "ConsignmentCommentIsPrivate":
							if (value == null || value is System.Boolean)
								this.ConsignmentCommentIsPrivate = (System.Boolean)value;
							OnPropertyChanged("ConsignmentCommentIsPrivate");
							break;
						case "ConsignmentCommentDateIdTimeZone":
							if (value == null || value is System.Int64)
								this.ConsignmentCommentDateIdTimeZone = (System.Int64?)value;
							OnPropertyChanged("ConsignmentCommentDateIdTimeZone");
							break;
						case "ConsignmentCommentIdImportRule":
							if (value == null || value is System.Int64)
								this.ConsignmentCommentIdImportRule = (System.Int64?)value;
							OnPropertyChanged("ConsignmentCommentIdImportRule");
							break;
						case "ConsignmentCommentIsPrivateAgent":
							if (value == null || value is System.Boolean)
								this.ConsignmentCommentIsPrivateAgent = (System.Boolean?)value;
							OnPropertyChanged("ConsignmentCommentIsPrivateAgent");
							break;
						case "ConsignmentCommentReplicate":
							if (value == null || value is System.Boolean)
								this.ConsignmentCommentReplicate = (System.Boolean?)value;
							OnPropertyChanged("ConsignmentCommentReplicate");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "ConsignmentCommentFlagAfterExportCheck":
							if (value == null || value is System.Boolean)
								this.ConsignmentCommentFlagAfterExportCheck = (System.Boolean?)value;
							OnPropertyChanged("ConsignmentCommentFlagAfterExportCheck");
							break;
					}
				}
			}
			else
			{
				// With no property metadata, the name is tried as a raw column and the value is
				// passed to SetColumn as it is. A name that is neither a property nor a column
				// raises a plain Exception that includes the name.
				if (this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.IdConsignmentComment
		/// </summary>
		virtual public System.Int64 IdConsignmentComment
		{
			get
			{
				// Reads the key through .Value, so reading it while the column holds null throws
				// InvalidOperationException.
				return base.GetSystemInt64("IdConsignmentComment").Value;
			}

			set
			{
				// Each setter in this class raises OnPropertyChanged only when its base Set call
				// returns true.
				if (base.SetSystemInt64("IdConsignmentComment", value))
				{
					OnPropertyChanged("IdConsignmentComment");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64("IdConsignment");
			}

			set
			{
				if (base.SetSystemInt64("IdConsignment", value))
				{
					OnPropertyChanged("IdConsignment");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.ConsignmentCommentDate
		/// </summary>
		virtual public System.DateTime ConsignmentCommentDate
		{
			get
			{
				// Reads through .Value, so a null column throws. The stored lower bound is mapped
				// back to DateTime.MinValue, which reverses the clamp in the setter.
				System.DateTime data = base.GetSystemDateTime("ConsignmentCommentDate").Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					return System.DateTime.MinValue;
				return data;
			}

			set
			{
				System.DateTime? val = value;
				// Values earlier than SqlDateTime.MinValue cannot be stored in a SQL datetime
				// column, so they are raised to it. For example, setting DateTime.MinValue stores
				// SqlDateTime.MinValue, and the getter then returns DateTime.MinValue again.
				if (val < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					val = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime("ConsignmentCommentDate", val))
				{
					OnPropertyChanged("ConsignmentCommentDate");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.ConsignmentCommentIdUser
		/// </summary>
		virtual public System.Int64? ConsignmentCommentIdUser
		{
			get
			{
				return base.GetSystemInt64("ConsignmentCommentIdUser");
			}

			set
			{
				if (base.SetSystemInt64("ConsignmentCommentIdUser", value))
				{
					OnPropertyChanged("ConsignmentCommentIdUser");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.ConsignmentCommentStatus
		/// </summary>
		virtual public System.Int32 ConsignmentCommentStatus
		{
			get
			{
				// Non-nullable like the key, so reading a null column throws
				// InvalidOperationException.
				return base.GetSystemInt32("ConsignmentCommentStatus").Value;
			}

			set
			{
				if (base.SetSystemInt32("ConsignmentCommentStatus", value))
				{
					OnPropertyChanged("ConsignmentCommentStatus");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.ConsignmentCommentType
		/// </summary>
		virtual public System.Int32 ConsignmentCommentType
		{
			get
			{
				return base.GetSystemInt32("ConsignmentCommentType").Value;
			}

			set
			{
				if (base.SetSystemInt32("ConsignmentCommentType", value))
				{
					OnPropertyChanged("ConsignmentCommentType");
				}
			}
		}

		/// <summary>
		/// Unlike the property, which turns null into an empty string, this returns the caller's
		/// default for null. A stored empty string is returned as it is.
		/// </summary>
		virtual public System.String ConsignmentCommentOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("ConsignmentComment") == null)
				return (defaultValue);
			return this.ConsignmentComment;
		}


		// This property is a convienence to check to see if the value has been set.
		virtual public bool ConsignmentCommentIsNull
		{
			get
			{
				// Checks the raw stored value, because the ConsignmentComment property itself
				// never returns null.
				return base.GetSystemString("ConsignmentComment") == null;
			}
		}

		/// <summary>
		/// If the value has been set, returns it, if not it
		/// returns String.Empty
		/// This String Value is meant to be used on the UI.
		/// </summary>
		virtual public System.String ConsignmentComment
		{
			get
			{
				// Null is shown as String.Empty, so callers cannot tell null from a stored empty
				// value here; ConsignmentCommentIsNull tells them apart.
				if (base.GetSystemString("ConsignmentComment") == null)
					return String.Empty;
				return base.GetSystemString("ConsignmentComment");
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentComment");
				// Text longer than the column's CharacterMaxLength is cut to that length before it
				// is stored. A length of 0 or missing metadata means no limit is applied. For
				// example, with a maximum of 50, a 60-character comment keeps its first 50
				// characters. Null passes through and clears the column.
				if (colmeta != null && colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)colmeta.CharacterMaxLength);

				if (base.SetSystemString("ConsignmentComment", value))
				{
					OnPropertyChanged("ConsignmentComment");
				}
			}
		}

		virtual public System.String ConsignmentCommentTagOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("ConsignmentCommentTag") == null)
				return (defaultValue);
			return this.ConsignmentCommentTag;
		}


		// This property is a convienence to check to see if the value has been set.
		virtual public bool ConsignmentCommentTagIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentCommentTag") == null;
			}
		}

		/// <summary>
		/// If the value has been set, returns it, if not it
		/// returns String.Empty
		/// This String Value is meant to be used on the UI.
		/// </summary>
		virtual public System.String ConsignmentCommentTag
		{
			get
			{
				if (base.GetSystemString("ConsignmentCommentTag") == null)
					return String.Empty;
				return base.GetSystemString("ConsignmentCommentTag");
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentCommentTag");
				// Uses the same truncation rule as ConsignmentComment, but with this column's own
				// maximum length.
				if (colmeta != null && colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)colmeta.CharacterMaxLength);

				if (base.SetSystemString("ConsignmentCommentTag", value))
				{
					OnPropertyChanged("ConsignmentCommentTag");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.ConsignmentCommentIsPrivate
		/// </summary>
		virtual public System.Boolean ConsignmentCommentIsPrivate
		{
			get
			{
				// Non-nullable, so reading a null column throws InvalidOperationException.
				return base.GetSystemBoolean("ConsignmentCommentIsPrivate").Value;
			}

			set
			{
				if (base.SetSystemBoolean("ConsignmentCommentIsPrivate", value))
				{
					OnPropertyChanged("ConsignmentCommentIsPrivate");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.ConsignmentCommentDateIdTimeZone
		/// </summary>
		virtual public System.Int64? ConsignmentCommentDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64("ConsignmentCommentDateIdTimeZone");
			}

			set
			{
				if (base.SetSystemInt64("ConsignmentCommentDateIdTimeZone", value))
				{
					OnPropertyChanged("ConsignmentCommentDateIdTimeZone");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.ConsignmentCommentIdImportRule
		/// </summary>
		virtual public System.Int64? ConsignmentCommentIdImportRule
		{
			get
			{
				return base.GetSystemInt64("ConsignmentCommentIdImportRule");
			}

			set
			{
				if (base.SetSystemInt64("ConsignmentCommentIdImportRule", value))
				{
					OnPropertyChanged("ConsignmentCommentIdImportRule");
				}
			}
		}

		virtual public System.String ConsignmentCommentApiImportTagOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("ConsignmentCommentApiImportTag") == null)
				return (defaultValue);
			return this.ConsignmentCommentApiImportTag;
		}


		// This property is a convienence to check to see if the value has been set.
		virtual public bool ConsignmentCommentApiImportTagIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentCommentApiImportTag") == null;
			}
		}

		/// <summary>
		/// If the value has been set, returns it, if not it
		/// returns String.Empty
		/// This String Value is meant to be used on the UI.
		/// </summary>
		virtual public System.String ConsignmentCommentApiImportTag
		{
			get
			{
				if (base.GetSystemString("ConsignmentCommentApiImportTag") == null)
					return String.Empty;
				return base.GetSystemString("ConsignmentCommentApiImportTag");
			}

			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentCommentApiImportTag");
				// Truncates to this column's own CharacterMaxLength before storing, the same way
				// as the other string columns.
				if (colmeta != null && colmeta.CharacterMaxLength > 0 && value != null && value.Length > colmeta.CharacterMaxLength && colmeta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)colmeta.CharacterMaxLength);

				if (base.SetSystemString("ConsignmentCommentApiImportTag", value))
				{
					OnPropertyChanged("ConsignmentCommentApiImportTag");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.ConsignmentCommentIsPrivateAgent
		/// </summary>
		virtual public System.Boolean? ConsignmentCommentIsPrivateAgent
		{
			get
			{
				// Nullable, so an unset column reads as null instead of throwing.
				return base.GetSystemBoolean("ConsignmentCommentIsPrivateAgent");
			}

			set
			{
				if (base.SetSystemBoolean("ConsignmentCommentIsPrivateAgent", value))
				{
					OnPropertyChanged("ConsignmentCommentIsPrivateAgent");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.ConsignmentCommentReplicate
		/// </summary>
		virtual public System.Boolean? ConsignmentCommentReplicate
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentCommentReplicate");
			}

			set
			{
				if (base.SetSystemBoolean("ConsignmentCommentReplicate", value))
				{
					OnPropertyChanged("ConsignmentCommentReplicate");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}

			set
			{
				if (base.SetSystemInt64("IdClient", value))
				{
					OnPropertyChanged("IdClient");
				}
			}
		}

		/// <summary>
		/// Maps to ConsignmentComment.ConsignmentCommentFlagAfterExportCheck
		/// </summary>
		virtual public System.Boolean? ConsignmentCommentFlagAfterExportCheck
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentCommentFlagAfterExportCheck");
			}

			set
			{
				if (base.SetSystemBoolean("ConsignmentCommentFlagAfterExportCheck", value))
				{
					OnPropertyChanged("ConsignmentCommentFlagAfterExportCheck");
				}
			}
		}

		#region String Properties

		/// <summary>
		/// Hidden from property grids. The wrapper is created on first use and then reused, so all
		/// text access for this entity goes through one instance bound to it.
		/// </summary>
		[BrowsableAttribute(false)]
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
		/// Reads and writes the entity's columns as text. Getters format the typed value with
		/// Convert.ToString, and setters parse with Convert, so dates follow the current culture
		/// and text that does not parse throws FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esConsignmentComment entity)
			{
				this.entity = entity;
			}


			public System.String IdConsignmentComment
			{
				get
				{
					// Always yields the converted key: the non-nullable property value is widened
					// to Int64? and so holds a value, and a null column has already thrown in the
					// property getter.
					System.Int64? data = entity.IdConsignmentComment;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Null or empty text leaves the key as it is, because the column cannot be
					// null. Other text is parsed with Convert.ToInt64, so "42" stores 42.
					if (value != null && value.Length > 0)
						entity.IdConsignmentComment = Convert.ToInt64(value);
				}
			}

			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// For nullable columns, empty text and null both store null, so the empty
					// string the getter returns round-trips back to null.
					if (value == null || value.Length == 0)
						entity.IdConsignment = null;
					else
						entity.IdConsignment = Convert.ToInt64(value);
				}
			}

			public System.String ConsignmentCommentDate
			{
				get
				{
					System.DateTime? data = entity.ConsignmentCommentDate;
					// Formatted with the current culture. Convert.ToDateTime in the setter parses
					// with the current culture too, so text written under one culture may not
					// parse under another.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text is ignored rather than cleared, because the column is
					// non-nullable.
					if (value != null && value.Length > 0)
						entity.ConsignmentCommentDate = Convert.ToDateTime(value);
				}
			}

			public System.String ConsignmentCommentIdUser
			{
				get
				{
					System.Int64? data = entity.ConsignmentCommentIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentCommentIdUser = null;
					else
						entity.ConsignmentCommentIdUser = Convert.ToInt64(value);
				}
			}

			public System.String ConsignmentCommentStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentCommentStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value != null && value.Length > 0)
						entity.ConsignmentCommentStatus = Convert.ToInt32(value);
				}
			}

			public System.String ConsignmentCommentType
			{
				get
				{
					System.Int32? data = entity.ConsignmentCommentType;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value != null && value.Length > 0)
						entity.ConsignmentCommentType = Convert.ToInt32(value);
				}
			}

			public System.String ConsignmentComment
			{
				get
				{
					System.String data = entity.ConsignmentComment;
					// Never null, because the entity property already returns String.Empty for
					// null.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text is stored as null, so this wrapper never writes an empty string.
					// The entity setter then applies the length truncation.
					if (value == null || value.Length == 0)
						entity.ConsignmentComment = null;
					else
						entity.ConsignmentComment = Convert.ToString(value);
				}
			}

			public System.String ConsignmentCommentTag
			{
				get
				{
					System.String data = entity.ConsignmentCommentTag;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentCommentTag = null;
					else
						entity.ConsignmentCommentTag = Convert.ToString(value);
				}
			}

			public System.String ConsignmentCommentIsPrivate
			{
				get
				{
					System.Boolean? data = entity.ConsignmentCommentIsPrivate;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case with
					// surrounding spaces ignored, while text such as "1" throws FormatException.
					// Empty text leaves this non-nullable flag unchanged.
					if (value != null && value.Length > 0)
						entity.ConsignmentCommentIsPrivate = Convert.ToBoolean(value);
				}
			}

			public System.String ConsignmentCommentDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.ConsignmentCommentDateIdTimeZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentCommentDateIdTimeZone = null;
					else
						entity.ConsignmentCommentDateIdTimeZone = Convert.ToInt64(value);
				}
			}

			public System.String ConsignmentCommentIdImportRule
			{
				get
				{
					System.Int64? data = entity.ConsignmentCommentIdImportRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentCommentIdImportRule = null;
					else
						entity.ConsignmentCommentIdImportRule = Convert.ToInt64(value);
				}
			}

			public System.String ConsignmentCommentApiImportTag
			{
				get
				{
					System.String data = entity.ConsignmentCommentApiImportTag;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentCommentApiImportTag = null;
					else
						entity.ConsignmentCommentApiImportTag = Convert.ToString(value);
				}
			}

			public System.String ConsignmentCommentIsPrivateAgent
			{
				get
				{
					System.Boolean? data = entity.ConsignmentCommentIsPrivateAgent;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text clears the flag to null; otherwise the same Convert.ToBoolean
					// rule applies.
					if (value == null || value.Length == 0)
						entity.ConsignmentCommentIsPrivateAgent = null;
					else
						entity.ConsignmentCommentIsPrivateAgent = Convert.ToBoolean(value);
				}
			}

			public System.String ConsignmentCommentReplicate
			{
				get
				{
					System.Boolean? data = entity.ConsignmentCommentReplicate;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentCommentReplicate = null;
					else
						entity.ConsignmentCommentReplicate = Convert.ToBoolean(value);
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
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

			public System.String ConsignmentCommentFlagAfterExportCheck
			{
				get
				{
					System.Boolean? data = entity.ConsignmentCommentFlagAfterExportCheck;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Follows the same rule as the other nullable flags: empty text stores null,
					// and anything else must parse as True or False.
					if (value == null || value.Length == 0)
						entity.ConsignmentCommentFlagAfterExportCheck = null;
					else
						entity.ConsignmentCommentFlagAfterExportCheck = Convert.ToBoolean(value);
				}
			}


			/// <summary>
			/// Entity this wrapper reads and writes, set once by the constructor.
			/// </summary>
			private esConsignmentComment entity;
		}
		#endregion

		/// <summary>
		/// Creates the cached query on first access, copies the entity's current connection name
		/// into it and wires it up through InitQuery. Later changes to the entity's connection do
		/// not reach a query that is already cached.
		/// </summary>
		public ConsignmentCommentQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ConsignmentCommentQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		#region Object Load Overloads
		public bool Load(ConsignmentCommentQuery query)
		{
			DateTime startTime, stopTime;
			startTime = DateTime.UtcNow;
			// this.query must be assigned before InitQuery, which checks the field rather than its
			// argument. Query then returns this same instance instead of creating a new one.
			this.query = query;
			this.InitQuery(this.query);
			bool ret = Query.Load();
			stopTime = DateTime.UtcNow;
			// Times the load with UtcNow on both sides and logs it as one Load together with
			// Query.es.LastQuery. The elapsed time covers only Query.Load, not the setup before
			// it.
			BusinessObjects.ConsignmentComment.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return ret;
		}


		protected void InitQuery(ConsignmentCommentQuery query)
		{
			// Routes loaded data back to this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// Checks this.query, not the argument, so callers must store the query in the field
			// first, and both callers here do. A query without a connection borrows the entity's
			// connection.
			if (!this.query.es2.HasConnection)
			{
				this.query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		#endregion


		#region GetColumnLength
		public int GetColumnLength(string columnName)
		{
			// Returns the metadata's maximum character length cast to int, or 0 for names without
			// metadata. For non-text columns it returns whatever length the metadata holds.
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;
			return 0;
		}
		#endregion

		override protected IMetadata Meta
		{
			get
			{
				// Metadata used by SetProperty, the truncation in the string setters and
				// GetColumnLength. It is fetched from ConsignmentCommentMetadata.Meta() on each
				// access.
				return ConsignmentCommentMetadata.Meta();
			}
		}
	}
	#endregion
}
