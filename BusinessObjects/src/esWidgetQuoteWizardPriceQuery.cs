using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Data.SqlClient;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'WidgetQuoteWizardPrice' table
	/// </summary>
	///
	[Serializable]
	abstract public class esWidgetQuoteWizardPriceQuery : esDynamicQuery
    {
        #region Constructor and Connection Override
        internal int forceDatabaseGroup = 0;
		public esWidgetQuoteWizardPriceQuery()
		{
			//Begin EntitySpaces 2010.4 ES Generated Constructor -- DO NOT EDIT THIS LINE.
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "Constructor");
			//End EntitySpaces 2010.4 ES Generated Constructor.
		}		
				
        /// <summary>
        /// Switches the query to the read/write connection.
        /// Must be called before any Query Execution Modifiers are called.
        /// This does not override the master ConfigMap.
        /// </summary>
		public void ReadWriteDb()
		{
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "ReadWriteDb");
		}

        /// <summary>
        /// Switches the query to the forced read-only connection.
        /// Must be called before any QueryExecution Modifiers are called
        /// This does not override the master ConfigMap.
        /// </summary>
		public void ReadOnlyForceDb()
		{
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "ReadOnlyForceDb");
		}

        /// <summary>
        /// Sets the database group and switches the query to its read/write connection.
        /// Must be called before any QueryExecution Modifiers are called
        /// This does not override the master ConfigMap.
        /// </summary>
        /// <param name="databaseGroupEnumVal">The database group</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "ForceDataBaseGroup");
		}

        /// <summary>
        /// Switches the query to the forced read-only connection of the default database group.
        /// Must be called before any QueryExecution Modifiers are called
        /// This does not override the ConfigMap.
        /// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
				this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "WidgetQuoteWizardPrice", "ForceSQL1CAREWHENUSED");
		}

        #endregion
        
		#region Protected Overrides
				
		protected override IMetadata Meta
		{
			get
			{
				return WidgetQuoteWizardPriceMetadata.Meta();
			}
		}
		
		#endregion
		
		#region Query - Physical Functions
		
		public int GetRecordCount()
		{
			DateTime es1 = DateTime.UtcNow;
			
			base.es.CountAll = true;
			int count = (int)ExecuteScalar();
			base.es.CountAll = false;
			
			DateTime es2 = DateTime.UtcNow;
			BusinessObjects.WidgetQuoteWizardPrice.LogDatabasePerformance(es1, es2, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);			
			
			return count;
		}

		#endregion

		#region Properties Collection

        public esQueryItem IdWidgetQuoteWizardPrice
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.IdWidgetQuoteWizardPrice, esSystemType.Int64);
            }
        }

        public esQueryItem IdWidgetQuoteWizard
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.IdWidgetQuoteWizard, esSystemType.Int64);
            }
        }

        public esQueryItem WidgetQuoteWizardPriceTitle
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardPriceTitle, esSystemType.String);
            }
        }

        public esQueryItem WidgetQuoteWizardPrice
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardPrice, esSystemType.Decimal);
            }
        }

        public esQueryItem WidgetQuoteWizardPriceCreatedDate
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardPriceCreatedDate, esSystemType.DateTime);
            }
        }

        public esQueryItem WidgetQuoteWizardPriceStatus
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardPriceStatus, esSystemType.Int32);
            }
        }

        public esQueryItem WidgetQuoteWizardPriceIdRateSchedule
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardPriceIdRateSchedule, esSystemType.Int64);
            }
        }

        public esQueryItem WidgetQuoteWIzardPriceServiceLevel
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWIzardPriceServiceLevel, esSystemType.String);
            }
        }

        public esQueryItem WidgetQuoteWizardPriceIdRateServiceLevel
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardPriceIdRateServiceLevel, esSystemType.Int64);
            }
        }

        public esQueryItem ForcedAgentIdClient
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.ForcedAgentIdClient, esSystemType.Int64);
            }
        }

        public esQueryItem WidgetQuoteWizardBasePrice
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardBasePrice, esSystemType.Decimal);
            }
        }

        public esQueryItem WidgetQuoteWizardAdditionalPrice
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardAdditionalPrice, esSystemType.Decimal);
            }
        }

        public esQueryItem WidgetQuoteWizardLevyPrice
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardLevyPrice, esSystemType.Decimal);
            }
        }

        public esQueryItem WidgetQuoteWizardTaxPrice
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardTaxPrice, esSystemType.Decimal);
            }
        }

        public esQueryItem WidgetQuoteWizardNotes
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardNotes, esSystemType.String);
            }
        }

        public esQueryItem WidgetQuoteWizardLevyTitle
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardLevyTitle, esSystemType.String);
            }
        }

        public esQueryItem WidgetQuoteWizardTaxTitle
        {
            get
            {
                return new esQueryItem(this, WidgetQuoteWizardPriceMetadata.ColumnNames.WidgetQuoteWizardTaxTitle, esSystemType.String);
            }
        }

		#endregion
		
	}
}
