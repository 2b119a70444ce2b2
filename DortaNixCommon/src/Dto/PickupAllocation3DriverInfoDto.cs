/*
 * Holds one driver's outstanding pickup and delivery locations and rolls them up into counts,
 * weights and a row colour. GetPickupLocation and GetDeliveryLocation are get-or-create calls.
 * Each keeps a public list for serialization and a private key lookup in step, and pickups are
 * also grouped by their linking key. The counting properties and GetOutstandingPickupLocation read
 * those collections after callers have filled each location's consignment ids, weights and state
 * counts. GetHighestStateColor folds the per-location state counts into one colour through the
 * shared static GetColorFromState.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// The lookups are private and not serialized. After JSON deserialization, the lists hold data
    /// but the lookups start empty, so get-or-create calls on such an instance will not find the
    /// deserialized locations.
    /// </summary>
    [Serializable]
    public class PickupAllocation3DriverInfoDto
    {
        public PickupAllocation3DriverInfoDto()
        {
            IdUser = 0;
            PickupLocationInfoList = new List<PickupDeliveryAllocation3DriverDto2>();
            DeliveryLocationInfoList = new List<PickupDeliveryAllocation3DriverDto2>();

            // Only the Get…Location methods keep these lookups in step with the public lists.
            // Replacing a list through its setter leaves the lookups pointing at the old items.
            pickupLocationInfoListLookup = new Dictionary<string, PickupDeliveryAllocation3DriverDto2>();
            deliveryLocationInfoListLookup = new Dictionary<string, PickupDeliveryAllocation3DriverDto2>();
            // Despite its name, this grouping is filled only by GetPickupLocation. It maps each
            // keyForLinking to every pickup location created with it.
            deliveryLocationInfoListLookup2 = new Dictionary<string, List<PickupDeliveryAllocation3DriverDto2>>();

            ContainsPickupsAlsoAssignedToOthers = false;
        }

        public long IdUser { get; set; }
        public List<PickupDeliveryAllocation3DriverDto2> PickupLocationInfoList { get; set; }
        public List<PickupDeliveryAllocation3DriverDto2> DeliveryLocationInfoList { get; set; }
        public bool ContainsPickupsAlsoAssignedToOthers { get; set; }

        [JsonIgnore]
        private Dictionary<string, PickupDeliveryAllocation3DriverDto2> pickupLocationInfoListLookup { get; set; }

        [JsonIgnore]
        private Dictionary<string, PickupDeliveryAllocation3DriverDto2> deliveryLocationInfoListLookup { get; set; }

        [JsonIgnore]
        private Dictionary<string, List<PickupDeliveryAllocation3DriverDto2>> deliveryLocationInfoListLookup2 { get; set; }

        /// <summary>
        /// Reads the grouping without taking a lock. A found key returns the shared list itself, so
        /// adding to it changes the grouping. A missing key returns a fresh empty list that is not
        /// stored.
        /// </summary>
        public List<PickupDeliveryAllocation3DriverDto2> GetPickupLocationWithoutCustomer(string key)
        {
            if (deliveryLocationInfoListLookup2.ContainsKey(key))
            {
                return deliveryLocationInfoListLookup2[key];
            }

            return new List<PickupDeliveryAllocation3DriverDto2>();
        }

        /// <summary>
        /// Once a key exists, later calls return the stored item and ignore customer, name, suburb
        /// and keyForLinking. Key and keyForLinking must be non-null on the create path, because
        /// Dictionary lookups throw ArgumentNullException on a null key.
        /// </summary>
        public PickupDeliveryAllocation3DriverDto2 GetPickupLocation(string key, string customer, string name,
            string suburb, bool returnNullIfNotExist, string keyForLinking)
        {
            // The lookup dictionary doubles as the lock object, so the check, the create and the
            // three adds happen as one step for concurrent callers.
            lock (pickupLocationInfoListLookup)
            {
                if (pickupLocationInfoListLookup.ContainsKey(key))
                {
                    return pickupLocationInfoListLookup[key];
                }

                // Lets a caller probe for an existing location without creating one.
                if (returnNullIfNotExist)
                {
                    return null;
                }

                var newItem = new PickupDeliveryAllocation3DriverDto2
                {
                    Customer = customer,
                    Name = name,
                    Suburb = suburb,
                    KeyForLinking = keyForLinking,
                    KeyForLinking2 = key,
                };

                // The lookup add comes before the list add. A duplicate key cannot reach here
                // because of the check above, so the list never gets an item the lookup lacks.
                pickupLocationInfoListLookup.Add(key, newItem);
                PickupLocationInfoList.Add(newItem);

                // Creates the group on its first use, so that several pickup keys sharing one
                // keyForLinking collect into a single group.
                if (deliveryLocationInfoListLookup2.ContainsKey(keyForLinking) == false)
                {
                    deliveryLocationInfoListLookup2.Add(keyForLinking, new List<PickupDeliveryAllocation3DriverDto2>());
                }

                deliveryLocationInfoListLookup2[keyForLinking].Add(newItem);

                return newItem;
            }
        }

        /// <summary>
        /// Counts linking groups, not locations: a group counts once if any of its pickups still
        /// has consignment ids. Example: group A holds items with 0 and 2 ids and group B holds one
        /// item with 0 ids, which gives 1.
        /// </summary>
        public int GetOutstandingPickupLocation()
        {
            var counter = 0;
            foreach (var item in deliveryLocationInfoListLookup2.Keys)
            {
                var iData = deliveryLocationInfoListLookup2[item];
                var tripOutstanding = false;
                foreach (var i2 in iData)
                {
                    if (i2.IdConsignmentPu.Count > 0)
                    {
                        tripOutstanding = true;
                    }
                }

                if (tripOutstanding)
                {
                    counter++;
                }
            }

            return counter;
        }

        /// <summary>
        /// Same get-or-create and locking as GetPickupLocation, except that delivery locations are
        /// not added to the linking-key grouping. Their keyForLinking is only stored on the item.
        /// </summary>
        public PickupDeliveryAllocation3DriverDto2 GetDeliveryLocation(string key, string customer, string name,
            string suburb, bool returnNullIfNotExist, string keyForLinking)
        {
            lock (deliveryLocationInfoListLookup)
            {
                if (deliveryLocationInfoListLookup.ContainsKey(key))
                {
                    return deliveryLocationInfoListLookup[key];
                }

                if (returnNullIfNotExist)
                {
                    return null;
                }

                var newItem = new PickupDeliveryAllocation3DriverDto2
                {
                    Customer = customer,
                    Name = name,
                    Suburb = suburb,
                    KeyForLinking = keyForLinking,
                    KeyForLinking2 = key,
                };

                deliveryLocationInfoListLookup.Add(key, newItem);
                DeliveryLocationInfoList.Add(newItem);

                return newItem;
            }
        }

        /// <summary>
        /// Counts every pickup location in the list, whether or not it still has consignments.
        /// </summary>
        public int PickupLocationOutstandingCnt
        {
            get { return PickupLocationInfoList.Count; }
        }

        public int DeliveriesLocationOutstandingCtn
        {
            get { return DeliveryLocationInfoList.Count; }
        }

        /// <summary>
        /// Sums consignment ids across all pickup locations. Example: locations with 3 and 2 ids
        /// give 5.
        /// </summary>
        public int PickupOutstandingJobCnt
        {
            get
            {
                var counter = 0;
                foreach (var item in PickupLocationInfoList)
                {
                    counter += item.IdConsignmentPu.Count;
                }

                return counter;
            }
        }

        /// <summary>
        /// Plain int sum of TotalWeight over the pickup locations.
        /// </summary>
        public int PickupOutstandingWeight
        {
            get
            {
                var counter = 0;
                foreach (var item in PickupLocationInfoList)
                {
                    counter += item.TotalWeight;
                }

                return counter;
            }
        }

        public int DeliveryOutstandingJobCnt
        {
            get
            {
                var counter = 0;
                foreach (var item in DeliveryLocationInfoList)
                {
                    counter += item.IdConsignmentDel.Count;
                }

                return counter;
            }
        }

        public int DeliveryOutstandingWeight
        {
            get
            {
                var counter = 0;
                foreach (var item in DeliveryLocationInfoList)
                {
                    counter += item.TotalWeight;
                }

                return counter;
            }
        }

        /// <summary>
        /// Only pickup locations take part; delivery state counts are ignored.
        /// </summary>
        public RowColor GetHighestStateColor()
        {
            var currentState = PickupAllocation3ConState.Empty;
            foreach (var item in PickupLocationInfoList)
            {
                foreach (var item2 in item.ConStateCount.Keys)
                {
                    // Keeps the state with the lowest ToInt() value among those with a positive
                    // count, and only if it is below Empty's value. Zero-count entries left behind
                    // by AddConState never win. If nothing qualifies, Empty stays and falls to the
                    // default colour.
                    if (currentState.ToInt() > item2.ToInt() && item.ConStateCount[item2] > 0)
                    {
                        currentState = item2;
                    }
                }
            }

            return GetColorFromState(currentState);
        }

        /// <summary>
        /// Shared by both classes, so one mapping decides row colours for drivers and for single
        /// locations.
        /// </summary>
        public static RowColor GetColorFromState(PickupAllocation3ConState currentState)
        {
            switch (currentState)
            {
                case PickupAllocation3ConState.RejectedPickup:
                    return RowColor.Orange;
                case PickupAllocation3ConState.CloseTimePassed:
                    return RowColor.Red;
                case PickupAllocation3ConState.SmallButContainsBulk:
                    return RowColor.Blue;
                case PickupAllocation3ConState.CloseTimeIn15Min:
                    return RowColor.Purple;
                case PickupAllocation3ConState.NotReleased:
                    return RowColor.Yellow;
                case PickupAllocation3ConState.ReleasedWaitingAccept:
                    return RowColor.Green;
                // ReleasedAccept shares the empty colour with every unmapped state, including
                // Empty.
                case PickupAllocation3ConState.ReleasedAccept:
                    return RowColor.Empty;
                default:
                    return RowColor.Empty;
            }
        }
    }

    /// <summary>
    /// One pickup or delivery location with its consignment ids, totals and per-state counts.
    /// KeyForLinking2 is set to the lookup key it was created under.
    /// </summary>
    [Serializable]
    public class PickupDeliveryAllocation3DriverDto2
    {
        public PickupDeliveryAllocation3DriverDto2()
        {
            IdConsignmentPu = new List<long>();
            IdConsignmentDel = new List<long>();
            TotalWeight = 0;
            TotalCubic = 0.0M;
            TotalQty = 0;
            DescriptionSummary = string.Empty;
            Name = string.Empty;
            Customer = string.Empty;
            Suburb = string.Empty;
            StatusCounts = new Dictionary<string, int>();
            ConStateCount = new Dictionary<PickupAllocation3ConState, int>();
            IdConsignmentPuNotReleased = new List<long>();
            IdUsersAlsoContainPickup = new List<long>();
            IdConsignmentPuWithBulk = new List<long>();
            TL = "N";
            Call = "N";
            Priority = string.Empty;
            KeyForLinking = string.Empty;
            KeyForLinking2 = string.Empty;
            ContainsPickupsAlsoAssignedToOthers = false;
        }

        public string KeyForLinking { get; set; }
        public string KeyForLinking2 { get; set; }

        public List<long> IdConsignmentPu { get; set; }
        public List<long> IdConsignmentPuNotReleased { get; set; }
        public List<long> IdConsignmentPuWithBulk { get; set; }
        public List<long> IdConsignmentDel { get; set; }
        public List<long> IdUsersAlsoContainPickup { get; set; }
        public int TotalWeight { get; set; }
        public string Name { get; set; }
        public string Customer { get; set; }
        public string Suburb { get; set; }
        public decimal TotalCubic { get; set; }
        public int TotalQty { get; set; }

        public string DescriptionSummary { get; set; }
        public string TL { get; set; }
        public string Call { get; set; }
        public string Priority { get; set; }


        public Dictionary<string, int> StatusCounts { get; set; }

        public bool ContainsPickupsAlsoAssignedToOthers { get; set; }

        /// <summary>
        /// Counts are built up through AddConState. A key can remain with a count of zero or below.
        /// </summary>
        public Dictionary<PickupAllocation3ConState, int> ConStateCount { get; set; }

        public void AddConState(PickupAllocation3ConState state)
        {
            AddConState(state, 1);
        }

        /// <summary>
        /// Creates the entry at 0 before adding, so the first call stores i. Example:
        /// AddConState(s) twice gives 2, and a negative i lowers the count.
        /// </summary>
        public void AddConState(PickupAllocation3ConState state, int i)
        {
            if (ConStateCount.ContainsKey(state) == false)
            {
                ConStateCount.Add(state, 0);
            }

            ConStateCount[state] += i;
        }

        /// <summary>
        /// Same lowest-state rule as the driver-level method, applied to this location alone.
        /// </summary>
        public RowColor GetHighestStateColor()
        {
            var currentState = PickupAllocation3ConState.Empty;
            foreach (var item2 in this.ConStateCount.Keys)
            {
                if (currentState.ToInt() > item2.ToInt() && this.ConStateCount[item2] > 0)
                {
                    currentState = item2;
                }
            }

            return PickupAllocation3DriverInfoDto.GetColorFromState(currentState);
        }
    }

    /// <summary>
    /// Plain result container. Both dictionaries start empty and are keyed by long ids chosen by
    /// the code that fills them.
    /// </summary>
    public class GetDriverOutstandingSummaryResultDto
    {
        public GetDriverOutstandingSummaryResultDto()
        {
            UserData = new Dictionary<long, PickupAllocation3DriverInfoDto>();
            ConColorData = new Dictionary<long, int>();
        }

        public Dictionary<long, PickupAllocation3DriverInfoDto> UserData { get; set; }
        public Dictionary<long, int> ConColorData { get; set; }
    }
}
