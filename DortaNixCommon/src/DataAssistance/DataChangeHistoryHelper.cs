/*
 * Turns stored data-change records into display-ready change-history rows. PopulateChanges loads
 * the DataChange rows for one table and a set of primary keys, joined to their field metadata and
 * creating user, and passes them to PopulateDataChangeInfo, which converts the records in parallel
 * into DataChangeListDto items. Each row gets a context label for the changed record, a user name,
 * a formatted date, a display field name, and old/new values rendered as enum names,
 * foreign-record fields or formatted dates. The context label is resolved per table, often by
 * walking up to a parent consignment, user, vehicle or rate chain. One dictionary passed down each
 * call caches every context lookup, and reflection-based readers load entity classes by name to
 * read field values.
 */
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// All members are static and keep no state between calls: lookup caches live in a dictionary
    /// or GetFieldValueObj created inside each call, so nothing is shared across separate
    /// PopulateDataChangeInfo runs.
    /// </summary>
    public class DataChangeHistoryHelper
    {
        /// <summary>
        /// Per-lookup cache for GetFieldValue: after the first call it holds the resolved entity
        /// type, an instance already loaded by primary key, and the LoadByPrimaryKey method. Later
        /// calls then read more properties from the same loaded row without reloading it. Because
        /// the row is loaded only once, one instance must only be shared by calls for the same
        /// table and id.
        /// </summary>
        private class GetFieldValueObj
        {
            public GetFieldValueObj()
            {
                this.methodInfo = null;
                this.classInstance = null;
                this.type = null;
            }

            /// <summary>
            /// LoadByPrimaryKey(long) found on the entity type; once it is set, GetFieldValue
            /// treats the instance as loaded and does not load it again.
            /// </summary>
            public MethodInfo methodInfo
            {
                get;
                set;
            }

            /// <summary>
            /// Entity instance created by Activator and loaded once; every later property read
            /// through this object comes from that row.
            /// </summary>
            public object classInstance
            {
                get;
                set;
            }

            /// <summary>
            /// Entity type resolved from "BusinessObjects.&lt;table&gt;, DataAccess"; it stays null
            /// when no such type exists.
            /// </summary>
            public Type type
            {
                get;
                set;
            }

        }

        /// <summary>
        /// Single-id convenience overload; wraps the id in a one-item list and uses no field-name
        /// prefix.
        /// </summary>
        public static List<DataChangeListDto> PopulateChanges(long idClient, string tableName, long id, TimeCultureDto timeCulture)
		{
			return PopulateChanges(idClient, tableName, new List<long>() { id }, timeCulture);
		}

		/// <summary>
		/// List overload with an empty prefix, so field names are left without a "prefix." part.
		/// </summary>
		public static List<DataChangeListDto> PopulateChanges(long idClient, string tableName, List<long> idList, TimeCultureDto timeCulture)
		{
			return PopulateChanges(idClient, tableName, idList, "", timeCulture);
		}

		/// <summary>
		/// Loads every recorded change for the given table and primary keys, oldest first, and
		/// formats them with limitTables off. The prefix is prepended to each field name, which
		/// lets callers tell apart changes from child tables shown in one list.
		/// </summary>
		public static List<DataChangeListDto> PopulateChanges(long idClient, string tableName, List<long> idList, string prefixFieldNames, TimeCultureDto timeCulture)
		{
			// An empty id list returns at once, so no IN () query with no values is ever built.
			if(idList.Count <= 0)
			{
				return new List<DataChangeListDto>();
			}
			UserHelper userHelper = new UserHelper();
			BusinessObjects.DataChangeCollection coll = new BusinessObjects.DataChangeCollection();
			BusinessObjects.DataChangeQuery q = new BusinessObjects.DataChangeQuery("q");
			BusinessObjects.DataChangeFieldsQuery dataChangeFieldsQuery = new BusinessObjects.DataChangeFieldsQuery("q2");
			BusinessObjects.DataChangeFieldsQuery dataChangeFieldsQuery2 = new BusinessObjects.DataChangeFieldsQuery("q3");
			// Subquery of every field-definition id registered for this table; it restricts the
			// main query to changes of that table's fields.
			dataChangeFieldsQuery.Select(dataChangeFieldsQuery.IdDataChangeFields).Where(dataChangeFieldsQuery.DataChangeHistoryTable.Equal(tableName));
			// Left join to the field definitions under a second alias, so each change row also
			// carries its field's metadata columns (display name, enum name, lookup references)
			// that are later read with GetColumn.
			q.LeftJoin(dataChangeFieldsQuery2).On(q.IdDataChangeFields.Equal(dataChangeFieldsQuery2.IdDataChangeFields));
			// Both filters must hold: the field belongs to tableName and the change's primary key
			// is one of the requested ids.
			q.Where(q.IdDataChangeFields.In(dataChangeFieldsQuery), q.DataChangeHistoryPK.In(idList.ToArray()));
			q.SelectAll();
			// Adds all field-definition columns next to the change columns; without this the
			// GetColumn reads in PopulateDataChangeInfo fall back to their defaults.
			q.Select(dataChangeFieldsQuery2.SelectAll());
			// Passes the creator-id column to UserHelper so it can add the creating user's data to
			// the query; FormatDisplayName later receives each loaded row.
			userHelper.InsertCreatedUserQuery(q, q.DataChangeHistoryCreatedByIdUser);
			// Rows load in ascending creation time. PopulateDataChangeInfo adds rows as its
			// parallel workers finish, so the returned list need not keep this order.
			q.OrderBy(q.DataChangeHistoryCreatedDateTime.Ascending);
			coll.Load(q);
			// limitTables is false here, so changes are kept even when their table yields no
			// extra-info label.
			return PopulateDataChangeInfo(idClient, coll, timeCulture, false, prefixFieldNames);
		}

		/// <summary>
		/// Overload with no field-name prefix.
		/// </summary>
		public static List<DataChangeListDto> PopulateDataChangeInfo(long idClient, BusinessObjects.DataChangeCollection coll, TimeCultureDto timeCulture, bool limitTables)
		{
			return PopulateDataChangeInfo(idClient, coll, timeCulture, limitTables, string.Empty);
		}

		/// <summary>
		/// Converts loaded DataChange rows into list DTOs on up to 50 parallel workers, skipping
		/// hidden rows and, when limitTables is set, rows whose table gives no extra-info label.
		/// The three shared collections are each guarded by a lock on the collection itself. The
		/// result holds at most one DTO per input row, in no fixed order.
		/// </summary>
		public static List<DataChangeListDto> PopulateDataChangeInfo(long idClient, BusinessObjects.DataChangeCollection coll, TimeCultureDto timeCulture, bool limitTables, string prefixFieldNames)
		{
			// Creator ids already confirmed as linked to idClient; a cache hit skips the
			// IsUserLinkedToIdClient check.
			List<long> idUserLinked = new List<long>();
			UserHelper userHelper = new UserHelper();
			List<DataChangeListDto> retValList = new List<DataChangeListDto>();
            // Cache shared by all workers and all extra-info helpers, keyed by strings such as
            // "Consignment_IdConsignment_<id>" or "Zone_<id>". Empty results are cached as well.
            Dictionary<string, string> extraInfoLookup = new Dictionary<string, string>();
            
            // MaxDegreeOfParallelism caps the workers at 50. Each worker may run database lookups,
            // but the extra-info lookups are serialized by the lock below.
            Parallel.ForEach(coll, new ParallelOptions { MaxDegreeOfParallelism = 50 },(dc) =>
			{

				// Hidden changes are dropped before any work is done; a missing column reads as
				// false.
				if((bool)dc.GetColumn("HiddenDataChange", false))
				{
					return;
				}
				DataChangeListDto dataChangeListDto = new DataChangeListDto();
				dataChangeListDto.TableName = (string)dc.GetColumn("DataChangeHistoryTable", string.Empty);
				dataChangeListDto.Field = (string)dc.GetColumn("DataChangeHistoryFieldName", string.Empty);
				// The whole extra-info resolution, including its database queries, runs under this
				// lock, so only one worker resolves labels at a time. The AddToDictionary calls
				// inside lock the same object again, which is allowed because Monitor locks are
				// re-entrant on the same thread.
				lock (extraInfoLookup)
				{
					// Uses the raw table name, which the switch in PopulateExtraInfoField needs;
					// the display rename happens last, at the end of the worker.
					dataChangeListDto.ExtraInfo = DataChangeHistoryHelper.PopulateExtraInfoField(dataChangeListDto.TableName, dataChangeListDto.Field, dc.DataChangeHistoryPK, extraInfoLookup, timeCulture);
				}
				// With limitTables, a table that has no case in PopulateExtraInfoField, or whose
				// record no longer resolves, drops the row.
				if(limitTables && dataChangeListDto.ExtraInfo == string.Empty)
				{
					return;
				}
				dataChangeListDto.Id = dc.IdDataChange.ToString();
				dataChangeListDto.OldValue = dc.DataChangeHistoryOldValue;
				dataChangeListDto.NewValue = dc.DataChangeHistoryNewValue;
				// A null creator id is treated as 0 in every check.
				lock (idUserLinked)
				{
					// A cached id is already known to be linked, so the display name is formatted
					// without checking again.
					if(!idUserLinked.Contains(dc.DataChangeHistoryCreatedByIdUser.GetValueOrDefault(0L)))
					{
						// Only ids that pass the check are cached. Ids that fail are checked again
						// on each of their rows, and those rows are labeled "System Service".
						if(userHelper.IsUserLinkedToIdClient(dc.DataChangeHistoryCreatedByIdUser.GetValueOrDefault(0L), idClient))
						{
							idUserLinked.Add(dc.DataChangeHistoryCreatedByIdUser.GetValueOrDefault(0L));
							dataChangeListDto.User = userHelper.FormatDisplayName(dc);
						}
						else
						{
							dataChangeListDto.User = "System Service";
						}
					}
					else
					{
						dataChangeListDto.User = userHelper.FormatDisplayName(dc);
					}
				}
				// Date keeps both a formatted string in the caller's culture and the raw DateTime,
				// so callers can show one and sort by the other.
				dataChangeListDto.Date = dc.DataChangeHistoryCreatedDateTime.ToString_SimpleDateTime(timeCulture);
				dataChangeListDto.DateTimeField = dc.DataChangeHistoryCreatedDateTime;
				// A configured display name replaces the raw column name; when it is empty, the
				// raw column name stays.
				string text = (string)dc.GetColumn("DataChangeFieldDisplayName", string.Empty);
				if(text != string.Empty)
				{
					dataChangeListDto.Field = text;
				}
				// Naming is built in three steps: display name, then prefix, then lookup suffix.
				// Example: display "Weight", prefix "Item", lookup "ABC" gives "Item.Weight
				// (ABC)".
				if(prefixFieldNames != string.Empty)
				{
					dataChangeListDto.Field = prefixFieldNames + "." + dataChangeListDto.Field;
				}
				string lookupDisplay = GetLookupDisplay(dc);
				if(lookupDisplay != string.Empty)
				{
					dataChangeListDto.Field = dataChangeListDto.Field + " (" + lookupDisplay + ")";
				}
				string text2 = (string)dc.GetColumn("DataChangeFieldEnumName", string.Empty);
				string text3 = (string)dc.GetColumn("DataChangeValueLookupForeignReferenceName", string.Empty);
				string dataType = (string)dc.GetColumn("DataChangeHistoryDataType", string.Empty);
				string text4 = (string)dc.GetColumn("DataChangeFieldExtraDisplayInfo", string.Empty);
				// At most one value conversion runs, in this order: enum name, then foreign-table
				// reference, then DateTime data type. Any conversion that returns empty leaves the
				// stored string unchanged.
				if(text2 != string.Empty)
				{
					string enumDisplayValue = GetEnumDisplayValue(text2, dataChangeListDto.OldValue);
					if(enumDisplayValue != string.Empty)
					{
						dataChangeListDto.OldValue = enumDisplayValue;
					}
					string enumDisplayValue2 = GetEnumDisplayValue(text2, dataChangeListDto.NewValue);
					if(enumDisplayValue2 != string.Empty)
					{
						dataChangeListDto.NewValue = enumDisplayValue2;
					}
				}
				else if(text3 != string.Empty)
				{
					string foreignTableValueDisplayValue = GetForeignTableValueDisplayValue(text3, dataChangeListDto.OldValue);
					if(foreignTableValueDisplayValue != string.Empty)
					{
						dataChangeListDto.OldValue = foreignTableValueDisplayValue;
					}
					string foreignTableValueDisplayValue2 = GetForeignTableValueDisplayValue(text3, dataChangeListDto.NewValue);
					if(foreignTableValueDisplayValue2 != string.Empty)
					{
						dataChangeListDto.NewValue = foreignTableValueDisplayValue2;
					}
				}
				else if(dataType == "System.DateTime")
				{
					// A null time zone becomes 0, which makes GetDateTimeDisplayValue skip the
					// event-location suffix.
					long valueOrDefault = dc.IdTimeZone.GetValueOrDefault();
					string dateTimeDisplayValue = GetDateTimeDisplayValue(valueOrDefault, dataChangeListDto.OldValue, timeCulture, text4);
					if(dateTimeDisplayValue != string.Empty)
					{
						dataChangeListDto.OldValue = dateTimeDisplayValue;
					}
					string dateTimeDisplayValue2 = GetDateTimeDisplayValue(valueOrDefault, dataChangeListDto.NewValue, timeCulture, text4);
					if(dateTimeDisplayValue2 != string.Empty)
					{
						dataChangeListDto.NewValue = dateTimeDisplayValue2;
					}
				}
				// List<T> is not thread-safe, so each Add is done under the list's own lock.
				lock (retValList)
				{
					retValList.Add(dataChangeListDto);
				}
				// Renaming for display happens after the DTO is added to the list, and the
				// extra-info lookup above has already used the raw name.
				dataChangeListDto.TableName = OverrideTableName(dataChangeListDto.TableName);
			});
			return retValList;
		}

		/// <summary>
		/// Maps internal table names to display labels; any name not listed is returned as it is.
		/// </summary>
		private static string OverrideTableName(string tableName)
		{
			switch(tableName)
			{
			default:
				return tableName;
			case "Consignment":
				return "Consignment";
			case "ConsignmentRowSummary":
				return "Consignment Details";
			case "ConsignmentItem":
				return "Consignment Item";
			case "ConsignmentComment":
				return "Consignment Comment";
			case "Rate":
				return "Rate";
			case "RateSchedule":
				return "Rate Schedule";
			case "RateServiceLevel":
				return "Rate Schedule Step1";
			case "RateServiceType":
				return "Rate Schedule Step2";
			case "RateServiceRoute":
				return "Rate Schedule Step 3";
			case "RateServicePrice":
				return "Rate Schedule Step 4";
			case "RateServicePriceRow":
				return "Rate Schedule Step 4 Price";
			case "Client":
				return "Customer/Agent";
			case "UserClient":
				return "User";
			}
		}

		/// <summary>
		/// Builds a context label for the changed record, cached under
		/// "&lt;table&gt;_&lt;field&gt;_&lt;id&gt;". Child tables are resolved to their parent's id
		/// first (consignment, user or vehicle) and then share the parent's label helper. Tables
		/// with no case get an empty label, and that empty value is cached too.
		/// </summary>
		private static string PopulateExtraInfoField(string tableName, string field, long id, Dictionary<string, string> extraInfoLookup, TimeCultureDto timeCulture)
		{
			// The key is taken from the original id before any case reassigns id to a parent, so
			// the cached entry belongs to the child record.
			string key = $"{tableName}_{field}_{id}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			switch(tableName)
			{
			case "Price":
				text = DataChangeHistoryHelper.GetPriceExtraInfoField(id, extraInfoLookup);
				break;
			case "Consignment":
				text = DataChangeHistoryHelper.GetConsignmentExtraInfoField(id, extraInfoLookup);
				break;
			// Child rows load only their parent consignment id; when the child row is missing, the
			// label stays empty.
			case "ConsignmentRowSummary":
			{
				BusinessObjects.ConsignmentRowSummaryQuery consignmentRowSummaryQuery = new BusinessObjects.ConsignmentRowSummaryQuery();
				consignmentRowSummaryQuery.Where(consignmentRowSummaryQuery.IdConsignmentRowSummary.Equal(id));
				consignmentRowSummaryQuery.Select(consignmentRowSummaryQuery.IdConsignment);
				BusinessObjects.ConsignmentRowSummaryCollection consignmentRowSummaryCollection = new BusinessObjects.ConsignmentRowSummaryCollection();
				consignmentRowSummaryCollection.Load(consignmentRowSummaryQuery);
				if(consignmentRowSummaryCollection.Count > 0)
				{
					// A null parent id becomes 0; the consignment lookup then finds no row and
					// returns empty.
					id = consignmentRowSummaryCollection[0].IdConsignment.GetValueOrDefault();
					text = DataChangeHistoryHelper.GetConsignmentExtraInfoField(id, extraInfoLookup);
				}
				break;
			}
			case "ConsignmentItem":
			{
				BusinessObjects.ConsignmentItemQuery consignmentItemQuery = new BusinessObjects.ConsignmentItemQuery();
				consignmentItemQuery.Where(consignmentItemQuery.IdConsignmentItem.Equal(id));
				consignmentItemQuery.Select(consignmentItemQuery.IdConsignment);
				BusinessObjects.ConsignmentItemCollection consignmentItemCollection = new BusinessObjects.ConsignmentItemCollection();
				consignmentItemCollection.Load(consignmentItemQuery);
				if(consignmentItemCollection.Count > 0)
				{
					id = consignmentItemCollection[0].IdConsignment.GetValueOrDefault();
					text = DataChangeHistoryHelper.GetConsignmentExtraInfoField(id, extraInfoLookup);
				}
				break;
			}
			case "ConsignmentComment":
			{
				BusinessObjects.ConsignmentCommentQuery consignmentCommentQuery = new BusinessObjects.ConsignmentCommentQuery();
				consignmentCommentQuery.Where(consignmentCommentQuery.IdConsignmentComment.Equal(id));
				consignmentCommentQuery.Select(consignmentCommentQuery.IdConsignment);
				BusinessObjects.ConsignmentCommentCollection consignmentCommentCollection = new BusinessObjects.ConsignmentCommentCollection();
				consignmentCommentCollection.Load(consignmentCommentQuery);
				if(consignmentCommentCollection.Count > 0)
				{
					id = consignmentCommentCollection[0].IdConsignment.GetValueOrDefault();
					text = DataChangeHistoryHelper.GetConsignmentExtraInfoField(id, extraInfoLookup);
				}
				break;
			}
			case "Rate":
				text = DataChangeHistoryHelper.GetRateExtraInfoField(id, extraInfoLookup);
				break;
			case "RateSchedule":
				text = DataChangeHistoryHelper.GetRateScheduleExtraInfoField(id, extraInfoLookup, timeCulture);
				break;
			case "RateServiceLevel":
				text = DataChangeHistoryHelper.GetRateServiceLevelExtraInfoField(id, extraInfoLookup, timeCulture);
				break;
			case "RateServiceType":
				text = DataChangeHistoryHelper.GetRateServiceTypeExtraInfoField(id, extraInfoLookup, timeCulture);
				break;
			case "RateServiceRoute":
				text = DataChangeHistoryHelper.GetRateServiceRouteExtraInfoField(id, extraInfoLookup, timeCulture);
				break;
			case "RateServicePrice":
				text = DataChangeHistoryHelper.GetRateServicePriceExtraInfoField(id, extraInfoLookup, timeCulture);
				break;
			case "RateServicePriceRow":
				text = DataChangeHistoryHelper.GetRateServicePriceRowExtraInfoField(id, extraInfoLookup, timeCulture);
				break;
			case "Client":
				text = DataChangeHistoryHelper.GetClientExtraInfoField(id, extraInfoLookup);
				break;
			case "User":
				text = DataChangeHistoryHelper.GetUserExtraInfoField(id, extraInfoLookup);
				break;
			// UserClient rows map to the user they reference, so the label is that user's name.
			case "UserClient":
			{
				BusinessObjects.UserClientQuery userClientQuery = new BusinessObjects.UserClientQuery();
				userClientQuery.Where(userClientQuery.IdUserClient.Equal(id));
				userClientQuery.Select(userClientQuery.IdUser);
				BusinessObjects.UserClientCollection userClientCollection = new BusinessObjects.UserClientCollection();
				userClientCollection.Load(userClientQuery);
				if(userClientCollection.Count > 0)
				{
					id = userClientCollection[0].IdUser.GetValueOrDefault();
					text = DataChangeHistoryHelper.GetUserExtraInfoField(id, extraInfoLookup);
				}
				break;
			}
			case "Vehicle":
				text = DataChangeHistoryHelper.GetVehicleExtraInfoField(id, extraInfoLookup);
				break;
			// Maintenance, notes and fuel records all map to their vehicle's label, following the
			// same pattern as the consignment child tables.
			case "VehicleMaintenance":
			{
				BusinessObjects.VehicleMaintenanceQuery vehicleMaintenanceQuery = new BusinessObjects.VehicleMaintenanceQuery();
				vehicleMaintenanceQuery.Where(vehicleMaintenanceQuery.IdVehicleMaintenance.Equal(id));
				vehicleMaintenanceQuery.Select(vehicleMaintenanceQuery.IdVehicle);
				BusinessObjects.VehicleMaintenanceCollection vehicleMaintenanceCollection = new BusinessObjects.VehicleMaintenanceCollection();
				vehicleMaintenanceCollection.Load(vehicleMaintenanceQuery);
				if(vehicleMaintenanceCollection.Count > 0)
				{
					id = vehicleMaintenanceCollection[0].IdVehicle.GetValueOrDefault();
					text = DataChangeHistoryHelper.GetVehicleExtraInfoField(id, extraInfoLookup);
				}
				break;
			}
			case "VehicleNotes":
			{
				BusinessObjects.VehicleNotesQuery vehicleNotesQuery = new BusinessObjects.VehicleNotesQuery();
				vehicleNotesQuery.Where(vehicleNotesQuery.IdVehicleNotes.Equal(id));
				vehicleNotesQuery.Select(vehicleNotesQuery.IdVehicle);
				BusinessObjects.VehicleNotesCollection vehicleNotesCollection = new BusinessObjects.VehicleNotesCollection();
				vehicleNotesCollection.Load(vehicleNotesQuery);
				if(vehicleNotesCollection.Count > 0)
				{
					id = vehicleNotesCollection[0].IdVehicle.GetValueOrDefault();
					text = DataChangeHistoryHelper.GetVehicleExtraInfoField(id, extraInfoLookup);
				}
				break;
			}
			case "VehicleFuel":
			{
				BusinessObjects.VehicleFuelQuery vehicleFuelQuery = new BusinessObjects.VehicleFuelQuery();
				vehicleFuelQuery.Where(vehicleFuelQuery.IdVehicleFuel.Equal(id));
				vehicleFuelQuery.Select(vehicleFuelQuery.IdVehicle);
				BusinessObjects.VehicleFuelCollection vehicleFuelCollection = new BusinessObjects.VehicleFuelCollection();
				vehicleFuelCollection.Load(vehicleFuelQuery);
				if(vehicleFuelCollection.Count > 0)
				{
					id = vehicleFuelCollection[0].IdVehicle.GetValueOrDefault();
					text = DataChangeHistoryHelper.GetVehicleExtraInfoField(id, extraInfoLookup);
				}
				break;
			}
			case "Manifest":
				text = DataChangeHistoryHelper.GetManifestExtraInfoField(id, extraInfoLookup);
				break;
			case "ImportRule":
				text = DataChangeHistoryHelper.GetImportRuletExtraInfoField(id, extraInfoLookup);
				break;
			case "ExportRule":
				text = DataChangeHistoryHelper.GetExportRuleExtraInfoField(id, extraInfoLookup);
				break;
			case "Device":
				text = DataChangeHistoryHelper.GetDeviceExtraInfoField(id, extraInfoLookup);
				break;
			case "AddressPoint":
				text = DataChangeHistoryHelper.GetAddressPointInfoField(id, extraInfoLookup);
				break;
			}
			// Stored even when empty, so records that don't resolve aren't queried again during
			// this run.
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Label "Name Address Address2 Suburb (LookupCode)"; the code suffix is left out when the
		/// lookup code is empty.
		/// </summary>
		private static string GetAddressPointInfoField(long idAddressPoint, Dictionary<string, string> extraInfoLookup)
		{
			string key = $"AddressPoint_IdAddressPoint_{idAddressPoint}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.AddressPointQuery addressPointQuery = new BusinessObjects.AddressPointQuery("q");
			addressPointQuery.Where(addressPointQuery.IdAddressPoint.Equal(idAddressPoint));
			addressPointQuery.Select(addressPointQuery.IdAddressPoint, addressPointQuery.AddressPointLookupCode, addressPointQuery.AddressPoint, addressPointQuery.AddressPoint2, addressPointQuery.IdSuburb, addressPointQuery.AddressPointName);
			BusinessObjects.AddressPointCollection addressPointCollection = new BusinessObjects.AddressPointCollection();
			addressPointCollection.Load(addressPointQuery);
			if(addressPointCollection.Count > 0)
			{
				// Example: name "Depot", address "1 Main St", empty second line, suburb "Town",
				// code "D1" gives "Depot 1 Main St  Town (D1)", with a double space where the
				// empty part was.
				string text2 = addressPointCollection[0].AddressPointLookupCode == string.Empty ? "" : (" (" + addressPointCollection[0].AddressPointLookupCode + ")");
				text = $"{addressPointCollection[0].AddressPointName} {addressPointCollection[0].AddressPoint} {addressPointCollection[0].AddressPoint2} {SuburbHelper.GetSuburbDisplayName(addressPointCollection[0].IdSuburb.GetValueOrDefault())}{text2}";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Label is just the device name, or empty if no device has this id.
		/// </summary>
		private static string GetDeviceExtraInfoField(long idDevice, Dictionary<string, string> extraInfoLookup)
		{
			string key = $"Device_IdDevice_{idDevice}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.DeviceQuery deviceQuery = new BusinessObjects.DeviceQuery("q");
			deviceQuery.Where(deviceQuery.IdDevice.Equal(idDevice));
			deviceQuery.Select(deviceQuery.IdDevice, deviceQuery.DeviceName);
			BusinessObjects.DeviceCollection deviceCollection = new BusinessObjects.DeviceCollection();
			deviceCollection.Load(deviceQuery);
			if(deviceCollection.Count > 0)
			{
				text = $"{deviceCollection[0].DeviceName}";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Label "RuleName (TypeDisplayName)", where the stored type number is converted to
		/// ImportRuleType and shown by its display name.
		/// </summary>
		private static string GetImportRuletExtraInfoField(long idImportRule, Dictionary<string, string> extraInfoLookup)
		{
			string key = $"ImportRule_IdImportRule_{idImportRule}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.ImportRuleQuery importRuleQuery = new BusinessObjects.ImportRuleQuery("q");
			importRuleQuery.Where(importRuleQuery.IdImportRule.Equal(idImportRule));
			importRuleQuery.Select(importRuleQuery.IdImportRule, importRuleQuery.ImportRuleName, importRuleQuery.ImportRuleType);
			BusinessObjects.ImportRuleCollection importRuleCollection = new BusinessObjects.ImportRuleCollection();
			importRuleCollection.Load(importRuleQuery);
			if(importRuleCollection.Count > 0)
			{
				text = $"{importRuleCollection[0].ImportRuleName} ({importRuleCollection[0].ImportRuleType.ToEnum<DortaNix.Common.Enumerator.ImportRuleType>().ToDisplayName()})";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Same format as the import-rule label, using ExportRuleType.
		/// </summary>
		private static string GetExportRuleExtraInfoField(long idExportRule, Dictionary<string, string> extraInfoLookup)
		{
			string key = $"ExportRulet_IdExportRule_{idExportRule}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.ExportRuleQuery exportRuleQuery = new BusinessObjects.ExportRuleQuery("q");
			exportRuleQuery.Where(exportRuleQuery.IdExportRule.Equal(idExportRule));
			exportRuleQuery.Select(exportRuleQuery.IdExportRule, exportRuleQuery.ExportRuleName, exportRuleQuery.ExportRuleType);
			BusinessObjects.ExportRuleCollection exportRuleCollection = new BusinessObjects.ExportRuleCollection();
			exportRuleCollection.Load(exportRuleQuery);
			if(exportRuleCollection.Count > 0)
			{
				text = $"{exportRuleCollection[0].ExportRuleName} ({exportRuleCollection[0].ExportRuleType.ToEnum<DortaNix.Common.Enumerator.ExportRuleType>().ToDisplayName()})";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Label "Title (ManifestTypeDisplayName)".
		/// </summary>
		private static string GetManifestExtraInfoField(long idManifest, Dictionary<string, string> extraInfoLookup)
		{
			string key = $"Manifest_IdManifest_{idManifest}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.ManifestQuery manifestQuery = new BusinessObjects.ManifestQuery("q");
			manifestQuery.Where(manifestQuery.IdManifest.Equal(idManifest));
			manifestQuery.Select(manifestQuery.IdManifest, manifestQuery.ManifestTitle, manifestQuery.ManifestType);
			BusinessObjects.ManifestCollection manifestCollection = new BusinessObjects.ManifestCollection();
			manifestCollection.Load(manifestQuery);
			if(manifestCollection.Count > 0)
			{
				text = $"{manifestCollection[0].ManifestTitle} ({manifestCollection[0].ManifestType.ToEnum<DortaNix.Common.Enumerator.ManifestType>().ToDisplayName()})";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Matches on IdVehicleInfo and gives "VehicleName Rego".
		/// </summary>
		private static string GetVehicleExtraInfoField(long idVehicle, Dictionary<string, string> extraInfoLookup)
		{
			string key = $"Vehicle_IdVehicle_{idVehicle}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.VehicleQuery vehicleQuery = new BusinessObjects.VehicleQuery("q");
			vehicleQuery.Where(vehicleQuery.IdVehicleInfo.Equal(idVehicle));
			vehicleQuery.Select(vehicleQuery.IdVehicleInfo, vehicleQuery.VehicleName, vehicleQuery.VehicleRego);
			BusinessObjects.VehicleCollection vehicleCollection = new BusinessObjects.VehicleCollection();
			vehicleCollection.Load(vehicleQuery);
			if(vehicleCollection.Count > 0)
			{
				text = $"{vehicleCollection[0].VehicleName} {vehicleCollection[0].VehicleRego}";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Label "First Last"; a missing user gives empty.
		/// </summary>
		private static string GetUserExtraInfoField(long idUser, Dictionary<string, string> extraInfoLookup)
		{
			string key = "User_IdUser_" + idUser;
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.UserQuery userQuery = new BusinessObjects.UserQuery("q");
			userQuery.Where(userQuery.IdUser.Equal(idUser));
			userQuery.Select(userQuery.IdUser, userQuery.UserFirstName, userQuery.UserLastName);
			BusinessObjects.UserCollection userCollection = new BusinessObjects.UserCollection();
			userCollection.Load(userQuery);
			if(userCollection.Count > 0)
			{
				text = string.Format("{0} {1}", userCollection[0].UserFirstName, userCollection[0].UserLastName);
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Label "ClientName (Customer|Agent)", with the role taken from active customer and agent
		/// map rows joined to this client.
		/// </summary>
		private static string GetClientExtraInfoField(long idClient, Dictionary<string, string> extraInfoLookup)
		{
			string key = $"Client_IdClient_{idClient}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.ClientQuery clientQuery = new BusinessObjects.ClientQuery("q");
			BusinessObjects.AgentClientMapQuery agentClientMapQuery = new BusinessObjects.AgentClientMapQuery("q2");
			BusinessObjects.CustomerClientMapQuery customerClientMapQuery = new BusinessObjects.CustomerClientMapQuery("q3");
			// Only Active map rows are joined, so a client whose maps are all inactive gets no
			// role.
			clientQuery.LeftJoin(customerClientMapQuery).On(clientQuery.IdClient.Equal(customerClientMapQuery.CustomerIdClient), customerClientMapQuery.Status.Equal(CustomerClientMapStatus.Active.ToInt()));
			clientQuery.LeftJoin(agentClientMapQuery).On(clientQuery.IdClient.Equal(agentClientMapQuery.AgentIdClient), agentClientMapQuery.Status.Equal(AgentClientMapStatus.Active.ToInt()));
			clientQuery.Where(clientQuery.IdClient.Equal(idClient));
			clientQuery.Select(clientQuery.ClientName, clientQuery.IdClient, agentClientMapQuery.AgentIdClient, customerClientMapQuery.CustomerIdClient);
			BusinessObjects.ClientCollection clientCollection = new BusinessObjects.ClientCollection();
			clientCollection.Load(clientQuery);
			if(clientCollection.Count > 0)
			{
				// When no map row joins, the column has no value, so GetColumn's default of 0
				// marks that role as absent.
				long num = (long)clientCollection[0].GetColumn("AgentIdClient", 0L);
				string text2 = num <= 0 ? "" : "Agent";
				long num2 = (long)clientCollection[0].GetColumn("CustomerIdClient", 0L);
				string text3 = num2 <= 0 ? "" : "Customer";
				// Customer wins over Agent. A client with neither role gets "Name ()". If several
				// map rows join, only the first loaded row is read.
				text = string.Format("{0} ({1})", clientCollection[0].ClientName, text3 != string.Empty ? text3 : text2);
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Resolves a consignment price to its consignment label "Number (CustomerName)". The key
		/// prefix keeps it apart from labels keyed by consignment id.
		/// </summary>
		private static string GetPriceExtraInfoField(long idPrice, Dictionary<string, string> extraInfoLookup)
		{
			string key = $"Consignment_IdPrice_{idPrice}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.PriceQuery q = new BusinessObjects.PriceQuery("q21");
			// The price must have this id and one of the six consignment price types; any other
			// type matches nothing, and the label is empty.
			q.Where(q.IdPrice.Equal(idPrice), q.Or(q.PriceType.Equal(DortaNix.Common.Enumerator.PriceType.ConsignmentManualAgent.ToInt()), q.PriceType.Equal(DortaNix.Common.Enumerator.PriceType.ConsignmentManualCustomer.ToInt()), q.PriceType.Equal(DortaNix.Common.Enumerator.PriceType.ConsignmentServiceCustomer.ToInt()), q.PriceType.Equal(DortaNix.Common.Enumerator.PriceType.ConsignmentServiceDelivery.ToInt()), q.PriceType.Equal(DortaNix.Common.Enumerator.PriceType.ConsignmentServicePickup.ToInt()), q.PriceType.Equal(DortaNix.Common.Enumerator.PriceType.ConsignmentServicePickupDelivery.ToInt())));
			q.Select(q.PriceForeignID);
			BusinessObjects.ConsignmentQuery consignmentQuery = new BusinessObjects.ConsignmentQuery("q");
			BusinessObjects.ClientQuery clientQuery = new BusinessObjects.ClientQuery("q2");
			// PriceForeignID of the matched price is used as the consignment id through an IN
			// subquery.
			consignmentQuery.Where(consignmentQuery.IdConsignment.In(q));
			consignmentQuery.LeftJoin(clientQuery).On(consignmentQuery.ConsignCustomerIdClient.Equal(clientQuery.IdClient));
			consignmentQuery.Select(consignmentQuery.ConsignmentNumber, clientQuery.ClientName);
			BusinessObjects.ConsignmentCollection consignmentCollection = new BusinessObjects.ConsignmentCollection();
			consignmentCollection.Load(consignmentQuery);
			if(consignmentCollection.Count > 0)
			{
				// If the consignment has no customer, the left join yields no ClientName, and the
				// label ends with " ()".
				text = $"{consignmentCollection[0].ConsignmentNumber} ({(string)consignmentCollection[0].GetColumn("ClientName", "")})";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Label "ConsignmentNumber (CustomerName)", joined through the consignment's customer
		/// client id.
		/// </summary>
		private static string GetConsignmentExtraInfoField(long idConsignment, Dictionary<string, string> extraInfoLookup)
		{
			string key = $"Consignment_IdConsignment_{idConsignment}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.ConsignmentQuery consignmentQuery = new BusinessObjects.ConsignmentQuery("q");
			BusinessObjects.ClientQuery clientQuery = new BusinessObjects.ClientQuery("q2");
			consignmentQuery.Where(consignmentQuery.IdConsignment.Equal(idConsignment));
			consignmentQuery.LeftJoin(clientQuery).On(consignmentQuery.ConsignCustomerIdClient.Equal(clientQuery.IdClient));
			consignmentQuery.Select(consignmentQuery.ConsignmentNumber, clientQuery.ClientName);
			BusinessObjects.ConsignmentCollection consignmentCollection = new BusinessObjects.ConsignmentCollection();
			consignmentCollection.Load(consignmentQuery);
			if(consignmentCollection.Count > 0)
			{
				text = $"{consignmentCollection[0].ConsignmentNumber} ({(string)consignmentCollection[0].GetColumn("ClientName", "")})";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Top of the rate chain: the label is just the rate title.
		/// </summary>
		private static string GetRateExtraInfoField(long idRate, Dictionary<string, string> extraInfoLookup)
		{
			string key = $"Rate_IdRate_{idRate}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.RateQuery rateQuery = new BusinessObjects.RateQuery("q");
			rateQuery.Where(rateQuery.IdRate.Equal(idRate));
			rateQuery.Select(rateQuery.RateTitle);
			BusinessObjects.RateCollection rateCollection = new BusinessObjects.RateCollection();
			rateCollection.Load(rateQuery);
			if(rateCollection.Count > 0)
			{
				text = $"{rateCollection[0].RateTitle}";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Label "RateTitle&gt;ScheduleStart", with the start shown as a date-time in the caller's
		/// culture.
		/// </summary>
		private static string GetRateScheduleExtraInfoField(long idRateSchedule, Dictionary<string, string> extraInfoLookup, TimeCultureDto timeCulture)
		{
			string key = $"Rate_IdRateSchedule_{idRateSchedule}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.RateScheduleQuery rateScheduleQuery = new BusinessObjects.RateScheduleQuery("q");
			rateScheduleQuery.Where(rateScheduleQuery.IdRateSchedule.Equal(idRateSchedule));
			rateScheduleQuery.Select(rateScheduleQuery.RateScheduleStartDate, rateScheduleQuery.IdRate);
			BusinessObjects.RateScheduleCollection rateScheduleCollection = new BusinessObjects.RateScheduleCollection();
			rateScheduleCollection.Load(rateScheduleQuery);
			if(rateScheduleCollection.Count > 0)
			{
				text = $"{rateScheduleCollection[0].RateScheduleStartDate.ToString_SimpleDateTime(timeCulture)}";
				// Reuses the cached rate label, so several schedules of one rate query the rate
				// only once.
				string rateExtraInfoField = GetRateExtraInfoField(rateScheduleCollection[0].IdRate.GetValueOrDefault(), extraInfoLookup);
				if(rateExtraInfoField != string.Empty)
				{
					// When the rate title resolves to empty, the label is the start date alone,
					// with no ">" before it.
					text = string.Format("{0}>{1}", rateExtraInfoField, text);
				}
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Each rate level adds one segment to its parent's label: schedule, then level title, type
		/// title, route zones, price title and price-row range. Every level is cached under its own
		/// key.
		/// </summary>
		private static string GetRateServiceLevelExtraInfoField(long idRateServiceLevel, Dictionary<string, string> extraInfoLookup, TimeCultureDto timeCulture)
		{
			string key = $"Rate_IdRateServiceLevel_{idRateServiceLevel}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.RateServiceLevelQuery rateServiceLevelQuery = new BusinessObjects.RateServiceLevelQuery();
			rateServiceLevelQuery.Where(rateServiceLevelQuery.IdRateServiceLevel.Equal(idRateServiceLevel));
			rateServiceLevelQuery.Select(rateServiceLevelQuery.RateServiceLevelTitle, rateServiceLevelQuery.IdRateSchedule);
			BusinessObjects.RateServiceLevelCollection rateServiceLevelCollection = new BusinessObjects.RateServiceLevelCollection();
			rateServiceLevelCollection.Load(rateServiceLevelQuery);
			if(rateServiceLevelCollection.Count > 0)
			{
				// If the parent schedule is missing, the label starts with ">" followed by the
				// level title.
				text = GetRateScheduleExtraInfoField(rateServiceLevelCollection[0].IdRateSchedule.GetValueOrDefault(), extraInfoLookup, timeCulture);
				text += ">" + rateServiceLevelCollection[0].RateServiceLevelTitle;
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Appends the service-type title to the parent service level's label.
		/// </summary>
		private static string GetRateServiceTypeExtraInfoField(long idRateServiceType, Dictionary<string, string> extraInfoLookup, TimeCultureDto timeCulture)
		{
			string key = $"Rate_IdRateServiceType_{idRateServiceType}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.RateServiceTypeQuery rateServiceTypeQuery = new BusinessObjects.RateServiceTypeQuery();
			rateServiceTypeQuery.Where(rateServiceTypeQuery.IdRateServiceType.Equal(idRateServiceType));
			rateServiceTypeQuery.Select(rateServiceTypeQuery.RateServiceTypeTitle, rateServiceTypeQuery.IdRateServiceLevel);
			BusinessObjects.RateServiceTypeCollection rateServiceTypeCollection = new BusinessObjects.RateServiceTypeCollection();
			rateServiceTypeCollection.Load(rateServiceTypeQuery);
			if(rateServiceTypeCollection.Count > 0)
			{
				text = GetRateServiceLevelExtraInfoField(rateServiceTypeCollection[0].IdRateServiceLevel.GetValueOrDefault(), extraInfoLookup, timeCulture);
				text += ">" + rateServiceTypeCollection[0].RateServiceTypeTitle;
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Appends "FromZone-ToZone" to the parent service type's label. Zone names are cached
		/// under "Zone_&lt;id&gt;" and resolved with the route's client id.
		/// </summary>
		private static string GetRateServiceRouteExtraInfoField(long idRateServiceRoute, Dictionary<string, string> extraInfoLookup, TimeCultureDto timeCulture)
		{
			string key = $"Rate_IdRateServiceRoute_{idRateServiceRoute}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.RateServiceRouteQuery rateServiceRouteQuery = new BusinessObjects.RateServiceRouteQuery();
			rateServiceRouteQuery.Where(rateServiceRouteQuery.IdRateServiceRoute.Equal(idRateServiceRoute));
			rateServiceRouteQuery.Select(rateServiceRouteQuery.FromIdZone, rateServiceRouteQuery.IdRateServiceType, rateServiceRouteQuery.ToIdZone, rateServiceRouteQuery.IdClient);
			BusinessObjects.RateServiceRouteCollection rateServiceRouteCollection = new BusinessObjects.RateServiceRouteCollection();
			rateServiceRouteCollection.Load(rateServiceRouteQuery);
			if(rateServiceRouteCollection.Count > 0)
			{
				text = GetRateServiceTypeExtraInfoField(rateServiceRouteCollection[0].IdRateServiceType.GetValueOrDefault(), extraInfoLookup, timeCulture);
				string arg = string.Empty;
				string arg2 = string.Empty;
				// Keys hold only the zone id. A null zone id becomes 0 and is looked up like any
				// other id.
				string text2 = $"Zone_{rateServiceRouteCollection[0].FromIdZone.GetValueOrDefault()}";
				string text3 = $"Zone_{rateServiceRouteCollection[0].ToIdZone.GetValueOrDefault()}";
				if(!extraInfoLookup.ContainsKey(text2))
				{
					AddToDictionary(extraInfoLookup, text2, ZoneHelper.GetZoneName(rateServiceRouteCollection[0].FromIdZone.GetValueOrDefault(), rateServiceRouteCollection[0].IdClient.GetValueOrDefault()));
				}
				if(!extraInfoLookup.ContainsKey(text3))
				{
					AddToDictionary(extraInfoLookup, text3, ZoneHelper.GetZoneName(rateServiceRouteCollection[0].ToIdZone.GetValueOrDefault(), rateServiceRouteCollection[0].IdClient.GetValueOrDefault()));
				}
				// These reads can't miss: both keys were added above if they were absent.
				arg = extraInfoLookup[text2];
				arg2 = extraInfoLookup[text3];
				// Example: a type label "R>S>Express>Parcel" with zones "Metro" and "North" gives
				// "R>S>Express>Parcel>Metro-North".
				text += $">{arg}-{arg2}";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Appends the price title to the parent route's label.
		/// </summary>
		private static string GetRateServicePriceExtraInfoField(long idRateServicePrice, Dictionary<string, string> extraInfoLookup, TimeCultureDto timeCulture)
		{
			string key = $"Rate_IdRateServicePrice_{idRateServicePrice}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.RateServicePriceQuery rateServicePriceQuery = new BusinessObjects.RateServicePriceQuery();
			rateServicePriceQuery.Where(rateServicePriceQuery.IdRateServicePrice.Equal(idRateServicePrice));
			rateServicePriceQuery.Select(rateServicePriceQuery.RateServicePriceTitle, rateServicePriceQuery.IdRateServiceRoute);
			BusinessObjects.RateServicePriceCollection rateServicePriceCollection = new BusinessObjects.RateServicePriceCollection();
			rateServicePriceCollection.Load(rateServicePriceQuery);
			if(rateServicePriceCollection.Count > 0)
			{
				text = GetRateServiceRouteExtraInfoField(rateServicePriceCollection[0].IdRateServiceRoute.GetValueOrDefault(), extraInfoLookup, timeCulture);
				text += ">" + rateServicePriceCollection[0].RateServicePriceTitle;
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Appends the row's "from-to" range to the parent price's label; null bounds become 0
		/// before formatting.
		/// </summary>
		private static string GetRateServicePriceRowExtraInfoField(long idRateServicePriceRow, Dictionary<string, string> extraInfoLookup, TimeCultureDto timeCulture)
		{
			string key = $"Rate_IdRateServicePriceRow_{idRateServicePriceRow}";
			if(extraInfoLookup.ContainsKey(key))
			{
				return extraInfoLookup[key];
			}
			string text = string.Empty;
			BusinessObjects.RateServicePriceRowQuery rateServicePriceRowQuery = new BusinessObjects.RateServicePriceRowQuery();
			rateServicePriceRowQuery.Where(rateServicePriceRowQuery.IdRateServicePriceRow.Equal(idRateServicePriceRow));
			rateServicePriceRowQuery.Select(rateServicePriceRowQuery.RateServicePriceRowRangeFrom, rateServicePriceRowQuery.RateServicePriceRowRangeTo, rateServicePriceRowQuery.IdRateServicePrice);
			BusinessObjects.RateServicePriceRowCollection rateServicePriceRowCollection = new BusinessObjects.RateServicePriceRowCollection();
			rateServicePriceRowCollection.Load(rateServicePriceRowQuery);
			if(rateServicePriceRowCollection.Count > 0)
			{
				text = GetRateServicePriceExtraInfoField(rateServicePriceRowCollection[0].IdRateServicePrice.GetValueOrDefault(), extraInfoLookup, timeCulture);
				text += $">{rateServicePriceRowCollection[0].RateServicePriceRowRangeFrom.GetValueOrDefault().TrimZeroWithMinMax(2, 0)}-{rateServicePriceRowCollection[0].RateServicePriceRowRangeTo.GetValueOrDefault().TrimZeroWithMinMax(2, 0)}";
			}
			AddToDictionary(extraInfoLookup, key, text);
			return text;
		}

		/// <summary>
		/// Thread-safe add-if-absent. The first value stored for a key wins, and later values for
		/// the same key are dropped, so a duplicate key never throws.
		/// </summary>
		private static void AddToDictionary(Dictionary<string, string> extraInfoLookup, string key, string value)
		{
			lock (extraInfoLookup)
			{
				if(!extraInfoLookup.ContainsKey(key))
				{
					extraInfoLookup.Add(key, value);
				}
			}
		}

		/// <summary>
		/// Formats a stored DateTime change value, which is kept as a tick count, for display. It
		/// returns empty when the value can't be formatted, and the caller then keeps the raw
		/// string.
		/// </summary>
		private static string GetDateTimeDisplayValue(long idTimeZone, string value, TimeCultureDto timeCulture, string dataTypeExtraInfo)
		{
			// A value that already contains a slash or backslash is treated as already formatted
			// and returned unchanged.
			if(value.Contains("/") || value.Contains("\\"))
			{
				return value;
			}
			string simpleDateTime;
			try
			{
				long num = 0L;
				// Only values that parse as a long are read as ticks; any other text returns
				// empty.
				if(long.TryParse(value, out num))
				{
					// new DateTime(ticks) throws for ticks outside DateTime's range; the catch
					// below logs that and returns empty.
					DateTime dateTime = new DateTime(num);
					// "[date]" in the field's extra display info shows the date only and skips the
					// time-zone suffix.
					if(dataTypeExtraInfo.Contains("[date]"))
					{
						simpleDateTime = dateTime.ToString_SimpleDate(timeCulture);
					}
					else
					{
						string text = dateTime.ToString_SimpleDateTime(timeCulture);
						// The event-location time is added only when the record has a zone, and
						// that zone is known, not UTC, and differs from the user's zone.
						if(idTimeZone > 0)
						{
							string timeZoneId = TimeZoneHelper.GetTimeZoneId(idTimeZone);
							if(timeZoneId != timeCulture.UserTimeZone.Id && timeZoneId != string.Empty && timeZoneId != "UTC")
							{
								TimeCultureDto timeCultureDto = new TimeCultureDto();
								// Throws if the system has no zone with this id; the exception is
								// logged and the whole value falls back to empty.
								timeCultureDto.UserTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
								string text2 = dateTime.ToString_SimpleDateTime(timeCultureDto);
								text += string.Format(" (Event Loc:{0})", text2);
							}
						}
						simpleDateTime = text;
					}
				}
				else
				{
					return string.Empty;
				}
			}
			catch(Exception ex)
			{
				// Any failure logs and returns empty, so the stored tick string is shown instead.
				ex.Log();
				return string.Empty;
			}
			return simpleDateTime;
		}

		/// <summary>
		/// Renders a stored enum value through the KeyValueListEnumHelper attribute, or returns
		/// empty so the caller keeps the raw value. A number is looked up as the enum value, and
		/// any other string is treated as a member name.
		/// </summary>
		private static string GetEnumDisplayValue(string enumName, string value)
		{
			string result;
			try
			{
				// Short enum names are qualified with the DortaNix.Common.Enumerator namespace;
				// names already carrying that prefix are used as they are.
				if(!enumName.StartsWith("DortaNix.Common.Enumerator."))
				{
					enumName = "DortaNix.Common.Enumerator." + enumName;
				}
				// Type.GetType with no assembly name searches only the calling assembly and core
				// library; when nothing is found, the result is empty.
				Type type = Type.GetType(enumName);
				if(type != (Type)null)
				{
					int num = 0;
					// Example: value "2" finds the member with value 2 and returns its attribute's
					// DisplayName, or the member name when it has no attribute.
					if(int.TryParse(value, out num))
					{
						// A number that matches no member gives a null name; name.ToString() then
						// throws, and the catch logs it and returns empty.
						object name = Enum.GetName(type, num);
						Attributes.KeyValueListEnumHelperAttribute keyValueListEnumHelperAttribute = type.GetField(name.ToString()).GetCustomAttributes(typeof(Attributes.KeyValueListEnumHelperAttribute), inherit: true).Cast<Attributes.KeyValueListEnumHelperAttribute>().FirstOrDefault();
						if(keyValueListEnumHelperAttribute != null)
						{
							return keyValueListEnumHelperAttribute.DisplayName;
						}
						return name.ToString();
					}
					// Non-numeric values are taken as member names. Here, unlike the numeric path,
					// a member without the attribute yields empty, and an unknown name throws and
					// is caught.
					Attributes.KeyValueListEnumHelperAttribute keyValueListEnumHelperAttribute2 = type.GetField(value).GetCustomAttributes(typeof(Attributes.KeyValueListEnumHelperAttribute), inherit: true).Cast<Attributes.KeyValueListEnumHelperAttribute>().FirstOrDefault();
					if(keyValueListEnumHelperAttribute2 != null)
					{
						return keyValueListEnumHelperAttribute2.DisplayName;
					}
				}
			}
			catch(Exception ex)
			{
				ex.Log();
			}
			// Reached when the type isn't found, the member has no attribute, or an exception was
			// caught.
			result = string.Empty;
			return result;
		}

		/// <summary>
		/// Reads fields of a referenced record given a formula "Table.FieldA-FieldB" and the stored
		/// foreign id. Example: formula "Client.ClientName" with value "42" loads client 42 and
		/// returns its name. Fields are joined with "-", and null values are skipped.
		/// </summary>
		private static string GetForeignTableValueDisplayValue(string formula, string value)
		{
			try
			{
				long id = 0L;
				// An unparsable value leaves id at 0, which is rejected by the check below, just
				// like zero and negative ids.
				long.TryParse(value, out id);
				if(id <= 0)
				{
					return string.Empty;
				}
				string table = string.Empty;
				string text = string.Empty;
				if(!formula.Contains("."))
				{
					return string.Empty;
				}
				// Everything before the first "." is the entity class name, and everything after
				// it is the dash-separated field list.
				table = formula.Substring(0, formula.IndexOf("."));
				text = formula.Substring(formula.IndexOf(".") + 1);
				List<string> list = new List<string>();
				if(text.Contains("-"))
				{
					string[] array = text.Split(new char[] { '-' });
					foreach(string st in array)
					{
						list.Add(st);
					}
				}
				else
				{
					list.Add(text);
				}

				// One cache object for all listed fields, so the referenced record is loaded once
				// and each field is read from it.
				GetFieldValueObj obj = new GetFieldValueObj();
				string text3 = string.Empty;
				foreach(string item in list)
				{
					object fieldValue = GetFieldValue(id, table, item, obj);
					if(fieldValue != null)
					{
						// A "-" separator is added only between values that were found. With
						// fields A and B where A is null, the result is just B.
						text3 = text3 + (text3 == string.Empty ? "" : "-") + fieldValue.ToString();
					}
				}
				return text3;
			}
			catch(Exception ex)
			{
				ex.Log();
				return string.Empty;
			}
		}

		/// <summary>
		/// Reads one property from a record loaded through reflection. The type, instance and
		/// method are cached in obj. Failures are logged and give null.
		/// </summary>
		private static object GetFieldValue(long id, string table, string field, GetFieldValueObj obj)
		{
			try
			{
				// The type name is assembly-qualified, so resolution looks only in the DataAccess
				// assembly.
				if(obj.type == (Type)null)
				{
					obj.type = Type.GetType("BusinessObjects." + table + ", DataAccess");
				}
				Type type = obj.type;
				if(obj.classInstance == null)
				{
					// If the type couldn't be resolved, this throws, and the catch logs the table
					// and field and returns null.
					obj.classInstance = Activator.CreateInstance(type);
				}
				object classInstance = obj.classInstance;
				if(type != (Type)null)
				{
					// LoadByPrimaryKey runs only the first time, when the method is still unset.
					// Later calls with the same obj read from that already-loaded row and ignore
					// their id and table.
					if(obj.methodInfo == (MethodInfo)null)
					{
						obj.methodInfo = type.GetMethod("LoadByPrimaryKey", new Type[1] { typeof(long) });
						if(obj.methodInfo != (MethodInfo)null)
						{
							// Its return value is not checked, so the property reads below happen
							// whether or not a row was found.
							obj.methodInfo.Invoke(classInstance, new object[1] { id });
						}
					}
					// Without a LoadByPrimaryKey(long) method, nothing is read and null is
					// returned.
					if(obj.methodInfo != (MethodInfo)null)
					{
						// A field name with no matching public property makes GetProperty return
						// null; the call then throws and is logged.
						return type.GetProperty(field).GetValue(classInstance);
					}
				}
			}
			catch(Exception ex)
			{
				// The message includes table and field, so failures from a bad formula can be
				// traced to it.
				ex.Log(table + " " + field + " " + ex.ToString());
			}
			return null;
		}

		/// <summary>
		/// Builds the " (…)" suffix for a field name from DataChangeFieldLookupReferenceName,
		/// reading the changed record as it is now stored. The reference holds '|'-separated
		/// segments: "Field&gt;Table.F1-F2" follows a foreign key from the changed record to
		/// another table, and "F1-F2" reads fields of the changed record itself. All values found
		/// are joined with "-".
		/// </summary>
		private static string GetLookupDisplay(DataChange dc)
		{
			try
			{
				// No lookup reference means no suffix.
				string text = (string)dc.GetColumn("DataChangeFieldLookupReferenceName", string.Empty);
				if(text == null || text == string.Empty)
				{
					return string.Empty;
				}
				string text2 = string.Empty;
				// Example: "IdClient>Client.ClientName|Reference" yields the linked client's name,
				// then "-", then the changed record's Reference.
				string[] array = text.Split(new char[] { '|' });
				foreach(string text3 in array)
				{
					// A segment with ">" but no "." after it contributes nothing.
					if(text3.Contains(">"))
					{
						// The text before ">" is the foreign-key column on the changed record, and
						// the text after it is "Table.Fields".
						string field = text3.Substring(0, text3.IndexOf(">"));
						string text4 = (string)dc.GetColumn("DataChangeHistoryTable", string.Empty);
						string table = text3.Substring(text3.IndexOf(">") + 1);
						if(table.Contains("."))
						{
							List<string> list = new List<string>();
							string text5 = table.Substring(table.IndexOf(".") + 1);
							if(text5.Contains("-"))
							{
								string[] array2 = text5.Split(new char[] { '-' });
								foreach(string st in array2)
								{
									list.Add(st);
								}
							}
							else
							{
								list.Add(text5);
							}
							// The field list was taken from after the ".", and only now is table
							// cut down to the class name.
							table = table.Substring(0, table.IndexOf("."));
							GetFieldValueObj obj = new GetFieldValueObj();
							// Reads the foreign key from the changed record, loaded from its own
							// table by DataChangeHistoryPK.
							object fieldValue = GetFieldValue(dc.DataChangeHistoryPK, text4, field, obj);
							if(fieldValue != null)
							{
                                // The foreign-key property must box a long. Any other type throws,
                                // is logged, and clears the whole suffix.
                                long num = (long)fieldValue;
								if(num > 0)
								{
									// A fresh cache is required because this is a different table
									// and id; reusing obj would read from the already-loaded
									// changed record.
									obj = new GetFieldValueObj();
									foreach(string item in list)
									{
										object fieldValue2 = GetFieldValue(num, table, item, obj);
										if(fieldValue2 != null)
										{
											text2 = text2 + (text2 == string.Empty ? "" : "-") + fieldValue2.ToString();
										}
									}
								}
							}
						}
					}
                    else
                    {
                        // Plain segment: the listed fields come from the changed record's own
                        // table, loaded once for all of them.
                        string text6 = (string)dc.GetColumn("DataChangeHistoryTable", string.Empty);
                        List<string> list2 = new List<string>();
                        if (text3.Contains("-"))
						{
							string[] array3 = text3.Split(new char[] { '-' });
							foreach(string st2 in array3)
							{
								list2.Add(st2);
							}
						}
						else
						{
							list2.Add(text3);
						}
						GetFieldValueObj obj2 = new GetFieldValueObj();
						foreach(string item2 in list2)
						{
							object fieldValue3 = GetFieldValue(dc.DataChangeHistoryPK, text6, item2, obj2);
							if(fieldValue3 != null)
							{
								text2 = text2 + (text2 == string.Empty ? "" : "-") + fieldValue3.ToString();
							}
						}
					}
				}
				// Values from all segments share one "-"-separated string, in segment order.
				return text2;
			}
			catch(Exception ex)
			{
				ex.Log();
				return string.Empty;
			}
		}
	}
}
