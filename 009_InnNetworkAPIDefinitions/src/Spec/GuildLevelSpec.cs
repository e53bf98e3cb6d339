/*
 * Holds one Exp value; the level it belongs to is not stored in this class.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class GuildLevelSpec
	{
		public int Exp;
	}
}
