/*
 * Assigns an order to a device user by writing an active order-on-device record and moving the
 * order's status, after dealing with the order's earlier open assignments. AssignOrderToUser
 * returns Success without changes when that user already holds the order. Otherwise it loads the
 * order and the client mobile settings, rejects cancelled orders, and rejects delivered ones
 * unless the settings allow them. RemoveAllOpenAssignmentsToUser either reports the first assigned
 * user (check-only) or retires every open record and evicts each user's cached summary. Exceptions
 * are logged and reported as UnknownError.
 */
using BusinessObjects;
using System.Collections.Generic;
using System;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Dto;
namespace DortaNix.Common.DataAssistance {

	public class OrderOnDeviceHelper {
		/// <summary>
		/// Passes forceRemovalFromUsers as false, so the client's multi-device setting decides
		/// whether other users keep their assignments.
		/// </summary>
		public static AssignOrderToUserResultDto AssignOrderToUser(long idOrder, long idUser, long assignedByIdUser, long idClient) {
			return AssignOrderToUser(idOrder, idUser, assignedByIdUser, idClient, false);
		}
		
		public static AssignOrderToUserResultDto AssignOrderToUser(long idOrder, long idUser, long assignedByIdUser, long idClient, bool forceRemovalFromUsers) {
			try {
				OrderOnDeviceQuery qOod = new OrderOnDeviceQuery();
				// Exits early when this exact user already holds an active record for the order,
				// so repeated calls create no duplicate rows and leave the status alone.
				qOod.Where(qOod.IdUser == idUser, qOod.Status == (int) Enumerator.OrderOnDeviceStatus.Active, qOod.IdOrder == idOrder);
				if (qOod.GetRecordCount() > 0) {
					AssignOrderToUserResultDto Result = new AssignOrderToUserResultDto();
					Result.Result = Enumerator.AssignOrderToUserResult.Success;
					return Result;
				}

				List<string> warningNotes = new List<string>();

				// The time zone comes from the assigning user, not the assignee, and is used for
				// every status change below.
				long idUserTimeZone = new UserHelper().GetUserIdTimeZone(assignedByIdUser, idClient);

				ClientMobileSettings clientMobileSettings = ClientMobileSettingsHelper.GetClientMobileSettings(idClient);

				var order = new Order();
				var q = new OrderQuery();
				q.Where(q.IdOrder == (idOrder));
				order.Load(q);
				var orderStatus = order.OrderStatus.ToEnum(Enumerator.OrderStatus.Created);

				if (orderStatus.IsEqual(Enumerator.OrderStatus.Cancelled, Enumerator.OrderStatus.CancelledWithdrawn)) {
					return new AssignOrderToUserResultDto { Result = Enumerator.AssignOrderToUserResult.Cancelled };
				}

				if (orderStatus.IsEqual(Enumerator.OrderStatus.Dispatched, Enumerator.OrderStatus.Completed, Enumerator.OrderStatus.FullyComplete)) {
					// A null setting counts as false, so a delivered order returns Complete unless
					// the client explicitly allows it; when allowed, assignment continues with an
					// "Already Complete" warning.
					if (clientMobileSettings.ClientMobileSettingAllowDeviceIfAlreadyDelivered ?? false) {
						warningNotes.Add("Already Complete");
					}
					else {
						return new AssignOrderToUserResultDto { Result = Enumerator.AssignOrderToUserResult.Complete };
					}
				}

				// With the multi-device setting on, a positive user and no forced removal,
				// existing assignments are only inspected and kept; in every other case, including
				// unassigning with idUser of zero or less, all open assignments are retired.
				if (!forceRemovalFromUsers && idUser > 0 && (clientMobileSettings.ClientMobileSettingAllowConsignmentMultiDevice ?? false)) {
					long otherAssignedToUserId = RemoveAllOpenAssignmentsToUser(idOrder, idClient, true);
					// Example: assigning user 7 while user 4 holds the order adds "Also assigned
					// to:" plus user 4's display name, and both records stay active.
					if (otherAssignedToUserId > 0 && otherAssignedToUserId != idUser && idUser > 0) {
						warningNotes.Add("Also assigned to:" + new UserHelper().GetDisplayName(otherAssignedToUserId));
					}
				}
				else {
					RemoveAllOpenAssignmentsToUser(idOrder, idClient);
				}

				// remove all other agents
				OrderAgentMapHelper.RemoveAllOpenAssignmentsToAgent(idOrder, idClient);

				// A positive idUser assigns; zero or less unassigns, and the order goes back to
				// Created or PendingPicking.
				if (idUser > 0) {
					OrderOnDeviceQuery qExistingAsignments = new OrderOnDeviceQuery("q1");
					OrderQuery qOpenOrder = new OrderQuery("q2");
					qOpenOrder.Select(qOpenOrder.IdOrder);
					// The new record's SortIndex is the count of the user's active assignments
					// whose orders belong to the client, were created in the last two months and
					// are Assigned or PendingDeparture; e.g. three such orders give SortIndex 3.
					qOpenOrder.Where(qOpenOrder.IdClient == (idClient), qOpenOrder.OrderCreatedDate > DateTime.Now.AddMonths(-2), qOpenOrder.Or(qOpenOrder.OrderStatus == (Enumerator.OrderStatus.Assigned.ToString()), qOpenOrder.OrderStatus == (Enumerator.OrderStatus.PendingDeparture.ToString())));

					qExistingAsignments.Where(qExistingAsignments.IdClient == (idClient), qExistingAsignments.IdUser == idUser, qExistingAsignments.Status == ((int) Enumerator.OrderOnDeviceStatus.Active), qExistingAsignments.IdOrder.In(qOpenOrder));

					int SortIndex = qExistingAsignments.GetRecordCount();

					OrderOnDevice ood = new OrderOnDevice();
					ood.IdClient = idClient;
					ood.Status = ((int) Enumerator.OrderOnDeviceStatus.Active);
					ood.DateCreated = DateTime.UtcNow;
					// AssignedByIdUser stays unset when no positive assigner is given.
					if (assignedByIdUser > 0) {
						ood.AssignedByIdUser = assignedByIdUser;
					}
					ood.IdOrder = idOrder;
					ood.IdUser = (long) idUser;
					ood.SortIndex = ((int) SortIndex);
					ood.Save();
					// A status name containing "Picking", which also matches PendingPicking, moves
					// the order to Picking; any other status becomes Assigned.
					if (orderStatus.ToString().Contains(Enumerator.OrderStatus.Picking.ToString())) {
						OrderHelper.SetStatus(idOrder, Enumerator.OrderStatus.Picking, DateTime.UtcNow, idUserTimeZone);
					}
					else {
						OrderHelper.SetStatus(idOrder, Enumerator.OrderStatus.Assigned, DateTime.UtcNow, idUserTimeZone);
					}
		
				}
				else {
					if (orderStatus.ToString().Contains(Enumerator.OrderStatus.Picking.ToString())) {
						OrderHelper.SetStatus(idOrder, Enumerator.OrderStatus.PendingPicking, DateTime.UtcNow, idUserTimeZone);
					}
					else {
						OrderHelper.SetStatus(idOrder, Enumerator.OrderStatus.Created, DateTime.UtcNow, idUserTimeZone);
					}
				}

				return new AssignOrderToUserResultDto { Result = Enumerator.AssignOrderToUserResult.Success, WarningNotes = warningNotes };
			} catch (Exception ex) {
				ex.Log();
			}

			return new AssignOrderToUserResultDto { Result = Enumerator.AssignOrderToUserResult.UnknownError};
		}

