namespace Inn.Client.Network.Services
{
    using Inn.Client.Network.RawClients;
    using Inn.Network.API.Definitions.PacketInfo;
    using System.Collections.Generic;

    /// <summary>
    /// 수련의 방 API
    /// </summary>
    public class TrainingRoom
    {
        /// <summary>
        /// Every call goes through the helper taken from the RawClient at construction, so this
        /// class never sends anything itself.
        /// </summary>
        private RawClientRequestHelper client;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="rawClient"></param>
        public TrainingRoom(RawClient rawClient) { this.client = rawClient.RequestHelper; }

        /// <summary>
        /// 용병을 강화한다.
        /// </summary>
        /// <param name="heroID">강화할 용병의 ID</param>
        /// <param name="newLevel">강화 후 변경될 수치</param>
        /// <param name="materials">강화 재료들</param>
        /// <param name="callback">result TrainingRoomReinforcePermitInfo</param>
        public void Reinforce(long heroID, int newLevel, Dictionary<int, int> materials, CallbackDelegate<TrainingRoomReinforcePermitInfo> callback)
        {
            // The server receives the target level, not an increment, so callers compute the new
            // level first; materials maps an int key to a count.
            this.client.RequestWithLoading<TrainingRoomReinforceRequestInfo, TrainingRoomReinforcePermitInfo>(
                "/trainingroom/reinforce",
                new TrainingRoomReinforceRequestInfo { HeroId = heroID, NewReinforceLevel = newLevel, Materials = materials },
                callback
                );
        }

        /// <summary>
        /// 용병을 진급시킨다.
        /// </summary>
        /// <param name="heroID">진급할 용병의 ID</param>
        /// <param name="callback">result TrainingRoomEvolutionPermitInfo</param>
        public void Evolution(long heroID, CallbackDelegate<TrainingRoomEvolutionPermitInfo> callback)
        {
            // Only the hero ID is sent; any cost or requirement check for promotion is left to the
            // server's reply.
            this.client.RequestWithLoading<TrainingRoomEvolutionRequestInfo, TrainingRoomEvolutionPermitInfo>(
                "/trainingroom/evolution",
                new TrainingRoomEvolutionRequestInfo { HeroId = heroID },
                callback
                );
        }

        /// <summary>
        /// 스킬 제련을 수행한다.
        /// </summary>
        /// <param name="heroID">강화할 용병의 ID</param>
        /// <param name="consumedHeroId">소모될 용병의 ID</param>
        /// <param name="callback">result TrainingRoomSkillEnhancePermitInfo</param>
        public void SkillEnhance(long heroID, long consumedHeroId, CallbackDelegate<TrainingRoomSkillEnhancePermitInfo> callback)
        {
            // The consumed hero is a separate ID from the target, and both go in one request so
            // the server handles them as a single operation.
            this.client.RequestWithLoading<TrainingRoomSkillEnhanceRequestInfo, TrainingRoomSkillEnhancePermitInfo>(
                "/trainingroom/skillenhance",
                new TrainingRoomSkillEnhanceRequestInfo { HeroId = heroID, ConsumedHeroId = consumedHeroId },
                callback
                );
        }

        /// <summary>
        /// 허수아비 회전을 시작한다.
        /// </summary>
        /// <param name="heroID">수련시킬 용병의 ID</param>
        /// <param name="scareCrowIndex">훈련장의 인덱스</param>
        /// <param name="callback">result HeroTrainingInfo</param>
        public void StartTraining(long heroID, int scareCrowIndex, CallbackDelegate<HeroTrainingInfo> callback)
        {
            // The request property is spelled SacreCrowIndex while the parameter is
            // scareCrowIndex; both names must stay as they are to match the packet definition.
            this.client.RequestWithLoading<TrainingRoomStartTrainingRequestInfo, HeroTrainingInfo>(
                "/trainingroom/starttraining",
                new TrainingRoomStartTrainingRequestInfo { HeroId = heroID, SacreCrowIndex = scareCrowIndex },
                callback
                );
        }

        /// <summary>
        /// 현재 수련 중인 용병에 대한 수련을 취소한다.
        /// </summary>
        /// <param name="heroID">수련을 취소할 용병의 ID</param>
        /// <param name="callback">result void</param>
        public void CancelTraining(long heroID, CallbackDelegate callback)
        {
            // This overload carries no result type, so the callback takes no arguments and only
            // signals completion.
            this.client.RequestWithLoading<TrainingRoomCancelTrainingRequestInfo>(
                "/trainingroom/canceltraining",
                new TrainingRoomCancelTrainingRequestInfo { HeroId = heroID },
                callback
                );
        }

        /// <summary>
        /// 현재 수련 중인 용병에 대한 수련을 강제로 완료한다 (유료).
        /// </summary>
        /// <param name="heroID">수련을 완료할 용병의 ID</param>
        /// <param name="gemCost">보석 소모량</param>
        /// <param name="callback">result void</param>
        public void CompleteTraining(long heroID, int gemCost, CallbackDelegate callback)
        {
            // The client sends the gem cost it expects, so the value shown to the player and the
            // value sent must come from the same calculation.
            this.client.RequestWithLoading<TrainingRoomCompleteTrainingRequestInfo>(
                "/trainingroom/completetraining",
                new TrainingRoomCompleteTrainingRequestInfo { HeroId = heroID, GemCost = gemCost },
                callback
                );
        }
    }
}
