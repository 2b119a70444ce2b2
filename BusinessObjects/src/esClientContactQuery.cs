/*
 * Builds typed filter expressions and chooses connection names for ClientContact queries. Each
 * column property returns a new esQueryItem tied to this query, carrying the column name and type,
 * and the collection's load methods combine these into Where clauses. The connection name starts
 * on the SQL1RO selection; ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED switch it, and each call overwrites the previous name. GetRecordCount runs
 * the current filters as a count and logs its timing.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientContactQuery : esDynamicQuery
	{
		/// <summary>
		/// Group passed to GetSqlConnName; the collection's Load copies it, so loaded entities
		/// inherit it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

	    public esClientContactQuery()
            : base()
		{
		    // The field initializer has already run, so the group here is always 0.
		    this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ClientContact", "Constructor");
		}

        public void ReadWriteDb()
        {
            // Keeps the current group but switches to the SQL1 selection.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientContact", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            // Keeps the current group but switches to the SQL1RO_Force selection.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ClientContact", "ReadOnlyForceDb");
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The group is stored first, so later calls to ReadWriteDb or ReadOnlyForceDb keep it.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientContact", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 regardless of forceDatabaseGroup, with the SQL1RO_Force selection.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ClientContact", "ForceSQL1CAREWHENUSED");
        }

		override protected IMetadata Meta
		{
			get
			{
				return ClientContactMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// CountAll is on only around the scalar call and cleared afterwards, so the same query can
		/// still load rows. If ExecuteScalar throws, the flag stays set.
		/// </summary>
		public int GetRecordCount()
            {
                DateTime querySta = DateTime.UtcNow; 
		    this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
		    this.es.CountAll = false;
            DateTime queryEnd = DateTime.UtcNow; 
            ClientContact.LogDatabasePerformance(querySta, queryEnd, QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;        }

		public esQueryItem IdClientContact
		{
			// Each column property builds a new item on every access, bound to this query, so
			// expressions made from it refer to this query's table and column type.
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.IdClientContact, esSystemType.Int64); }
		}

		public esQueryItem IdClient
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.IdClient, esSystemType.Int64); }
		}

		public esQueryItem ClientContactType
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactType, esSystemType.Int32); }
		}

		public esQueryItem ClientContactCreated
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactCreated, esSystemType.DateTime); }
		}

		public esQueryItem ClientContactCreatedBy
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactCreatedBy, esSystemType.Int64); }
		}

		public esQueryItem ClientContactPhone
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactPhone, esSystemType.String); }
		}

		public esQueryItem ClientContactFax
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactFax, esSystemType.String); }
		}

		public esQueryItem ClientContactWebsite
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactWebsite, esSystemType.String); }
		}

		public esQueryItem ClientContactEmail
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactEmail, esSystemType.String); }
		}

		public esQueryItem ClientContactAddress1
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactAddress1, esSystemType.String); }
		}

		public esQueryItem ClientContactAddress2
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactAddress2, esSystemType.String); }
		}

		public esQueryItem ClientContactIdSuburb
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactIdSuburb, esSystemType.Int64); }
		}

		public esQueryItem ClientContactFacebook
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactFacebook, esSystemType.String); }
		}

		public esQueryItem ClientContactStatus
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactStatus, esSystemType.Int32); }
		}

		public esQueryItem ClientContactName
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactName, esSystemType.String); }
		}

		public esQueryItem IdAddressPoint
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.IdAddressPoint, esSystemType.Int64); }
		}

		public esQueryItem ClientContactPhone2
		{
			get { return new esQueryItem(this, ClientContactMetadata.ColumnNames.ClientContactPhone2, esSystemType.String); }
		}
	}
}
