/*
 * Withdraws an order's open agent assignments. Each mapping of the parent order for the client is
 * selected if it is still not sent out, sent out or confirmed by the agent. Each selected mapping
 * is marked as removed from the agent. Its child order is set to cancelled-withdrawn unless it is
 * already cancelled, withdrawn or complete. Child orders are updated one at a time through
 * OrderHelper, and the mapping statuses are saved together at the end.
 */
using BusinessObjects;
using EntitySpaces.Core;
using DortaNix.Common.Enumerator;
using OrderAgentMap = BusinessObjects.OrderAgentMap;
using OrderAgentMapCollection = BusinessObjects.OrderAgentMapCollection;
using OrderAgentMapQuery = BusinessObjects.OrderAgentMapQuery;

namespace DortaNix.Common.DataAssistance
{
    public class OrderAgentMapHelper
    {
        public static void RemoveAllOpenAssignmentsToAgent(long idOrder, long idClient)
        {
            OrderAgentMapQuery orderAgentMapQuery = new OrderAgentMapQuery();
            orderAgentMapQuery
                .Where(orderAgentMapQuery.ParentIdOrder.Equal(idOrder),
                       orderAgentMapQuery.IdClientParent.Equal(idClient),
                       orderAgentMapQuery.Or(orderAgentMapQuery.OrderAgentMapStatus.Equal((long)OrderAgentStatus.OrderOnlyForAgentNotSentOut),
                                             orderAgentMapQuery.OrderAgentMapStatus.Equal((long)OrderAgentStatus.OrderOnlyForAgentSentOut),
                                             orderAgentMapQuery.OrderAgentMapStatus.Equal((long)OrderAgentStatus.OrderOnlyForAgentConfirmedByAgent)));

            OrderAgentMapCollection orderAgentMaps = new OrderAgentMapCollection();
            orderAgentMaps.Load(orderAgentMapQuery);
            
            if (orderAgentMaps.Count > 0)
            {
                foreach (OrderAgentMap orderAgentMap in orderAgentMaps)
                {
                    // This change stays in memory until the Save below, so the child orders are
                    // updated before any mapping is written.
                    orderAgentMap.OrderAgentMapStatus = (int)OrderAgentStatus.OrderOnlyForAgentRemovedFromAgent;

                    Order order = new Order();
                    // A null child id becomes 0, and the child is changed only when the order
                    // loads.
                    if (order.LoadByPrimaryKey(orderAgentMap.ChildIdOrder.GetValueOrDefault(0)))
                    {
                        if (!order.OrderStatus.IsEqual(OrderStatus.CancelledWithdrawn.ToString(), OrderStatus.Cancelled.ToString(), OrderStatus.FullyComplete.ToString(), OrderStatus.Completed.ToString()))
                        {
                            OrderHelper.SetStatus(order.IdOrder, OrderStatus.CancelledWithdrawn);
                        }
                    }
                }

                // Every changed mapping is written in one call.
                orderAgentMaps.Save();
            }
        }
    }
}
