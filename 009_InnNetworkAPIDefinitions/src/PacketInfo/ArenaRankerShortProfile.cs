/*
 * One arena ranking row: rank, score, user identity, mascot and guild name, plus the season index
 * and super grand slam flag the ranker achieved.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
    // 아레나 랭킹 간략 정보.
    public class ArenaRankerShortProfile
    {
        public AccountMascotInfo Mascot;
        public long Rank;
        public long UserID;
        public string UserName;
        public int Score;
        public int AchievedSeasonIndex;
        public bool IsSuperGrandSlam;
        public string GuildName;
    }
}
