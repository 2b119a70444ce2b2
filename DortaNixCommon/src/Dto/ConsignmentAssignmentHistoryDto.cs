/*
 * Holds a consignment's assignment events and picks out the earliest event, the latest event, and
 * the latest non-cancelled event overall, for pickups and for deliveries. Each picker sorts Events
 * in place by AssignmentDate before it scans, so reading any of them reorders the shared list, and
 * the order seen afterwards is whatever the last picker left. List.Sort is not stable, so events
 * with equal dates can come out in either order.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class ConsignmentAssignmentHistoryDto
    {
        public ConsignmentAssignmentHistoryDto()
        {
            IdConsignment = 0;
            Events = new List<ConsignmentAssignmentHistoryEvent>();
        }

        public long IdConsignment
        { get; set; }
        public List<ConsignmentAssignmentHistoryEvent> Events { get; set; }

        /// <summary>
        /// The ascending sort puts the earliest event at index 0; the result is null when the list
        /// is empty.
        /// </summary>
        public ConsignmentAssignmentHistoryEvent FirstEvent
        {
            get
            {
                Events.Sort((x, y) =>
                    x.AssignmentDate.CompareTo(y.AssignmentDate));
                if (Events.Count > 0) return Events[0];
                return null;
            }
        }

        /// <summary>
        /// The descending sort puts the newest event first, and cancelled events are included.
        /// </summary>
        public ConsignmentAssignmentHistoryEvent LastEvent
        {
            get
            {
                Events.Sort((x, y) =>
                    y.AssignmentDate.CompareTo(x.AssignmentDate));
                if (Events.Count > 0) return Events[0];
                return null;
            }
        }

        /// <summary>
        /// Returns the newest event whose CancelledEvent is false. With a 9:00 pickup, a 10:00
        /// delivery and a cancelled 11:00 delivery, it returns the 10:00 event, while LastEvent
        /// returns the 11:00 one. It returns null when the list is empty or every event is
        /// cancelled.
        /// </summary>
        public ConsignmentAssignmentHistoryEvent LastEventExclCancelled
        {
            get
            {
                Events.Sort((x, y) =>
                    y.AssignmentDate.CompareTo(x.AssignmentDate));
                foreach (var currEvent in Events)
                    if (!currEvent.CancelledEvent)
                        return currEvent;

                return null;
            }
        }

        public ConsignmentAssignmentHistoryEvent LastPickupEventExclCancelled
        {
            get
            {
                Events.Sort((x, y) =>
                    y.AssignmentDate.CompareTo(x.AssignmentDate));
                foreach (var currEvent in Events)
                    if (!currEvent.CancelledEvent && currEvent.IsPickup)
                        return currEvent; //last event that is a pickup type

                return null;
            }
        }

        /// <summary>
        /// Any event that is not a pickup counts as a delivery here. In the example above this
        /// gives the 10:00 event, while LastPickupEventExclCancelled gives the 9:00 one.
        /// </summary>
        public ConsignmentAssignmentHistoryEvent LastDeliveryEventExclCancelled
        {
            get
            {
                Events.Sort((x, y) =>
                    y.AssignmentDate.CompareTo(x.AssignmentDate));
                foreach (var currEvent in Events)
                    if (!currEvent.CancelledEvent && !currEvent.IsPickup)
                        return currEvent; //last event that is a delivery type

                return null;
            }
        }
    }
}
