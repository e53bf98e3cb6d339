/*
 * Draws a skill's range as red debug lines that last one second; only the Box and Circle range
 * types are drawn, and any other type draws nothing. Each shape sits at the shared skill center,
 * raised 0.1, and is turned by the actor's own transform. Circles and sectors are traced by
 * stepping an angle in radians in 0.05 steps and joining consecutive points.
 */
using System;
using Inn.Network.API.Definitions.Spec;
using UnityEngine;

public static class SkillRangeDebugDrawer
{
    /// <summary>
    /// 스킬 사거리의 빌보드를 그립니다.
    /// </summary>
    public static void DebugDrawSkillRange(HeroActor actor, SkillSpec skill)
    {
        if (skill.SkillRangeType == SkillRangeType.Box)
        {
            DebugDrawSkillRangeBox(actor, skill);
        }
        else if (skill.SkillRangeType == SkillRangeType.Circle)
        {
            DebugDrawSkillRangeCircle(actor, skill);
        }
    }

    private static void DebugDrawSkillRangeBox(HeroActor actor, SkillSpec skill)
    {
        Vector3 pos = SkillRangeProcedure.GetCenterPos(actor, skill);
        pos.y += 0.1f;

        // The corners lie half SkillRangeX to each side along the actor's right and half
        // SkillRangeY behind and ahead along its forward. The four lines below join them in order
        // around the rectangle.
        Vector3 redPoint = -actor.transform.right * (skill.SkillRangeX / 2) + -actor.transform.forward * (skill.SkillRangeY / 2) + pos;
        Vector3 greenPoint = actor.transform.right * (skill.SkillRangeX / 2) + -actor.transform.forward * (skill.SkillRangeY / 2) + pos;
        Vector3 bluePoint = -actor.transform.right * (skill.SkillRangeX / 2) + actor.transform.forward * (skill.SkillRangeY / 2) + pos;
        Vector3 orangePoint = actor.transform.right * (skill.SkillRangeX / 2) + actor.transform.forward * (skill.SkillRangeY / 2) + pos;

        Debug.DrawLine(redPoint, greenPoint, Color.red, 1.0f);
        Debug.DrawLine(greenPoint, orangePoint, Color.red, 1.0f);
        Debug.DrawLine(orangePoint, bluePoint, Color.red, 1.0f);
        Debug.DrawLine(bluePoint, redPoint, Color.red, 1.0f);
    }

    private static void DebugDrawSkillRangeCircle(HeroActor actor, SkillSpec skill)
    {
        Vector3 pos = SkillRangeProcedure.GetCenterPos(actor, skill);
        pos.y += 0.1f;

        if (skill.SkillRangeDegree >= 360)
        {
            DrawCircle(pos, skill.SkillRangeRadius);
        }
        else
        {
            // The sector is centered on the actor's yaw, given in degrees.
            DrawSector(pos, skill.SkillRangeRadius, skill.SkillRangeDegree, actor.transform.rotation.eulerAngles.y);
        }
    }

    private static void DrawCircle(Vector3 center, float radius)
    {
        float maxDegree = Mathf.PI;
        float minDegree = -Mathf.PI;

        // The stepped arc's last point, one whole number of 0.05 steps past minus pi.
        Vector3 lastPoint = GetPosOfDegree(center, radius, minDegree + (int)((maxDegree - minDegree) / 0.05f) * 0.05f);
        Vector3 endPoint = GetPosOfDegree(center, radius, minDegree);

        // DrawArc's steps from -π stop short of π: 2π/0.05 is about 125.66, so 125 steps end near
        // 3.108 rad, and this line closes the remaining gap back to the start.
        Debug.DrawLine(lastPoint, endPoint, Color.red, 1.0f);
        DrawArc(center, radius, minDegree, maxDegree);
    }

    private static void DrawSector(Vector3 center, float radius, float degree, float forwardDegree)
    {
        // This converts the sector edges to radians. For example, yaw 90 with degree 60 spans 60
        // to 120 degrees, which is about 1.047 to 2.094 rad.
        float sectorMaxDegree = (float)(2 * Math.PI * (forwardDegree + degree / 2) / 360.0);
        float sectorMinDegree = (float)(2 * Math.PI * (forwardDegree - degree / 2) / 360.0);

        DrawSectorSide(center, radius, sectorMaxDegree);
        DrawSectorSide(center, radius, sectorMinDegree);
        DrawArc(center, radius, sectorMinDegree, sectorMaxDegree);
    }

    private static void DrawSectorSide(Vector3 center, float radius, float degree)
    {
        Vector3 targetPos = GetPosOfDegree(center, radius, degree);

        Debug.DrawLine(center, targetPos, Color.red, 1.0f);
    }

    private static Vector3 GetPosOfDegree(Vector3 center, float radius, float degree)
    {
        // Sine on x and cosine on z measure the angle from world +z turning toward +x, the same
        // sense as a transform's yaw, so the radians from DrawSector line up with the actor's
        // facing.
        double x = radius * Math.Sin(degree);
        double z = radius * Math.Cos(degree);
        Vector3 dis = new Vector3((float)x, 0, (float)z);
        return center + dis;
    }

    private static void DrawArc(Vector3 center, float radius, float minDegree, float maxDegree)
    {
        Vector3 beforePoint = Vector3.zero;

        // The loop variable adds up float steps, so the last point usually falls short of
        // maxDegree. The first pass only seeds beforePoint.
        for (var i = minDegree; i <= maxDegree; i += 0.05f)
        {
            var point = GetPosOfDegree(center, radius, i);

            if (i != minDegree)
                Debug.DrawLine(beforePoint, point, Color.red, 1.0f);

            beforePoint = point;
        }
    }
}
