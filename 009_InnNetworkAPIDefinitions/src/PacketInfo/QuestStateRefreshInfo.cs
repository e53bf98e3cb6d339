/*
 * Returns progress counts per mission type and a list of cleared integer entries.
 */
using static Inn.Network.API.Definitions.Spec.QuestSpec;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
        public class QuestStateRefreshInfo
    {
        public Dictionary<MissionTypes, int> States;
        public List<int> ClearList;
    }
}
