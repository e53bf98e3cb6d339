/*
 * Wraps the two advent quest server calls. Each call forwards its request object, together with
 * the callback, to the request helper that was taken from the raw client at construction.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class AdventQuest
    {
        RawClientRequestHelper client;

        public AdventQuest(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 어드벤처 퀘스트 시작
        /// </summary>
        public void StartAdventQuest(StartAdventQuestInfo requestInfo, CallbackDelegate callback)
        {
            // Only the request type is given here, so the callback receives no typed result,
            // unlike CompleteAdventQuest.
            client.RequestWithLoading<StartAdventQuestInfo>("/adventquest/start", requestInfo, callback);
        }

        /// <summary>
        /// 어드벤처 퀘스트 완료
        /// </summary>
        public void CompleteAdventQuest(CompleteAdventQuestInfo requestInfo, CallbackDelegate<CompleteAdventQuestResultInfo> callback)
        {
            client.RequestWithLoading<CompleteAdventQuestInfo, CompleteAdventQuestResultInfo>("/adventquest/complete", requestInfo, callback);
        }
    }
}
