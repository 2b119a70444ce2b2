/*
 * Builds an EntitySpaces dynamic query over the Consignment table that chooses its database
 * connection by name and exposes each column as a typed query item. The constructor sets the
 * read-only connection from SessionData. ReadWriteDb, ReadOnlyForceDb, ForceDataBaseGroup and
 * ForceSQL1CAREWHENUSED each overwrite that connection name, so whichever runs last before
 * execution decides the database. forceDatabaseGroup is the only state these switches share:
 * ForceDataBaseGroup stores it, and the later switches pass it back to GetSqlConnName.
 * GetRecordCount runs the query as a count, times it and reports the timing through
 * Consignment.LogDatabasePerformance.
 */
using System;
using System.Data.Common;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
		
namespace BusinessObjects
{
	/// <summary>
	/// Marked serializable so a query object, including its forceDatabaseGroup value, can go
	/// through .NET binary serialization with the rest of the esDynamicQuery state.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentQuery : esDynamicQuery
	{
		// Internal state variable used by ForceDataBaseGroup
		internal int forceDatabaseGroup;

		/// <summary>
		/// Runs before any code in a derived query's constructor, and before anyone could call
		/// ForceDataBaseGroup. forceDatabaseGroup therefore still holds the int default of 0 here,
		/// so construction always asks GetSqlConnName for the SQL1RO name with group 0. The
		/// "Consignment" and "Constructor" strings go to GetSqlConnName along with the connection
		/// kind and group. Any later switch call replaces the name set here.
		/// </summary>
		public esConsignmentQuery()
		{
			// Setup Established Configuration Setting
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, forceDatabaseGroup, "Consignment", "Constructor");
		}

