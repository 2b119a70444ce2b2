/*
 * Builds queries against client records on top of the EntitySpaces dynamic query base and decides
 * which database connection each query uses. The constructor and four switch methods each
 * overwrite the Connection.Name with a name from DataAccess.SessionData, so whichever of them ran
 * last decides the connection. The stored forceDatabaseGroup is shared state: ForceDataBaseGroup
 * sets it, and ReadWriteDb and ReadOnlyForceDb reuse it later. Each column property returns a new
 * esQueryItem for building conditions and selections. GetRecordCount turns on counting, runs the
 * query as a scalar, turns counting off again and logs how long the query took.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Marked Serializable so query objects can be serialized, including the stored database group.
	/// </summary>
	[Serializable]
	abstract public class esClientQuery : esDynamicQuery
	{
		/// <summary>
		/// Starts at 0 and changes only in ForceDataBaseGroup. Field initializers run before the
		/// constructor body, so the constructor always passes 0 here.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Every new query starts on the SQL1RO connection name. The last two arguments are just
		/// the class name and the calling method's name as text.
		/// </summary>
		public esClientQuery()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,
				forceDatabaseGroup, "Client", "Constructor");
		}

		/// <summary>
		/// Switches to the SQL1 connection name but keeps any group set earlier. For example, after
		/// ForceDataBaseGroup(2), this call still passes 2.
		/// </summary>
		public void ReadWriteDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
				forceDatabaseGroup, "Client", "ReadWriteDb");
		}

		/// <summary>
		/// Like ReadWriteDb, but asks for the SQL1RO_Force name and keeps the stored group.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,
				forceDatabaseGroup, "Client", "ReadOnlyForceDb");
		}


		/// <summary>
		/// The field must be assigned before GetSqlConnName is called, because the call reads the
		/// field. Doing it in the other order would pass the old group. This method also resets the
		/// connection to SQL1, so any earlier ReadOnlyForceDb choice is lost unless that method is
		/// called again afterwards.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
				forceDatabaseGroup, "Client", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes a literal 0 instead of forceDatabaseGroup and does not change the field. A later
		/// ReadWriteDb or ReadOnlyForceDb call will therefore use the stored group again.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,
				0, "Client", "ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// The base query reads this to get the client column and table metadata. Each access calls
		/// ClientMetadata.Meta() afresh.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return ClientMetadata.Meta();
			}
		}

		/// <summary>
		/// The times are UTC values taken right before and after the query, so the logged span
		/// covers only ExecuteScalar.
		/// </summary>
		public int GetRecordCount()
		{
			DateTime timeStart = System.DateTime.UtcNow;

			// CountAll is on only while ExecuteScalar runs and is turned off right after. This way
			// the same query object can later return rows instead of a count.
			es.CountAll = true;
			// The scalar is unboxed straight to int, so this works only when ExecuteScalar returns
			// a boxed Int32.
			int recordCount = (int)this.ExecuteScalar();
			es.CountAll = false;

			DateTime timeEnd = System.DateTime.UtcNow;
			// The log gets the start and end times, the RecordCount query type, the count itself
			// and es.LastQuery, read after the query has run.
			Client.LogDatabasePerformance(timeStart, timeEnd, 
				DataAccess.QueryTypes.RecordCount, recordCount, es.LastQuery);
			return recordCount;
		}

		/// <summary>
		/// Each column property builds a new esQueryItem on every access. The item ties this query
		/// to the column name given as text and to its esSystemType. The text must match the column
		/// name in the metadata; renaming the property alone does not change the query.
		/// </summary>
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int32);
			}
		}

		public esQueryItem ClientDefaultCubicConverter
		{
			get
			{
				return new esQueryItem(this, "ClientDefaultCubicConverter", esSystemType.Decimal);
			}
		}

		public esQueryItem ClientName
		{
			get
			{
				return new esQueryItem(this, "ClientName", esSystemType.String);
			}
		}

		public esQueryItem ClientUniqueDortaNixNumber
		{
			get
			{
				return new esQueryItem(this, "ClientUniqueDortaNixNumber", esSystemType.String);
			}
		}

		public esQueryItem ClientUniqueGuid
		{
			get
			{
				return new esQueryItem(this, "ClientUniqueGuid", esSystemType.String);
			}
		}

		public esQueryItem ClientCrc
		{
			get
			{
				return new esQueryItem(this, "ClientCrc", esSystemType.String);
			}
		}

		public esQueryItem ClientShortName
		{
			get
			{
				return new esQueryItem(this, "ClientShortName", esSystemType.String);
			}
		}

		public esQueryItem ClientCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, "ClientCreatedIdUser", esSystemType.Int32);
			}
		}

		/// <summary>
		/// Declared as DateTime. Values compared against this column should be DateTime values.
		/// </summary>
		public esQueryItem ClientCreatedDate
		{
			get
			{
				return new esQueryItem(this, "ClientCreatedDate", esSystemType.DateTime);
			}
		}

		public esQueryItem ClientSystemStatus
		{
			get
			{
				return new esQueryItem(this, "ClientSystemStatus", esSystemType.Decimal);
			}
		}

		public esQueryItem ClientUniquePrefix
		{
			get
			{
				return new esQueryItem(this, "ClientUniquePrefix", esSystemType.String);
			}
		}

		public esQueryItem ClientTimeZone
		{
			get
			{
				return new esQueryItem(this, "ClientTimeZone", esSystemType.String);
			}
		}

		public esQueryItem ClientCulture
		{
			get
			{
				return new esQueryItem(this, "ClientCulture", esSystemType.String);
			}
		}

		public esQueryItem ClientEmailAddress
		{
			get
			{
				return new esQueryItem(this, "ClientEmailAddress", esSystemType.String);
			}
		}

		public esQueryItem IdCountry
		{
			get
			{
				return new esQueryItem(this, "IdCountry", esSystemType.Int32);
			}
		}

		public esQueryItem ClientDortanixLastInvoiceDate
		{
			get
			{
				return new esQueryItem(this, "ClientDortanixLastInvoiceDate", esSystemType.DateTime);
			}
		}

		/// <summary>
		/// This count-like column is declared as Decimal, not Int32, so values read through it come
		/// back as decimal.
		/// </summary>
		public esQueryItem ClientDortanixSuspendDayCount
		{
			get
			{
				return new esQueryItem(this, "ClientDortanixSuspendDayCount", esSystemType.Decimal);
			}
		}

		public esQueryItem ClientDortanixTrialDateTo
		{
			get
			{
				return new esQueryItem(this, "ClientDortanixTrialDateTo", esSystemType.DateTime);
			}
		}

		public esQueryItem ClientSetupSettings
		{
			get
			{
				return new esQueryItem(this, "ClientSetupSettings", esSystemType.String);
			}
		}

		public esQueryItem ClientNameAka
		{
			get
			{
				return new esQueryItem(this, "ClientNameAka", esSystemType.String);
			}
		}

		public esQueryItem ClientCustomerCode
		{
			get
			{
				return new esQueryItem(this, "ClientCustomerCode", esSystemType.String);
			}
		}

		/// <summary>
		/// Boolean flag column. The matching ClientAutoCloseCustomerManifestLast column below holds
		/// a DateTime.
		/// </summary>
		public esQueryItem ClientAutoCloseCustomerManifests
		{
			get
			{
				return new esQueryItem(this, "ClientAutoCloseCustomerManifests", esSystemType.Boolean);
			}
		}

		public esQueryItem ClientAutoCloseCustomerManifestLast
		{
			get
			{
				return new esQueryItem(this, "ClientAutoCloseCustomerManifestLast", esSystemType.DateTime);
			}
		}

		public esQueryItem ClientSignupType
		{
			get
			{
				return new esQueryItem(this, "ClientSignupType", esSystemType.Decimal);
			}
		}

		public esQueryItem ClientTrialUserCount
		{
			get
			{
				return new esQueryItem(this, "ClientTrialUserCount", esSystemType.Decimal);
			}
		}

		public esQueryItem ClientDortanixInvoiceComment
		{
			get
			{
				return new esQueryItem(this, "ClientDortanixInvoiceComment", esSystemType.String);
			}
		}

		public esQueryItem ClientLogoConIdFileLocation
		{
			get
			{
				return new esQueryItem(this, "ClientLogoConIdFileLocation", esSystemType.Int32);
			}
		}

		public esQueryItem ClientLogoLabelIdFileLocation
		{
			get
			{
				return new esQueryItem(this, "ClientLogoLabelIdFileLocation", esSystemType.Int32);
			}
		}

		public esQueryItem ClientLogoInvoiceIdFileLocation
		{
			get
			{
				return new esQueryItem(this, "ClientLogoInvoiceIdFileLocation", esSystemType.Int32);
			}
		}

		public esQueryItem ClientTaxNumber
		{
			get
			{
				return new esQueryItem(this, "ClientTaxNumber", esSystemType.String);
			}
		}

		public esQueryItem IdAccountPackage
		{
			get
			{
				return new esQueryItem(this, "IdAccountPackage", esSystemType.Int32);
			}
		}

		public esQueryItem AccountPackageAccountId
		{
			get
			{
				return new esQueryItem(this, "AccountPackageAccountId", esSystemType.String);
			}
		}

		public esQueryItem AccountPackageAccountTitle
		{
			get
			{
				return new esQueryItem(this, "AccountPackageAccountTitle", esSystemType.String);
			}
		}

		public esQueryItem ClientAllowSubdocketWhenForced
		{
			get
			{
				return new esQueryItem(this, "ClientAllowSubdocketWhenForced", esSystemType.Boolean);
			}
		}

		public esQueryItem ClientAgentHeadportIdZone
		{
			get
			{
				return new esQueryItem(this, "ClientAgentHeadportIdZone", esSystemType.Int32);
			}
		}

		public esQueryItem ClientDeliveryScanSignAllowed
		{
			get
			{
				return new esQueryItem(this, "ClientDeliveryScanSignAllowed", esSystemType.Boolean);
			}
		}

		public esQueryItem AccountsManagerIdUser
		{
			get
			{
				return new esQueryItem(this, "AccountsManagerIdUser", esSystemType.Int32);
			}
		}

		public esQueryItem CustomerServiceManagerIdUser
		{
			get
			{
				return new esQueryItem(this, "CustomerServiceManagerIdUser", esSystemType.Int32);
			}
		}

		public esQueryItem SalesManagerIdUser
		{
			get
			{
				return new esQueryItem(this, "SalesManagerIdUser", esSystemType.Int32);
			}
		}

		public esQueryItem ClientToggleId
		{
			get
			{
				return new esQueryItem(this, "ClientToggleId", esSystemType.Decimal);
			}
		}

		public esQueryItem ClientAdhocDataFilterTag
		{
			get
			{
				return new esQueryItem(this, "ClientAdhocDataFilterTag", esSystemType.String);
			}
		}

		public esQueryItem ClientAutoCloseFreightReportManifest
		{
			get
			{
				return new esQueryItem(this, "ClientAutoCloseFreightReportManifest", esSystemType.Boolean);
			}
		}

		public esQueryItem ClientAutoCloseFreightReportManifestLast
		{
			get
			{
				return new esQueryItem(this, "ClientAutoCloseFreightReportManifestLast", esSystemType.DateTime);
			}
		}

		public esQueryItem CustomerIsPrePaid
		{
			get
			{
				return new esQueryItem(this, "CustomerIsPrePaid", esSystemType.Boolean);
			}
		}

		public esQueryItem ClientPurchaseOrderNumber
		{
			get
			{
				return new esQueryItem(this, "ClientPurchaseOrderNumber", esSystemType.String);
			}
		}

		public esQueryItem ClientBiCrc
		{
			get
			{
				return new esQueryItem(this, "ClientBiCrc", esSystemType.String);
			}
		}

		public esQueryItem ClientUse3rdPartyConIfAvailable
		{
			get
			{
				return new esQueryItem(this, "ClientUse3rdPartyConIfAvailable", esSystemType.Boolean);
			}
		}

		public esQueryItem ClientUse3rdPartyLabelIfAvailable
		{
			get
			{
				return new esQueryItem(this, "ClientUse3rdPartyLabelIfAvailable", esSystemType.Boolean);
			}
		}

		public esQueryItem ClientDortaNixCharge3rdPartyIdClient
		{
			get
			{
				return new esQueryItem(this, "ClientDortaNixCharge3rdPartyIdClient", esSystemType.Int32);
			}
		}

		/// <summary>
		/// Declared as Decimal, while forceDatabaseGroup and ForceDataBaseGroup use int. A value
		/// taken from this column needs converting before it is passed to ForceDataBaseGroup.
		/// </summary>
		public esQueryItem ClientBelongsToDatabaseGroup
		{
			get
			{
				return new esQueryItem(this, "ClientBelongsToDatabaseGroup", esSystemType.Decimal);
			}
		}

		public esQueryItem ClientExpectedMontlyTrade
		{
			get
			{
				return new esQueryItem(this, "ClientExpectedMontlyTrade", esSystemType.Decimal);
			}
		}

		public esQueryItem ClientIndustryType
		{
			get
			{
				return new esQueryItem(this, "ClientIndustryType", esSystemType.String);
			}
		}

		public esQueryItem ClientCustomerNextUprate
		{
			get
			{
				return new esQueryItem(this, "ClientCustomerNextUprate", esSystemType.DateTime);
			}
		}

		public esQueryItem CustomerAutoTopup
		{
			get
			{
				return new esQueryItem(this, "CustomerAutoTopup", esSystemType.Boolean);
			}
		}

		public esQueryItem CustomerChargeCcInvoiceDue
		{
			get
			{
				return new esQueryItem(this, "CustomerChargeCcInvoiceDue", esSystemType.Boolean);
			}
		}

		public esQueryItem ClientHeaderIdFileLocation
		{
			get
			{
				return new esQueryItem(this, "ClientHeaderIdFileLocation", esSystemType.Int32);
			}
		}

		public esQueryItem ClientMemo
		{
			get
			{
				return new esQueryItem(this, "ClientMemo", esSystemType.String);
			}
		}

		public esQueryItem ClientVip
		{
			get
			{
				return new esQueryItem(this, "ClientVip", esSystemType.Boolean);
			}
		}

		/// <summary>
		/// Last column item. Like the others, it is a string-typed item built fresh on each access.
		/// </summary>
		public esQueryItem ClientPaymentIdentifier
		{
			get
			{
				return new esQueryItem(this, "ClientPaymentIdentifier", esSystemType.String);
			}
		}
	}
}
