/*
 * Looks up a client's consignment service levels and related display data from the database,
 * caching each result in CacheGlobal under a key built from the client id and any options that
 * change the result. GetServiceLevelByParent groups child service levels under their parent names,
 * and GetSubServiceLevelHtml and GetChildServiceLevelToParentName reshape that grouping into
 * per-parent select markup and a child-to-parent map. GetCurrentServiceTypeListLookup builds name
 * or id lookups. It first narrows to the service levels priced in a customer's current rate
 * schedules and otherwise falls back to the client's full active list. The remaining methods
 * resolve one service level by name, short name, alias or primary key, or gather the status and
 * service level colours for the consignment grid.
 */
using BusinessObjects;
using EntitySpaces.Interfaces;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using System;
using System.Collections.Generic;
using System.Net;

namespace DortaNix.Common.DataAssistance
{
	public class ConsignmentServiceTypeHelper
	{
		/// <summary>
		/// Builds the combined names a parent and sub service level may have been stored under.
		/// Example: "Road - Express" with "Express Courier" yields "Road - Express Express Courier"
		/// and, because the text after the first hyphen ("Express") starts the sub level, also
		/// "Express Courier". A null or blank sub level yields only the service level, so
		/// serviceLevel must be non-null whenever a sub level is given.
		/// </summary>
		public static List<string> GetPossibleParentChildNames(long idClient, string serviceLevel, string subServiceLevel)
		{
			var returnValue = new List<string>();

			if (subServiceLevel == null || subServiceLevel.Trim() == string.Empty)
			{
				returnValue.Add(serviceLevel);
				return returnValue;
			}

			returnValue.Add(serviceLevel + " " + subServiceLevel);

			if (serviceLevel.Contains("-"))
			{
				// Takes the trimmed text after the first hyphen only, so later hyphens stay part
				// of the checked text.
				var checkServiceLevel = serviceLevel.Substring(serviceLevel.IndexOf("-") + 1).Trim();

				if (subServiceLevel.StartsWith(checkServiceLevel))
				{
					returnValue.Add(subServiceLevel);
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Produces one select element per parent name, listing that parent's children as options.
		/// It reads from the cached grouping, so it reflects the same 600-duration cache window.
		/// </summary>
		public static Dictionary<string, string> GetSubServiceLevelHtml(long idClient)
		{
			var possibleData = GetServiceLevelByParent(idClient);
			var returnValue = new Dictionary<string, string>();

			foreach (var key in possibleData.Keys)
			{
				// Every select starts with a blank option, so the default choice is no sub service
				// level.
				var html = string.Format("<select name='ConsignmentSubServiceType' id='ConsignmentSubServiceType'><option value=''{0}></option>", "");

				foreach (string c in possibleData[key])
				{
					var option = c.ToString();

					// Strips the parent name from a child label. Example: parent "Express", child
					// "Express Courier" gives "Courier". Replace removes every occurrence of the
					// parent text, not only the matching prefix or suffix.
					if (option.StartsWith(key) || option.EndsWith(key))
					{
						option = option.Replace(key, "").Trim();
					}

					// The encoded label is used as both the option value and its visible text, so
					// the posted value is the shortened label rather than the full child name.
					var encodedOption = WebUtility.HtmlEncode(option);

					html += string.Format("<option value='{1}'{2}>{1}</option>", encodedOption, encodedOption, "");
				}

				html += "</select>";

				// Parents without children map to an empty string instead of a select that holds
				// only the blank option, so callers can test for empty to hide the control.
				if (possibleData[key].Count > 0)
				{
					returnValue.Add(key, html);
				}
				else
				{
					returnValue.Add(key, "");
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Inverts the parent grouping into a child name to parent name map. When the same child
		/// name sits under several parents, the first parent enumerated keeps it, because later
		/// duplicates are skipped. Parent names themselves are not keys unless they also appear as
		/// a child.
		/// </summary>
		public static Dictionary<string, string> GetChildServiceLevelToParentName(long idClient)
		{
			//build cache
			var skey = string.Format("{0}", idClient.ToString());
			// The cache key is just the client id, since the result depends on nothing else.
			var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetChildServiceLevelToParentName, skey);

			if (cachedItem != null && cachedItem is Dictionary<string, string>)
			{
				return (Dictionary<string, string>)cachedItem;
			}

			var possibleData = ConsignmentServiceTypeHelper.GetServiceLevelByParent(idClient);
			var returnValue = new Dictionary<string, string>();

			foreach (var key in possibleData.Keys)
			{
				foreach (string c in possibleData[key])
				{
					if (!returnValue.ContainsKey(c))
					{
						returnValue.Add(c, key);
					}
				}
			}

			//cache it
			CacheGlobal.Instance.AddToCache(CacheKeys.GetChildServiceLevelToParentName, returnValue, 600d, skey);

			return returnValue;
		}

		/// <summary>
		/// Loads every non-deleted service level of the client and groups child names under parent
		/// names. Two passes are needed because a child row may load before its parent: the first
		/// pass registers parents, and the second attaches children by their parent id. Children
		/// whose parent id was never registered, for example a deleted parent or a parent with a
		/// duplicate name, are left out.
		/// </summary>
		public static Dictionary<string, List<string>> GetServiceLevelByParent(long idClient)
		{
			//build cache
			var skey = string.Format("{0}", idClient.ToString());
			var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetServiceLevelByParent, skey);

			if (cachedItem != null && cachedItem is Dictionary<string, List<string>>)
			{
				return (Dictionary<string, List<string>>)cachedItem;
			}

			var query = new ConsignmentServiceTypeQuery();

			query.Where(
					query.IdClient == idClient,
					query.ConsignmentServiceTypeStatus != ConsignmentServiceTypeStatus.Deleted.ToInt())

				.Select(
					query.ConsignmentServiceTypeName,
					query.IdConsignmentServiceType,
					query.ConsignmentServiceSubIdConsignmentServiceType);

			var data = new ConsignmentServiceTypeCollection();

			data.Load(query);

			var returnValue = new Dictionary<string, List<string>>();
			var parentDic = new Dictionary<long, string>();

			foreach (var serviceLevel in data)
			{
				try
				{
					// A row counts as a parent when its parent id is null, zero or negative. When
					// two parents share a name, only the first is registered, so children of the
					// second are dropped.
					if (serviceLevel.ConsignmentServiceSubIdConsignmentServiceType.GetValueOrDefault(0) <= 0 && !returnValue.ContainsKey(serviceLevel.ConsignmentServiceTypeName))
					{
						returnValue.Add(serviceLevel.ConsignmentServiceTypeName, new List<string>());
						parentDic.Add(serviceLevel.IdConsignmentServiceType, serviceLevel.ConsignmentServiceTypeName);
					}
				}
				catch { }
			}

			foreach (var serviceLevel in data)
			{
				try
				{
					if (serviceLevel.ConsignmentServiceSubIdConsignmentServiceType.GetValueOrDefault(0) > 0)
					{
						if (parentDic.ContainsKey(serviceLevel.ConsignmentServiceSubIdConsignmentServiceType.GetValueOrDefault(0)))
						{
							var parentName = parentDic[serviceLevel.ConsignmentServiceSubIdConsignmentServiceType.GetValueOrDefault(0)];
							// Keeps each child name at most once per parent.
							if (!returnValue[parentName].Contains(serviceLevel.ConsignmentServiceTypeName))
							{
								returnValue[parentName].Add(serviceLevel.ConsignmentServiceTypeName);
							}
						}
					}
				}
				catch { }
			}

			foreach (var key in returnValue.Keys)
			{
				// For the client matching Consts.AllaRoIdClient, names ending in " Courier", "
				// Semi" or " Half Tonne" are compared with "AAA" in front of them. Only the
				// lambda's local copies change, so the stored names keep their real text. All
				// other clients use the plain CompareNumAsAlpha order.
				returnValue[key].Sort((x, y) =>
				{
					if (idClient == Consts.AllaRoIdClient)
					{
						if (x.EndsWith(" Courier") || x.EndsWith(" Semi") || x.EndsWith(" Half Tonne"))
						{
							x = "AAA" + x;
						}
						if (y.EndsWith(" Courier") || y.EndsWith(" Semi") || y.EndsWith(" Half Tonne"))
						{
							y = "AAA" + y;
						}
					}
					return x.CompareNumAsAlpha(y);
				});
			}

			//cache it
			CacheGlobal.Instance.AddToCache(CacheKeys.GetServiceLevelByParent, returnValue, 600d, skey);

			return returnValue;
		}

		/// <summary>
		/// Returns the status names the client has flagged to hide from third parties, cached with
		/// a duration of 500. Any failure is logged and yields a fresh empty list. That empty list
		/// is not cached, so the next call queries again.
		/// </summary>
		public static List<string> Get3rdPartyHidenStatus(long idClient)
		{
			try
			{
				//build cache
				var skey = idClient.ToString();
				var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.Get3rdPartyHidenStatus, skey);

				if (cachedItem != null && cachedItem is List<string>)
				{
					return (List<string>)cachedItem;
				}

				var query = new ConsignmentStatusAkaListQuery();

				query.Where(
						query.IdClient == idClient,
						query.ConsignmentStatusHide3rdParties == true);

				var data = new ConsignmentStatusAkaListCollection();

				data.Load(query);

				var returnValue = new List<string>();

				foreach (var cid in data)
				{
					returnValue.Add(cid.ConsignmentStatus);
				}

				//cache it
				CacheGlobal.Instance.AddToCache(CacheKeys.Get3rdPartyHidenStatus, returnValue, 500d, skey);

				return returnValue;
			}
			catch (Exception e)
			{
				e.Log();
			}

			return new List<string>();
		}

		/// <summary>
		/// Builds one colour map for the consignment grid from two sources. Status keys are "S_"
		/// plus the ConsignmentStatus enum name, and service level keys are "SL_" plus the service
		/// level name, so both kinds share a dictionary without clashing. For each key the first
		/// row wins, and the result is cached with a duration of 3600.
		/// </summary>
		public static Dictionary<string, RowColor> GetConsignmentDisplayGridColors(long idClient)
		{
			//build cache
			var skey = string.Format("{0}", idClient.ToString());
			var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetConsignmentDisplayGridColors, skey);

			if (cachedItem != null && cachedItem is Dictionary<string, RowColor>)
			{
				return (Dictionary<string, RowColor>)cachedItem;
			}

			var query = new ConsignmentServiceTypeQuery();

			query.Where(
					query.IdClient == idClient,
					query.ConsignmentServiceTypeStatus != ConsignmentServiceTypeStatus.Deleted.ToInt())

				.Select(
					query.ConsignmentServiceTypeName,
					query.ConsignmentServiceColorOnConPage);

			var data = new ConsignmentServiceTypeCollection();

			data.Load(query);

			var queryStatus = new ConsignmentStatusAkaListQuery();

			// Unlike the service level query, this one reads every status row of the client, with
			// no status filter.
			queryStatus.Where(
					queryStatus.IdClient == idClient);

			queryStatus.Select(
					queryStatus.ConsignmentStatus,
					queryStatus.ConsignmentStatusOnConPage);

			var dataStatus = new ConsignmentStatusAkaListCollection();

			dataStatus.Load(queryStatus);


			var returnValue = new Dictionary<string, RowColor>();

			foreach (var cstatus in dataStatus)
			{
				try
				{
					// Blank or "empty" colours are skipped. A null colour makes ToLower throw, and
					// the catch skips that row too, as it does any row whose conversion fails.
					if (cstatus.ConsignmentStatusOnConPage == string.Empty || cstatus.ConsignmentStatusOnConPage.ToLower() == "empty")
					{
						continue;
					}

					// Converting the stored status to the enum and back normalises the key to the
					// enum's own name.
					var hashkey = "S_" + cstatus.ConsignmentStatus.ToEnum<ConsignmentStatus>().ToString();
					if (!returnValue.ContainsKey(hashkey))
					{
						returnValue.Add(hashkey, cstatus.ConsignmentStatusOnConPage.ToEnum<RowColor>());
					}
				}
				catch { }
			}

			foreach (var cst in data)
			{
				try
				{
					if (cst.ConsignmentServiceColorOnConPage == string.Empty || cst.ConsignmentServiceColorOnConPage.ToLower() == "empty")
					{
						continue;
					}

					var hashkey = "SL_" + cst.ConsignmentServiceTypeName;
					if (!returnValue.ContainsKey(hashkey))
					{
						returnValue.Add(hashkey, cst.ConsignmentServiceColorOnConPage.ToEnum<RowColor>());
					}
				}
				catch { }
			}


			//cache it
			CacheGlobal.Instance.AddToCache(CacheKeys.GetConsignmentDisplayGridColors, returnValue, 3600d, skey);

			return returnValue;
		}

		/// <summary>
		/// Returns the client's default service level name, overridden by the customer's setup
		/// setting when that setting is non-blank. The cache key is the client id, or client and
		/// customer ids joined by "_", so each customer's override is cached apart. An empty result
		/// is cached as well, and since an empty string is non-null it is served from cache on
		/// later calls.
		/// </summary>
		public static string GetDefaultConsignmentServiceLevel(long idClient, long customerIdClient)
		{
			var cacheKey = string.Format("{0}", idClient.ToString());
			if (customerIdClient > 0)
			{
				cacheKey += "_" + customerIdClient.ToString();
			}

			//build cache
			var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetDefaultConsignmentServiceLevel, cacheKey);

			if (cachedItem != null && cachedItem is string)
			{
				return (string)cachedItem;
			}

			var returnValue = string.Empty;

			var query = new ConsignmentServiceTypeQuery();
			// Runs the query against the database group assigned to the client.
			query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

			query.Where(
				query.IdClient == idClient,
				query.ConsignmentServiceTypeIsDefault == true);

			var cStypeCollection = new ConsignmentServiceTypeCollection();

			cStypeCollection.Load(query);

			if (cStypeCollection.Count > 0)
			{
				// If several rows are flagged as default, the first row loaded is used, because
				// the query has no ordering.
				returnValue = cStypeCollection[0].ConsignmentServiceTypeName;
			}

			if (customerIdClient > 0)
			{
				var setting = ClientHelper.GetClientSetupSettings(idClient, customerIdClient);
				if (setting != null && setting.OverrideDefaultServiceLevel != null && setting.OverrideDefaultServiceLevel.Trim() != string.Empty)
				{
					returnValue = setting.OverrideDefaultServiceLevel.Trim();
				}
			}

			//cache it
			CacheGlobal.Instance.AddToCache(CacheKeys.GetDefaultConsignmentServiceLevel, returnValue, 240d, cacheKey);

			return returnValue;
		}

		/// <summary>
		/// These overloads fill in defaults before reaching the full overload: customer 0 (none),
		/// addEmptyRow true, idAsKey false and ServiceLevelType.BothParentOrChild.
		/// </summary>
		public static Dictionary<object, string> GetCurrentServiceTypeListLookup(long idClient)
		{
			return GetCurrentServiceTypeListLookup(idClient, 0);
		}

		public static Dictionary<object, string> GetCurrentServiceTypeListLookup(long idClient, bool addEmptyRow, bool idAsKey)
		{
			return GetCurrentServiceTypeListLookup(idClient, 0, addEmptyRow, idAsKey);
		}

		public static Dictionary<object, string> GetCurrentServiceTypeListLookup(long idClient, long customerIdClient)
		{
			return GetCurrentServiceTypeListLookup(idClient, customerIdClient, true, false);
		}

		public static Dictionary<object, string> GetCurrentServiceTypeListLookup(long idClient, long customerIdClient, bool addEmptyRow, bool idAsKey)
		{
			return GetCurrentServiceTypeListLookup(idClient, customerIdClient, addEmptyRow, idAsKey, ServiceLevelType.BothParentOrChild);
		}

		/// <summary>
		/// Tries the customer-specific list first and falls back to the client's master list when
		/// it is empty. Customer ids of zero or less go straight to the master list.
		/// </summary>
		public static Dictionary<object, string> GetCurrentServiceTypeListLookup(long idClient, long customerIdClient, bool addEmptyRow, bool idAsKey, ServiceLevelType serviceLevelType)
		{
			if (customerIdClient > 0)
			{
				var customerRetValue = GetCurrentServiceTypeListLookupPrivate(idClient, customerIdClient, addEmptyRow, idAsKey, serviceLevelType);
				if (customerRetValue.Keys.Count > 0)
				{
					return customerRetValue;
				}
			}

			//get client's master list
			return GetCurrentServiceTypeListLookupPrivate(idClient, 0, addEmptyRow, idAsKey, serviceLevelType);
		}

		/// <summary>
		/// Returns the service level lookup, keyed by name or by id depending on idAsKey. Example
		/// key: client 12, customer 34, addEmptyRow true and idAsKey false give "12_34_True_False_"
		/// followed by the type's integer value.
		/// </summary>
		private static Dictionary<object, string> GetCurrentServiceTypeListLookupPrivate(long idClient, long customerIdClient, bool addEmptyRow, bool idAsKey, ServiceLevelType serviceLevelType)
		{
			//build cache
			var skey = string.Format("{0}", idClient.ToString());
			if (customerIdClient > 0)
			{
				skey += "_" + customerIdClient.ToString();
			}
			skey += string.Format("_{0}_{1}_{2}", addEmptyRow, idAsKey, serviceLevelType.ToInt());

			try
			{
				// Users limited to particular customers get "_customer" appended to the key,
				// because their list excludes ActiveHideFromCustomer levels and must not share a
				// cache entry with full lists. If the current user cannot be read, the key is left
				// unchanged.
				if (UserSecurityDto.GetCurrentUser().LimitCustomerIdClient.Count > 0)
				{
					skey += "_customer";
				}
			}
			catch { }

			var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentServiceTypeListLookup, skey);

			if (cachedItem != null && cachedItem is Dictionary<object, string>)
			{
				return (Dictionary<object, string>)cachedItem;
			}

			//get from DB now
			//check if profile has rate schedule
			var servicelevelids = new List<long>();
			var returnValue = new Dictionary<object, string>();

			ConsignmentServiceTypeQuery query = null;

			// For a customer, gathers the rate schedules applicable today. For each one it takes
			// the schedule it rates from (when its id is positive) plus a different parent shadow
			// schedule, then finds the service level ids priced on active rows of active rate
			// service levels in those schedules.
			if (customerIdClient > 0)
			{
				var rslist = RateHelper.GetListOfPossibleRateSchedules(idClient, customerIdClient, DateTime.Today);
				var idlist = new List<long>();

				foreach (var rs in rslist)
				{
					if (rs.RateScheduleToRateFrom != null)
					{
						var x = rs.RateScheduleToRateFrom.IdRateSchedule;
						if (x > 0)
						{
							idlist.Add(x);
						}

						if (rs.ParentShadowSchedule != null && rs.ParentShadowSchedule.IdRateSchedule != x)
						{
							idlist.Add(rs.ParentShadowSchedule.IdRateSchedule);
						}
					}
				}

				if (idlist.Count > 0)
				{
					var queryRate = new RateServiceLevelQuery("q9");

					// Comma-separated Where conditions are combined with AND, and the | operator
					// inside a condition is an OR.
					queryRate.Where(
						queryRate.IdRateSchedule.In(idlist.ToArray()),
						queryRate.RateServiceLevelStatus == RateServiceLevelStatus.Active.ToInt());

					queryRate.Select(queryRate.IdRateServiceLevel);

					var query3 = new RateServiceLevelRowQuery("q8");

					query3.Select(query3.IdConsignmentServiceType);
					query3.Where(
						query3.IdRateServiceLevel.In(queryRate),
						query3.RateServiceLevelRowStatus == RateServiceLevelRowStatus.Active.ToInt(),
						query3.IdConsignmentServiceType.IsNotNull());

					var rsrowcol = new RateServiceLevelRowCollection();

					rsrowcol.Load(query3);

					foreach (var rsrow in rsrowcol)
					{
						if (!servicelevelids.Contains(rsrow.IdConsignmentServiceType.GetValueOrDefault(0)))
						{
							servicelevelids.Add(rsrow.IdConsignmentServiceType.GetValueOrDefault(0));
						}
					}

					// The query is restricted to priced service levels only when at least one id
					// was found. Otherwise query stays null and the client's full active list is
					// used below.
					if (servicelevelids.Count > 0)
					{
						//we are going to override the base query
						query = new ConsignmentServiceTypeQuery();

						query.Where(
							query.IdClient == idClient,
							query.ConsignmentServiceTypeStatus == ConsignmentServiceTypeStatus.Active.ToInt()
							 | query.ConsignmentServiceTypeStatus == ConsignmentServiceTypeStatus.ActiveHideFromCustomer.ToInt(),
							query.IdConsignmentServiceType.In(servicelevelids.ToArray()));
					}
				}
			}

			//if customer profile does not have any rate schedules associated with it
			//then get list of all the services avail to this client
			if (query == null)
			{
				query = new ConsignmentServiceTypeQuery();

				query.Where(
					query.IdClient == idClient,
					query.ConsignmentServiceTypeStatus == ConsignmentServiceTypeStatus.Active.ToInt()
					 | query.ConsignmentServiceTypeStatus == ConsignmentServiceTypeStatus.ActiveHideFromCustomer.ToInt());
			}

			//hide customer page only service levels if accessing from 3rd party
			if (query != null)
			{
				try
				{
					if (UserSecurityDto.GetCurrentUser().LimitCustomerIdClient.Count > 0)
					{
						// Third-party users, meaning those limited to customers, never see levels
						// marked ActiveHideFromCustomer.
						query.Where(query.ConsignmentServiceTypeStatus != ConsignmentServiceTypeStatus.ActiveHideFromCustomer.ToInt());
					}
				}
				catch { }

				// The parent/child filter is pushed into SQL only when the list is not restricted
				// by rate schedules. In the restricted case the loop below filters instead, so a
				// priced child can still bring in its parent.
				if (servicelevelids.Count <= 0)
				{
					if (serviceLevelType == ServiceLevelType.ParentOnly)
					{
						// A null or zero parent id marks a parent row.
						query.Where(query.Or(query.ConsignmentServiceSubIdConsignmentServiceType.IsNull(), query.ConsignmentServiceSubIdConsignmentServiceType == 0));
					}
					else if (serviceLevelType == ServiceLevelType.ChildOnly)
					{
						query.Where(query.ConsignmentServiceSubIdConsignmentServiceType > 0);
					}
				}

				var scol1st = new ConsignmentServiceTypeCollection();

				query.OrderBy(query.ConsignmentServiceTypeName.Ascending);
				scol1st.Load(query);
				if (scol1st.Count > 0)
				{
					var firstDic = new Dictionary<object, string>();
					var scol = new List<long>();

					foreach (var s in scol1st)
					{
						if (s.ConsignmentServiceTypeName == string.Empty)
						{
							continue;
						}

						// Skips repeated names. When idAsKey is true the keys are ids, so a name
						// never matches here.
						if (firstDic.ContainsKey(s.ConsignmentServiceTypeName))
						{
							continue;
						}

						if (serviceLevelType == ServiceLevelType.ParentOnly)
						{
							// In ParentOnly mode a child is not listed. Its parent id is recorded
							// so that the parent can be added afterwards, which only happens in
							// the rate-restricted case, because otherwise SQL has already excluded
							// children.
							if (s.ConsignmentServiceSubIdConsignmentServiceType.GetValueOrDefault(0) > 0)
							{
								scol.Add(s.ConsignmentServiceSubIdConsignmentServiceType.GetValueOrDefault(0));
								continue;
							}
						}

						if (serviceLevelType == ServiceLevelType.ChildOnly)
						{
							if (s.ConsignmentServiceSubIdConsignmentServiceType.GetValueOrDefault(0) == 0)
							{
								continue;
							}
						}

						if (idAsKey)
						{
							firstDic.Add(s.IdConsignmentServiceType, s.ConsignmentServiceTypeName);
						}
						else
						{
							firstDic.Add(s.ConsignmentServiceTypeName, s.ConsignmentServiceTypeName);
						}
					}

					//if we get here that means parent or both is being chosen
					//and that we want to fill to all the parents
					if (scol.Count > 0)
					{
						// Loads the recorded parents by id alone, with no client or status
						// condition, and adds any not already present.
						query = new ConsignmentServiceTypeQuery();

						query.Where(
							query.IdConsignmentServiceType.In(scol.ToArray()));

						scol1st = new ConsignmentServiceTypeCollection();

						scol1st.Load(query);

						foreach (var s in scol1st)
						{
							if (s.ConsignmentServiceTypeName == string.Empty)
							{
								continue;
							}

							if (idAsKey)
							{
								if (!firstDic.ContainsKey(s.IdConsignmentServiceType))
								{
									firstDic.Add(s.IdConsignmentServiceType, s.ConsignmentServiceTypeName);
								}
							}
							else
							{
								if (!firstDic.ContainsKey(s.ConsignmentServiceTypeName))
								{
									firstDic.Add(s.ConsignmentServiceTypeName, s.ConsignmentServiceTypeName);
								}
							}
						}
					}

					if (firstDic.Count > 0)
					{
						// The blank row uses key 0L or " " with the display text " ", matching the
						// key type chosen by idAsKey.
						if (addEmptyRow)
						{
							if (idAsKey)
							{
								returnValue.Add(0L, " ");
							}
							else
							{
								returnValue.Add(" ", " ");
							}
						}

						foreach (var k in firstDic.Keys)
						{
							returnValue.Add(k, firstDic[k]);
						}

						returnValue = returnValue.SortDictionary();
					}
				}
			}

			//cache it
			CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentServiceTypeListLookup, returnValue, 240d, skey);

