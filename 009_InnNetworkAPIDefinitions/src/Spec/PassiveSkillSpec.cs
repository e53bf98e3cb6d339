/*
 * One passive skill level row: display and grade data, flat stat fields for combat, resistances
 * and inn work points, and a skill type with two target and parameter pairs.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class PassiveSkillSpec
    {
        public int ID;
        public string UiNameId;
        public string UiDescriptionId;
        public PassiveSkillGrade Grade;
        public int Level;
        public string SkillIcon;
        public float Attack;
        public float M_Attack;
        public float Defense;
        public float M_Defense;
        public float CriticalRatio;
        public float CriticalDamageRatio;
        public float CreateMana;
        /// <summary>
        /// MaxMana, the four work points, BuildPoint and FindCount are int while the other stat
        /// fields are float, so these hold whole numbers only.
        /// </summary>
        public int MaxMana;
        public float Accuracy;
        public float EvadeChance;
        public float MaxHP;
        public float BlockChance;
        public float DrainLife;
        public float ResistBurn;
        public float ResistPoison;
        public float ResistBleed;
        public float ResistPetrify;
        public float ResistStun;
        public float ResistKnockback;
        public float ResistFreeze;
        public float ResistConfusion ;
        public float ResistSilence;
        public int ExplorationPoint;
        public int BlacksmithPoint;
        public int CookPoint;
        public int AlchemyPoint;
        public int BuildPoint;
        public float HeroExp;
        public int FindCount;
        /// <summary>
        /// Frequency is a float here, unlike the int Frequency fields of the gacha rows.
        /// </summary>
        public float Frequency;
        public PassiveSkillType SkillType;
        public SkillTargetType FirstTarget;
        public ParamType FirstParameter;
        public SkillTargetType SecondTarget;
        public ParamType SecondParameter;
    }
}
