/*
 * Maps rows of the PopupAlertRules table: esPopupAlertRules holds one row and
 * esPopupAlertRulesCollection holds many, both on EntitySpaces base classes. Loads go through a
 * PopupAlertRulesQuery: Load hooks the query to the owner's OnQueryLoaded callback and connection,
 * runs it, and times it through PopupAlertRules.LogDatabasePerformance. Typed properties read and
 * write column values through the base getters and setters, raising a change only when a setter
 * returns true; the nested esStrings view converts each one to and from text. The shared state is
 * forceDatabaseGroup, which picks the connection name through SessionData.GetSqlConnName; after a
 * load the collection pushes it down to every entity it holds.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
    /// <summary>
    /// Encapsulates the 'PopupAlertRules' table
    /// </summary>

    [Serializable]
    public abstract class esPopupAlertRules : esEntity
    {

        #region Load Methods
        /// <summary>
        /// Database group number passed to GetSqlConnName. It is 0 until ForceDataBaseGroup is
        /// called, and the collection's Load also sets it on each loaded entity.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// For the current database connection, loads this entity.
        /// </summary>
        /// <param name="idPopupAlertRules">PrimaryKey Long value.</param>
        /// <returns>Success or Failure (true or false).</returns>
        public virtual bool LoadByPrimaryKey(Int64 idPopupAlertRules)
        {
            // The choice follows the connection's SqlAccessType. Any value other than DynamicSQL,
            // not just a stored-procedure setting, takes the stored procedure path.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idPopupAlertRules);
            else
                return LoadByPrimaryKeyStoredProcedure(idPopupAlertRules);
        }

        /// <summary>
        /// Loads this entity using the given sql access type.
        /// </summary>
        /// <param name="sqlAccessType">.</param>
        /// <param name="idPopupAlertRules">PrimaryKey Int64 value.</param>
        /// <returns>Success or Failure (true or false).</returns>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idPopupAlertRules)
        {
            // Same choice as the other overload, but driven by the caller's sqlAccessType, so the
            // connection's own setting is ignored.
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idPopupAlertRules);
            else
                return LoadByPrimaryKeyStoredProcedure(idPopupAlertRules);
        }

        #region SqlTypes

        /// <summary>
        /// Dynamic path: builds a new query for this key, points it at this entity's database group
        /// on the read-write side, and loads it through Load(query) so the call is timed and
        /// logged.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(Int64 idPopupAlertRules)
        {
            PopupAlertRulesQuery query = new PopupAlertRulesQuery();
            // The query constructor starts on the SQL1RO name. ForceDataBaseGroup switches it to
            // the SQL1 name for this entity's group, and ReadWriteDb sets that SQL1 name again. A
            // load by key therefore reads from the read-write side even when the group is 0.
            query.ForceDataBaseGroup(this.forceDatabaseGroup); query.ReadWriteDb();

            // Copies the query's connection name onto the entity, so after the load both use the
            // same named connection.
            this.es.Connection.Name = query.es2.Connection.Name;

            // Filters on the key alone. At most the matching row is loaded; with no match, the
            // result is whatever Query.Load reports.
            query.Where(query.IdPopupAlertRules == idPopupAlertRules);

            return this.Load(query);
        }

        /// <summary>
        /// Stored procedure path: it does not build a query, does not apply forceDatabaseGroup
        /// beyond the entity's current connection name, and does not call LogDatabasePerformance.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(Int64 idPopupAlertRules)
        {

            esParameters parms = new esParameters();

            // The parameter name must match the procedure's parameter, which is IdPopupAlertRules
            // without a prefix.
            parms.Add("IdPopupAlertRules", idPopupAlertRules);

            // The procedure name comes from es.spLoadByPrimaryKey on the base entity, not from
            // this class.
            return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

        #endregion

        /// <summary>
        /// Used internally by the entity's hierarchical properties.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            // Each dictionary key is cast to string, so a non-string key throws
            // InvalidCastException. SetProperty throws on an unknown name, which stops the loop
            // and leaves the earlier properties already set.
            foreach (string propertyName in values.Keys)
                this.SetProperty(propertyName, values[propertyName]);

        }

        /// <summary>
        /// Used internally by the entity's hierarchical properties.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            // Three cases: a property named in the metadata is set through the typed or string
            // path, a column the entity holds without metadata is set raw with SetColumn, and any
            // other name throws.
            if (Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and string values go through the esStrings view, which parses them. For
                // example, ("IdClient", "42") sets IdClient to 42, and ("IdClient", null) clears
                // it. For IdPopupAlertRules, PopupAlertCreated and PopupAlertStatus, the str
                // setters ignore null or empty text, so the old value stays.
                if (value == null || value is string)
                {
                    switch (name)
                    {
                        case "IdPopupAlertRules":
                            this.str.IdPopupAlertRules = (string)value;
                            break;

                        case "IdClient":
                            this.str.IdClient = (string)value;
                            break;

                        case "PopupAlertType":
                            this.str.PopupAlertType = (string)value;
                            break;

                        case "PopupAlertCreated":
                            this.str.PopupAlertCreated = (string)value;
                            break;

                        case "PopupAlertCreatedIdUser":
                            this.str.PopupAlertCreatedIdUser = (string)value;
                            break;

                        case "PopupAlertStatus":
                            this.str.PopupAlertStatus = (string)value;
                            break;

                        case "PopupAlertTitle":
                            this.str.PopupAlertTitle = (string)value;
                            break;

                        case "PopupAlertNote":
                            this.str.PopupAlertNote = (string)value;
                            break;

                        case "PopupAlertLogic":
                            this.str.PopupAlertLogic = (string)value;
                            break;

                        case "PopupAlertExtraLogic":
                            this.str.PopupAlertExtraLogic = (string)value;
                            break;
                    }
                }
                else
                {
                    // Typed values are handled only for the five non-string properties. Any other
                    // value for a string property, such as an int for PopupAlertTitle, matches no
                    // case and is dropped without an exception.
                    switch (name)
                    {
                        case "IdPopupAlertRules":

                            // The type test is exact: a boxed Int32 such as 5 is not an Int64, so
                            // it is not assigned, but the notification on the next line still
                            // fires.
                            if (value == null || value is System.Int64)
                                this.IdPopupAlertRules = (Int64)value;
                            // This notification is raised in every case reaching here, on top of
                            // the one the property setter raises when SetSystemInt64 returns true.
                            OnPropertyChanged("IdPopupAlertRules");
                            break;
                        case "IdClient":

                            if (value == null || value is System.Int64)
                                this.IdClient = (Int64?)value;
                            OnPropertyChanged("IdClient");
                            break;
                        case "PopupAlertCreated":

                            // PopupAlertCreated is a non-nullable DateTime, so the value passes
                            // through the property setter, which raises values below
                            // SqlDateTime.MinValue to that minimum.
                            if (value == null || value is System.DateTime)
                                this.PopupAlertCreated = (DateTime)value;
                            OnPropertyChanged("PopupAlertCreated");
                            break;
                        case "PopupAlertCreatedIdUser":

                            if (value == null || value is System.Int64)
                                this.PopupAlertCreatedIdUser = (Int64?)value;
                            OnPropertyChanged("PopupAlertCreatedIdUser");
                            break;
                        case "PopupAlertStatus":

                            // Only a boxed Int32 matches; a boxed Int64 or short with the same
                            // number is skipped.
                            if (value == null || value is System.Int32)
                                this.PopupAlertStatus = (Int32)value;
                            OnPropertyChanged("PopupAlertStatus");
                            break;
                    }
                }
            }
            else if (this.ContainsColumn(name))
            {
                // Covers columns the entity's row holds that have no property in the metadata. The
                // value is stored as given, with no type check or conversion.
                this.SetColumn(name, value);
            }
            else
            {
                // Thrown as a plain Exception that carries the unknown name.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.IdPopupAlertRules'
        /// </summary> 
        public virtual Int64 IdPopupAlertRules
        {
            get
            {
                // Nullable Value throws InvalidOperationException when the column holds no value,
                // so reading the key before it is set or loaded fails.
                return base.GetSystemInt64(PopupAlertRulesMetadata.ColumnNames.IdPopupAlertRules).Value;
            }

            set
            {
                // The change is raised only when SetSystemInt64 returns true; otherwise no event
                // fires.
                if (base.SetSystemInt64(PopupAlertRulesMetadata.ColumnNames.IdPopupAlertRules, value))
                    OnPropertyChanged(PopupAlertRulesMetadata.PropertyNames.IdPopupAlertRules);
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.IdClient'
        /// </summary> 
        public virtual Int64? IdClient
        {
            get
            {
                // Nullable column: the getter returns null, not 0, when the column holds no value.
                return base.GetSystemInt64(PopupAlertRulesMetadata.ColumnNames.IdClient);
            }

            set
            {
                if (base.SetSystemInt64(PopupAlertRulesMetadata.ColumnNames.IdClient, value))
                    OnPropertyChanged(PopupAlertRulesMetadata.PropertyNames.IdClient);
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.PopupAlertType'
        /// </summary> 
        public virtual System.String PopupAlertType
        {
            get
            {
                // A null column reads as String.Empty, so with this getter an unset column and an
                // empty string look the same.
                return base.GetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertType) ?? String.Empty;
            }

            set
            {
                // Truncates to the column's CharacterMaxLength before storing. With a limit of 50,
                // a 60-character value keeps its first 50 characters. A limit of 0 or less, or no
                // metadata entry, stores the value as given, and null passes through and clears
                // the column.
                esColumnMetadata colPepupAlertType = this.Meta.Columns.FindByPropertyName(PopupAlertRulesMetadata.PropertyNames.PopupAlertType);
                if (colPepupAlertType != null)
                {
                    int charMax = colPepupAlertType.CharacterMaxLength;
                    if (value != null && value.Length > charMax && charMax > 0)
                        value = value.Substring(0, charMax);
                }
                if (base.SetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertType, value))
                    OnPropertyChanged(PopupAlertRulesMetadata.PropertyNames.PopupAlertType);
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.PopupAlertCreated'
        /// </summary> 
        public virtual System.DateTime PopupAlertCreated
        {
            get
            {
                // Value throws when the column holds no value, since the column is read through a
                // nullable.
                System.DateTime data = base.GetSystemDateTime(PopupAlertRulesMetadata.ColumnNames.PopupAlertCreated).Value;
                // SqlDateTime.MinValue is read back as DateTime.MinValue, mirroring the setter.
                // Setting DateTime.MinValue stores SqlDateTime.MinValue and reads back
                // DateTime.MinValue. A stored value equal to SqlDateTime.MinValue also reads as
                // DateTime.MinValue.
                return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
            }

            set
            {
                // Any date earlier than SqlDateTime.MinValue, DateTime.MinValue included, is
                // raised to it, so a value below the SQL date range is not passed to
                // SetSystemDateTime.
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                if (base.SetSystemDateTime(PopupAlertRulesMetadata.ColumnNames.PopupAlertCreated, value))
                    OnPropertyChanged(PopupAlertRulesMetadata.PropertyNames.PopupAlertCreated);
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.PopupAlertCreatedIdUser'
        /// </summary> 
        public virtual Int64? PopupAlertCreatedIdUser
        {
            get
            {
                return base.GetSystemInt64(PopupAlertRulesMetadata.ColumnNames.PopupAlertCreatedIdUser);
            }

            set
            {
                if (base.SetSystemInt64(PopupAlertRulesMetadata.ColumnNames.PopupAlertCreatedIdUser, value))
                    OnPropertyChanged(PopupAlertRulesMetadata.PropertyNames.PopupAlertCreatedIdUser);
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.PopupAlertStatus'
        /// </summary> 
        public virtual Int32 PopupAlertStatus
        {
            get
            {
                // Same as the key: Value throws when the status column holds no value.
                return base.GetSystemInt32(PopupAlertRulesMetadata.ColumnNames.PopupAlertStatus).Value;
            }

            set
            {
                if (base.SetSystemInt32(PopupAlertRulesMetadata.ColumnNames.PopupAlertStatus, value))
                    OnPropertyChanged(PopupAlertRulesMetadata.PropertyNames.PopupAlertStatus);
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.PopupAlertTitle'
        /// </summary> 
        public virtual System.String PopupAlertTitle
        {
            get
            {
                return base.GetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertTitle) ?? String.Empty;
            }

            set
            {
                // Same truncation rule as PopupAlertType, driven by the PopupAlertTitle metadata
                // entry.
                esColumnMetadata colPepupAlertTitle = this.Meta.Columns.FindByPropertyName(PopupAlertRulesMetadata.PropertyNames.PopupAlertTitle);
                if (colPepupAlertTitle != null)
                {
                    int charMax = colPepupAlertTitle.CharacterMaxLength;
                    if (value != null && value.Length > charMax && charMax > 0)
                        value = value.Substring(0, charMax);
                }
                if (base.SetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertTitle, value))
                    OnPropertyChanged(PopupAlertRulesMetadata.PropertyNames.PopupAlertTitle);
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.PopupAlertNote'
        /// </summary> 
        public virtual System.String PopupAlertNote
        {
            get
            {
                return base.GetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertNote) ?? String.Empty;
            }

            set
            {
                // Same truncation rule, using the PopupAlertNote column's CharacterMaxLength.
                esColumnMetadata colPepupAlertNote = this.Meta.Columns.FindByPropertyName(PopupAlertRulesMetadata.PropertyNames.PopupAlertNote);
                if (colPepupAlertNote != null)
                {
                    int charMax = colPepupAlertNote.CharacterMaxLength;
                    if (value != null && value.Length > charMax && charMax > 0)
                        value = value.Substring(0, charMax);
                }
                if (base.SetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertNote, value))
                    OnPropertyChanged(PopupAlertRulesMetadata.PropertyNames.PopupAlertNote);
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.PopupAlertLogic'
        /// </summary> 
        public virtual System.String PopupAlertLogic
        {
            get
            {
                return base.GetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertLogic) ?? String.Empty;
            }

            set
            {
                // Same truncation rule, using the PopupAlertLogic column's CharacterMaxLength.
                esColumnMetadata colPepupAlertLogic = this.Meta.Columns.FindByPropertyName(PopupAlertRulesMetadata.PropertyNames.PopupAlertLogic);
                if (colPepupAlertLogic != null)
                {
                    int charMax = colPepupAlertLogic.CharacterMaxLength;
                    if (value != null && value.Length > charMax && charMax > 0)
                        value = value.Substring(0, charMax);
                }
                if (base.SetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertLogic, value))
                    OnPropertyChanged(PopupAlertRulesMetadata.PropertyNames.PopupAlertLogic);
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.PopupAlertExtraLogic'.
        /// If the value is null the property returns the defaultValue, otherwise it returns the actual value.
        /// </summary>
        /// <param name="defaultValue">Value to return if the value is null.</param>
        /// <returns>System.String.</returns>
        public virtual System.String PopupAlertExtraLogicOrDefaultValue(string defaultValue)
        {
            // Unlike the property getter, this tells a null column apart from a stored empty
            // string: null gives defaultValue, while an empty string comes back as an empty
            // string.
            return base.GetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertExtraLogic) ?? defaultValue;
        }
        
        /// <summary>
        /// Returns true if the PopupAlertExtraLogic value is null.
        /// The property getter returns String.Empty in that case.
        /// </summary>
        public virtual System.Boolean PopupAlertExtraLogicIsNull
        {
            get
            {
                // Compares the raw column value, before the getter's mapping of null to
                // String.Empty.
                return base.GetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertExtraLogic) == null;
            }
        }

        /// <summary>
        /// Maps to 'PopupAlertRules.PopupAlertExtraLogic'
        /// </summary> 
        public virtual System.String PopupAlertExtraLogic
        {
            get
            {
                return base.GetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertExtraLogic) ?? String.Empty;
            }

            set
            {
                // Same truncation rule, using the PopupAlertExtraLogic column's
                // CharacterMaxLength.
                esColumnMetadata colPepupAlertExtraLogic = this.Meta.Columns.FindByPropertyName(PopupAlertRulesMetadata.PropertyNames.PopupAlertExtraLogic);
                if (colPepupAlertExtraLogic != null)
                {
                    int charMax = colPepupAlertExtraLogic.CharacterMaxLength;
                    if (value != null && value.Length > charMax && charMax > 0)
                        value = value.Substring(0, charMax);
                }
                if (base.SetSystemString(PopupAlertRulesMetadata.ColumnNames.PopupAlertExtraLogic, value))
                    OnPropertyChanged(PopupAlertRulesMetadata.PropertyNames.PopupAlertExtraLogic);
            }
        }

        /// <summary>
        /// Provides string access to all the properties encapuslated within this entity.
        /// </summary>
        [BrowsableAttribute(false)]
        public esStrings str
        {
            get
            {
                // Created on first use and then reused. Because the field is NonSerialized, it is
                // null again after deserialization and is rebuilt here.
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }
                return esstrings;
            }
        }

        /// <summary>
        /// Not serialized. The view holds only a back reference to this entity, and the getter
        /// rebuilds it on demand.
        /// </summary>
        [NonSerialized]
        private esStrings esstrings = null;
        #endregion

        #region Properties Collection

        /// <summary>
        /// Initializes a new instance of the <see cref="esPopupAlertRules()"/> class.
        /// </summary>
        public esPopupAlertRules()
        {
            // Field initializers run before the constructor body, so forceDatabaseGroup is 0 here
            // and the entity starts on the SQL1 name for group 0.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PopupAlertRules", "Constructor");         
        }
        #endregion

        #region Query Logic

        /// <summary>
        /// For the current database connection, forces the current instance to use the provided database group enumeration for the next database transaction.
        /// </summary>
        /// <param name="databaseGroupEnumVal">DatabaseGroup Enum Value</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The group must be stored first, because the next line reads it to build the
            // connection name. Later LoadByPrimaryKeyDynamic calls pass the same group to their
            // queries.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PopupAlertRules", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Allows you to get a column value without the helper methods being in effect.
        /// </summary>
        /// <param name="columnName">Column Name</param>
        /// <returns>Column value</returns>
        public object GetColumn(string columnName)
        {
            // Returns the raw column value without the typed properties' mappings, such as null to
            // empty string or the date minimum. The value and column name are handed to
            // GlobalMetadata.GetColumnCheck.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }
        #endregion

        #region Query Logic

        /// <summary>
        /// When called performs a query.
        /// </summary>
        public bool Load(PopupAlertRulesQuery query)
        {
            // Wall-clock UTC timestamps around the load. The difference is what gets logged, so it
            // includes all the work done inside Query.Load.
            DateTime TimeStart = DateTime.UtcNow;

            // Stores the query so the Query property returns this one later. InitQuery must run
            // before the load so that results are delivered to this entity.
            this.query = query;
            this.InitQuery(this.query);
            bool success = Query.Load();
            DateTime TimeEnd = DateTime.UtcNow;
            // The row count is logged as 1 whatever the load found. The SQL text comes from
            // Query.es.LastQuery.
            BusinessObjects.PopupAlertRules.LogDatabasePerformance(TimeStart, TimeEnd, DataAccess.QueryTypes.Load,1,Query.es.LastQuery);
                        
            return success;
        }
        /// <summary>
        /// Routes the query's load callback to this entity. A query that already has a connection
        /// keeps it; otherwise it takes the entity's connection.
        /// </summary>
        protected void InitQuery(PopupAlertRulesQuery query)  
        {
            query.OnLoadDelegate = base.OnQueryLoaded;
            if (!query.es2.HasConnection) query.es2.Connection = ((IEntity)this).Connection;
        }

        /// <summary>
        /// Shared by Load, which replaces it, and the Query getter, which creates it lazily.
        /// </summary>
        PopupAlertRulesQuery query;

        /// <summary>
        /// Gets the PopupAlertRulesQuery object for the PopupAlertRules object.
        /// </summary>
        public PopupAlertRulesQuery Query
        {
            get
            {
                // Created once per entity on first access. The entity's current connection name is
                // copied onto the query at that moment.
                if (this.query == null)
                {
                    this.query = new PopupAlertRulesQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(this.query);
                }
                return this.query;
            }
        }
        #endregion

        #region GetLength Helpers
		/// <summary>
		/// Gets the maximum allowed length of the datasource field the column maps to. If 0 is returned then
		/// the column is not mapped to a data column.
		/// </summary>
		/// <param name="columnName">Name of the column to get the length of.</param>
		/// <returns>Length of data column in datasource.</returns>
        public int GetColumnLength(string columnName)
        {
            // Looks the name up as a property name, so GetColumnLength("PopupAlertTitle") gives
            // that column's CharacterMaxLength, the same limit the setters truncate to. An unknown
            // name gives 0.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);

            if (col == null)
                return 0;
            
            return col.CharacterMaxLength;
        }
        #endregion

        /// <summary>
        /// Gets and sets the entity's properties as strings.
        /// </summary>
		[System.Serializable()]
        public sealed class esStrings
        {
            /// <summary>
            /// Thin string facade: every get and set goes straight to the wrapped entity's typed
            /// property, and nothing is cached here.
            /// </summary>
            public esStrings(esPopupAlertRules entity)
            {
                this.entity = entity;
            }

            public System.String IdPopupAlertRules
            {
                get
                {
                    // The entity's Int64 is widened to Int64?, so data is never null here. An
                    // unset key throws in the entity's getter before the comparison.
                    System.Int64? data = entity.IdPopupAlertRules;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    // Null or empty text is ignored. Otherwise Convert.ToInt64 parses it: "abc"
                    // throws FormatException, and a number beyond Int64 throws OverflowException.
                    if (value != null && value.Length > 0)
                        entity.IdPopupAlertRules = Convert.ToInt64(value);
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
                    // For the nullable column, null or empty text clears the value; other text is
                    // parsed with Convert.ToInt64.
                    if (value == null || value.Length == 0)
                        entity.IdClient = null;
                    else
                        entity.IdClient = Convert.ToInt64(value);
                }
            }

            public System.String PopupAlertType
            {
                get
                {
                    System.String data = entity.PopupAlertType;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    // Empty text stores null. Reading back through the entity getter then gives
                    // String.Empty, so "" round-trips as "".
                    if (value == null || value.Length == 0)
                        entity.PopupAlertType = null;
                    else
                        entity.PopupAlertType = Convert.ToString(value);
                }
            }

            public System.String PopupAlertCreated
            {
                get
                {
                    System.DateTime? data = entity.PopupAlertCreated;
                    // Convert.ToString formats the DateTime with the current culture, and the
                    // setter below parses with the current culture, so the text round-trips only
                    // under the same culture.
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    // Null or empty text leaves the date unchanged; unparsable text throws
                    // FormatException from Convert.ToDateTime.
                    if (value != null && value.Length > 0)
                        entity.PopupAlertCreated = Convert.ToDateTime(value);
                }
            }

            public System.String PopupAlertCreatedIdUser
            {
                get
                {
                    System.Int64? data = entity.PopupAlertCreatedIdUser;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    // Null or empty text clears the user id, other text must parse as Int64.
                    if (value == null || value.Length == 0)
                        entity.PopupAlertCreatedIdUser = null;
                    else
                        entity.PopupAlertCreatedIdUser = Convert.ToInt64(value);
                }
            }

            public System.String PopupAlertStatus
            {
                get
                {
                    System.Int32? data = entity.PopupAlertStatus;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    // Null or empty text is ignored. Other text must parse as Int32, so
                    // "3000000000" throws OverflowException.
                    if (value != null && value.Length > 0)
                        entity.PopupAlertStatus = Convert.ToInt32(value);
                }
            }

            public System.String PopupAlertTitle
            {
                get
                {
                    System.String data = entity.PopupAlertTitle;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.PopupAlertTitle = null;
                    else
                        entity.PopupAlertTitle = Convert.ToString(value);
                }
            }

            public System.String PopupAlertNote
            {
                get
                {
                    System.String data = entity.PopupAlertNote;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.PopupAlertNote = null;
                    else
                        entity.PopupAlertNote = Convert.ToString(value);
                }
            }

            public System.String PopupAlertLogic
            {
                get
                {
                    System.String data = entity.PopupAlertLogic;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.PopupAlertLogic = null;
                    else
                        entity.PopupAlertLogic = Convert.ToString(value);
                }
            }

            public System.String PopupAlertExtraLogic
            {
                get
                {
                    System.String data = entity.PopupAlertExtraLogic;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.PopupAlertExtraLogic = null;
                    else
                        entity.PopupAlertExtraLogic = Convert.ToString(value);
                }
            }

            private esPopupAlertRules entity;
        }

        #region Meta Data
        /// <summary>
        /// Metadata source for FindByPropertyName in SetProperty, the string setters and
        /// GetColumnLength.
        /// </summary>
        override protected IMetadata Meta
        {
            get { return PopupAlertRulesMetadata.Meta(); }
        }
		#endregion
    }


    /// <summary>
    /// Encapsulates the 'PopupAlertRules' table
    /// </summary>

    [Serializable]
    public abstract class esPopupAlertRulesCollection : esEntityCollection<PopupAlertRules>
    {
        #region Load Methods
        /// <summary>
        /// Group number used for this collection's connection name. Load overwrites it with the
        /// group of the query it runs.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="esPopupAlertRulesCollection()"/> class.
        /// </summary>
        public esPopupAlertRulesCollection()
        {
            // forceDatabaseGroup is still 0 here, so the collection starts on the SQL1 name for
            // group 0.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PopupAlertRules", "Constructor");
        }

        /// <summary>
        /// For the current database connection, forces the collection to use the provided database group enumeration for the next database transaction.
        /// </summary>
        /// <param name="databaseGroupEnumVal">DatabaseGroup Enum Value</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // Recomputes the collection's own connection name. LoadPageBy and GetRecordCount read
            // the stored group when they build their queries.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "PopupAlertRules", "ForceDataBaseGroup");
        }

        /// <summary>
        /// Loads a page of records.
        /// </summary>
        /// <param name="pageSize">Records per page</param>
        /// <param name="pageNumber">Page number to retrieve records for.</param>
        /// <param name="orderByItem">A single orderby item.</param>
        /// <returns>True if successful, false if not.</returns>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem) 
        {
            // This query is forced into the collection's forced database group, if any, so Load
            // keeps that group.
            PopupAlertRulesQuery query = new PopupAlertRulesQuery();
            // Group 0 leaves the query on its SQL1RO constructor default. A positive group
            // switches it to the SQL1 name for that group.
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            // The params array is empty when no items are passed, and then no ordering is added.
            if(orderByItem.Length > 0) query.OrderBy(orderByItem);
            
            return this.Load(query);
        }
        
        /// <summary>
        /// Loads a page of records.
        /// </summary>
        /// <param name="pageSize">Records per page</param>
        /// <param name="pageNumber">Page number to retrieve records for.</param>
        /// <param name="columnName">Column name to order by.</param>
        /// <param name="direction">Sorted asc or desc</param>
        /// <returns>True if successful, false if not.</returns>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, String columnName, esOrderByDirection direction) 
        {
            PopupAlertRulesQuery query = new PopupAlertRulesQuery();
            // Same group rule as the other overload: only a positive group moves the query off
            // SQL1RO.
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.PageSize = pageSize;
            query.es.PageNumber = pageNumber;
            
            // An empty column name means no ordering; any other name is passed to OrderBy with the
            // direction.
            if(columnName != string.Empty) query.OrderBy(columnName, direction);
            
            return this.Load(query);
        }

        /// <summary>
        /// Retrieves the number of records in the database.
        /// </summary>
        public virtual Int32 GetRecordCount()
        {
            // Counts every row in the table; no filter is added.
            DateTime TimeStart = DateTime.UtcNow;
            PopupAlertRulesQuery query = new PopupAlertRulesQuery();
            // Called even for group 0, so the count runs on the SQL1 name, unlike LoadPageBy,
            // which stays on SQL1RO for group 0.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.es.CountAll = true;
            // Unboxing cast: the scalar must be a boxed Int32, otherwise InvalidCastException is
            // thrown.
            Int32 count = (Int32)query.ExecuteScalar();
            DateTime TimeEnd = DateTime.UtcNow;
            // The count itself is logged as the row figure.
            BusinessObjects.PopupAlertRules.LogDatabasePerformance(TimeStart, TimeEnd, DataAccess.QueryTypes.RecordCount, count,query.es.LastQuery);
            return count;
        }

        /// <summary>
        /// Gets the PopupAlertRulesQuery object for the PopupAlertRules object.
        /// </summary>
        [BrowsableAttribute(false)]
        public PopupAlertRulesQuery Query
        {
            get
            {
                if(this.query == null)
                {
                    // Created once on first access. Unlike the entity's getter, it copies no
                    // connection name, so InitQuery supplies the collection's connection only if
                    // the query has none.
                    this.query = new PopupAlertRulesQuery();
                    this.InitQuery(query);
                }
                return this.query;
            }
        }

        /// <summary>
        /// When called performs a query.
        /// </summary>
        public bool Load(PopupAlertRulesQuery query)
        {
            DateTime TimeStart = DateTime.UtcNow;
            this.query = query;
            // The collection adopts the query's group. A collection forced to group 3 that loads a
            // plain new query drops back to group 0.
            this.forceDatabaseGroup = this.query.forceDatabaseGroup;
            this.InitQuery(this.query);
            bool success = Query.Load();
            DateTime TimeEnd = DateTime.UtcNow;
            // Logs base.Count, the number of entities after the load.
            BusinessObjects.PopupAlertRules.LogDatabasePerformance(TimeStart, TimeEnd, DataAccess.QueryTypes.Load,base.Count,Query.es.LastQuery);

            // Pushes a positive group into each loaded entity, so each entity's connection name is
            // rebuilt for that group. Group 0 leaves the entities on their own constructor
            // defaults.
            if (this.forceDatabaseGroup > 0)
            {
                foreach (PopupAlertRules entity in this)
                {
                    entity.ForceDataBaseGroup(this.forceDatabaseGroup);
                }
            }
            return success;
        }
        #endregion

        #region Query Logic

        override protected string GetCollectionName()
        {
            return "PopupAlertRulesCollection";
        }
        #endregion

        #region Query Logic
        protected  void InitQuery(PopupAlertRulesQuery query)
        {
            // Same wiring as the entity's InitQuery, but against the collection's callback and
            // connection.
            query.OnLoadDelegate = base.OnQueryLoaded;
            if(!query.es2.HasConnection) query.es2.Connection = ((IEntityCollection)this).Connection;
        }
        #endregion

        #region Query Logic
        PopupAlertRulesQuery query;

        /// <summary>
        /// Used internally by DynamicQuery framework
        /// </summary>
        override protected esDynamicQuery GetDynamicQuery()
        {
            // Framework entry point sharing the query field with Query and Load, so all three act
            // on the same query object.
            if(this.query == null)
            {
                this.query = new PopupAlertRulesQuery();
                this.InitQuery(query);
            }
            return this.query;
        }

        /// <summary>
        /// Used internally by DynamicQuery framework
        /// </summary>
        override protected void HookupQuery(esDynamicQuery query)
        {
            // The cast throws InvalidCastException if the framework passes a query of another
            // type.
            this.InitQuery((PopupAlertRulesQuery)query);
        }
        #endregion

        #region Meta Data
        /// <summary>
        /// Same metadata source as the entity, so both classes describe the same columns.
        /// </summary>
        override protected IMetadata Meta 
        { 
            get { return PopupAlertRulesMetadata.Meta(); } 
        }
		#endregion
    }
}
