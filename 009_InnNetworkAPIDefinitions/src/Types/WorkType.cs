/*
 * Work kinds; Invalid is 0, the default, and the other kinds start at 1.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum WorkType
	{
		Invalid,
		Build,
		Alchemy,
		Cook,
		Bed,
		Training,
		Modify,
		Exploration,
		GameMachine
	}
}