		/// <summary>
		/// Used from Query Instance to flip a query from RO to RW
		/// </summary>
		public void ReadWriteDb()
		{
			// Setup Established Configuration Setting
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "ReadWriteDb");
		}

		/// <summary>
		/// Used from Query Instance to flip a query from RW to RO_Force
		/// </summary>
		public void ReadOnlyForceDb()
		{
			// Setup Established Configuration Setting
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, forceDatabaseGroup, "Consignment", "ReadOnlyForceDb");
		}

		/// <summary>
		/// Stores a database group and switches the connection to SQL1, the same kind ReadWriteDb
		/// uses. A call to this method therefore leaves the query on the read-write name even if it
		/// was on a read-only one before. To get a read-only-force connection in a forced group,
		/// call this method first and ReadOnlyForceDb after it. ReadOnlyForceDb then passes the
		/// stored group along with SQL1RO_Force.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group must be stored before the call below. GetSqlConnName receives the field,
			// not the parameter, and the other switch methods read the same field later. For
			// example, ForceDataBaseGroup(3) followed by ReadWriteDb() still resolves group 3.
			this.forceDatabaseGroup = databaseGroupEnumVal;

			// Setup Established Configuration Setting
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Consignment", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Used only in a specific situation, when a query had to use SQL1, but was read-only for use in reporting
		/// This is NOT used to change the primary connection value (ReadWriteDb() is used for that)
		///
		/// This case is used when a reporting query's query limit by users (ForeignKeys or linked tables)
		/// must utilize a query that is located on SQL1 in Production, but is read-only. SQL1 in Production
		/// is Elevated to RW, so we have to force it to still use RO.
		///
		/// This case use used so seldom that a Standard Enum Db Context value was not created. Special cases
		/// are rare and each would have to be individually researched and worked out very separately.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			// Passes a literal 0 as the group instead of forceDatabaseGroup, so any group stored
			// by ForceDataBaseGroup is ignored for this connection name. The stored field is left
			// unchanged, though. A later ReadWriteDb or ReadOnlyForceDb call goes back to using
			// that field.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "Consignment", "ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// Supplies the Consignment metadata to the esDynamicQuery base. The base uses it to map
		/// the column names used by the items below to the table. The getter calls
		/// ConsignmentMetadata.Meta() on every access rather than caching a reference in this
		/// object.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ConsignmentMetadata.Meta(); }
		}

		/// <summary>
		/// Returns the number of rows the current query would match by running it once as a count,
		/// not by loading rows. It also reports the elapsed time, the count and the executed SQL to
		/// the performance log. Conditions already added to the query, such as Where clauses, apply
		/// to the count.
		/// </summary>
		public int GetRecordCount()
		{
			// Taken in UTC before the count flag is set and the query runs, so the logged interval
			// covers only the scalar execution and the flag toggles around it.
			DateTime beginTimeExec = DateTime.UtcNow;

			// With CountAll on, the base query issues a count in place of the selected columns,
			// and ExecuteScalar returns that single value.
			this.es.CountAll = true;
			// ExecuteScalar returns object, and the cast unboxes it as int. If the provider
			// returns a different boxed numeric type or DBNull, the cast throws
			// InvalidCastException. CountAll is then left true, because the reset on the next line
			// never runs.
			int countExec = (int)this.ExecuteScalar();
			// Turns counting off again so the same query object can later be loaded as ordinary
			// rows. Without this reset, every later execution of this instance would still produce
			// a count.
			this.es.CountAll = false;

			// Second UTC timestamp. With begin at 12:00:00.100 and end at 12:00:00.350, the log
			// receives a 250 ms RecordCount entry.
			DateTime endTimeExec = DateTime.UtcNow;
			// es.LastQuery holds the text of the count statement just executed, so the log records
			// the SQL that produced countExec. The count itself goes in as the result size, tagged
			// with QueryTypes.RecordCount.
			Consignment.LogDatabasePerformance(beginTimeExec, endTimeExec, DataAccess.QueryTypes.RecordCount, countExec, es.LastQuery);

			// Returns the count as read. An empty result set gives 0, and no further adjustment is
			// made.
			return countExec;

		}

		/// <summary>
		/// Column items start here. Each getter builds a new esQueryItem on every read, so two
		/// reads of IdConsignment give two separate objects that both name the same column of this
		/// query instance.
		/// </summary>
		public esQueryItem IdConsignment
		{
			get
			{
				// The column name comes from ConsignmentMetadata.ColumnNames, and Int32 declares
				// the value type used when this item is compared or selected. The item is bound to
				// this query object through the first argument.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.IdConsignment, esSystemType.Int32);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				// Int32 like IdConsignment. An Int32 item spans -2,147,483,648 to 2,147,483,647.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.IdClient, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignExpectedDeliveryDate
		{
			get
			{
				// A DateTime item. This getter applies no UTC or time-zone handling of its own;
				// the UtcNow calls in GetRecordCount time the query and do not touch column
				// values.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignExpectedDeliveryDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentDate
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentCreatedDate
		{
			get
			{
				// Another DateTime column, separate from ConsignmentDate above. A condition on one
				// does not restrict the other.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCreatedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentCreatedBy
		{
			get
			{
				// The creator appears twice in this class: here as a String and further down as
				// the Int32 ConsignmentCreatedIdUser. A filter on one leaves the other
				// unconstrained.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCreatedBy, esSystemType.String);
			}
		} 
		
		public esQueryItem SenderName
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.SenderName, esSystemType.String);
			}
		} 
		
		public esQueryItem SenderAddress
		{
			get
			{
				// SenderAddress and SenderAddress2 are separate String items. A condition that
				// must look at both needs one condition on each item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.SenderAddress, esSystemType.String);
			}
		} 
		
		public esQueryItem SenderAddress2
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.SenderAddress2, esSystemType.String);
			}
		} 
		
		public esQueryItem SenderIdSuburb
		{
			get
			{
				// An Int32 id column. ReceiverIdSuburb and OnforwardIdSuburb further down carry
				// the same Int32 type, so values from one can be compared with another.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.SenderIdSuburb, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ReceiverName
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ReceiverName, esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverAddress
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ReceiverAddress, esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverAddress2
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ReceiverAddress2, esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverIdSuburb
		{
			get
			{
				// Mirrors SenderIdSuburb for the receiver side with the same Int32 type.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ReceiverIdSuburb, esSystemType.Int32);
			}
		} 
		
		public esQueryItem SenderReference
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.SenderReference, esSystemType.String);
			}
		} 
		
		public esQueryItem ReceiverReference
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ReceiverReference, esSystemType.String);
			}
		} 
		
		public esQueryItem SpecialInstructions
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.SpecialInstructions, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentNumber
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentNumber, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentCrc
		{
			get
			{
				// Typed String, not numeric, so values compared against this item are passed as
				// strings.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCrc, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentStatus
		{
			get
			{
				// ConsignmentStatus is a String, while ConsignmentServiceStatus below is Int16. A
				// status filter must use the value type of whichever item it targets.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentStatus, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentHighLevelCrc
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentHighLevelCrc, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentSubStatus
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSubStatus, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentRemoteUniqueId
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentRemoteUniqueId, esSystemType.String);
			}
		} 
		
		public esQueryItem CustomerName
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.CustomerName, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentServiceStatus
		{
			get
			{
				// Int16 item. Int16 spans -32,768 to 32,767, and any value compared against it is
				// typed the same way.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentServiceStatus, esSystemType.Int16);
			}
		} 
		
		public esQueryItem HeadportFromIdZone
		{
			get
			{
				// HeadportFromIdZone and HeadportToIdZone are both Int32, so the two can be
				// compared with each other or with the same zone id.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.HeadportFromIdZone, esSystemType.Int32);
			}
		} 
		
		public esQueryItem HeadportToIdZone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.HeadportToIdZone, esSystemType.Int32);
			}
		} 
		
		public esQueryItem IsPickupRequest
		{
			get
			{
				// Boolean item, compared against true or false values.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.IsPickupRequest, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentCreatedIdUser
		{
			get
			{
				// The Int32 user id of the creator, distinct from the String ConsignmentCreatedBy.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCreatedIdUser, esSystemType.Int32);
			}
		} 
		
		public esQueryItem SenderIdAddressPoint
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.SenderIdAddressPoint, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ReceiverIdAddressPoint
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ReceiverIdAddressPoint, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentBookingDateTime
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentBookingDateTime, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentHasHadShortDel
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentHasHadShortDel, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentHasHadCardLeft
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentHasHadCardLeft, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentIdImportRule
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentIdImportRule, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentLastMainStatusChange
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentLastMainStatusChange, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentImportForceAssignment
		{
			get
			{
				// Typed String even though other flag-like columns in this class are Boolean.
				// Compare it with string values.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentImportForceAssignment, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentSenderContact
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSenderContact, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentSenderPhone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSenderPhone, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentReceiverContact
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentReceiverContact, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentReceiverPhone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentReceiverPhone, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignCustomerIdClient
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignCustomerIdClient, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentIsSubconsignment
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentIsSubconsignment, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentDangerousGoodsNote
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDangerousGoodsNote, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentLengthUnitOfMeasure
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentLengthUnitOfMeasure, esSystemType.String);
			}
		} 
		
		public esQueryItem PickupSpecialInstructions
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.PickupSpecialInstructions, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentDriverPopupAlert
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDriverPopupAlert, esSystemType.String);
			}
		} 
		
		public esQueryItem PickupDriverPopupAlert
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.PickupDriverPopupAlert, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentTotalQty
		{
			get
			{
				// ConsignmentTotalQty is Int16, while ConsignmentTotalQtyDecimal further down is
				// Decimal. A quantity of 2.5 can be expressed only through the Decimal item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalQty, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentTotalWeight
		{
			get
			{
				// Int16 weight item. A weight of 40,000 lies outside the Int16 range of -32,768 to
				// 32,767, whereas ConsignmentTotalWeightPreCheckWeightCube further down is
				// Decimal.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalWeight, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentTotalCubic
		{
			get
			{
				// Decimal item. System.Decimal holds 28 to 29 significant digits without binary
				// rounding, so 0.1 plus 0.2 is exactly 0.3.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalCubic, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignExpectedFirstScanDate
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignExpectedFirstScanDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentOtherReferences
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentOtherReferences, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentBookingReference
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentBookingReference, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPickupBookingTime
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPickupBookingTime, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentPickupBookingReference
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPickupBookingReference, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentTotalWeightOverride
		{
			get
			{
				// Int16, the same type as ConsignmentTotalWeight.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalWeightOverride, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentSenderEmail
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSenderEmail, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentReceiverEmail
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentReceiverEmail, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentWeightUomDisplaySummary
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentWeightUomDisplaySummary, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentExportCheckReq
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentExportCheckReq, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentBookingDateTimeIdTimeZone
		{
			get
			{
				// The time-zone id for the booking time is its own Int32 column. The
				// ConsignmentBookingDateTime item carries no zone, so a query that needs both must
				// use both items.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentBookingDateTimeIdTimeZone, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentPickupBookingTimeIdTimeZone
		{
			get
			{
				// Int32 zone id paired by name with ConsignmentPickupBookingTime, following the
				// same pattern as the booking time-zone column above.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPickupBookingTimeIdTimeZone, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentCreatedType
		{
			get
			{
				// Int16 item. Numeric codes compared against it must fit the Int16 range.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCreatedType, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentFirstScansCompletedDate
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentFirstScansCompletedDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentPickupCompleteDate
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPickupCompleteDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentDeliveryFirstCompleteDate
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDeliveryFirstCompleteDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentDeliveryFirstCompleteType
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDeliveryFirstCompleteType, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentExportCheckReqReason
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentExportCheckReqReason, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentTotalQtyOrginal
		{
			get
			{
				// The three items with this suffix keep the types of their counterparts: Int16 for
				// quantity, Int16 for weight and Decimal for cubic.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalQtyOrginal, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentTotalWeightOrginal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalWeightOrginal, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentTotalCubicOrginal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalCubicOrginal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentDescDisplaySummary
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDescDisplaySummary, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentServiceType
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentServiceType, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPickupArrivalTime
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPickupArrivalTime, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentExportCheckReqDateTime
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentExportCheckReqDateTime, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentApiImportTag
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentApiImportTag, esSystemType.String);
			}
		} 
		
		public esQueryItem LinkedIdManifest
		{
			get
			{
				// Int32 id item bound to this query like every other column item here.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.LinkedIdManifest, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignExpectedDeliveryDateSetViaImport
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignExpectedDeliveryDateSetViaImport, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignExpectedFirstScanDateSetViaImport
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignExpectedFirstScanDateSetViaImport, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignLatestPickupEta
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignLatestPickupEta, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignLatestDeliveryEta
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignLatestDeliveryEta, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentPickupCloseTime
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPickupCloseTime, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentDeliveryCloseTime
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDeliveryCloseTime, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentPriceCheck
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPriceCheck, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentCustomerBaseTotal
		{
			get
			{
				// The customer totals from here through ConsignmentCustomerGrandTotal are all
				// Decimal. They can be compared or summed in a query without any type conversion
				// between them.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerBaseTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentCustomerAdditionalServiceTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerAdditionalServiceTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentCustomerLevyTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerLevyTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentCustomerTaxTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerTaxTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentCustomerGrandTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerGrandTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentSupplierBaseTotal
		{
			get
			{
				// The supplier totals repeat the customer set with the same Decimal type. A
				// condition comparing a customer total with a supplier total therefore compares
				// two Decimal items.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSupplierBaseTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentSupplierAdditionalServiceTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSupplierAdditionalServiceTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentSupplierLevyTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSupplierLevyTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentSupplierTaxTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSupplierTaxTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentSupplierGrandTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSupplierGrandTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentIsPointToPoint
		{
			get
			{
				// Boolean item, compared against true or false.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentIsPointToPoint, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentDistanceForRating
		{
			get
			{
				// The rating distance and time items from here to
				// ConsignmentAgentDeliveryTimeForRating are all Decimal, so fractional values are
				// kept.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDistanceForRating, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentTimeForRating
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTimeForRating, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentAgentPickupDistanceForRating
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentAgentPickupDistanceForRating, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentAgentPickupTimeForRating
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentAgentPickupTimeForRating, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentAgentDeliveryDistanceForRating
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentAgentDeliveryDistanceForRating, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentAgentDeliveryTimeForRating
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentAgentDeliveryTimeForRating, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentIdDangerousGoods
		{
			get
			{
				// The single id is Int32, while ConsignmentIdDangerousGoodsMulti below is a
				// String. A numeric comparison applies only to this item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentIdDangerousGoods, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentIdDangerousGoodsMulti
		{
			get
			{
				// String item. Values compared against it are passed as text, not as Int32 ids.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentIdDangerousGoodsMulti, esSystemType.String);
			}
		} 
		
		public esQueryItem IdQuote
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.IdQuote, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentExportCheckTriggerFromImportRule
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentExportCheckTriggerFromImportRule, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentGeneralNote
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentGeneralNote, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentOrderSummary
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentOrderSummary, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentTotalCubicCustCharge
		{
			get
			{
				// ConsignmentTotalCubicCustCharge is Decimal, but ConsignmentTotalWeightCustCharge
				// just below is Int16, matching the types of the uncharged cubic and weight items.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalCubicCustCharge, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentTotalWeightCustCharge
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalWeightCustCharge, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentTotalQtyDecimal
		{
			get
			{
				// The Decimal counterpart of the Int16 ConsignmentTotalQty.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalQtyDecimal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentUniqueItemScanCount
		{
			get
			{
				// Int16 count item, capped by the Int16 maximum of 32,767.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentUniqueItemScanCount, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentPrintReq
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPrintReq, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentFirstPrint
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentFirstPrint, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentLabelRouteZone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentLabelRouteZone, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentRouteScanZone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentRouteScanZone, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentAutoAllocateZone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentAutoAllocateZone, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPrePaid
		{
			get
			{
				// Typed String rather than Boolean, so comparisons use string values, not true or
				// false.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPrePaid, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentParentIdConsignment
		{
			get
			{
				// Int32, the same type as IdConsignment. A condition between this item on one
				// query instance and IdConsignment on another can relate two consignment rows.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentParentIdConsignment, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentTaxiStopCount
		{
			get
			{
				// Int16 count item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTaxiStopCount, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentOtherReferences2
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentOtherReferences2, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentTaxiPreStartDistance
		{
			get
			{
				// The taxi distance and time items through ConsignmentTaxiFirstToLastTime are
				// Decimal. The two Inc items after them are Boolean.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTaxiPreStartDistance, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentTaxiPreStartTime
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTaxiPreStartTime, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentTaxiPostEndDistance
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTaxiPostEndDistance, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentTaxiPostEndTime
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTaxiPostEndTime, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentTaxiFirstToLastDistance
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTaxiFirstToLastDistance, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentTaxiFirstToLastTime
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTaxiFirstToLastTime, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentTaxiIncPreStart
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTaxiIncPreStart, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentTaxiIncPostEnd
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTaxiIncPostEnd, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentBiCrc
		{
			get
			{
				// String item. Comparisons against it are by string value.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentBiCrc, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentLabelRouteFromZone
		{
			get
			{
				// The From and To zone items in this group are all String, unlike the Int32
				// Headport zone ids near the top of the class.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentLabelRouteFromZone, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentRouteScanFromZone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentRouteScanFromZone, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentAutoAllocateFromZone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentAutoAllocateFromZone, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentCustomerPriceFromZone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerPriceFromZone, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentCustomerPriceToZone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerPriceToZone, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentBookingRequiredReportableOnly
		{
			get
			{
				// Boolean item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentBookingRequiredReportableOnly, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentStatusSummary
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentStatusSummary, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentTotalWeightPreCheckWeightCube
		{
			get
			{
				// The PreCheckWeightCube weight is Decimal, while ConsignmentTotalWeight is Int16.
				// Comparing the two mixes types, and the Decimal side can hold fractions that the
				// Int16 side cannot.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalWeightPreCheckWeightCube, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentTotalCubicPreCheckWeightCube
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalCubicPreCheckWeightCube, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentCustomerBaseTotalPreCheckWeightCube
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerBaseTotalPreCheckWeightCube, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentCheckWeightCubePerformed
		{
			get
			{
				// Boolean item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCheckWeightCubePerformed, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentDeliveredInFullOnTime
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDeliveredInFullOnTime, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentDifotException
		{
			get
			{
				// The Difot group mixes types: the exception is Int16, the comment is String, and
				// the review flag is Boolean.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDifotException, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentDifotComment
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDifotComment, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentDifotReviewComplete
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDifotReviewComplete, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentInternalPickupMemo
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentInternalPickupMemo, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentReportableCostPreTaxTotal
		{
			get
			{
				// Another Decimal total. The reportable, pre-tax and margin items through
				// ConsignmentReportableCostPreTaxTotalLinehaul share this type.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentReportableCostPreTaxTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentCustomerPreTaxTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerPreTaxTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentSupplierPreTaxTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSupplierPreTaxTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentSupplierAndReportableTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSupplierAndReportableTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentMarginPercentage
		{
			get
			{
				// A Decimal item. This getter sets no scale or range for the stored value.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentMarginPercentage, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentReportableCostPreTaxTotalOperational
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentReportableCostPreTaxTotalOperational, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentReportableCostPreTaxTotalRunsheet
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentReportableCostPreTaxTotalRunsheet, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentReportableCostPreTaxTotalLinehaul
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentReportableCostPreTaxTotalLinehaul, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentCustomerAutoPriceInvoice
		{
			get
			{
				// The auto and manual price invoice items in this group are all String.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerAutoPriceInvoice, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPickupAutoPriceInvoice
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPickupAutoPriceInvoice, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentDeliveryAutoPriceInvoice
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentDeliveryAutoPriceInvoice, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentCustomerManualPriceInvoice
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerManualPriceInvoice, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentSupplierManualPriceInvoice
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSupplierManualPriceInvoice, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPerformBackgroudTask
		{
			get
			{
				// Int16 item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPerformBackgroudTask, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentSenderLocationType
		{
			get
			{
				// Sender and receiver location types are both Int16, so one code value can be
				// compared against either item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSenderLocationType, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentReceiverLocationType
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentReceiverLocationType, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentTotalPodMinutesOnSite
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalPodMinutesOnSite, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentExportCheckReqReason2
		{
			get
			{
				// Reason2 and Reason3 are Int16 like ConsignmentExportCheckReqReason. Each is a
				// separate column, and a search across all three needs a condition on each.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentExportCheckReqReason2, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentExportCheckReqReason3
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentExportCheckReqReason3, esSystemType.Int16);
			}
		} 
		
		public esQueryItem OnforwardName
		{
			get
			{
				// The Onforward group is made of String items, except OnforwardIdSuburb, which is
				// an Int32 like the sender and receiver suburb ids.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.OnforwardName, esSystemType.String);
			}
		} 
		
		public esQueryItem OnforwardAddress1
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.OnforwardAddress1, esSystemType.String);
			}
		} 
		
		public esQueryItem OnforwardAddress2
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.OnforwardAddress2, esSystemType.String);
			}
		} 
		
		public esQueryItem OnforwardContactName
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.OnforwardContactName, esSystemType.String);
			}
		} 
		
		public esQueryItem OnforwardContactPhone
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.OnforwardContactPhone, esSystemType.String);
			}
		} 
		
		public esQueryItem OnforwardContactEmail
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.OnforwardContactEmail, esSystemType.String);
			}
		} 
		
		public esQueryItem OnforwardIdSuburb
		{
			get
			{
				// Int32 suburb id, the same type as SenderIdSuburb and ReceiverIdSuburb.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.OnforwardIdSuburb, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentCheapestCostExTaxOnCreation
		{
			get
			{
				// Decimal item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCheapestCostExTaxOnCreation, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentNextActionDate
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentNextActionDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentNextActionType
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentNextActionType, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentPriceOfferedOnCreationDto
		{
			get
			{
				// A String item. This getter gives no structure to its contents beyond string
				// comparison.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPriceOfferedOnCreationDto, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentTransitTimeText
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTransitTimeText, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignExpectedDeliveryDateMin
		{
			get
			{
				// DateTime item, separate from ConsignExpectedDeliveryDate near the top. A
				// condition on one does not apply to the other.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignExpectedDeliveryDateMin, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentEtaBasedOffScans
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentEtaBasedOffScans, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentPriceCheckUrgent
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPriceCheckUrgent, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentSupplierPreImportPreTaxTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSupplierPreImportPreTaxTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentCustomerPreImportPreTaxTotal
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCustomerPreImportPreTaxTotal, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentCurrentAssignedIdUser
		{
			get
			{
				// ConsignmentCurrentAssignedIdUser and ConsignmentCurrentAssignedAgentIdClient are
				// both Int32 id items.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCurrentAssignedIdUser, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentCurrentAssignedAgentIdClient
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentCurrentAssignedAgentIdClient, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentRedeliveryDate
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentRedeliveryDate, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentPickupBookingTimeTo
		{
			get
			{
				// A separate DateTime column from ConsignmentPickupBookingTime. A condition on one
				// does not constrain the other, so a filter over both times needs a condition on
				// each item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentPickupBookingTimeTo, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentBookingDateTimeTo
		{
			get
			{
				// Same arrangement as above for ConsignmentBookingDateTime.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentBookingDateTimeTo, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentExportCheckReqIdUser
		{
			get
			{
				// The three ExportCheckReqIdUser items are Int32 and line up by suffix with the
				// three Int16 reason items.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentExportCheckReqIdUser, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentExportCheckReqIdUser2
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentExportCheckReqIdUser2, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ConsignmentExportCheckReqIdUser3
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentExportCheckReqIdUser3, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ExpectedAssignmentIdUser
		{
			get
			{
				// The ExpectedAssignment user and agent ids are Int32, and the rule name below
				// them is a String.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ExpectedAssignmentIdUser, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ExpectedAssignmentIdAgent
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ExpectedAssignmentIdAgent, esSystemType.Int32);
			}
		} 
		
		public esQueryItem ExpectedAssignmentRuleName
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ExpectedAssignmentRuleName, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentVip
		{
			get
			{
				// Boolean item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentVip, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentItemRefSummary
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentItemRefSummary, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentOriginalReceiverAddress
		{
			get
			{
				// String item, separate from ReceiverAddress and ReceiverAddress2.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentOriginalReceiverAddress, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentOriginalSenderAddress
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentOriginalSenderAddress, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentSignatureRequired
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentSignatureRequired, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentContainsLarge
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentContainsLarge, esSystemType.Boolean);
			}
		} 
		
		public esQueryItem ConsignmentServiceTypeSub
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentServiceTypeSub, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentTotalPodMinutesOnSitePickup
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalPodMinutesOnSitePickup, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentRedeliveryDateSetVia
		{
			get
			{
				// Int16 item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentRedeliveryDateSetVia, esSystemType.Int16);
			}
		} 
		
		public esQueryItem ConsignmentOnHold
		{
			get
			{
				// Typed String, not Boolean, so comparisons use string values.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentOnHold, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentTimeStartForRating
		{
			get
			{
				// ConsignmentTimeStartForRating and ConsignmentTimeEndForRating are DateTime,
				// while ConsignmentTimeForRating is a Decimal.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTimeStartForRating, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentTimeEndForRating
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTimeEndForRating, esSystemType.DateTime);
			}
		} 
		
		public esQueryItem ConsignmentOverrideCustomerEmail
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentOverrideCustomerEmail, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentThirdPartyChargeCode
		{
			get
			{
				// String item.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentThirdPartyChargeCode, esSystemType.String);
			}
		} 
		
		public esQueryItem ConsignmentTotalPodMinutesOnSitePuGeofence
		{
			get
			{
				// The last two items are Decimal, like ConsignmentTotalPodMinutesOnSite. A new
				// column here follows the same pattern: a getter returning a new esQueryItem with
				// the matching ColumnNames entry and its esSystemType.
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalPodMinutesOnSitePuGeofence, esSystemType.Decimal);
			}
		} 
		
		public esQueryItem ConsignmentTotalPodMinutesOnSiteDelGeofence
		{
			get
			{
				return new esQueryItem(this, ConsignmentMetadata.ColumnNames.ConsignmentTotalPodMinutesOnSiteDelGeofence, esSystemType.Decimal);
			}
		} 
		
	}
}
