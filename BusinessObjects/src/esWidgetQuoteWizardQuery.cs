/*
 * Builds the query base for the WidgetQuoteWizard table and decides which database connection it
 * runs on. The constructor starts on the read-only connection name. ReadWriteDb, ReadOnlyForceDb,
 * ForceDataBaseGroup and ForceSQL1CAREWHENUSED each replace that name through SessionData, and all
 * but the last pass the stored forceDatabaseGroup. Because of that, a group set first is carried
 * into a later read-write or forced read-only switch. GetRecordCount runs a counting form of the
 * same query and logs its timing, and the column properties supply typed column references for
 * building filters and orderings.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWidgetQuoteWizardQuery : esDynamicQuery
	{
        /// <summary>
        /// Zero means no group is forced. The collection's Load treats zero as unset, gives such a
        /// query the collection's group, and then copies this value back into the collection.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        
		/// <summary>
		/// Field initializers run before this body, so the lookup here always sees group 0. Every
		/// new query therefore starts on the SQL1RO name until a method below changes it.
		/// </summary>
		public esWidgetQuoteWizardQuery() 
		{
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "WidgetQuoteWizard", "Constructor");
           

        }

        // forces read write
        public void ReadWriteDb()
        {
            // The lookup uses the current forceDatabaseGroup, so a group chosen earlier stays in
            // effect after switching to read-write.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetQuoteWizard", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            // Same lookup as ReadWriteDb but with SQL1RO_Force, and it keeps any stored group.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "WidgetQuoteWizard", "ReadOnlyForceDb");
        }


        /// <summary>
        /// Stores the group and then switches to the SQL1 name. A read-only choice made before this
        /// call is replaced, so call ReadOnlyForceDb afterward if the query should still read from
        /// the read-only connection.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;

            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WidgetQuoteWizard", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes 0 instead of forceDatabaseGroup, so this lookup ignores any forced group. The
            // field is left unchanged, so a later ReadWriteDb or ReadOnlyForceDb call picks the
            // stored group up again.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0,  "WidgetQuoteWizard", "ForceSQL1CAREWHENUSED");
        }

		override protected IMetadata Meta
		{
			get
			{
				return WidgetQuoteWizardMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Counts the rows this query would return, keeping its filters, without loading them.
		/// </summary>
		public int GetRecordCount()
        {
            DateTime dtStart = DateTime.UtcNow;
            
            // The cast reaches the es settings through the serializable base, where CountAll
            // lives.
            esDynamicQuerySerializable q = (esDynamicQuerySerializable)this;
			q.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			// Resetting CountAll after a normal return lets the same query object still load rows
			// afterward instead of only counting them.
			q.es.CountAll = false;


            DateTime dtStop = DateTime.UtcNow;
            // The count is logged as the row figure, together with the SQL text of the count that
            // just ran.
            WidgetQuoteWizard.LogDatabasePerformance(dtStart, dtStop, QueryTypes.RecordCount, count, q.es.LastQuery);

            return count;
        }
		
		/// <summary>
		/// Each read builds a new esQueryItem tied to this query, naming the column and its type,
		/// for use in conditions, selections and orderings. The type given here decides how
		/// comparison values for that column are handled.
		/// </summary>
		public esQueryItem IdWidgetQuoteWizard
		{
			get 
			{ 
				return new esQueryItem(this, "IdWidgetQuoteWizard", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem WidgetQuoteWizardCreatedDate
		{
			get 
			{ 
				return new esQueryItem(this, "WidgetQuoteWizardCreatedDate", esSystemType.DateTime); 
			}
		} 
		
		public esQueryItem IdClient
		{
			get 
			{ 
				return new esQueryItem(this, "IdClient", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem SenderIdSuburb
		{
			get 
			{ 
				return new esQueryItem(this, "SenderIdSuburb", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem ReceiverIdSuburb
		{
			get 
			{ 
				return new esQueryItem(this, "ReceiverIdSuburb", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem SenderName
		{
			get 
			{ 
				return new esQueryItem(this, "SenderName", esSystemType.String); 
			}
		} 
		
		public esQueryItem ReceiverName
		{
			get 
			{ 
				return new esQueryItem(this, "ReceiverName", esSystemType.String); 
			}
		} 
		
		public esQueryItem SenderAddress
		{
			get 
			{ 
				return new esQueryItem(this, "SenderAddress", esSystemType.String); 
			}
		} 
		
		public esQueryItem SenderAddress2
		{
			get 
			{ 
				return new esQueryItem(this, "SenderAddress2", esSystemType.String); 
			}
		} 
		
		public esQueryItem ReceiverAddress
		{
			get 
			{ 
				return new esQueryItem(this, "ReceiverAddress", esSystemType.String); 
			}
		} 
		
		public esQueryItem ReceiverAddress2
		{
			get 
			{ 
				return new esQueryItem(this, "ReceiverAddress2", esSystemType.String); 
			}
		} 
		
		public esQueryItem PickupSpecialInstructions
		{
			get 
			{ 
				return new esQueryItem(this, "PickupSpecialInstructions", esSystemType.String); 
			}
		} 
		
		public esQueryItem DeliverySpecialInstructions
		{
			get 
			{ 
				return new esQueryItem(this, "DeliverySpecialInstructions", esSystemType.String); 
			}
		} 
		
		public esQueryItem WidgetQuoteWizardStatus
		{
			get 
			{ 
				// Typed Int16, so values compared against this status column are handled as 16-bit
				// integers, not Int32 like the id columns.
				return new esQueryItem(this, "WidgetQuoteWizardStatus", esSystemType.Int16); 
			}
		} 
		
		public esQueryItem ConsignmentServiceType
		{
			get 
			{ 
				return new esQueryItem(this, "ConsignmentServiceType", esSystemType.String); 
			}
		} 
		
		public esQueryItem WidgetQuoteWizardIpAddress
		{
			get 
			{ 
				return new esQueryItem(this, "WidgetQuoteWizardIpAddress", esSystemType.String); 
			}
		} 
		
		public esQueryItem SenderContact
		{
			get 
			{ 
				return new esQueryItem(this, "SenderContact", esSystemType.String); 
			}
		} 
		
		public esQueryItem SenderContactPhone
		{
			get 
			{ 
				return new esQueryItem(this, "SenderContactPhone", esSystemType.String); 
			}
		} 
		
		public esQueryItem SenderContactEmail
		{
			get 
			{ 
				return new esQueryItem(this, "SenderContactEmail", esSystemType.String); 
			}
		} 
		
		public esQueryItem ReceiverContact
		{
			get 
			{ 
				return new esQueryItem(this, "ReceiverContact", esSystemType.String); 
			}
		} 
		
		public esQueryItem ReceiverContactPhone
		{
			get 
			{ 
				return new esQueryItem(this, "ReceiverContactPhone", esSystemType.String); 
			}
		} 
		
		public esQueryItem ReceiverContactEmail
		{
			get 
			{ 
				return new esQueryItem(this, "ReceiverContactEmail", esSystemType.String); 
			}
		} 
		
		public esQueryItem IdClientCard
		{
			get 
			{ 
				return new esQueryItem(this, "IdClientCard", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem WidgetQuoteWizardLastErrorMsg
		{
			get 
			{ 
				return new esQueryItem(this, "WidgetQuoteWizardLastErrorMsg", esSystemType.String); 
			}
		} 
		
		public esQueryItem IdClientCardTxn
		{
			get 
			{ 
				return new esQueryItem(this, "IdClientCardTxn", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem IdInvoice
		{
			get 
			{ 
				return new esQueryItem(this, "IdInvoice", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem IdConsignment
		{
			get 
			{ 
				return new esQueryItem(this, "IdConsignment", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem ForcedAgentIdClient
		{
			get 
			{ 
				return new esQueryItem(this, "ForcedAgentIdClient", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem SenderForceIdAddressPoint
		{
			get 
			{ 
				return new esQueryItem(this, "SenderForceIdAddressPoint", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem ReceiverForceIdAddressPoint
		{
			get 
			{ 
				return new esQueryItem(this, "ReceiverForceIdAddressPoint", esSystemType.Int32); 
			}
		} 
		
		public esQueryItem AcceptedTandCIp
		{
			get 
			{ 
				return new esQueryItem(this, "AcceptedTandCIp", esSystemType.String); 
			}
		} 
		
		public esQueryItem AcceptedTandCDateTime
		{
			get 
			{ 
				return new esQueryItem(this, "AcceptedTandCDateTime", esSystemType.DateTime); 
			}
		} 
		
		public esQueryItem ContainsDangerousGoods
		{
			get 
			{ 
				// Boolean column; compare it with true or false rather than numbers.
				return new esQueryItem(this, "ContainsDangerousGoods", esSystemType.Boolean); 
			}
		} 
		
		public esQueryItem SignatureRequired
		{
			get 
			{ 
				return new esQueryItem(this, "SignatureRequired", esSystemType.Boolean); 
			}
		} 
		
		public esQueryItem InsuranceCoverCost
		{
			get 
			{ 
				// Both insurance columns are Decimal, so money values keep exact decimal precision
				// in comparisons.
				return new esQueryItem(this, "InsuranceCoverCost", esSystemType.Decimal); 
			}
		} 
		
		public esQueryItem InsuranceCoverAmount
		{
			get 
			{ 
				return new esQueryItem(this, "InsuranceCoverAmount", esSystemType.Decimal); 
			}
		} 
		
		public esQueryItem InsuranceCoverAcceptedTandCIp
		{
			get 
			{ 
				return new esQueryItem(this, "InsuranceCoverAcceptedTandCIp", esSystemType.String); 
			}
		} 
		
		public esQueryItem InsuranceCoverAcceptedTandCDateTime
		{
			get 
			{ 
				return new esQueryItem(this, "InsuranceCoverAcceptedTandCDateTime", esSystemType.DateTime); 
			}
		} 
		
		public esQueryItem TailLiftRequiredOnPickup
		{
			get 
			{ 
				return new esQueryItem(this, "TailLiftRequiredOnPickup", esSystemType.Boolean); 
			}
		} 
		
		public esQueryItem TailLiftRequiredOnDelivery
		{
			get 
			{ 
				return new esQueryItem(this, "TailLiftRequiredOnDelivery", esSystemType.Boolean); 
			}
		} 
		
		public esQueryItem OverrideCustomerEmail
		{
			get 
			{ 
				return new esQueryItem(this, "OverrideCustomerEmail", esSystemType.String); 
			}
		} 
		
		public esQueryItem PickupReadyDate
		{
			get 
			{ 
				// PickupReadyDate and PickupCloseTime are both typed DateTime, so a close time is
				// compared as a full date-time value, not as a time of day alone.
				return new esQueryItem(this, "PickupReadyDate", esSystemType.DateTime); 
			}
		} 
		
		public esQueryItem PickupCloseTime
		{
			get 
			{ 
				return new esQueryItem(this, "PickupCloseTime", esSystemType.DateTime); 
			}
		} 
	}
}
