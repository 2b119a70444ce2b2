/*
 * Holds per-user, per-client counts of pickups and deliveries in outstanding, completed and
 * staging states, each starting at zero. The class is marked Serializable, so .NET runtime
 * serialization accepts it.
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ConsignmentOnDeviceCountDto
    {
        public ConsignmentOnDeviceCountDto()
        {
            IdUser = 0;
            IdClient = 0;
            OutstandingPickupCnt = 0;
            OutstandingDeliveryCnt = 0;
            CompletedPickupCnt = 0;
            CompletedDeliveryCnt = 0;
            StagingPickupCnt = 0;
            StagingDeliveryCnt = 0;
        }
        public long IdUser { get; set; }
        public long IdClient { get; set; }
        public int OutstandingPickupCnt { get; set; }
        public int OutstandingDeliveryCnt { get; set; }
        public int CompletedPickupCnt { get; set; }
        public int CompletedDeliveryCnt { get; set; }
        public int StagingPickupCnt { get; set; }
        public int StagingDeliveryCnt { get; set; }

    }
} 
