/*
 * Pairs an int Exp value with a max stamina for one player level.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class PlayerLevelSpec
    {
        public int Exp;
        public int MaxStamina;
    }
}
