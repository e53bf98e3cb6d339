/*
 * Account data passed between client and server: an enquiry result with the account's identity,
 * level, last login, mascot and build type, and a link request pairing a platform access token
 * with its platform type.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class AccountEnquiryResult
    {
        public string AccountID { get; set; }

        public long UserID { get; set; }

        public string UserName { get; set; }

        public int AccountLevel { get; set; }

        public UTCDateTime LastLoginTime { get; set; }

        public AccountMascotInfo Mascot { get; set; }

        public BuildType BuildType { get; set; }
    }

    public class AccountLinkRequestInfo
    {
        /// <summary>
        /// Null unless set, so a request built without a token sends null.
        /// </summary>
        public string AccessToken = null;

        public PlatformTypes PlatformType;
    }

}
