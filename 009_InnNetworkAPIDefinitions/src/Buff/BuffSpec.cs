/*
 * Holds one buff definition as public fields with no logic: its name, type, duration and stack
 * limit, follow-on buffs by name and by object, effect and icon names, and stat values grouped as
 * damage, heal, critical, movement, stat, guard, scripted, cycle, additive and multiplicative
 * modifiers, shield and immunity. Nothing in the class links the name fields to the object fields
 * or checks any value.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Buff
{
    public class BuffSpec
    {
        /// <summary>
        /// Both limits are static and writable, so every BuffSpec shares them and any code can
        /// change them; they start at 3 and 1.
        /// </summary>
        public static int buffMax = 3;
        public static int debuffMax = 1;

        public string UniqueName;
        public BuffType BuffType = BuffType.Null;
        public float Duration;
        public int MaxStack = 0;

        /// <summary>
        /// NextBuff holds a name and NextBuffSpec an object, and this class does not resolve one
        /// from the other, so NextBuffSpec stays null until other code sets it; RelayBuff pairs the
        /// same way.
        /// </summary>
        public string NextBuff;
        public BuffSpec NextBuffSpec;

        public string RelayBuff;
        public BuffSpec RelayBuffSpec;

        public string EffectName = null;
        public BuffEffectLocationType EffectLocationType;

        public string LastEffectName = null;
        public string IconName = null;
        public string HeadEventName = null;

        public bool IsRemove;

        #region Damage
        public float DamageValue = 0;
        public float MagicalDamageValue = 0;
        public float DamageSelf = 0;
        public float LastDamageValue = 0;
        #endregion

        #region Heal
        public float Heal = 0;
        public float Drain = 0;
        public float CutHP = 0;
        #endregion

        #region Critical
        public float Critical = 0;
        public float CriticalDmgRatio;
        #endregion

        #region Movement
        public float AnimationSpeed = 0;
        #endregion

        #region Valued Buff
        public float Attack = 0;
        public float Defence;
        public float MagicalAttack;
        public float MagicalDefence;
        public float Dodge;
        public float Hit;
        #endregion

        #region Guard
        public float BlockChance;
        public float ReduceDamage;
        public float ReflectDamage;
        #endregion

        #region scripted Buff
        public float ManaGain;
        public float KnockBack;
        #endregion

        #region cycledBuff
        public float Cycle;
        #endregion

        #region AddDamage
        /// <summary>
        /// Keyed by ParamType, so each parameter holds at most one additive value; starts empty,
        /// not null.
        /// </summary>
        public Dictionary<ParamType, float> AddBuffs = new Dictionary<ParamType, float>();
        #endregion

        #region MulDamage
        public Dictionary<ParamType, float> MulBuffs = new Dictionary<ParamType, float>();
        #endregion

        public float Shield = 0;

        public float MainValue = 0;
        public ImmuneType ImmuneType = ImmuneType.None;
        public UnusualCondition ConditionType = UnusualCondition.None;
    }
}
