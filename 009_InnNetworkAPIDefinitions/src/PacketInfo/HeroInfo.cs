/*
 * Describes a hero as sent over the network: level, experience, reinforcement, work-skill points,
 * equipment, skill, lock state and acquisition time.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class HeroInfo
    {
        /// <summary>
        /// Starts at 0 until a value is assigned; OwnerPartyID does the same.
        /// </summary>
        public long InstanceID = 0;
        public string UniqueName;
        public int CurrentLevel;
        public long CurrentExp;
        public int ReinfoceLevel;
        public int ReinfocePoint;
        public long OwnerPartyID = 0;

        /// <summary>
        /// These work-skill points start at -1, not 0, so a hero whose points were never set
        /// arrives as -1 rather than as a zero score.
        /// </summary>
        public int ExplorationPoint = -1;
        public int BlacksmithPoint = -1;
        public int CookPoint = -1;
        public int AlchemyPoint = -1;
        public int BuildPoint = -1;

        public string LastDungeonTimeString;

        public int PinIndex;

        public string HiredTimeStampString;
        public bool IsHiredNotiSeen;

        public List<ItemInfo> EquipmentsPacked;
        public SkillInfo  HeroSkill;
        public bool IsLocked;

        public UTCDateTime AcquiredTime;
    }

    public class HireNotiCheckInfo
    {
        public long HeroID;
    }
}
