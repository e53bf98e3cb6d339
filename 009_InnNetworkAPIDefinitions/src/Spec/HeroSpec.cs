/*
 * Describes one hero or actor as public fields with no logic: identity, grade and gacha ids, actor
 * and tactics names, combat stats as min and max pairs, resistances, critical and block values,
 * drop and kill rewards, size, passives and ten skill names, visit rules, work points with maxima,
 * and mastery, collaboration and class. SkillSpecNames and PassiveSkillIDs start as empty lists
 * and are not filled from Skill1 to Skill10 or PassiveSkill1 and PassiveSkill2 here.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class HeroSpec
    {
        public int LevelMod;
        public string UniqueName;
        public int EvolutionLevel;
        public int MaxLevel;
        public bool IsCollectable;
        public HeroGrade Grade;
        public bool GivenAtInitialization;
        public int HeroGachaID;
        public int EventGachaID;
        public int HonorGachaID;
        public string ActorName;
        public ActorType ActorType;
        public string UiNameId;
        public string UiDescriptionId;
        public ActorFoeType BaseFoeType;
        public ActorAttackType AttackType;
        public string RelicActorName1;
        public string RelicActorName2;
        public string FaceIconName;
        public string NPCTacticsName;
        public string NPCTacticsOnInit;
        public string StandbyTacticsName;
        public string BattleTacticsName;
        public bool InitialHitBoxOn;
        public bool IsBoss;
        /// <summary>
        /// Attack, defence and HP are each stored as a min and max pair; this class does not pick a
        /// value between them.
        /// </summary>
        public int PhysicalAtkMin;
        public int PhysicalAtkMax;
        public int MagicalAtkMin;
        public int MagicalAtkMax;
        /// <summary>
        /// HP uses long while attack and defence use int, so HP values may go past int.MaxValue,
        /// 2,147,483,647.
        /// </summary>
        public long HPMin;
        public long HPMax;
        public float HitChance;
        public float DodgeChance;
        public int PhysicalDefMin;
        public int PhysicalDefMax;
        public int MagicalDefMin;

        public int MagicalDefMax;
        public int ManaMax;
        public int ManaGain;
        /// <summary>
        /// Nine resist values as floats, one per status effect, all zero until set.
        /// </summary>
        public float ResistBurn;
        public float ResistPoison;
        public float ResistBleed;
        public float ResistPetrify;
        public float ResistStun;
        public float ResistKnockback;
        public float ResistFreeze;
        public float ResistConfusion;
        public float ResistSilence;
        public float CriticalChance;
        public float CriticalDmgBonus;
        public float BlockChance;
        public float BlockDmgReduction;
        public float DeBufDamageRatio;
        public int RewardProb;
        public int DropSetId;
        public bool HasItem;
        public int KillPoint;
        public HeroSizeType HeroSizeType;
        /// <summary>
        /// Two passive ids and ten skill names as separate fields; the list forms at the end of the
        /// class are filled elsewhere, if at all.
        /// </summary>
        public int PassiveSkill1;
        public int PassiveSkill2;
        public string Skill1;
        public string Skill2;
        public string Skill3;
        public string Skill4;
        public string Skill5;
        public string Skill6;
        public string Skill7;
        public string Skill8;
        public string Skill9;
        public string Skill10;
        public int GachaFrequency;
        public int SetID;
        public string Personality;
        /// <summary>
        /// Visit rules pair an inn level and inn function number with the unique name of a hero
        /// that must be owned.
        /// </summary>
        public int VisitRuleInnLevel;
        public int VisitRuleInnFunction;
        public string VisitRuleOwnHero;
        public int EventCoolTime;
        public int EventSpeechOccur;
        public GenderType GenderType;
        /// <summary>
        /// Each inn activity has a point and a max pair: exploration, blacksmith, cook, alchemy and
        /// build.
        /// </summary>
        public int ExplorationPoint;
        public int ExplorationMax;
        public int BlacksmithPoint;
        public int BlacksmithMax;
        public int CookPoint;
        public int CookMax;
        public int AlchemyPoint;
        public int AlchemyMax;
        public int BuildPoint;
        public int BuildMax;
        /// <summary>
        /// HeroMasteryType defaults to NONE and HeroClassType to ClassType.Invalid, so a spec whose
        /// class was never set keeps a distinct marker value.
        /// </summary>
        public HeroMasteryType HeroMasteryType = HeroMasteryType.NONE;
        public CollaborationType CollaborationType;
        public ClassType HeroClassType = ClassType.Invalid;
        public List<string> SkillSpecNames = new List<string>();
        public List<int> PassiveSkillIDs = new List<int>();
        public string HeroVoiceSpec;
    }
}
