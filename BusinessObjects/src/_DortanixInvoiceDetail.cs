/*
 * Defines the abstract entity, collection and query base types for the DortanixInvoiceDetail table
 * on EntitySpaces. The entity exposes typed column properties with change notifications and a
 * string view (esStrings), and SetProperty routes values to them by name. Each type sets its
 * connection name through SessionData.Instance.GetSqlConnName: the entity and collection use SQL1,
 * and a new query uses SQL1RO, with a database group value that ForceDataBaseGroup can change.
 * Loads go through a query object that InitQuery wires to its owner's OnQueryLoaded and
 * connection. Each load is then timed and logged through
 * DortanixInvoiceDetail.LogDatabasePerformance.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using DataAccess;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion

namespace BusinessObjects
{
	#region esDortanixInvoiceDetail

	/// <summary>
	/// Encapsulates the 'DortanixInvoiceDetail' table
	/// </summary>

	[Serializable]
	abstract public class esDortanixInvoiceDetail : esEntity
	{
		/// <summary>
		/// Group value passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup is called, and
		/// LoadByPrimaryKeyDynamic copies it onto the query it builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		[CLSCompliant(false)]
		protected internal DortanixInvoice _UpToDortanixInvoiceByIdDortanixInvoice;
		/// <summary>
		/// Not serialized; the str getter recreates the wrapper on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is always 0 here and the
		/// default group's SQL1 name is chosen.
		/// </summary>
		public esDortanixInvoiceDetail()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetail", "Constructor");
		}

		/// <summary>
		/// Call this before loading: LoadByPrimaryKeyDynamic reads forceDatabaseGroup, so a later
		/// call does not affect a load already done.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetail", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The base value and the column name both go to GlobalMetadata.GetColumnCheck, and its
			// result is returned unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// The path is picked from the current connection's SqlAccessType. Both paths return the
		/// result of a Load call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idDortanixInvoiceDetail)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDortanixInvoiceDetail);
			else
				return LoadByPrimaryKeyStoredProcedure(idDortanixInvoiceDetail);
		}

		/// <summary>
		/// Same as the overload above, except that the caller's access type replaces the
		/// connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idDortanixInvoiceDetail)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDortanixInvoiceDetail);
			else
				return LoadByPrimaryKeyStoredProcedure(idDortanixInvoiceDetail);
		}

		/// <summary>
		/// Builds a query bound to this entity's group and moves it to the read-write name instead
		/// of the read-only one its constructor chose. It filters on the key and loads through
		/// Load(query).
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idDortanixInvoiceDetail)
		{
			DortanixInvoiceDetailQuery query = new DortanixInvoiceDetailQuery();
			// ForceDataBaseGroup and ReadWriteDb both overwrite the query's connection name, so
			// the last of the two calls decides it.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's name back so the entity and its query share one connection name.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdDortanixInvoiceDetail == idDortanixInvoiceDetail);

			return Load(query);
		}

		/// <summary>
		/// Calls the procedure named by es.spLoadByPrimaryKey with a single IdDortanixInvoiceDetail
		/// parameter. Unlike the dynamic path, it leaves the connection name and group as they are.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDortanixInvoiceDetail)
		{
			esParameters parms = new esParameters();
			parms.Add("IdDortanixInvoiceDetail", idDortanixInvoiceDetail);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Keys are applied in dictionary order through SetProperty. An unknown key throws there,
		/// and keys already applied stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Mapped names with a null or string value go through the str wrapper, which parses them.
		/// Other values are assigned only when their runtime type name matches the column exactly.
		/// Unmapped names that exist as columns go to SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Example: SetProperty("DortanixInvoiceDetailCount", "12.5") calls
				// str.DortanixInvoiceDetailCount. That runs Convert.ToDecimal("12.5"), which gives
				// 12.5 under a culture that uses '.' as its decimal separator.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdDortanixInvoiceDetail": this.str.IdDortanixInvoiceDetail = (string)value; break;
						case "IdDortanixInvoice": this.str.IdDortanixInvoice = (string)value; break;
						case "DortanixInvoiceDetailDateCount": this.str.DortanixInvoiceDetailDateCount = (string)value; break;
						case "DortanixInvoiceDetailCount": this.str.DortanixInvoiceDetailCount = (string)value; break;
						case "DortanixInvoiceDetailRate": this.str.DortanixInvoiceDetailRate = (string)value; break;
						case "DortanixInvoiceDetailTotal": this.str.DortanixInvoiceDetailTotal = (string)value; break;
						case "DortanixInvoiceDetailStatus": this.str.DortanixInvoiceDetailStatus = (string)value; break;
						case "DortanixInvoiceDetailDescription": this.str.DortanixInvoiceDetailDescription = (string)value; break;
						case "DortaNixInvoiceDetailModule": this.str.DortaNixInvoiceDetailModule = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdDortanixInvoiceDetail":

							// The type check compares full type names. An Int32 value 5 fails it
							// for this Int64 column, so nothing is assigned, but the notification
							// below is still raised.
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdDortanixInvoiceDetail = (System.Int64)value;
							// Raised whether or not the assignment happened. When it did happen
							// and the value changed, the typed setter has already raised the same
							// name once.
							OnPropertyChanged("IdDortanixInvoiceDetail");
							break;
						case "IdDortanixInvoice":

							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdDortanixInvoice = (System.Int64?)value;
							OnPropertyChanged("IdDortanixInvoice");
							break;
						case "DortanixInvoiceDetailDateCount":

							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.DortanixInvoiceDetailDateCount = (System.DateTime)value;
							OnPropertyChanged("DortanixInvoiceDetailDateCount");
							break;
						case "DortanixInvoiceDetailCount":

							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.DortanixInvoiceDetailCount = (System.Decimal)value;
							OnPropertyChanged("DortanixInvoiceDetailCount");
							break;
						case "DortanixInvoiceDetailRate":

							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.DortanixInvoiceDetailRate = (System.Decimal)value;
							OnPropertyChanged("DortanixInvoiceDetailRate");
							break;
						case "DortanixInvoiceDetailTotal":

							if (value == null || value.GetType().ToString() == "System.Decimal")
								this.DortanixInvoiceDetailTotal = (System.Decimal)value;
							OnPropertyChanged("DortanixInvoiceDetailTotal");
							break;
						case "DortanixInvoiceDetailStatus":

							if (value == null || value.GetType().ToString() == "System.Int32")
								this.DortanixInvoiceDetailStatus = (System.Int32)value;
							OnPropertyChanged("DortanixInvoiceDetailStatus");
							break;
						case "DortaNixInvoiceDetailModule":

							if (value == null || value.GetType().ToString() == "System.Int32")
								this.DortaNixInvoiceDetailModule = (System.Int32?)value;
							OnPropertyChanged("DortaNixInvoiceDetailModule");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names with no metadata property but present as a column in the entity's data are
				// stored untyped.
				base.SetColumn(name, value);
			}
			else
			{
				// A plain Exception whose message carries the unknown name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoiceDetail.IdDortanixInvoiceDetail
		/// </summary>
		virtual public System.Int64 IdDortanixInvoiceDetail
		{
			get
			{
				// The base returns a nullable value, and .Value throws InvalidOperationException
				// when the column holds no value.
				return base.GetSystemInt64(DortanixInvoiceDetailMetadata.ColumnNames.IdDortanixInvoiceDetail).Value;
			}

			set
			{
				// Notifies only when the base reports that the stored value changed.
				if (base.SetSystemInt64(DortanixInvoiceDetailMetadata.ColumnNames.IdDortanixInvoiceDetail, value))
					OnPropertyChanged("IdDortanixInvoiceDetail");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoiceDetail.IdDortanixInvoice
		/// </summary>
		virtual public System.Int64? IdDortanixInvoice
		{
			get
			{
				// Nullable key; returns null when the column holds no value.
				return base.GetSystemInt64(DortanixInvoiceDetailMetadata.ColumnNames.IdDortanixInvoice);
			}

			set
			{
				if (base.SetSystemInt64(DortanixInvoiceDetailMetadata.ColumnNames.IdDortanixInvoice, value))
				{
					// Drops the cached related object and announces both the navigation name and
					// the key name, but only when the key really changed.
					this._UpToDortanixInvoiceByIdDortanixInvoice = null;
					OnPropertyChanged("UpToDortanixInvoiceByIdDortanixInvoice");
					OnPropertyChanged("IdDortanixInvoice");
				}
			}
		}

		/// <summary>
		/// Maps to DortanixInvoiceDetail.DortanixInvoiceDetailDateCount
		/// </summary>
		virtual public System.DateTime DortanixInvoiceDetailDateCount
		{
			get
			{
				// SqlDateTime.MinValue (January 1, 1753) is read back as DateTime.MinValue.
				System.DateTime data = base.GetSystemDateTime(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailDateCount).Value;
				return data == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data;
			}

			set
			{
				// Earlier values are raised to SqlDateTime.MinValue. So DateTime.MinValue
				// round-trips to itself, while a year-1500 value is stored as 1753 and reads back
				// as DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailDateCount, value))
					OnPropertyChanged("DortanixInvoiceDetailDateCount");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoiceDetail.DortanixInvoiceDetailCount
		/// </summary>
		virtual public System.Decimal DortanixInvoiceDetailCount
		{
			get
			{
				// Non-nullable view of the column, so .Value throws when the column holds no
				// value.
				return base.GetSystemDecimal(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailCount).Value;
			}

			set
			{
				if (base.SetSystemDecimal(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailCount, value))
					OnPropertyChanged("DortanixInvoiceDetailCount");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoiceDetail.DortanixInvoiceDetailRate
		/// </summary>
		virtual public System.Decimal DortanixInvoiceDetailRate
		{
			get
			{
				// Same rule as the count: .Value throws when the column holds no value.
				return base.GetSystemDecimal(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailRate).Value;
			}

			set
			{
				if (base.SetSystemDecimal(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailRate, value))
					OnPropertyChanged("DortanixInvoiceDetailRate");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoiceDetail.DortanixInvoiceDetailTotal
		/// </summary>
		virtual public System.Decimal DortanixInvoiceDetailTotal
		{
			get
			{
				// Stored as given; the entity does not compute it from the count and rate.
				return base.GetSystemDecimal(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailTotal).Value;
			}

			set
			{
				if (base.SetSystemDecimal(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailTotal, value))
					OnPropertyChanged("DortanixInvoiceDetailTotal");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoiceDetail.DortanixInvoiceDetailStatus
		/// </summary>
		virtual public System.Int32 DortanixInvoiceDetailStatus
		{
			get
			{
				// Non-nullable integer view; .Value throws when the column holds no value.
				return base.GetSystemInt32(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailStatus).Value;
			}

			set
			{
				if (base.SetSystemInt32(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailStatus, value))
					OnPropertyChanged("DortanixInvoiceDetailStatus");
			}
		}

		virtual public System.String DortanixInvoiceDetailDescriptionOrDefaultValue(System.String defaultValue)
		{
			// The default is returned only for a null column. A stored empty string is returned as
			// an empty string.
			return this.DortanixInvoiceDetailDescriptionIsNull ? defaultValue : this.DortanixInvoiceDetailDescription;
		}

		virtual public bool DortanixInvoiceDetailDescriptionIsNull
		{
			get
			{
				// Reads the base value directly, because the description getter hides null behind
				// an empty string.
				return (base.GetSystemString(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailDescription) == null);
			}
		}

		/// <summary>
		/// Maps to DortanixInvoiceDetail.DortanixInvoiceDetailDescription
		/// </summary>
		virtual public System.String DortanixInvoiceDetailDescription
		{
			get
			{
				// A null description is returned as an empty string; use
				// DortanixInvoiceDetailDescriptionIsNull to tell null from empty.
				return base.GetSystemString(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailDescription) == null ? string.Empty : base.GetSystemString(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailDescription);
			}

			set
			{
				// Truncates to the column's CharacterMaxLength when metadata gives a positive
				// length. For example, with a length of 50, a 60-character value keeps its first
				// 50 characters. A length of 0 or less, or no column found, means no truncation.
				var column = this.Meta.Columns.FindByPropertyName(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailDescription);
				if (column != null)
				{
					var count = (int)column.CharacterMaxLength;
					if (value != null && value.Length > count && count > 0)
						value = value.Substring(0, count);
				}

				// Notifies only when the stored string changed, which is checked after truncation.
				if (base.SetSystemString(DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailDescription, value))
					OnPropertyChanged("DortanixInvoiceDetailDescription");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoiceDetail.DortaNixInvoiceDetailModule
		/// </summary>
		virtual public System.Int32? DortaNixInvoiceDetailModule
		{
			get
			{
				// Nullable integer; null is returned when the column holds no value.
				return base.GetSystemInt32(DortanixInvoiceDetailMetadata.ColumnNames.DortaNixInvoiceDetailModule);
			}

			set
			{
				if (base.SetSystemInt32(DortanixInvoiceDetailMetadata.ColumnNames.DortaNixInvoiceDetailModule, value))
					OnPropertyChanged("DortaNixInvoiceDetailModule");
			}
		}

		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// Shares the metadata returned by DortanixInvoiceDetailMetadata.Meta() with the
				// collection and query types.
				return DortanixInvoiceDetailMetadata.Meta();
			}
		}

		/// <summary>
		/// Hidden from designers. The wrapper is created lazily and then reused for the life of the
		/// entity.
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
		/// Text view of the entity. Getters format with Convert.ToString under the current culture,
		/// and setters parse with Convert. For the non-nullable columns, null or empty input is
		/// ignored and the old value kept. For IdDortanixInvoice, the description and the module,
		/// it sets null. Unparseable text throws FormatException from Convert.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDortanixInvoiceDetail entity)
			{
				this.entity = entity;
			}

			public System.String IdDortanixInvoiceDetail
			{
				get
				{
					// Reads through the typed property, so a column with no value throws there
					// before any formatting happens.
					System.Int64? data = entity.IdDortanixInvoiceDetail;
					return data == null ? string.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty input is ignored, and the key keeps its current value.
					if (!string.IsNullOrEmpty(value))
						entity.IdDortanixInvoiceDetail = Convert.ToInt64(value);
				}
			}

			public System.String IdDortanixInvoice
			{
				get
				{
					System.Int64? data = entity.IdDortanixInvoice;
					return data == null ? string.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty input clears the key to null, and that also clears the cached related
					// invoice through the entity setter.
					if (string.IsNullOrEmpty(value))
						entity.IdDortanixInvoice = null;
					else
						entity.IdDortanixInvoice = Convert.ToInt64(value);
				}
			}

			public System.String DortanixInvoiceDetailDateCount
			{
				get
				{
					System.DateTime? data = entity.DortanixInvoiceDetailDateCount;
					// The text follows the current culture's date format, and a clamped minimum
					// shows as DateTime.MinValue.
					return data == null ? string.Empty : Convert.ToString(data);
				}

				set
				{
					// Parsed with the current culture, so the order of day and month in the input
					// depends on it.
					if (!string.IsNullOrEmpty(value))
						entity.DortanixInvoiceDetailDateCount = Convert.ToDateTime(value);
				}
			}

			public System.String DortanixInvoiceDetailCount
			{
				get
				{
					System.Decimal? data = entity.DortanixInvoiceDetailCount;
					return data == null ? string.Empty : Convert.ToString(data);
				}

				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.DortanixInvoiceDetailCount = Convert.ToDecimal(value);
				}
			}

			public System.String DortanixInvoiceDetailRate
			{
				get
				{
					System.Decimal? data = entity.DortanixInvoiceDetailRate;
					return data == null ? string.Empty : Convert.ToString(data);
				}

				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.DortanixInvoiceDetailRate = Convert.ToDecimal(value);
				}
			}

			public System.String DortanixInvoiceDetailTotal
			{
				get
				{
					System.Decimal? data = entity.DortanixInvoiceDetailTotal;
					return data == null ? string.Empty : Convert.ToString(data);
				}

				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.DortanixInvoiceDetailTotal = Convert.ToDecimal(value);
				}
			}

			public System.String DortanixInvoiceDetailStatus
			{
				get
				{
					System.Int32? data = entity.DortanixInvoiceDetailStatus;
					return data == null ? string.Empty : Convert.ToString(data);
				}

				set
				{
					// Integer parse; a value outside the Int32 range throws OverflowException.
					if (!string.IsNullOrEmpty(value))
						entity.DortanixInvoiceDetailStatus = Convert.ToInt32(value);
				}
			}

			public System.String DortanixInvoiceDetailDescription
			{
				get
				{
					System.String data = entity.DortanixInvoiceDetailDescription;
					return data == null ? string.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text becomes null, so an empty description cannot be stored through
					// this wrapper. Non-empty text is truncated by the entity setter.
					if (string.IsNullOrEmpty(value))
						entity.DortanixInvoiceDetailDescription = null;
					else
						entity.DortanixInvoiceDetailDescription = Convert.ToString(value);
				}
			}

			public System.String DortaNixInvoiceDetailModule
			{
				get
				{
					System.Int32? data = entity.DortaNixInvoiceDetailModule;
					return data == null ? string.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text clears the module to null instead of leaving it unchanged.
					if (string.IsNullOrEmpty(value))
						entity.DortaNixInvoiceDetailModule = null;
					else
						entity.DortaNixInvoiceDetailModule = Convert.ToInt32(value);
				}
			}

			/// <summary>
			/// The entity that every property of this wrapper reads from and writes to.
			/// </summary>
			private esDortanixInvoiceDetail entity;
		}
		#endregion

		/// <summary>
		/// Shared by Query and Load. Load replaces it with the caller's query.
		/// </summary>
		private DortanixInvoiceDetailQuery query;

		/// <summary>
		/// Created lazily. It takes the entity's connection name before InitQuery, replacing the
		/// read-only name its constructor set.
		/// </summary>
		public DortanixInvoiceDetailQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DortanixInvoiceDetailQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces the cached query with the caller's, wires it, loads, and logs the elapsed time
		/// with a row count of 1. The caller's query keeps its own connection name, because
		/// InitQuery assigns the entity's connection only when the query has none.
		/// </summary>
		public bool Load(DortanixInvoiceDetailQuery query)
		{
			var startTime = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			// Query now returns the query stored above, so no new query is created here.
			var result = this.Query.Load();
			var endTime = DateTime.UtcNow;

			DortanixInvoiceDetail.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return result;
		}

		protected void InitQuery(DortanixInvoiceDetailQuery query)
		{
			// Load results go to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Gets a column as defined in DortanixInvoiceDetailMetadata.ColumnNames
		/// </summary>
		/// <param name="columnName">Name of the column</param>
		/// <returns>Type = column length. If nothing found, 0 is returned.</returns>
		public int GetColumnLength(string columnName) 
		{
			// Looks the name up as a property name and returns 0 when nothing matches.
			var column = this.Meta.Columns.FindByPropertyName(columnName);
		    return column != null ? (int)column.CharacterMaxLength : 0;
		}
}
	#endregion

    /// <summary>
    /// Collection counterpart. Its Load takes the group from the query and passes it on to each
    /// loaded entity.
    /// </summary>
    [Serializable]
	abstract public class esDortanixInvoiceDetailCollection : esEntityCollection<DortanixInvoiceDetail> 
	{ 
		internal int forceDatabaseGroup = 0;
		private DortanixInvoiceDetailQuery query;

		public esDortanixInvoiceDetailCollection()
		{
			// forceDatabaseGroup is still 0 here, so the default group's SQL1 name is chosen.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetail", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetail", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get { return DortanixInvoiceDetailMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			// Fixed name of this collection type.
			return "DortanixInvoiceDetailCollection";
		}

		/// <summary>
		/// LoadPageBy retrives paged data.
		/// </summary>		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The page query is not bound to a group and keeps its read-only constructor name.
			// Load then copies its group of 0 onto the collection, replacing any group set
			// earlier.
			DortanixInvoiceDetailQuery query = new DortanixInvoiceDetailQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// With no order items, no OrderBy is added.
			if (orderByItem.Length != 0)
				query.OrderBy(orderByItem);

			return Load(query);
		}

		/// <summary>
		/// LoadPageBy retrives paged data.
		/// </summary>		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			DortanixInvoiceDetailQuery query = new DortanixInvoiceDetailQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// Only String.Empty skips ordering; a null name is still passed to OrderBy.
			if (columnName != String.Empty)
				query.OrderBy(columnName, direction);

			return Load(query);
		}

		/// <summary>
		/// Gets the record count for collection
		/// </summary>
		public virtual int GetRecordCount()
		{
			var startTime = DateTime.UtcNow;
			// A fresh query under the collection's group. CountAll makes ExecuteScalar return the
			// row count, which is then cast to int.
			DortanixInvoiceDetailQuery query = new DortanixInvoiceDetailQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			var endTime = DateTime.UtcNow;

			DortanixInvoiceDetail.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			return count;
		}

		#region IEnumerable<DortanixInvoiceDetail> Members

		#region Query logic

		/// <summary>
		/// Created lazily, without copying a connection name. InitQuery attaches the collection's
		/// connection only if the query has none.
		/// </summary>
		[BrowsableAttribute( false )]
		public DortanixInvoiceDetailQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new DortanixInvoiceDetailQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}

		public bool Load(DortanixInvoiceDetailQuery query)
		{
			var startTime = DateTime.UtcNow;
			this.query = query;
			// The group comes from the query and replaces the collection's own value before
			// loading.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);

			// Query returns the query just stored, so this loads the caller's query.
			var result = Query.Load();

			var endTime = DateTime.UtcNow;

			DortanixInvoiceDetail.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);

			// With a positive group, each loaded entity selects its connection name for that
			// group. A group of 0 or less leaves the entities on their constructor's default.
			if(forceDatabaseGroup > 0)
			{
				foreach(DortanixInvoiceDetail entity in this)
					entity.ForceDataBaseGroup(forceDatabaseGroup);
			}

			return result;

		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			// The base class reaches the query through this override. It is built the same way as
			// in the Query getter.
			if (this.query == null)
			{
				this.query = new DortanixInvoiceDetailQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		protected void InitQuery(DortanixInvoiceDetailQuery query)
		{
			// Load results go to this collection's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;

		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed in.
			this.InitQuery((DortanixInvoiceDetailQuery)query);
		}
		#endregion

		#endregion
	}

    /// <summary>
    /// Query base type. Its connection name starts as SQL1RO for group 0. ReadWriteDb,
    /// ReadOnlyForceDb, ForceSQL1CAREWHENUSED and ForceDataBaseGroup each overwrite that name, so
    /// the last call wins. ForceDataBaseGroup selects SQL1, so calling it after ReadOnlyForceDb
    /// replaces the SQL1RO_Force name.
    /// </summary>
    [Serializable]
	abstract public class esDortanixInvoiceDetailQuery : esDynamicQuery
	{ 
        internal int forceDatabaseGroup = 0;
		public esDortanixInvoiceDetailQuery()
		{
			// forceDatabaseGroup is still 0 here, so the read-only name is for the default group.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "DortanixInvoiceDetail", "Constructor");
		}

		public void ReadWriteDb()
		{
			// Uses the current forceDatabaseGroup, so call it after ForceDataBaseGroup when a
			// group is needed.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetail", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "DortanixInvoiceDetail", "ReadOnlyForceDb");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Always passes group 0, whatever forceDatabaseGroup holds.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "DortanixInvoiceDetail", "ForceSQL1CAREWHENUSED");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixInvoiceDetail", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get
			{
				return DortanixInvoiceDetailMetadata.Meta();
			}
		}

		public int GetRecordCount()
		{
			var startTime = DateTime.UtcNow;
			// CountAll is switched on only for this call and then off again, so the query can
			// still load rows afterward. If ExecuteScalar throws, CountAll stays on.
			this.es.CountAll = true;
			int count = (int)ExecuteScalar();
			this.es.CountAll = false;
			var endTime = DateTime.UtcNow;

			DortanixInvoiceDetail.LogDatabasePerformance(startTime, endTime, QueryTypes.RecordCount, count, this.es.LastQuery);
			return count;
		}

		public esQueryItem IdDortanixInvoiceDetail
		{
			get
			{
				// Each access creates a new item bound to this query with its column name and
				// type, for use in Where, as LoadByPrimaryKeyDynamic does.
				return new esQueryItem(this, DortanixInvoiceDetailMetadata.ColumnNames.IdDortanixInvoiceDetail, esSystemType.Int64);
			}
		}

		public esQueryItem IdDortanixInvoice
		{
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailMetadata.ColumnNames.IdDortanixInvoice, esSystemType.Int64);
			}
		}

		public esQueryItem DortanixInvoiceDetailDateCount
		{
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailDateCount, esSystemType.DateTime);
			}
		}

		public esQueryItem DortanixInvoiceDetailCount
		{
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailCount, esSystemType.Decimal);
			}
		}

		public esQueryItem DortanixInvoiceDetailRate
		{
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailRate, esSystemType.Decimal);
			}
		}

		public esQueryItem DortanixInvoiceDetailTotal
		{
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailTotal, esSystemType.Decimal);
			}
		}

		public esQueryItem DortanixInvoiceDetailStatus
		{
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailStatus, esSystemType.Int32);
			}
		}

		public esQueryItem DortanixInvoiceDetailDescription
		{
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailMetadata.ColumnNames.DortanixInvoiceDetailDescription, esSystemType.String);
			}
		}

		public esQueryItem DortaNixInvoiceDetailModule
		{
			get
			{
				return new esQueryItem(this, DortanixInvoiceDetailMetadata.ColumnNames.DortaNixInvoiceDetailModule, esSystemType.Int32);
			}
		}
}
	
}
