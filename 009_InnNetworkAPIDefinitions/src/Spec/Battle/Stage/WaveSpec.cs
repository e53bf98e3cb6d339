/*
 * One wave row in a named group, with an index, a seconds value, a level, nine monster-name slots
 * and two skip values.
 */
namespace Inn.Network.API.Definitions.Spec.Battle.Stage
{
	public class WaveSpec
	{
        public string WaveGroup;
	    public int Index;
	    public int WaveTimeSec;
        public int WaveLevel;
        /// <summary>
        /// The slots are fixed fields, not a list, so an unused slot stays null unless it is set.
        /// </summary>
        public string MonsterName1;
        public string MonsterName2;
        public string MonsterName3;
        public string MonsterName4;
        public string MonsterName5;
        public string MonsterName6;
        public string MonsterName7;
        public string MonsterName8;
        public string MonsterName9;
        public int SkipPower;
        public int SkipScore;
	}
}
