/*
 * Describes one bedroom level: passive id, running and maintain times in seconds, and gold cost.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class BedroomSpec
	{
		public int BedroomLevel;
		public int PassiveID;
		public int RunningTimeSec;
		public int RequireGold;
		public int MaintainTimeSec;
	}
}
