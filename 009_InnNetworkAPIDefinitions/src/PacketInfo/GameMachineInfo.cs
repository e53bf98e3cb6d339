/*
 * Holds game machine messages. Requests use a machine with a hero, or cancel or complete it by
 * machine index, and completion carries both a gem cost and a medal reward. The in-use record
 * keeps the time window and a recommend-condition flag. A reset time response lists arcade guest
 * condition spec indexes.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class GameMachineRequestInfo
    {
        public int GameMachineIndex;
        public long UsingHeroId;
    }

    public class CancelUsingGameMachineRequestInfo
    {
        public int GameMachineIndex;
    }

    public class UsingGameMachineInfo
    {
        public int GameMachineIndex;
        public long UsingHeroId;
        public UTCDateTime StartTime;
        public UTCDateTime FinishTime;
        public bool GameMachineRecommendConditionCheck;
    }

    public class CompleteUsingGameMachineRequestInfo
{
    public int GameMachineIndex;
    public int GemCost;
    public int RewardMedal;
}

    public class GameMachineInitTimeResponseInfo
    {
        public UTCDateTime                  InitTime;
        public List<int>                    ArcadeGuestConditionSpecIndexList;
    }
}
