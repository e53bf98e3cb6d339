/*
 * Holds one localized entry as four strings in fields named GLB, JPN, NA and NOX.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class BuildLocalizingSpec
	{
		public string GLB;
		public string JPN;
		public string NA;
		public string NOX;
	}
}
