/*
 * Reports hero deaths in a dungeon party, either one hero by ID or the whole party, each
 * identified by party type and ID.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class DungeonHeroDeathInfo
    {
        public PartyType PartyType;
        public long PartyID;
        public long HeroID;
    }

    public class DungeonHeroDeathAllInfo
    {
        public PartyType PartyType;
        public long PartyID;
    }

}
