/*
 * Peddler states are Ready, Searching and Selling; Ready is zero, the default.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions
{
	namespace Peddlers
	{
		public enum PeddlerStatus
		{
			Ready,
			Searching,
			Selling,
		}
	}
}
