/*
 * Pairs a level and a HeroGrade with a long Exp value.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class LevelUpSpec
    {
        public int Level;
        public HeroGrade Grade;
        public long Exp;
    }
}
