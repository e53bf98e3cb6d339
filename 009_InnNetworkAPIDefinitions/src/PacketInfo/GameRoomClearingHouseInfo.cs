/*
 * Holds clearing house messages for the game room. An init time response names the daily shop
 * spec. A reward gacha request names a table and gets back medals spent and the medals, gold and
 * stamina won. Gacha requests by unique index get responses that return a hero, equipment or
 * materials, each with the medals used.
 */
using gartaVel.Engine.Time;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class GameRoomClearingHouseInitTimeResponseInfo
    {
        public UTCDateTime  InitTime;
        public int          DailyShopDataSpecIndex;
    }

    public class GameRoomClearingHouseRewardGachaResponseInfo
    {
        public int UseMedal;
        public int RewardMedal;
        public int RewardGold;
        public int RewardStamina;
    }

    public class GameRoomClearingHouseRewardGachaRequestInfo
    {
        public int UniqueIndex;
        public int RewardGachaTableIndex;
    }

    public class GameRoomClaeringHouseGachaRequestInfo
    {
        public int UniqueIndex;
    }

    public class GameRoomClaeringHouseHeroGachaResponseInfo
    {
        public HeroInfo Hero;
        public int      UseMedal;
    }

    /// <summary>
    /// 상점 구입 정보를 담고 있는 정보 클래스입니다.
    /// </summary>
    public class GameRoomClearingHouseEquipGachaResponseInfo
    {
        /// <summary>
        /// Equipment gained from the gacha; UseMedal beside it gives the medals this draw cost.
        /// </summary>
        public List<ItemInfo> NewEquips;
        public int UseMedal;
    }

    public class GameRoomClearingHouseMaterialGachaResponseInfo
    {
        public List<ItemInfo> ResultItems;
        public int UseMedal;
    }
}