			return returnValue;
		}

		/// <summary>
		/// Maps a service level name, short name or alias to its short name. Null, empty and
		/// unknown inputs are returned unchanged.
		/// </summary>
		public static string GetConsignmentServiceTypeShortname(long idClient, string serviceType)
		{
			if (serviceType == null || serviceType == string.Empty)
			{
				return serviceType;
			}

			var serviceTypeObj = ConsignmentServiceTypeHelper.GetConsignmentServiceType(idClient, serviceType);

			if (serviceTypeObj != null)
			{
				return serviceTypeObj.ConsignmentServiceTypeShortName;
			}

			return serviceType;
		}

		/// <summary>
		/// Resolves an imported name, short name or alias to the canonical service level name, or
		/// returns an empty string when nothing matches.
		/// </summary>
		public static string GetConsignmentServiceTypeNameFromImportName(long idClient, string serviceTypeImported)
		{
			if (serviceTypeImported == null || serviceTypeImported == string.Empty)
			{
				return string.Empty;
			}

			var serviceTypeObj = ConsignmentServiceTypeHelper.GetConsignmentServiceType(idClient, serviceTypeImported);

			if (serviceTypeObj != null)
			{
				return serviceTypeObj.ConsignmentServiceTypeName;
			}

			return string.Empty;
		}