		/// <summary>
		/// Matches only open records that have a user. With checkOnly it returns the first match's
		/// user id; otherwise it retires all matches and returns 0, which also means no open
		/// assignment was found.
		/// </summary>
		public static long RemoveAllOpenAssignmentsToUser(long idOrder, long idClient, bool checkOnly = false) {
			OrderOnDeviceQuery qExistingOPenAssignments = new OrderOnDeviceQuery();
			qExistingOPenAssignments.Where(qExistingOPenAssignments.IdOrder == (idOrder), qExistingOPenAssignments.IdClient == (idClient), qExistingOPenAssignments.Status == (1), qExistingOPenAssignments.IdUser.IsNotNull());

			OrderOnDeviceCollection OODCollection = new OrderOnDeviceCollection();
			OODCollection.Load(qExistingOPenAssignments);

			if (OODCollection.Count > 0) {
				if (checkOnly) {
					// Nothing is saved in check-only mode, and only one user is reported even if
					// several hold the order.
					return OODCollection[0].IdUser.GetValueOrDefault(0);
				}

				foreach (var OOD in OODCollection) {
					// Records are set to status 3 rather than deleted, and the per-user summary
					// cache entry, keyed client_user, is removed for each affected user.
					OOD.Status = (3);

					string cacheKey = string.Format("{0}_{1}", idClient, OOD.IdUser.GetValueOrDefault(0));
					CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetClientOrderOnDeviceSummaryDto, cacheKey);
				}

				// A single save persists all the status changes made in the loop.
				OODCollection.Save();
			}

			return 0;
		}

	}

}
