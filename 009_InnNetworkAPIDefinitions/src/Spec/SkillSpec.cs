/*
 * One skill level row with costs, damage, targeting and range geometry, cooldown, effects, sounds
 * and picking-cancel settings. Several references are stored both as a name string and as an
 * object.
 */
using Inn.Network.API.Definitions.Buff;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class SkillSpec
    {
        /// <summary>
        /// A const, so its value is compiled into the code that reads it, and changing it requires
        /// those callers to be rebuilt.
        /// </summary>
        public const int MaxSkillCount = 10;

        public string SkillName;
        public string UiNameId;
        public string UiDescriptionId;
        public int Level;
        public SkillType Type;
        public int ManaCost;
        public float SkillManaGain;
        public string SkillAnimName;
        public string UiIconName;
        public float SkillDamageValue;
        public int HitCount;
        public string TargetBuffName;
        /// <summary>
        /// Sits beside TargetBuffName. This class does not resolve one from the other, so the
        /// object is null until assigned. CarpetEffectSpec and CancelBuff pair with their name
        /// strings in the same way.
        /// </summary>
        public BuffSpec TargetBuffSpec;
        public float TargetBuffChance;
        public float AggroDuration;
        public float CriticalRatio;
        public float CriticalDamageRatio;
        public float AttackReadyInS;
        public SuperArmorType SuperArmorType;
        public SkillTargetType SkillTarget;
        public float SkillDistance;
        public SkillRangeType SkillRangeType;
        public SkillRangeTarget SkillRangeTarget;
        public float SkillRangeDistance;
        public float SkillRangeRadius;
        public float SkillRangeDegree;
        public float SkillRangeX;
        public float SkillRangeY;
        public float CoolTime;
        public float KnockBackPoint;
        public float AggroPoint;
        public SkillHandler SkillHandler;
        public string CarpetEffect;
        public CarpetEffectSpec CarpetEffectSpec;
        public string ProjectileEffect;
        public string ProjectileCastingEffect;
        public float ProjectileCastingEffectTime;
        public string CastingEffect;
        public float CastingEffectDistance;
        public float CastingEffectTime;
        public string EffectHit;
        public EffectHitStartType EffectHitStartType;
        public SkillHitEffectType EffectHitType;
        public float CameraShakeDuration;
        public float CameraShakeStrength;
        public string SoundSkillCasting;
        public string SoundSkillMain;
        public string SoundHit;
        public string SoundCriticalHit;
        /// <summary>
        /// The picking-cancel fields below are related only by name; nothing here checks them
        /// against each other or against this flag.
        /// </summary>
        public bool UsePickingCancel;
        public string CancelBuffName;
        public BuffSpec CancelBuff;
        public int PickingCountToCancel;
        public float PickingWaitDuration;
        public string PickingNotiMaterial;

    }
}