		/// <summary>
		/// Finds the first active or customer-hidden service level whose name or short name equals
		/// serviceType, or whose pipe-delimited alias list contains it. Example: an alias column
		/// "|Road|Express|" matches "Express" through the pattern "%|Express|%". Hits are cached
		/// with a duration of 60, while misses are not, so an unknown name queries the database on
		/// every call.
		/// </summary>
		public static ConsignmentServiceType GetConsignmentServiceType(long idClient, string serviceType)
		{
			if (serviceType == null || serviceType.Trim() == string.Empty)
			{
				return null;
			}

			//build cache
			var skey = string.Format("{0}_{1}", idClient.ToString(), serviceType);
			var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetConsignmentServiceType, skey);

			if (cachedItem != null && cachedItem is ConsignmentServiceType)
			{
				return (ConsignmentServiceType)cachedItem;
			}

			var query = new ConsignmentServiceTypeQuery();
			query.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

			query.Where(
				query.IdClient == idClient,
				query.ConsignmentServiceTypeStatus == ConsignmentServiceTypeStatus.Active.ToInt()
				| query.ConsignmentServiceTypeStatus == ConsignmentServiceTypeStatus.ActiveHideFromCustomer.ToInt(),
				query.ConsignmentServiceTypeName == serviceType
				| query.ConsignmentServiceTypeShortName == serviceType
				| query.ConsignmentServiceTypeAka.Like("%|" + serviceType + "|%"));

