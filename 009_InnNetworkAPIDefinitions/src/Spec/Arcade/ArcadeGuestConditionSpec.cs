/*
 * Describes one arcade guest condition row: a ConditionType with personality, hero grade, class
 * and gender criteria, and an integer Frequency. Any field left unset keeps its default.
 */
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.Arcade
{
    public class ArcadeGuestConditionSpec
    {
        public int UniqueIndex;
        public ConditionType ConditionType;
        public string Personality;
        public HeroGrade HeroGrade;
        public ClassType ClassType;
        public GenderType GenderType;
        public int Frequency;
    }
}
