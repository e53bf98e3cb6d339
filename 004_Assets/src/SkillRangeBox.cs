/*
 * Tests whether a target, treated as a circle, overlaps a rectangular skill area. Init captures a
 * center and a facing once: from the live action target, or from the actor and a point projected
 * ahead of it when the skill strikes from a point or no live target exists. IsTargetInRange reuses
 * those fields for each candidate, so Init must run first.
 */
using Inn.Network.API.Definitions.Spec;
using UnityEngine;

public class SkillRangeBox : SkillRangeInterface
{
    private float halfRangeX;
    private float halfRangeY;

    private Vector3 centerPos;
    private Vector3 rightward;
    private Vector3 forward;

    public void Init(HeroActor actor, SkillSpec skill)
    {
        // With no actor, every field keeps its default, so the center sits at the origin and the
        // facing is zero.
        if (actor == null)
            return;

        rightward = GetRightwardOfSkillTarget(actor, skill);
        forward = GetForwardOfSkillTarget(actor, skill);
        centerPos = GetSkillRangeCenterPos(actor, skill);

        halfRangeX = skill.SkillRangeX / 2;
        halfRangeY = skill.SkillRangeY / 2;
    }

    public bool IsTargetInRange(Vector3 targetActorPosition, float targetActorCollisionRadius)
    {
        float distance = Vector3.Distance(centerPos, targetActorPosition);

        // 충돌 범위를 위해 추가할 차원법을 구한다.
        Vector3 collisionRadiusDir = (centerPos - targetActorPosition).normalized;
        // This is the point on the target's edge nearest the center, and only its direction feeds
        // the angle below.
        Vector3 collisionRadiusPoint = targetActorPosition + collisionRadiusDir * targetActorCollisionRadius;

        float angle = Vector3.Angle(collisionRadiusPoint - centerPos, forward);

        if(angle < 0)
            angle = -angle;

        // Angles above 90 are folded to their supplement, so targets behind the center are judged
        // like those ahead and the box is symmetric front to back.
        if (angle > 90)
            angle = 180 - angle;

        // x is the offset along the facing axis and z the sideways offset, both taken from the
        // center-to-center distance. For example, distance 5 at 60 degrees gives x 2.5 and z about
        // 4.33.
        float x = Mathf.Cos(angle * Mathf.Deg2Rad) * distance;
        float z = Mathf.Sin(angle * Mathf.Deg2Rad) * distance;

        // SkillRangeY bounds the extent along the facing and SkillRangeX the width, each widened
        // by the target radius. With Y 6, X 4 and radius 0.5, x 2.5 passes (at most 3.5), but z
        // 4.33 fails (over 2.5). At distance zero both offsets are zero, so the target counts as
        // inside.
        if (x <= halfRangeY + targetActorCollisionRadius && z <= halfRangeX + targetActorCollisionRadius)
            return true;

        return false;
    }

    private static Vector3 GetSkillRangeCenterPos(HeroActor actor, SkillSpec skill)
    {
        // 타겟이 없거나 타격 지점 기준이라면, 자신의 방향으로 처리한다.
        if (skill.SkillRangeTarget == SkillRangeTarget.FromStrikePoint
            || actor.ActionTargetActor == null
            || actor.ActionTargetActor.AmIAlive == false)
        {
            return actor.Position + actor.Forward * skill.SkillRangeDistance;
        }
        else
        {
            return actor.ActionTargetActor.Position;
        }
    }

    private static Vector3 GetForwardOfSkillTarget(HeroActor actor, SkillSpec skill)
    {
        if (skill.SkillRangeTarget == SkillRangeTarget.FromStrikePoint
            || actor.ActionTargetActor == null
            || actor.ActionTargetActor.AmIAlive == false)
        {
            return actor.Forward;
        }
        else
        {
            return actor.ActionTargetActor.Forward;
        }
    }

    private static Vector3 GetRightwardOfSkillTarget(HeroActor actor, SkillSpec skill)
    {
        if (skill.SkillRangeTarget == SkillRangeTarget.FromStrikePoint
            || actor.ActionTargetActor == null
            || actor.ActionTargetActor.AmIAlive == false)
        {
            return actor.transform.right;
        }
        else
        {
            return actor.ActionTargetActor.transform.right;
        }
    }
}
