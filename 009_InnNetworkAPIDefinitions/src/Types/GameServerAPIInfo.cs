/*
 * Bundles an API name, a data string, a header dictionary left null until set, and Loading and
 * Response flags.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.Types
{
    public class GameServerAPIInfo
    {
        public string APIName;
        public string Data;
        public Dictionary<string, string> Headers;
        public bool Loading;
        public bool Response;
    }
}
