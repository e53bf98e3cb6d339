/*
 * Sort keys numbered from 0; Invalid is last at 4, not the default.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum MiscSortingType
	{
		Type,
		Grade,
		Honor,
		Quest,
		Invalid
	}
}
