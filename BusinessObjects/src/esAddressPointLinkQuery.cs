using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for AddressPointLink queries. A new query reads from the read-only SQL1RO
	/// connection unless a method below picks another connection.
	/// </summary>
	[Serializable]
	abstract public class esAddressPointLinkQuery : esDynamicQuery
	{
        internal Int32 forceDatabaseGroup;
        public esAddressPointLinkQuery() : base()
        {
            // The field is still zero here, so the default read-only connection is chosen with no
            // forced group.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "AddressPointLink", "Constructor");
        }

        
        /// <summary>
        /// <para>Sets PreferenceStore Override connection string "SQL1" (Read-Wite/Master) instead of normal Read-Only. </para>
        /// <para>Use this ONLY if you are 100% certain updated data is committed to the DB and you need to reload</para>
        /// </summary>
        public void ReadWriteDb()
        {
            // Keeps any forced group but moves reads to the read-write SQL1 connection.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AddressPointLink", "ReadWriteDb");
        }

        /// <summary>
        /// <para>Sets PreferenceStore Override connection string "SQL1RO_Force" (for forcing READ-ONLY when automatically determined connection attempts a write). </para>
        /// <para>Use this ONLY if you want to force a read only database when in reality changes are 'theoretically' being made but you really don't care about data consistency on the next call. </para>
        /// </summary>
        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "AddressPointLink", "ReadOnlyForceDb");
        }

        public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // Setting a group also moves the query to SQL1, so it drops the read-only default.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AddressPointLink", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 and not the field, so any forced group is ignored for this
            // connection.
            this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "AddressPointLink", "ForceSQL1CAREWHENUSED");
        }

        #region MetaData
		protected override IMetadata Meta
		{
			get { return AddressPointLinkMetadata.Meta(); }
		}
		#endregion
        
        public int GetRecordCount()
        {
            DateTime timer1 = DateTime.UtcNow;
            // CountAll is cleared after the scalar so the same query can be loaded as rows later;
            // if ExecuteScalar throws, it stays set.
            this.es.CountAll = true;
            int count = (int)this.ExecuteScalar();
            this.es.CountAll = false;
            DateTime timer2 = DateTime.UtcNow;
            AddressPointLink.LogDatabasePerformance(timer1, timer2, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
            return count;
        }

		/// <summary>
		/// Each getter returns a new column reference tied to this query, so filters built from it
		/// apply to this query.
		/// </summary>
		public esQueryItem IdAddressPointLink 
        {
            get { return new esQueryItem(this, "IdAddressPointLink", esSystemType.Int64); } 
        }

		public esQueryItem IdAddressPoint 
        {
            get { return new esQueryItem(this, "IdAddressPoint", esSystemType.Int64); } 
        }

		public esQueryItem ParentIdAddressPoint 
        {
            get { return new esQueryItem(this, "ParentIdAddressPoint", esSystemType.Int64); } 
        }

		public esQueryItem AddressPointLinkStatus 
        {
            get { return new esQueryItem(this, "AddressPointLinkStatus", esSystemType.Int32); } 
        }

		public esQueryItem AddressPointLinkCreatedType 
        {
            get { return new esQueryItem(this, "AddressPointLinkCreatedType", esSystemType.Int32); } 
        }

		public esQueryItem AddressPointLinkCreatedIdUser 
        {
            get { return new esQueryItem(this, "AddressPointLinkCreatedIdUser", esSystemType.Int64); } 
        }

		public esQueryItem AddressPointLinkCreatedDate 
        {
            get { return new esQueryItem(this, "AddressPointLinkCreatedDate", esSystemType.DateTime); } 
        }

		public esQueryItem IdClient 
        {
            get { return new esQueryItem(this, "IdClient", esSystemType.Int64); } 
        }

		public esQueryItem AddressPointLinkType 
        {
            get { return new esQueryItem(this, "AddressPointLinkType", esSystemType.Int32); } 
        }

		public esQueryItem AddressParentSetDate 
        {
            get { return new esQueryItem(this, "AddressParentSetDate", esSystemType.DateTime); } 
        }

	}
}
