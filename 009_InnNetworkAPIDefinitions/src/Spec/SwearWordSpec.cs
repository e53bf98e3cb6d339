/*
 * One word tied to a single BuildType, so each row belongs to exactly one build.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class SwearWordSpec
    {
        public BuildType BuildType;
        public string Word;
    }
}
