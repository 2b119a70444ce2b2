/*
 * Works out which zones a consignment's sender and receiver fall in, stores them, and sets the
 * consignment's expected delivery and first-scan dates. ResetAllZoneTypes matches sender and
 * receiver locations and suburbs against the client's zone masters. It stores one
 * ConsignmentZoneValues row per matched master and copies zone ids and titles onto the
 * consignment. SetExpectedDates reads the transit-time row back through GetConsignmentZoneInfo and
 * rebuilds the zones when that row is missing. It then takes dates from a linked agent's route
 * table, the consignment's own route table, or a default business-day rule, and always saves the
 * consignment.
 */
using System;
using System.Net.Http;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools;
using DortaNix.Common.Tools.Maps;
using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
	public partial class ConsignmentHelper
	{
		/// <summary>
		/// Resolves the zone master id for the consignment's client and the given name, and returns
		/// null when there is none (id zero or below). Otherwise it loads the consignment's active
		/// rows for that master from the client's assigned database group and returns the first. If
		/// several rows match, only the first loaded is returned, and the query sets no order.
		/// </summary>
		public static ConsignmentZoneValues GetConsignmentZoneInfo(Consignment con, string zoneMasterName)
		{
			long idMasterZoneHeadport = ZoneHelper.GetIdMasterZone(con.IdClient.GetValueOrDefault(0), zoneMasterName);
			
			if(idMasterZoneHeadport <= 0)
			{
				return null;
			}
			
			var consignmentZoneValuesCollection = new ConsignmentZoneValuesCollection();
			var consignmentZoneValueQuery = new ConsignmentZoneValuesQuery();
			consignmentZoneValueQuery.ReadWriteDb();
			consignmentZoneValueQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(con.IdClient.GetValueOrDefault(0)).ToInt());
			// All three conditions must hold, so rows that ResetAllZoneTypes marked Deleted are
			// never returned here.
			consignmentZoneValueQuery.Where(consignmentZoneValueQuery.IdConsignment.Equal(con.IdConsignment)
				&& consignmentZoneValueQuery.IdZoneMaster.Equal(idMasterZoneHeadport)
				&& consignmentZoneValueQuery.ConsignmentZoneValueStatus.Equal(ConsignmentZoneValueStatus.Active.ToInt()));
			consignmentZoneValuesCollection.Load(consignmentZoneValueQuery);
			
			if(consignmentZoneValuesCollection.Count > 0)
			{
				return consignmentZoneValuesCollection[0];
			}
			
			return null;
		}
		
		// Because we now use a set of logic this will return the Dto as well as the DateTime
		public static RouteTableResultDto GetExpectedTransitTimeDisplayText(long idClient, long idSuburbFrom, long idSuburbTo, DateTime consignmentCreatedDate, DateTime consignmentDate, string customerIdentifier, string consignmentNumber, string consignmentServiceType, long consignCustomerIdClient, long consignmentIdImportRule = 0, DateTime? pickupBookingDateTime = null)
		{
			// The transit-time master name depends on the service type, so one client can resolve
			// different masters per service. Null comes back when the master is missing or when
			// either suburb has no zone in it.
			string zoneMasterNameTransitTimes = ZoneHelper.GetTransitTimesZonesMasterName(idClient, consignmentServiceType);
			long idMasterZoneTransitTimes = ZoneHelper.GetIdMasterZone(idClient, zoneMasterNameTransitTimes);
			
			if(idMasterZoneTransitTimes <= 0)
			{
				return null;
			}
			
			var senderZoneTransitTimeResult = ZoneHelper.GetZoneSuburbInByIdZoneMaster(idClient, idSuburbFrom, idMasterZoneTransitTimes);
			var receiverZoneTransitTimeResult = ZoneHelper.GetZoneSuburbInByIdZoneMaster(idClient, idSuburbTo, idMasterZoneTransitTimes);
			
			if(senderZoneTransitTimeResult == null || senderZoneTransitTimeResult.IdZone <= 0 || receiverZoneTransitTimeResult == null || receiverZoneTransitTimeResult.IdZone <= 0)
			{
				return null;
			}
			
			// Without a pickup booking time, a value ten years before the created date is passed,
			// so the route table always gets a date.
			RouteTableLogicObj routeTableLogic = new RouteTableLogicObj(senderZoneTransitTimeResult.IdZone, receiverZoneTransitTimeResult.IdZone, idSuburbFrom, idSuburbTo, idClient, consignmentCreatedDate, consignmentDate, customerIdentifier, consignmentNumber, consignmentServiceType, consignCustomerIdClient, consignmentIdImportRule, pickupBookingDateTime.GetValueOrDefault(consignmentCreatedDate.AddYears(-10)));
			RouteTableResultDto routeTableResult = RouteTableHelper.ExpectedDateTimeUTC(routeTableLogic);

			if(routeTableResult != null)
			{		
				return routeTableResult;
			}
			
			return null;
		}
		
		/// <summary>
		/// Any exception is logged and not rethrown, and the finally block saves the consignment
		/// either way. A failure part way through therefore still persists whatever fields were
		/// already changed.
		/// </summary>
		public static void SetExpectedDates(Consignment con)
		{
			try
			{
				string transitTimesMasterName = ZoneHelper.GetTransitTimesZonesMasterName(con.IdClient.GetValueOrDefault(0), con.ConsignmentServiceType);
				ConsignmentZoneValues transitTimeInfo = GetConsignmentZoneInfo(con, transitTimesMasterName);
				long idZoneTransitTimeFrom = 0;
				long idZoneTransitTimeTo = 0;
				
				if(transitTimeInfo != null)
				{
					idZoneTransitTimeFrom = transitTimeInfo.FromIdZone.GetValueOrDefault(0);
					idZoneTransitTimeTo = transitTimeInfo.ToIdZone.GetValueOrDefault(0);
				}
				else
				{
					// The consignment's headport zones serve as a first fallback for the
					// transit-time zones. They are replaced below only if rebuilding the zones
					// produces a transit-time row.
					idZoneTransitTimeFrom = con.HeadportFromIdZone.GetValueOrDefault(0);
					idZoneTransitTimeTo = con.HeadportToIdZone.GetValueOrDefault(0);
					// ResetAllZoneTypes also rewrites the headport, linehaul, label route and
					// auto-allocation fields on the consignment, not just the transit-time row.
					ResetAllZoneTypes(con);
					transitTimeInfo = GetConsignmentZoneInfo(con, transitTimesMasterName);
					
					if(transitTimeInfo != null)
					{
						idZoneTransitTimeFrom = transitTimeInfo.FromIdZone.GetValueOrDefault(0);
						idZoneTransitTimeTo = transitTimeInfo.ToIdZone.GetValueOrDefault(0);
					}
				}
				
				RouteTableResultDto routeTableResult = null;
				var assignedAgent = GetCurrentConsignmentAgentDriverAssignment(con.IdConsignment, con.IdClient.GetValueOrDefault(0));
				
				// The linked-client route table is used only when the current assignment is an
				// agent with a positive AgentIdClient. The agent map must also have a linked
				// client id and have UseTheirTransitTimes set.
				if(assignedAgent != null && assignedAgent.CurrentAssignmentType == ConsignmentAssignmentDriverAgent.Agent && assignedAgent.AgentIdClient > 0)
				{
					var agentInfo = new AgentClientMapQuery();
					agentInfo.Where(agentInfo.IdClient.Equal(con.IdClient.GetValueOrDefault(0)) && agentInfo.AgentIdClient.Equal(assignedAgent.AgentIdClient) && agentInfo.AgentLinkDortanixIdClient.GreaterThan(0) && agentInfo.AgentLinkDortanixUseTheirTransitTimes.Equal(true));
					agentInfo.Select(agentInfo.AgentLinkDortanixIdClient);
					var agentInfoCollection = new AgentClientMapCollection();
					agentInfoCollection.Load(agentInfo);
					
					if(agentInfoCollection.Count > 0)
					{
						var customerInfo = new CustomerClientMapQuery();
						// This finds, inside the agent's linked client, the customer record that
						// points back to this client. That customer id is passed as the consigning
						// customer in the call below.
						customerInfo.Where(customerInfo.IdClient.Equal(agentInfoCollection[0].AgentLinkDortanixIdClient.GetValueOrDefault(0)) && customerInfo.ClientLinkDortanixIdClient.Equal(con.IdClient.GetValueOrDefault(0)) && customerInfo.CustomerIdClient.GreaterThan(0));
						customerInfo.Select(customerInfo.CustomerIdClient);
						var customerInfoCollection = new CustomerClientMapCollection();
						customerInfoCollection.Load(customerInfo);
						
						if(customerInfoCollection.Count > 0)
						{
							// Here a missing pickup booking time falls back to the created date
							// itself, not to the ten-years-earlier default used inside
							// GetExpectedTransitTimeDisplayText.
							routeTableResult = ConsignmentHelper.GetExpectedTransitTimeDisplayText(agentInfoCollection[0].AgentLinkDortanixIdClient.GetValueOrDefault(0), con.SenderIdSuburb.GetValueOrDefault(0), con.ReceiverIdSuburb.GetValueOrDefault(0), con.ConsignmentCreatedDate, con.ConsignmentDate, con.CustomerName, con.ConsignmentNumber, con.ConsignmentServiceType, customerInfoCollection[0].CustomerIdClient.GetValueOrDefault(0), 0, con.ConsignmentPickupBookingTime.GetValueOrDefault(con.ConsignmentCreatedDate));
						}
					}
				}
				
				// The default rule applies only when no linked result exists and either transit
				// zone is missing. It takes the consignment date plus two days, skips weekends and
				// client public holidays, and uses 17:00 client local time converted to UTC. For
				// example, a Thursday consignment gives Saturday, which moves to Monday 17:00 if
				// Monday is not a holiday.
				if(routeTableResult == null && (idZoneTransitTimeFrom <= 0 || idZoneTransitTimeTo <= 0))
				{
					DateTime deliveryDate = con.ConsignmentDate;
					deliveryDate = deliveryDate.AddDays(2);
					DateTime deliveryDateLocal = deliveryDate.Date;
					
					while(PublicHolidayHelper.IsPublicHoliday(deliveryDateLocal, con.IdClient.GetValueOrDefault(0)) || deliveryDateLocal.DayOfWeek == DayOfWeek.Sunday || deliveryDateLocal.DayOfWeek == DayOfWeek.Saturday)
					{
						deliveryDateLocal = deliveryDateLocal.AddDays(1);
					}

					deliveryDateLocal = deliveryDateLocal.AddHours(17).ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(con.IdClient.GetValueOrDefault(0)));
					
					// Fields set through import are left untouched. Unlike the route-table branch
					// below, a booking date here is used as is, with no two hours added and no
					// comparison.
					if(!con.ConsignExpectedDeliveryDateSetViaImport.GetValueOrDefault(false))
					{
						if(con.ConsignmentBookingDateTime != null)
						{
							con.ConsignExpectedDeliveryDate = con.ConsignmentBookingDateTime.Value;
							con.ConsignExpectedDeliveryDateMin = con.ConsignmentBookingDateTime.Value;
							con.ConsignmentTransitTimeText = ConsignmentTransitTimeTextSystemIssues.BookingDateProvided.ToDisplayName();
						}
						else
						{
							con.ConsignExpectedDeliveryDate = deliveryDateLocal;
							con.ConsignExpectedDeliveryDateMin = deliveryDateLocal;
							con.ConsignmentTransitTimeText = ConsignmentTransitTimeTextSystemIssues.ContactOffice.ToDisplayName();
						}
					}
					
					if(!con.ConsignExpectedFirstScanDateSetViaImport.GetValueOrDefault(false))
					{
						// The first-scan date gets the same default date as delivery.
						con.ConsignExpectedFirstScanDate = deliveryDateLocal;
					}
					
					return;
				}
				
				if(routeTableResult == null)
				{
					// Reached when no linked result exists and both zone ids are positive, either
					// from the stored row or the headport fallback.
					routeTableResult = RouteTableHelper.ExpectedDateTimeUTC(new RouteTableLogicObj(con, idZoneTransitTimeFrom, idZoneTransitTimeTo));
				}
				
				if(!con.ConsignExpectedDeliveryDateSetViaImport.GetValueOrDefault(false))
				{
					// Only use the booking time if it is later than the expected delivery date time (Add 2 hours to the booking date, which is 2am on the booking day)
					if(con.ConsignmentBookingDateTime != null && routeTableResult.ExpectedDeliveryDateTimeMin < con.ConsignmentBookingDateTime.Value)
					{
						con.ConsignExpectedDeliveryDate = con.ConsignmentBookingDateTime.Value.AddHours(2);
						con.ConsignExpectedDeliveryDateMin = con.ConsignmentBookingDateTime.Value.AddHours(2);
						con.ConsignmentTransitTimeText = ConsignmentTransitTimeTextSystemIssues.BookingDateProvided.ToDisplayName();
					}
					else
					{
						con.ConsignExpectedDeliveryDate = routeTableResult.ExpectedDeliveryDateTime;
						con.ConsignExpectedDeliveryDateMin = routeTableResult.ExpectedDeliveryDateTimeMin;
						// An empty display text is replaced with the contact-office text, so the
						// consignment is never left with a blank transit text from this branch.
						con.ConsignmentTransitTimeText = routeTableResult.TransitTimeDisplayText == string.Empty ? ConsignmentTransitTimeTextSystemIssues.ContactOffice.ToDisplayName() : routeTableResult.TransitTimeDisplayText;
					}
				}
				
				if(!con.ConsignExpectedFirstScanDateSetViaImport.GetValueOrDefault(false))
				{
					// The first-scan date always comes from the route table result unless it was
					// set by import.
					con.ConsignExpectedFirstScanDate = routeTableResult.ExpectedFirstScanDateTime;
				}
			}
			catch(Exception ex)
			{
				ex.Log();
			}
			finally
			{
				con.Save();
			}
		}
		
		/// <summary>
		/// Collects every zone master the client uses, finds the sender and receiver zone for each
		/// master, and reconciles the consignment's stored rows. Rows for masters no longer matched
		/// are marked Deleted, and missing ones are created. Errors are logged and swallowed, and
		/// nothing is saved on failure.
		/// </summary>
		public static void ResetAllZoneTypes(Consignment consignment)
		{
			try
			{
				// On func:ResetAllZoneTypes pull in all settings and remove settings that don't match the client settings
				// Headport
				// Linehaul
				// Routeware
				// AutoAllocation
				// TransitTimes
				long senderIdSuburb = consignment.SenderIdSuburb.GetValueOrDefault(0);
				long receiverIdSuburb = consignment.ReceiverIdSuburb.GetValueOrDefault(0);
				long idClient = consignment.IdClient.GetValueOrDefault(0);
				long idConsignment = 0;
				// If reading the id throws, it stays 0. With 0, no rows are loaded, created or
				// saved, and only the consignment's own zone fields are set.
				try { idConsignment = consignment.IdConsignment; } catch { }
				string zoneMasterNameHeadport = ZoneHelper.GetHeadportZoneMasterName(idClient);
				string zoneMasterNameLinehaul = ZoneHelper.GetLinehaulZoneMasterName(idClient);
				string zoneMasterNameRouteware = ZoneHelper.GetLabelRouteZoneMasterName(idClient);
				string zoneMasterNameAutoAllocation = ZoneHelper.GetAutoAllocationZoneMasterName(idClient);
				string zoneMasterNameTransitTimes = ZoneHelper.GetTransitTimesZonesMasterName(idClient, consignment.ConsignmentServiceType);
				// The list is deduplicated, so a master shared by several roles is queried once.
				// The zone found for it can then set several consignment fields.
				List<string> matchZoneMasterNames = new List<string>();
				matchZoneMasterNames.Add(zoneMasterNameHeadport);
				
				if(!matchZoneMasterNames.Contains(zoneMasterNameLinehaul))
					matchZoneMasterNames.Add(zoneMasterNameLinehaul);
				
				if(!matchZoneMasterNames.Contains(zoneMasterNameRouteware))
					matchZoneMasterNames.Add(zoneMasterNameRouteware);
				
				if(!matchZoneMasterNames.Contains(zoneMasterNameAutoAllocation))
					matchZoneMasterNames.Add(zoneMasterNameAutoAllocation);
				
				if(!matchZoneMasterNames.Contains(zoneMasterNameTransitTimes))
					matchZoneMasterNames.Add(zoneMasterNameTransitTimes);
				
				string zoneMasterNameAutoAllocation2 = ZoneHelper.GetAutoAllocationZoneMasterName2(idClient);
				
				// The second auto-allocation master is added only when the client has one
				// (non-empty name).
				if(zoneMasterNameAutoAllocation2 != string.Empty && !matchZoneMasterNames.Contains(zoneMasterNameAutoAllocation2))
					matchZoneMasterNames.Add(zoneMasterNameAutoAllocation2);

				long agentIdClient = 0;
				
				if (idConsignment > 0)
					agentIdClient = ConsignmentAgentMapHelper.GetCurrentAgentIdClientForConsignment(idConsignment, idClient);
				
				if (agentIdClient > 0)
				{
					// Reassigning this name makes the label-route fields below match the agent's
					// master instead of the client's. The client's own label-route master stays in
					// the query list.
					zoneMasterNameRouteware = ZoneHelper.GetLabelRouteZoneMasterName(agentIdClient);
					if (!matchZoneMasterNames.Contains(zoneMasterNameRouteware))
						matchZoneMasterNames.Add(zoneMasterNameRouteware);
				}
				
				// Use the LatLng stuff here instead, this way we can use the zone maps if found, because
				// we want to set the idZoneMasters correctly as well
				LocationCoord senderLocation = null;
				LocationCoord receiverLocation = null;
				
				if(consignment.SenderIdAddressPoint.GetValueOrDefault(0) > 0)
				{
					LocationCoord senderLocationLocal = AddressPointHelper.GetAddressPointLocation(consignment.SenderIdAddressPoint.GetValueOrDefault(0), idClient);
					
					// An address point location is used only when both latitude and longitude are
					// non-zero; otherwise the suburb fallback below applies.
					if(senderLocationLocal.Lat != 0 && senderLocationLocal.Lng != 0)
					{
						senderLocation = senderLocationLocal;
					}
				}
				
				if(consignment.ReceiverIdAddressPoint.GetValueOrDefault(0) > 0)
				{
					LocationCoord receiverLocationLocal = AddressPointHelper.GetAddressPointLocation(consignment.ReceiverIdAddressPoint.GetValueOrDefault(0), idClient);
					
					if(receiverLocationLocal.Lat != 0 && receiverLocationLocal.Lng != 0)
					{
						receiverLocation = receiverLocationLocal;
					}
				}
				
				if(senderLocation == null && consignment.SenderIdSuburb.GetValueOrDefault(0) > 0)
				{
					Suburbs suburb = SuburbHelper.GetSuburb(consignment.SenderIdSuburb.GetValueOrDefault(0));
					
					if(suburb != null && suburb.SuburbLat != string.Empty && suburb.SuburbLong != string.Empty)
					{
						// The suburb coordinates are approximate, so ExactLocation is cleared to
						// mark the location as not exact.
						senderLocation = new LocationCoord(suburb.SuburbLat, suburb.SuburbLong);
						senderLocation.ExactLocation = false;
					}
				}
				
				if(receiverLocation == null && consignment.ReceiverIdSuburb.GetValueOrDefault(0) > 0)
				{
					Suburbs suburb = SuburbHelper.GetSuburb(consignment.ReceiverIdSuburb.GetValueOrDefault(0));
					
					if(suburb != null && suburb.SuburbLat != string.Empty && suburb.SuburbLong != string.Empty)
					{
						receiverLocation = new LocationCoord(suburb.SuburbLat, suburb.SuburbLong);
						receiverLocation.ExactLocation = false;
					}
				}
				
				List<ZoneDto> zonesSenderListPolygon = new List<ZoneDto>();
				List<ZoneDto> zonesReceiverListPolygon = new List<ZoneDto>();
				
				if(senderLocation != null)
				{
					zonesSenderListPolygon = ZoneHelper.GetZonesPolygonRuleFound(idClient, senderLocation, matchZoneMasterNames);
				}
				
				if(receiverLocation != null)
				{
					zonesReceiverListPolygon = ZoneHelper.GetZonesPolygonRuleFound(idClient, receiverLocation, matchZoneMasterNames);
				}
				
				// Suburb rules are always queried, even with a suburb id of 0, whereas polygon
				// rules need a location.
				List<ZoneDto> zonesSenderListSuburb = ZoneHelper.GetZonesSuburbRuleFound(idClient, senderIdSuburb, matchZoneMasterNames);
				List<ZoneDto> zonesReceiverListSuburb = ZoneHelper.GetZonesSuburbRuleFound(idClient, receiverIdSuburb, matchZoneMasterNames);
				Dictionary<long, ResetAllZoneTypeDto> idZoneMasterLookup = new Dictionary<long, ResetAllZoneTypeDto>();
				
				// Order decides priority, because PopulateIdZoneMasterLookup keeps the first zone
				// found per master and side. With the setting on (the default), suburb zones win
				// over polygon zones.
				if(ClientSettingsHelper.GetBoolOrDefault(idClient, ClientSettingsNames.CheckSuburbZonesBeforeZoneMaps, true))
				{
					PopulateIdZoneMasterLookup(zonesSenderListSuburb, zonesReceiverListSuburb, idZoneMasterLookup);
					PopulateIdZoneMasterLookup(zonesSenderListPolygon, zonesReceiverListPolygon, idZoneMasterLookup);
				}
				else
				{
					PopulateIdZoneMasterLookup(zonesSenderListPolygon, zonesReceiverListPolygon, idZoneMasterLookup);
					PopulateIdZoneMasterLookup(zonesSenderListSuburb, zonesReceiverListSuburb, idZoneMasterLookup);
				}
				
				ConsignmentZoneValuesCollection consignmentZoneValuesCollection = new ConsignmentZoneValuesCollection();
				var consignmentZoneValueQuery = new ConsignmentZoneValuesQuery();
				consignmentZoneValueQuery.ReadWriteDb();
				consignmentZoneValueQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
				consignmentZoneValueQuery.Where(consignmentZoneValueQuery.IdConsignment.Equal(idConsignment));
				
				if(idConsignment > 0) consignmentZoneValuesCollection.Load(consignmentZoneValueQuery);
				
				var consignmentZoneValues = new Dictionary<long, ConsignmentZoneValues>();
				
				// Stored rows whose master was not matched this time are marked Deleted. The rest
				// are indexed by master. Two loaded rows with the same master make Add throw,
				// which the outer catch logs, so nothing is saved.
				foreach(var consignmentZoneValue in consignmentZoneValuesCollection)
				{
					if(!idZoneMasterLookup.ContainsKey(consignmentZoneValue.IdZoneMaster.GetValueOrDefault(0)))
					{
						consignmentZoneValue.ConsignmentZoneValueStatus = ConsignmentZoneValueStatus.Deleted.ToInt();
					}
					else
					{
						consignmentZoneValues.Add(consignmentZoneValue.IdZoneMaster.GetValueOrDefault(0), consignmentZoneValue);
					}
				}
				
				// Foreach zone that was identified from the logic, set the default on the consignment
				// As well as adding a consignmentZoneValue if missing
				foreach(var idZoneMaster in idZoneMasterLookup.Keys)
				{
					var idZoneInfo = idZoneMasterLookup[idZoneMaster];
					ConsignmentZoneValues consignmentZoneValue = null;
					
					// Existing rows are reused, even Deleted ones, and new rows are created only
					// for a real consignment. From and To are cleared first, so a side with no
					// zone for this master ends up null.
					if (idConsignment > 0)
					{
						if (consignmentZoneValues.ContainsKey(idZoneMaster))
						{
							consignmentZoneValue = consignmentZoneValues[idZoneMaster];
						}
						else
						{
							consignmentZoneValue = new ConsignmentZoneValues();
							consignmentZoneValue.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
							consignmentZoneValue.ConsignmentZoneValueCreated = DateTime.UtcNow;
							consignmentZoneValue.IdConsignment = idConsignment;
							consignmentZoneValue.IdZoneMaster = idZoneMaster;
							consignmentZoneValue.ConsignmentZoneValueStatus = ConsignmentZoneValueStatus.Active.ToInt();
							consignmentZoneValuesCollection.Add(consignmentZoneValue);
						}
						
						consignmentZoneValue.FromIdZone = null;
						consignmentZoneValue.ToIdZone = null;
					}
					
					// A zone sets each consignment field whose role master name matches its master
					// name. The comparison goes through IsEqual, as in the other role checks.
					if(idZoneInfo.SenderZone != null)
					{
						if (consignmentZoneValue != null)
							consignmentZoneValue.FromIdZone = idZoneInfo.SenderZone.IdZone;
						
						if(idZoneInfo.SenderZone.ZoneMasterName.IsEqual(true, zoneMasterNameHeadport))
							consignment.HeadportFromIdZone = idZoneInfo.SenderZone.IdZone;
						
						if(idZoneInfo.SenderZone.ZoneMasterName.IsEqual(true, zoneMasterNameLinehaul))
							consignment.ConsignmentRouteScanFromZone = idZoneInfo.SenderZone.ZoneTitle;
						
						if(idZoneInfo.SenderZone.ZoneMasterName.IsEqual(true, zoneMasterNameRouteware))
							consignment.ConsignmentLabelRouteFromZone = idZoneInfo.SenderZone.ZoneTitle;
						
						if(idZoneInfo.SenderZone.ZoneMasterName.IsEqual(true, zoneMasterNameAutoAllocation))
							consignment.ConsignmentAutoAllocateFromZone = idZoneInfo.SenderZone.ZoneTitle;
						
						// No need for Transit Time because this will be by Suburb only
					}
					
					if(idZoneInfo.ReceiverZone != null)
					{
						if (consignmentZoneValue != null)
							consignmentZoneValue.ToIdZone = idZoneInfo.ReceiverZone.IdZone;
						
						if(idZoneInfo.ReceiverZone.ZoneMasterName.IsEqual(true, zoneMasterNameHeadport))
							consignment.HeadportToIdZone = idZoneInfo.ReceiverZone.IdZone;
						
						if(idZoneInfo.ReceiverZone.ZoneMasterName.IsEqual(true, zoneMasterNameLinehaul))
							consignment.ConsignmentRouteScanZone = idZoneInfo.ReceiverZone.ZoneTitle;
						
						if(idZoneInfo.ReceiverZone.ZoneMasterName.IsEqual(true, zoneMasterNameRouteware))
							consignment.ConsignmentLabelRouteZone = idZoneInfo.ReceiverZone.ZoneTitle;
						
						if(idZoneInfo.ReceiverZone.ZoneMasterName.IsEqual(true, zoneMasterNameAutoAllocation))
							consignment.ConsignmentAutoAllocateZone = idZoneInfo.ReceiverZone.ZoneTitle;
						
						// No need for Transit Time because this will be by Suburb only
					}
					
					// Matched rows are set Active, which restores any row that had earlier been
					// marked Deleted.
					if (consignmentZoneValue != null)
						consignmentZoneValue.ConsignmentZoneValueStatus = ConsignmentZoneValueStatus.Active.ToInt();
				}
				
				// A single save writes the status changes, the updated zones and the new rows
				// together.
				if (idConsignment > 0)
					consignmentZoneValuesCollection.Save();
			}
			catch(Exception ex)
			{
				ex.Log();
			}
		}
		
		/// <summary>
		/// Merges zones into the per-master lookup, keeping the first sender and the first receiver
		/// zone seen for each master. For example, if the suburb pass gives sender zone A for
		/// master 5 and the polygon pass gives B, the sender stays A. A receiver missing from the
		/// first pass can still be filled by the second.
		/// </summary>
		private static void PopulateIdZoneMasterLookup(List<ZoneDto> senderList, List<ZoneDto> receiverList, Dictionary<long, ResetAllZoneTypeDto> idZoneMasterLookup)
		{
			foreach(var zone in senderList)
			{
				if(!idZoneMasterLookup.ContainsKey(zone.IdZoneMaster))
				{
					idZoneMasterLookup.Add(zone.IdZoneMaster, new ResetAllZoneTypeDto());
				}
				
				if(idZoneMasterLookup[zone.IdZoneMaster].SenderZone == null)
				{
					idZoneMasterLookup[zone.IdZoneMaster].SenderZone = zone;
				}
			}
			
			foreach(var zone in receiverList)
			{
				if(!idZoneMasterLookup.ContainsKey(zone.IdZoneMaster))
				{
					idZoneMasterLookup.Add(zone.IdZoneMaster, new ResetAllZoneTypeDto());
				}
				
				if(idZoneMasterLookup[zone.IdZoneMaster].ReceiverZone == null)
				{
					idZoneMasterLookup[zone.IdZoneMaster].ReceiverZone = zone;
				}
			}
		}
	}
}
