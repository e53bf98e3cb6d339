/*
 * Carries the current weekly missions as a list of integers.
 */
using static Inn.Network.API.Definitions.Spec.QuestSpec;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class NewWeeklyMissionStateInfo
    {
        public List<int> WeeklyMissionList;
    }
}
