/*
 * Ties a guild level and a count of attend-checked members to a stamina amount.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class GuildAttendSpec
	{
		public int GuildLevel;
		public int AttendCheckedMembers;
		public int StaminaAmount;
	}
}
