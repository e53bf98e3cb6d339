/*
 * Links a hero to a game room with a personality string, and records the gold used after play.
 */
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class GamerInfo
    {
        public long HeroID;
        public long GameRoomID;
        public string Personality;
    }

    public class GamerAfterPlayInfo
    {
        public int UsedGold;
    }
}
