/*
 * Returns the unique name of the hero produced by an evolution.
 */
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class EvolutionResultInfo
    {
        public string NewHeroUniqueName;
    }
}
