/*
 * Groups the game room's server calls: slot machine plays, game machine use, and the clearing
 * house's initialisation, reward and gacha draws. Each method forwards one request object, or
 * none, to a fixed route through the helper stored at construction, and passes the typed reply to
 * the callback. The first five calls go through Request, while the game machine and clearing house
 * calls use RequestWithLoading. Moving a call from one group to the other changes which helper
 * path it takes. No state is kept between calls.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class GameRoom
    {
        /// <summary>
        /// Taken once from the RawClient passed to the constructor and shared by every method
        /// below.
        /// </summary>
        RawClientRequestHelper client;

        public GameRoom(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        //게임방 시작.
        public void Start(GamerInfo requestInfo, CallbackDelegate<GamerAfterPlayInfo> callback)
            => client.Request("/gameroom/start", requestInfo, callback);

        //슬롯머신.
        public void SlotMachinePlay(GameRoomBetRequestInfo requestInfo, CallbackDelegate<GameRoomBetResponseInfo> callback)
            => client.Request("/gameroom/slotmachineplay", requestInfo, callback);

        //슬롯머신 진입 선물제공
        public void SlotMachineEnter(CallbackDelegate<GameRoomSlotMachineEnterInfo> callback)
            => client.Request("/gameroom/enterslotmachine", callback);

        //슬롯머신 2줄
        public void SlotMachine2LineWinPlay(GameRoomBetRequestInfo requestInfo, CallbackDelegate<GameRoomBetResponseInfo> callback)
            => client.Request("/gameroom/slotmachine2linewinplay", requestInfo, callback);

        //슬롯머신 2줄(1더해주는)
        public void SlotMachine2LineOneMoreTimePlay(GameRoomBetRequestInfo requestInfo, CallbackDelegate<GameRoomBetResponseInfo> callback)
            => client.Request("/gameroom/slotmachine2lineonemoreplay", requestInfo, callback);

        /// <summary>
        /// From here on the calls use RequestWithLoading. The use, cancel and complete game machine
        /// calls each have their own route and request type, and only this first one returns a
        /// typed UsingGameMachineInfo.
        /// </summary>
        public void UseGameMachine(GameMachineRequestInfo requestInfo, CallbackDelegate<UsingGameMachineInfo> callback)
            => client.RequestWithLoading("/gameroom/usegamemachine", requestInfo, callback);

        /// <summary>
        /// Cancel and complete report back through the untyped CallbackDelegate, so the caller
        /// receives no response object from either.
        /// </summary>
        public void CancelUsingGameMachine(CancelUsingGameMachineRequestInfo request, CallbackDelegate callback)
            => client.RequestWithLoading("/gameroom/cancelusing", request, callback);

        public void CompleteUsingGameMachine(CompleteUsingGameMachineRequestInfo request, CallbackDelegate callback)
            => client.RequestWithLoading("/gameroom/completeusing", request, callback);

        /// <summary>
        /// Sends no request body and receives a GameMachineInitTimeResponseInfo. The route string
        /// is long and must match the server's route character for character.
        /// </summary>
        public void GameMachinePlaycntAndRecommendConditionInitialization(CallbackDelegate<GameMachineInitTimeResponseInfo> callback)
            => this.client.RequestWithLoading("/gameroom/gamemachineplaycntandrecommendconditioninitialization", callback);

        //초기화
        public void GameRoomClaeringHouseInitialization(CallbackDelegate<GameRoomClearingHouseInitTimeResponseInfo> callback)
            => this.client.RequestWithLoading("/gameroom/gameroomclearinghouseinitialization", callback);

        //보상.
        public void ClearingHouseRewardGacha(GameRoomClearingHouseRewardGachaRequestInfo request, CallbackDelegate<GameRoomClearingHouseRewardGachaResponseInfo> callback)
            => this.client.RequestWithLoading("/gameroom/clearinghouserewardgacha", request, callback);

        //영웅가챠
        public void ClearingHouseHeroGacha(GameRoomClaeringHouseGachaRequestInfo request, CallbackDelegate<GameRoomClaeringHouseHeroGachaResponseInfo> callback)
            => this.client.RequestWithLoading("/gameroom/clearinghouseherogacha", request, callback);

        //장비가챠
        public void ClearingHouseEquipGacha(GameRoomClaeringHouseGachaRequestInfo request, CallbackDelegate<GameRoomClearingHouseEquipGachaResponseInfo> callback)
            => this.client.RequestWithLoading("/gameroom/clearinghouseequipgacha", request, callback);

        //재료가챠
        public void ClearingHouseMaterialGacha(GameRoomClaeringHouseGachaRequestInfo request, CallbackDelegate<GameRoomClearingHouseMaterialGachaResponseInfo> callback)
            => this.client.RequestWithLoading("/gameroom/clearinghouseematerialgacha", request, callback);
    }
}
