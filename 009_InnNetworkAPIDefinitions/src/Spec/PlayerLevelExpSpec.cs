/*
 * Wraps one list of long experience values; the list is created empty, so it is not null unless
 * reassigned.
 */
using System.Collections.Generic;
namespace Inn.Network.API.Definitions.Spec
{
    public class PlayerLevelExpSpec
    {
        public List<long> ExpTable = new List<long>();
    }
}
