/*
 * Builds the scan-event input for one client's daily consignment summaries, then runs the whole
 * daily summary job for that client. PopulateScanEventDateData takes the client-local day and
 * reads several sets. It loads the consignments scanned in that day. It loads their from and to
 * zone titles. It collects completed scans for the day, the month before it and every later time,
 * grouped by consignment, zone and scan type. It also gathers zone rows for consignments dated or
 * due on that day, then passes all of it to UpdateReportConsignmentSummaryData. PopulateDateData
 * holds a per-client lock and preloads that day's daily summaries and their link rows into shared
 * caches. It runs every consignment date mode and then the scan pass against those caches. It
 * saves the summaries before their link rows.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using BusinessObjects;

using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Logging;

#endregion

namespace DortaNix.Common.DataAssistance
{
	public partial class ReportHelper
	{
		/// <summary>
		/// Only reads the database into in-memory lookups. The cache collections, lookups and
		/// fullList are passed on unchanged to UpdateReportConsignmentSummaryData. PopulateDateData
		/// calls this with caches it has preloaded and saves them after it returns.
		/// </summary>
		public static void PopulateScanEventDateData(long idClient, DateTime date,
			ReportConsignmentSummaryDataCollection collCache, ReportConsignmentSummaryDataRowCollection collCacheRows, Dictionary<string, ReportConsignmentSummaryData> cachedLookup, Dictionary<long, Dictionary<string, ReportConsignmentSummaryDataRow>> cachedRowLookup,
			List<ReportSummaryConsignmentDataHelperDto> fullList)
		{
			DateTime timeNow = DateTime.UtcNow;
			// Every day-window query below uses startDate inclusive and startDate plus one day
			// exclusive. If startDate is 14:00 UTC, a scan at exactly 14:00 UTC the next day
			// belongs to the next day.
			DateTime startDate = date.Date.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(idClient));
			// Zone titles and scan-location zone names below are all resolved against this one
			// master zone id.
			string linehaulMasterName = ZoneHelper.GetLinehaulZoneMasterName(idClient);
			long masterId = ZoneHelper.GetIdMasterZone(idClient, linehaulMasterName);

			// Aliases in one SQL statement must differ, hence q1, q2 and q3 for the scan and the
			// two consignment queries.
			ScanEventQuery scanEventQuery12 = new ScanEventQuery("q1");
			ConsignmentQuery consignmentQuery13 = new ConsignmentQuery("q2");
			ConsignmentQuery consignmentQuery2 = new ConsignmentQuery("q3");

			// The inner join keeps only consignments with at least one completed scan of this
			// client inside the day window.
			consignmentQuery13.InnerJoin(scanEventQuery12).On(new
				object[]
				{
					consignmentQuery13.IdConsignment.Equal(scanEventQuery12.IdConsignment),
					scanEventQuery12.ScanDate >= startDate,
					scanEventQuery12.ScanDate < startDate.AddDays(1),
					scanEventQuery12.IdClient == idClient,
					scanEventQuery12.ScanStatus == ScanEventStatus.Completed.ToString()
				});

			// The ConsignmentDate bound stops the search at consignments dated after one month
			// before startDate. With distinct ids selected, this becomes the IN subquery used
			// next.
			consignmentQuery13.Where(consignmentQuery13.IdClient == idClient,
				consignmentQuery13.ConsignmentDate > startDate.AddMonths(-1))
				.Select(consignmentQuery13.IdConsignment.Distinct());

			// Loads full consignment rows for the ids the subquery found.
			consignmentQuery2.Where(consignmentQuery2.IdConsignment.In(consignmentQuery13));
			ConsignmentCollection coll = new ConsignmentCollection();

			// A failed load is retried once after two seconds. A second failure propagates to the
			// caller, and PopulateDateData's finally still releases its lock.
			try
			{
				coll.Load(consignmentQuery2);
			}
			catch (Exception ex)
			{
				System.Threading.Thread.Sleep(2000);
				LoggingManager.LogTrace("Report Data Check5: Forcing SQL1 re ConsignmentQuery Load: " + idClient + " " + ex);
				coll.Load(consignmentQuery2);
			}

			// Consignments keyed by id. If an id appears twice, the first row is kept.
			Dictionary<long, Consignment> dict = new Dictionary<long, Consignment>();

			foreach (Consignment consItem in coll)
			{
				if (!dict.ContainsKey(consItem.IdConsignment))
				{
					dict.Add(consItem.IdConsignment, consItem);
				}
			}

			Dictionary<long, string> fromZonesDict = new Dictionary<long, string>();
			Dictionary<long, string> toZonesDict = new Dictionary<long, string>();

			// Rebuilt as a subquery of distinct consignment ids with completed day scans. It has
			// no ConsignmentDate bound, so the zone lookups can cover consignments missing from
			// dict.
			scanEventQuery12 = new ScanEventQuery("q1");
			scanEventQuery12.Where(scanEventQuery12.ScanDate >= startDate,
				scanEventQuery12.ScanDate < startDate.AddDays(1),
				scanEventQuery12.IdClient == idClient,
				scanEventQuery12.ScanStatus == ScanEventStatus.Completed.ToString(),
				scanEventQuery12.IdConsignment.IsNotNull());

			scanEventQuery12.Select(scanEventQuery12.IdConsignment.Distinct());

			ConsignmentZoneValuesQuery zoneQueryFrom1 = new ConsignmentZoneValuesQuery("q1");
			ZoneQuery zoneQueryFrom12 = new ZoneQuery("q2");
			zoneQueryFrom12.es.WithNoLock = false;

			zoneQueryFrom1.Where(zoneQueryFrom1.IdConsignment.In(scanEventQuery12));
			// The master-zone test sits in the left join, not in Where. A consignment whose from
			// zone is under another master still returns a row, just without a title.
			zoneQueryFrom1.LeftJoin(zoneQueryFrom12).On(new
				object[]
				{
					zoneQueryFrom1.FromIdZone == zoneQueryFrom12.IdZone,
					zoneQueryFrom12.IdZoneMaster == masterId
				});
			zoneQueryFrom1.Select(zoneQueryFrom1.IdConsignment, zoneQueryFrom12.ZoneTitle);
			ConsignmentZoneValuesCollection zoneCollFrom = new ConsignmentZoneValuesCollection();
			zoneQueryFrom1.es.WithNoLock = false;
			zoneCollFrom.Load(zoneQueryFrom1);
			foreach (ConsignmentZoneValues consignmentZoneValuese in zoneCollFrom)
			{
				string zoneTitle = (string)consignmentZoneValuese.GetColumn("ZoneTitle", string.Empty);

				// Keeps the first non-empty from-zone title per consignment. A null consignment id
				// is stored under 0.
				if (!fromZonesDict.ContainsKey(consignmentZoneValuese.IdConsignment.GetValueOrDefault(0)) &&
					zoneTitle != string.Empty)
				{
					fromZonesDict.Add(consignmentZoneValuese.IdConsignment.GetValueOrDefault(0), zoneTitle);
				}
			}

			// Same lookup as above but joined on ToIdZone, filling toZonesDict.
			zoneQueryFrom1 = new ConsignmentZoneValuesQuery("q1");
			zoneQueryFrom12 = new ZoneQuery("q2");
			zoneQueryFrom12.es.WithNoLock = false;

			zoneQueryFrom1.Where(zoneQueryFrom1.IdConsignment.In(scanEventQuery12));
			zoneQueryFrom1.LeftJoin(zoneQueryFrom12).On(new
				object[]
				{
					zoneQueryFrom1.ToIdZone == zoneQueryFrom12.IdZone,
					zoneQueryFrom12.IdZoneMaster == masterId
				});
			zoneQueryFrom1.Select(zoneQueryFrom1.IdConsignment, zoneQueryFrom12.ZoneTitle);
			ConsignmentZoneValuesCollection zoneCollFrom1 = new ConsignmentZoneValuesCollection();
			zoneQueryFrom1.es.WithNoLock = false;
			zoneCollFrom1.Load(zoneQueryFrom1);
			foreach (ConsignmentZoneValues consignmentZoneValuese in zoneCollFrom1)
			{
				string zoneTitle = (string)consignmentZoneValuese.GetColumn("ZoneTitle", string.Empty);

				if (!toZonesDict.ContainsKey(consignmentZoneValuese.IdConsignment.GetValueOrDefault(0)) && zoneTitle != string.Empty)
				{
					toZonesDict.Add(consignmentZoneValuese.IdConsignment.GetValueOrDefault(0), zoneTitle);
				}
			}


			ScanEventQuery scanEventQuery = new ScanEventQuery("qScan");
			scanEventQuery.Where(scanEventQuery.IdClient == idClient,
				scanEventQuery.ScanDate >= startDate,
				scanEventQuery.ScanDate < startDate.AddDays(1),
				scanEventQuery.ScanStatus == ScanEventStatus.Completed.ToString(),
				scanEventQuery.IdConsignment.IsNotNull());

			// Only these columns are loaded, so other ScanEvent properties are not filled on the
			// loaded events.
			scanEventQuery.Select(scanEventQuery.IdConsignment, scanEventQuery.ScanType, scanEventQuery.ScanValue, scanEventQuery.ScanLocation, scanEventQuery.ScanEventLocation2, scanEventQuery.IdUser);
			ScanEventCollection scanEventCollection = new ScanEventCollection();

			scanEventQuery.es.WithNoLock = false;
			scanEventCollection.Load(scanEventQuery);

			// valuesDict1 holds the kept day scan events per key, and valuesDict21 holds the scan
			// values already seen for the same key.
			var valuesDict1 = new Dictionary<string, List<ScanEvent>>();
			var valuesDict21 = new Dictionary<string, List<string>>();
			Dictionary<string, string> zonesCheck = new Dictionary<string, string>();

			foreach (ScanEvent scanEvent in scanEventCollection)
			{
				string zoneName = string.Empty;

				// zonesCheck is shared by all three scan passes, so ConfirmZoneName runs once per
				// distinct scan location across them.
				if (zonesCheck.ContainsKey(scanEvent.ScanLocation))
				{
					zoneName = zonesCheck[scanEvent.ScanLocation];
				}
				else
				{
					zoneName = ZoneHelper.ConfirmZoneName(idClient, masterId, scanEvent.ScanLocation);
					zonesCheck.Add(scanEvent.ScanLocation, zoneName);
				}

				// For example, consignment 42 scanned in zone North with scan type T gives the key
				// "42_North_T".
				string key = string.Format("{0}_{1}_{2}", scanEvent.IdConsignment.GetValueOrDefault(0), zoneName,
					scanEvent.ScanType);

				// Both dictionaries always gain a key together, so the lookup of valuesDict21 just
				// below cannot miss.
				if (!valuesDict1.ContainsKey(key))
				{
					valuesDict1.Add(key, new List<ScanEvent>());
					valuesDict21.Add(key, new List<string>());
				}

				var smallList1 = valuesDict21[key];
				// Only the first event for each distinct ScanValue under a key is kept. Three
				// scans with values A, A and B keep two events.
				if (!smallList1.Contains(scanEvent.ScanValue))
				{
					smallList1.Add(scanEvent.ScanValue);
					valuesDict1[key].Add(scanEvent);
				}
			}

			//for Completed, update data for past month

			scanEventQuery = new ScanEventQuery("qScan");
			// Covers the month ending at startDate. That range is exclusive at startDate, so it
			// adjoins the day window without overlapping it.
			scanEventQuery.Where(scanEventQuery.IdClient == idClient,
				scanEventQuery.ScanDate >= startDate.AddMonths(-1),
				scanEventQuery.ScanDate < startDate,
				scanEventQuery.ScanStatus == ScanEventStatus.Completed.ToString(),
				scanEventQuery.IdConsignment.IsNotNull());

			scanEventQuery.Select(scanEventQuery.IdConsignment, scanEventQuery.ScanType, scanEventQuery.ScanValue,
				scanEventQuery.ScanLocation, scanEventQuery.ScanEventLocation2, scanEventQuery.IdUser);
			// For earlier scans only the distinct scan values per key are kept, not the events.
			var valuesDict2 = new Dictionary<string, List<string>>();
			scanEventCollection = new ScanEventCollection();
			scanEventQuery.es.WithNoLock = false;
			scanEventCollection.Load(scanEventQuery);
			foreach (ScanEvent scanEvent in scanEventCollection)
			{
				string zoneName = string.Empty;

				if (zonesCheck.ContainsKey(scanEvent.ScanLocation))
				{
					zoneName = zonesCheck[scanEvent.ScanLocation];
				}
				else
				{
					zoneName = ZoneHelper.ConfirmZoneName(idClient, masterId, scanEvent.ScanLocation);
					zonesCheck.Add(scanEvent.ScanLocation, zoneName);
				}

				string key = string.Format("{0}_{1}_{2}", scanEvent.IdConsignment.GetValueOrDefault(0), zoneName,
					scanEvent.ScanType);

				if (!valuesDict2.ContainsKey(key))
				{
					valuesDict2.Add(key, new List<string>());
				}

				var smallList2 = valuesDict2[key];
				if (!smallList2.Contains(scanEvent.ScanValue))
				{
					smallList2.Add(scanEvent.ScanValue);
				}
			}

			//for Completed, update data for future

			scanEventQuery = new ScanEventQuery("qScan");
			// Starts where the day window ends and has no upper bound, so it takes every later
			// completed scan.
			scanEventQuery.Where(scanEventQuery.IdClient == idClient,
				scanEventQuery.ScanDate >= startDate.AddDays(1),
				scanEventQuery.ScanStatus == ScanEventStatus.Completed.ToString(),
				scanEventQuery.IdConsignment.IsNotNull());

			scanEventQuery.Select(scanEventQuery.IdConsignment, scanEventQuery.ScanType, scanEventQuery.ScanValue, scanEventQuery.ScanLocation, scanEventQuery.ScanEventLocation2, scanEventQuery.IdUser);
			// Like valuesDict2, this keeps only the distinct scan values per key.
			var valuesDict3 = new Dictionary<string, List<string>>();
			scanEventCollection = new ScanEventCollection();
			scanEventQuery.es.WithNoLock = false;
			scanEventCollection.Load(scanEventQuery);
			foreach (ScanEvent scanEvent in scanEventCollection)
			{
				string zoneName = string.Empty;

				if (zonesCheck.ContainsKey(scanEvent.ScanLocation))
				{
					zoneName = zonesCheck[scanEvent.ScanLocation];
				}
				else
				{
					zoneName = ZoneHelper.ConfirmZoneName(idClient, masterId, scanEvent.ScanLocation);
					zonesCheck.Add(scanEvent.ScanLocation, zoneName);
				}

				string key = string.Format("{0}_{1}_{2}", scanEvent.IdConsignment.GetValueOrDefault(0), zoneName,
					scanEvent.ScanType);

				if (!valuesDict3.ContainsKey(key))
				{
					valuesDict3.Add(key, new List<string>());
				}

				var smallList3 = valuesDict3[key];
				if (!smallList3.Contains(scanEvent.ScanValue))
				{
					smallList3.Add(scanEvent.ScanValue);
				}

			}

			// These three lookups are keyed "IdConsignment_ZoneTitle". A consignment can hold
			// several entries if its rows carry different titles.
			var consignmentZoneDictFrom1 = new Dictionary<string, ConsignmentZoneValues>();
			var consignmentZoneDictFrom2 = new Dictionary<string, ConsignmentZoneValues>();
			var consignmentZoneDictFrom3 = new Dictionary<string, ConsignmentZoneValues>();

			var scanEvent1 = new ConsignmentQuery("q");
			var consignCustomer1 = new ConsignmentQuery("q2");
			// Compares ConsignmentDate with the plain date, not the UTC startDate. Cancelled,
			// cancelled-withdrawn and manifest-linked consignments are left out.
			scanEvent1.Where(scanEvent1.IdClient == idClient,
				scanEvent1.ConsignmentDate == date.Date,
				scanEvent1.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
				scanEvent1.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString(),
				scanEvent1.LinkedIdManifest.IsNull());

			scanEvent1.Select(scanEvent1.IdConsignment);

			scanEvent1.es.WithNoLock = false;
			consignCustomer1.es.WithNoLock = false;

			zoneQueryFrom1 = new ConsignmentZoneValuesQuery("q1");
			// The zone query takes alias q3 because q2 is already the joined consignment.
			zoneQueryFrom12 = new ZoneQuery("q3");
			zoneQueryFrom1.Where(zoneQueryFrom1.IdConsignment.In(scanEvent1));
			zoneQueryFrom1.LeftJoin(zoneQueryFrom12).On(new
				object[]
				{
					zoneQueryFrom1.FromIdZone == zoneQueryFrom12.IdZone,
					zoneQueryFrom12.IdZoneMaster == masterId
				});
			// This second left join adds the consignment's total quantity and customer client id
			// to each zone row.
			zoneQueryFrom1.LeftJoin(consignCustomer1).On(zoneQueryFrom1.IdConsignment ==
																consignCustomer1.IdConsignment);
			zoneQueryFrom1.Select(zoneQueryFrom1.IdConsignment, zoneQueryFrom12.ZoneTitle,
				consignCustomer1.ConsignmentTotalQty, consignCustomer1.ConsignCustomerIdClient, zoneQueryFrom1.FromIdZone, zoneQueryFrom1.ToIdZone);
			zoneCollFrom = new ConsignmentZoneValuesCollection();
			zoneQueryFrom1.es.WithNoLock = false;
			zoneCollFrom.Load(zoneQueryFrom1);

			foreach (ConsignmentZoneValues consignmentZoneValuese in zoneCollFrom)
			{
				string zoneTitle = consignmentZoneValuese.GetColumn("ZoneTitle", string.Empty) as string;
				// Rows without a from-zone title are skipped, and the first row per key is kept.
				if (zoneTitle == string.Empty)
					continue;

				string key = string.Format("{0}_{1}", consignmentZoneValuese.IdConsignment.GetValueOrDefault(0), zoneTitle);

				if (!consignmentZoneDictFrom1.ContainsKey(key))
				{
					consignmentZoneDictFrom1.Add(key, consignmentZoneValuese);
				}
			}

			// Same consignments as the previous lookup, but the title comes from ToIdZone.
			scanEvent1 = new ConsignmentQuery("q");
			consignCustomer1 = new ConsignmentQuery("q2");
			scanEvent1.es.WithNoLock = false;
			consignCustomer1.es.WithNoLock = false;

			scanEvent1.Where(scanEvent1.IdClient == idClient,
				scanEvent1.ConsignmentDate == date.Date,
				scanEvent1.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
				scanEvent1.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString(),
				scanEvent1.LinkedIdManifest.IsNull());

			scanEvent1.Select(scanEvent1.IdConsignment);

			zoneQueryFrom1 = new ConsignmentZoneValuesQuery("q1");
			zoneQueryFrom12 = new ZoneQuery("q3");
			zoneQueryFrom12.es.WithNoLock = false;

			zoneQueryFrom1.Where(zoneQueryFrom1.IdConsignment.In(scanEvent1));
			zoneQueryFrom1.LeftJoin(zoneQueryFrom12).On(new
				object[]
				{
					zoneQueryFrom1.ToIdZone == zoneQueryFrom12.IdZone,
					zoneQueryFrom12.IdZoneMaster == masterId
				});

			zoneQueryFrom1.LeftJoin(consignCustomer1).On(zoneQueryFrom1.IdConsignment ==
																consignCustomer1.IdConsignment);
			zoneQueryFrom1.Select(zoneQueryFrom1.IdConsignment, zoneQueryFrom12.ZoneTitle,
				consignCustomer1.ConsignmentTotalQty, consignCustomer1.ConsignCustomerIdClient, zoneQueryFrom1.FromIdZone, zoneQueryFrom1.ToIdZone);
			zoneCollFrom = new ConsignmentZoneValuesCollection();
			zoneQueryFrom1.es.WithNoLock = false;
			zoneCollFrom.Load(zoneQueryFrom1);

			foreach (ConsignmentZoneValues consignmentZoneValuese in zoneCollFrom)
			{
				string zoneTitle = consignmentZoneValuese.GetColumn("ZoneTitle", string.Empty) as string;

				if (zoneTitle == string.Empty)
					continue;

				string key = string.Format("{0}_{1}", consignmentZoneValuese.IdConsignment.GetValueOrDefault(0), zoneTitle);

				if (!consignmentZoneDictFrom2.ContainsKey(key))
				{
					consignmentZoneDictFrom2.Add(key, consignmentZoneValuese);
				}
			}

			scanEvent1 = new ConsignmentQuery("q");
			consignCustomer1 = new ConsignmentQuery("q2");

			scanEvent1.es.WithNoLock = false;
			consignCustomer1.es.WithNoLock = false;

			// Consignments expected for delivery on the plain date, from its midnight up to the
			// next midnight, with their to-zone titles.
			scanEvent1.Where(scanEvent1.IdClient == idClient,
				scanEvent1.ConsignExpectedDeliveryDate >= date.Date,
				scanEvent1.ConsignExpectedDeliveryDate < date.Date.AddDays(1),
				scanEvent1.ConsignmentStatus != ConsignmentStatus.Cancelled.ToString(),
				scanEvent1.ConsignmentStatus != ConsignmentStatus.CancelledWithdrawn.ToString(),
				scanEvent1.LinkedIdManifest.IsNull());

			scanEvent1.Select(scanEvent1.IdConsignment);

			zoneQueryFrom1 = new ConsignmentZoneValuesQuery("q1");
			zoneQueryFrom12 = new ZoneQuery("q3");
			zoneQueryFrom12.es.WithNoLock = false;

			zoneQueryFrom1.Where(zoneQueryFrom1.IdConsignment.In(scanEvent1));
			zoneQueryFrom1.LeftJoin(zoneQueryFrom12).On(new
				object[]
				{
					zoneQueryFrom1.ToIdZone == zoneQueryFrom12.IdZone,
					zoneQueryFrom12.IdZoneMaster == masterId
				});

			zoneQueryFrom1.LeftJoin(consignCustomer1).On(zoneQueryFrom1.IdConsignment ==
																consignCustomer1.IdConsignment);
			zoneQueryFrom1.Select(zoneQueryFrom1.IdConsignment, zoneQueryFrom12.ZoneTitle,
				consignCustomer1.ConsignmentTotalQty, consignCustomer1.ConsignCustomerIdClient, zoneQueryFrom1.FromIdZone, zoneQueryFrom1.ToIdZone);
			zoneCollFrom = new ConsignmentZoneValuesCollection();
			zoneQueryFrom1.es.WithNoLock = false;
			zoneCollFrom.Load(zoneQueryFrom1);

			foreach (ConsignmentZoneValues consignmentZoneValuese in zoneCollFrom)
			{
				string zoneTitle = consignmentZoneValuese.GetColumn("ZoneTitle", string.Empty) as string;

				if (zoneTitle == string.Empty)
					continue;

				string key = string.Format("{0}_{1}", consignmentZoneValuese.IdConsignment.GetValueOrDefault(0), zoneTitle);

				if (!consignmentZoneDictFrom3.ContainsKey(key))
				{
					consignmentZoneDictFrom3.Add(key, consignmentZoneValuese);
				}
			}

			// All lookups built above are handed over for summarising, along with the caches and
			// fullList that PopulateDateData saves afterwards.
			UpdateReportConsignmentSummaryData(valuesDict1, idClient, dict, valuesDict2, valuesDict3, consignmentZoneDictFrom1, consignmentZoneDictFrom2, consignmentZoneDictFrom3, fromZonesDict, toZonesDict, date, collCache,
					collCacheRows, cachedLookup, cachedRowLookup, fullList);
		}

		/// <summary>
		/// Writes one client's daily summaries for a client-local day. The client's summaries of
		/// the day and their link rows are loaded first, so a second run updates them rather than
		/// adding duplicates; then both consignment date modes and the day's scans are summarised,
		/// the summaries saved, and their link rows synced and saved.
		/// </summary>
		public static void PopulateDateData(long idClient, DateTime date)
		{
			// These caches live only for this call and are shared by every pass below, so all
			// passes see the summaries the earlier ones created.
			ReportConsignmentSummaryDataCollection collCache = new ReportConsignmentSummaryDataCollection();
			ReportConsignmentSummaryDataRowCollection collCacheRows = new ReportConsignmentSummaryDataRowCollection();
			Dictionary<string, ReportConsignmentSummaryData> cachedLookup = new Dictionary<string, ReportConsignmentSummaryData>();
			Dictionary<long, Dictionary<string, ReportConsignmentSummaryDataRow>> cachedRowLookup = new Dictionary<long, Dictionary<string, ReportConsignmentSummaryDataRow>>();
			List<ReportSummaryConsignmentDataHelperDto> fullList = new List<ReportSummaryConsignmentDataHelperDto>();
			try
			{
				// Taken before the cache is read, and released in the finally block whether the
				// passes finish or throw.
				GeneralHelper.ObtainGlobalLock(GlobalLocks.PopulateScanEventDateDataQuery, idClient.ToString());
				ReportConsignmentSummaryDataQuery q = new ReportConsignmentSummaryDataQuery("qCache");
				q.es.WithNoLock = false;
				// Only daily summaries for the plain date are cached.
				q.Where(q.IdClient == idClient, q.ReportSummaryDate == date.Date, q.ReportSummaryPeriodType == (int)ReportSummaryPeriodType.Daily);
				collCache.Load(q);
				foreach (ReportConsignmentSummaryData row in collCache)
				{
					// The key GetReportConsignmentSummaryRow looks a summary up by.
					string key = string.Format("{0}_{1}_{2}_{3}", row.ReportSummaryDate.Date.Ticks, row.ReportSummaryDataType, row.ReportSummaryPeriodType, row.ReportSummaryKey);
					// If two stored summaries share a key, the first one loaded is the one that
					// gets updated.
					if (!cachedLookup.ContainsKey(key))
						cachedLookup.Add(key, row);
				}

				// Narrowing the already-filtered q to the summary id turns it into the IN subquery
				// for the link rows. It comes after collCache.Load, which needed every column.
				q.Select(q.IdReportSummaryData);
				ReportConsignmentSummaryDataRowQuery q2 = new ReportConsignmentSummaryDataRowQuery("q2");
				q2.es.WithNoLock = false;
				q2.Where(q2.IdReportConsignmentSummaryData.In(q));
				collCacheRows.Load(q2);
				foreach (ReportConsignmentSummaryDataRow row in collCacheRows)
				{
					// Link rows are looked up per summary by "IdFk_DataMiscColumn", as
					// SetReportConsignmentSummaryIdFk keys them.
					if (!cachedRowLookup.ContainsKey(row.IdReportConsignmentSummaryData))
						cachedRowLookup.Add(row.IdReportConsignmentSummaryData, new Dictionary<string, ReportConsignmentSummaryDataRow>());
					string key = string.Format("{0}_{1}", row.IdFk, row.DataMiscColumn);
					if (!cachedRowLookup[row.IdReportConsignmentSummaryData].ContainsKey(key))
						cachedRowLookup[row.IdReportConsignmentSummaryData].Add(key, row);
				}

				// Every value of the enum gets its own pass with the same caches, so adding a
				// value adds a pass.
				foreach (PopulateConsignmentDateDataType dateType in Enum.GetValues(typeof(PopulateConsignmentDateDataType)))
					PopulateConsignmentDateData(idClient, date, collCache, collCacheRows, cachedLookup, cachedRowLookup, fullList, dateType);
				PopulateScanEventDateData(idClient, date, collCache, collCacheRows, cachedLookup, cachedRowLookup, fullList);

				// Saved first, so new summaries have their ids before their link rows are made.
				collCache.Save();
				// Each helper item carries its summary in TagRef and the consignment ids to link.
				// Both go to SetReportConsignmentSummaryIdFk together with the row lookup and the
				// row collection saved next.
				foreach (ReportSummaryConsignmentDataHelperDto item in fullList)
					SetReportConsignmentSummaryIdFk(idClient, item.IdConsignmentList, ((ReportConsignmentSummaryData)item.TagRef).IdReportSummaryData, cachedRowLookup, collCacheRows, item.ReportMiscColumnValue);
				// Link rows are saved last, after their summaries have ids.
				collCacheRows.Save();
			}
			finally
			{
				GeneralHelper.ReleaseLock(GlobalLocks.PopulateScanEventDateDataQuery, idClient.ToString());
			}
		}



	}
}