			var adapter = new ConsignmentServiceTypeCollection();

			adapter.Load(query);

			if (adapter.Count > 0)
			{
				CacheGlobal.Instance.AddToCache(CacheKeys.GetConsignmentServiceType, adapter[0], 60d, skey);

				return adapter[0];
			}

			return null;
		}

		/// <summary>
		/// Returns the service level name for a primary key, cached with a duration of 60, or an
		/// empty string when no row exists. Misses are not cached. The lookup is not scoped to a
		/// client.
		/// </summary>
		public static string GetConsginmentServiceTypeTitle(long idConsignmentServiceType)
		{
			//build cache
			var skey = string.Format("{0}", idConsignmentServiceType.ToString());
			var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetConsginmentServiceTypeTitle, skey);

			if (cachedItem != null && cachedItem is string)
			{
				return (string)cachedItem;
			}

			var cst = new ConsignmentServiceType();

			if (cst.LoadByPrimaryKey(idConsignmentServiceType))
			{
				//cache it
				CacheGlobal.Instance.AddToCache(CacheKeys.GetConsginmentServiceTypeTitle, cst.ConsignmentServiceTypeName, 60d, skey);

				return cst.ConsignmentServiceTypeName;
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the title and extra price text for a primary key. A missing row yields a new
		/// empty DTO that is not cached, while found rows are cached with a duration of 60.
		/// </summary>
		public static ConsignmentServiceTypeInfoDto GetConsginmentServiceTypeInfo(long idConsignmentServiceType)
		{
			//build cache
			var skey = string.Format("{0}", idConsignmentServiceType.ToString());
			var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetConsginmentServiceTypeInfo, skey);

			if (cachedItem != null && cachedItem is ConsignmentServiceTypeInfoDto)
			{
				return (ConsignmentServiceTypeInfoDto)cachedItem;
			}

			var returnValue = new ConsignmentServiceTypeInfoDto();
			var cst = new ConsignmentServiceType();

			if (cst.LoadByPrimaryKey(idConsignmentServiceType))
			{
				returnValue.Title = cst.ConsignmentServiceTypeName;
				returnValue.PriceExtraText = cst.ConsignmentServiceExtraDisplayText;

				//cache it
				CacheGlobal.Instance.AddToCache(CacheKeys.GetConsginmentServiceTypeInfo, returnValue, 60d, skey);
			}

			return returnValue;
		}
	}
}
