/*
 * Holds an advent index, its open date as a string, and its prepare and dungeon open times as
 * UTCDateTime.
 */
using gartaVel.Engine.Time;

namespace Inn.Network.API.Definitions.Spec
{
    public class AdventTimeSpec
    {
        public int AdventIndex;
        public string AdventOpenDate;
        public UTCDateTime AdventPrepareOpenTime;
        public UTCDateTime AdventDungeonOpenTime;
	}
}
