/*
 * Holds an access token plus two separately set PlatformTypes values; nothing here requires the
 * two to match.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PlatformAccounts
{
    public class PlatformAccountInfo
    {
        public string AccessToken { get; set; }
        public PlatformTypes Platform { get; set; }
        public PlatformTypes DevicePlatform { get; set; }
    }
}
