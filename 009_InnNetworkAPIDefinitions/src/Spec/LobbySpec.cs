/*
 * Pairs a lobby level with its friend-add limit.
 */
namespace Inn.Network.API.Definitions.Spec
{
    public class LobbySpec
    {
        public int LobbyLevel;
        public int AddFriendsLimit;
    }
}
