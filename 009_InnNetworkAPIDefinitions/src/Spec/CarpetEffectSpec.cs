/*
 * Timing row for a floor effect: damage, creation delay, duration, first hit time, hit count,
 * camera shake, effect name and a vertical offset. SkillSpec holds one of these by reference.
 */
namespace Inn.Network.API.Definitions.Spec
{
    public class CarpetEffectSpec
    {
        public string UniqueName;
        public float DamageValue;
        public float EffectCreationDelay;
        public float Duration;
        public float FirstHitTime;
        public int HitCount;
        public float CameraShakeDuration;
        public float CameraShakeStrength;
        public string EffectName;
        public float OffSetY;
    }
}
