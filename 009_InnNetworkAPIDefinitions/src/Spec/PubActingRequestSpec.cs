/*
 * Describes an acting request and checks whether a list of hero specs contains the required hero
 * set.
 */
using System.Collections.Generic;
using System.Linq;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class PubActingRequestSpec
    {
        public int UniqueID;
        public PubRareRequestPlayType PlayType;
        public PubRareRequestMissionType MissionType;
        public string MissionTarget;
        public int ClearConditionNum;
        public bool NeedNotificationIcon;
        public int UsingHeroSetID;

        /// <summary>
        /// Returns true whenever UsingHeroSetID is 0, even for a null list. Otherwise a null or
        /// empty list gives false, and any spec with a matching SetID gives true. Example: ID 3
        /// with SetIDs 1 and 3 gives true; with 1 and 2 it gives false. Called with no argument, it
        /// passes only when the ID is 0.
        /// </summary>
        public bool CheckUsingHero(List<HeroSpec>heroSpecList=null) {
            if (UsingHeroSetID == 0) {
                return true;
            }
            if (heroSpecList == null) {
                return false;
            }
            return heroSpecList.Any(spec => spec.SetID == UsingHeroSetID);
        }
    }
}
