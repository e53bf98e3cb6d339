/*
 * Describes restaurant production. A start request names workers, a restaurant spec and a count.
 * The running job has an instance ID, a work spec, workers, a time window and a count. Boost,
 * cancel and complete requests refer to that instance ID, and the product message returns the
 * workers, the result item and the gems used.
 */
using gartaVel.Engine.Time;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class RestaurantProductionInfo
    {
        public long InstanceID;                 // 작업의 고유번호.
        public int WorkSpecIndex;
        public List<long> WorkersID;
        public UTCDateTime StartTime;
        public UTCDateTime FinishTime;
        public int Count; // 동시에 진행 될 개별 작업의 수
    }

    public class StartRestaurantProductionRequestInfo
    {
        public List<long> WorkersID;
        public int   RestaurantSpecIndex;         // 요리 결과물
        public int Count;
    }

    public class CompleteRestaurantProductionRequestInfo
    {
        public long WorkInstanceID;
        public int UseGem;
    }

    public class CancelRestaurantProductionRequestInfo
    {
        public long WorkInstanceID;
    }

    public class BoostRestaurantProductionRequestInfo
    {
        public long WorkInstanceID;
    }

    public class RestaurantProductInfo
    {
        public List<long> WorkersID;
        public ItemInfo ResultProduct;
        public int UseGem;
    }
}
