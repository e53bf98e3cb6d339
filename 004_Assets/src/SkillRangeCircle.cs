using Inn.Network.API.Definitions.Spec;
using UnityEngine;

public class SkillRangeCircle : SkillRangeInterface
{
    private Vector3 centerPos;
    private Vector3 forward;
    private float radius;
    private float degree;

    public void Init(HeroActor actor, SkillSpec skill)
    {
        centerPos = GetSkillRangeCenterPos(actor, skill);
        // The sector always faces the caster's forward, even when it is centered on the target.
        forward = actor.Forward;
        radius = skill.SkillRangeRadius;
        degree = skill.SkillRangeDegree;
    }

    /// <summary>
    /// Circle or sector test. A target whose collision circle covers the center always hits, which
    /// also avoids normalizing a zero vector.
    /// </summary>
    public bool IsTargetInRange(Vector3 targetActorPosition, float targetActorCollisionRadius)
    {
        float distance = Vector3.Distance(centerPos, targetActorPosition);

        // 그냥 바보같이 계산하지 말고, targetActor에 충돌 바운더리를 계산하는 식으로 만들어 보자.
        if (distance <= targetActorCollisionRadius)
            return true;

        // Pos 포지션 추가
        Vector3 collisionRadiusDir = (centerPos - targetActorPosition).normalized;
        Vector3 collisionRadiusPoint = targetActorPosition + collisionRadiusDir * targetActorCollisionRadius;

        // 사거리 이내에 있는지
        if (Vector3.Distance(centerPos, collisionRadiusPoint) <= radius)
        {
            // 360도 회전데미지는 그냥 바로 타격으로 판단하자.
            if (degree >= 360)
                return true;

            // 각도 판정.
            float targetActorAngle = Mathf.Abs(Vector3.Angle(collisionRadiusPoint - centerPos, forward));

            // Vector3.Angle returns 0 to 180, so this only changes an angle of exactly 180, which
            // becomes 0.
            if (targetActorAngle >= 180)
                targetActorAngle -= 180;

            // 공격 범위 이내에 있는 액터.
            if (targetActorAngle <= degree / 2)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Unlike the box, a dead target is still used here; only a null target falls back to the
    /// caster's position.
    /// </summary>
    private static Vector3 GetSkillRangeCenterPos(HeroActor actor, SkillSpec skill)
    {
        // 원점만 스킬 사거리만큼 떨어진 곳이다.
        if (skill.SkillRangeTarget == SkillRangeTarget.FromStrikePoint)
        {
            return actor.Position + actor.Forward * skill.SkillRangeDistance;
        }
        else if (skill.SkillRangeTarget == SkillRangeTarget.AffectTarget && actor.ActionTargetActor != null)
        {
            return actor.ActionTargetActor.Position;
        }
        else // 타겟이 없으면 일단 자신 중심으로 계산한다.
        {
            return actor.Position;
        }
    }
}
