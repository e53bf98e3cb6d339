/*
 * Sends auto-skill on and off requests with their info packet through the shared request helper.
 * No loading indicator is shown, and because no failover is passed, failures go to the default
 * failover.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    /// <summary>
    /// 자동스킬 서비스
    /// </summary>
    public class AutoSkill
    {
        private RawClientRequestHelper client;
        
        public AutoSkill(RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 자동스킬을 켜는 요청입니다
        /// </summary>
        public void TurnOn(AutoSkillInfo info, CallbackDelegate callback)
        {
            // The server's return value is dropped. The callback runs with no arguments after a
            // 200 reply.
            client.Request("/autoskill/turnon", info, callback);
        }
        
        /// <summary>
        /// 자동스킬을 끄는 요청입니다
        /// </summary>
        public void TurnOff(AutoSkillInfo info, CallbackDelegate callback)
        {
            client.Request("/autoskill/turnoff", info, callback);
        }

    }
}
