namespace Inn.Client.Network.Services
{
    using Inn.Client.Network.RawClients;
    using Inn.Network.API.Definitions.PacketInfo;
    using System.Collections.Generic;

    /// <summary>
    /// 아이템 API
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Shared request helper; the "WithLoading" calls below go through it while a loading state
        /// is shown.
        /// </summary>
        private RawClientRequestHelper client;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="rawClient"></param>
        public Item(RawClient rawClient) { this.client = rawClient.RequestHelper; }

        /// <summary>
        /// 용병에게 아이템을 착용시킨다.
        /// </summary>
        /// <param name="heroID">착용할 용병의 id</param>
        /// <param name="itemIDs">착용할 아이템의 id 리스트</param>
        /// <param name="callback">result void</param>
        public void Equip(long heroID, List<long> itemIDs, CallbackDelegate callback)
        {
            // Several items are equipped to one hero in a single request, so a list with one item
            // is the normal single-equip case.
            this.client.RequestWithLoading<ItemEquipInfo>(
                "/item/equip",
                new ItemEquipInfo { HeroID = heroID, ItemIDs = itemIDs },
                callback
                );
        }

        /// <summary>
        /// 착용중인 아이템을 해제한다.
        /// </summary>
        /// <param name="heroID">해제할 용병의 id</param>
        /// <param name="slotIndex">착용을 해제할 아이템의 슬롯 인덱스</param>
        /// <param name="callback">result void</param>
        public void Unequip(long heroID, int slotIndex, CallbackDelegate callback)
        {
            // Unequip is addressed by slot index, not item ID, unlike Equip, which takes item IDs.
            this.client.RequestWithLoading<ItemUnequipInfo>(
                "/item/unequip",
                new ItemUnequipInfo { HeroID = heroID, EquippedItemIndex = slotIndex },
                callback
                );
        }

        /// <summary>
        /// 장비를 분해한다.
        /// </summary>
        /// <param name="itemIdList">분해될 장비들</param>
        /// <param name="callback">result DisassembledEquipmentsInfo</param>
        public void Disassemble(List<long> itemIdList, CallbackDelegate<DisassembledEquipmentsInfo> callback)
        {
            // The whole list goes in one request, so a batch disassembly is never split into one
            // call per item.
            this.client.RequestWithLoading<DisassembleEquipmentsRequestInfo, DisassembledEquipmentsInfo>(
                "/item/disassemble",
                new DisassembleEquipmentsRequestInfo() { DisassembleEquipmentIdList = itemIdList },
                callback
            );
        }

        /// <summary>
        /// 아이템을 강화합니다
        /// </summary>
        public void Reinforce(long itemId, int newLevel, Dictionary<int, int> materials, CallbackDelegate<ReinforceEquipmentPermitInfo> callback)
        {
            // As with hero reinforcement, the target level is sent rather than a step, and
            // materials maps an int key to a count.
            this.client.RequestWithLoading<ReinforceEquipmentRequestInfo, ReinforceEquipmentPermitInfo>(
                "/item/reinforce",
                new ReinforceEquipmentRequestInfo { EquipmentId = itemId, NewReinforceLevel = newLevel, UsedMaterials = materials },
                callback
                );
        }

        /// <summary>
        /// 장비를 수정하기 시작한다.
        /// </summary>
        /// <param name="info">장비 수정 요청 정보</param>
        /// <param name="callback">result ModifyWorkInfo</param>
        public void ModifyBegin(ModifyWorkBeginRequestInfo info, CallbackDelegate<ModifyWorkInfo> callback)
        {
            // The caller builds the request object; this method only picks the endpoint and result
            // type.
            this.client.RequestWithLoading<ModifyWorkBeginRequestInfo, ModifyWorkInfo>(
                "/item/modifybegin",
                info,
                callback
                );
        }

        /// <summary>
        /// 장비 수정의 소모시간을 가속합니다.
        /// </summary>
        /// <param name="info">가속 요청 정보</param>
        /// <param name="callback">result void</param>
        public void ModifyBoost(ModifyWorkBoostRequestInfo info, CallbackDelegate callback)
        {
            // Boost and cancel return no data, so callers must refresh local state themselves if
            // it depends on the result.
            this.client.RequestWithLoading<ModifyWorkBoostRequestInfo>(
                "/item/modifyboost",
                info,
                callback
                );
        }

        /// <summary>
        /// 장비 수정을 취소합니다.
        /// </summary>
        /// <param name="info">취소 정보</param>
        /// <param name="callback">result void</param>
        public void ModifyCancel(ModifyWorkCancelRequestInfo info, CallbackDelegate callback)
        {
            this.client.RequestWithLoading<ModifyWorkCancelRequestInfo>(
                "/item/modifycancel",
                info,
                callback
                );
        }

        /// <summary>
        /// 장비 수정이 완료됨을 통보합니다.
        /// </summary>
        /// <param name="info">완료 정보</param>
        /// <param name="callback">result ModifyWorkCompletePermitInfo</param>
        public void ModifyDone(ModifyWorkCompleteRequestInfo info, CallbackDelegate<ModifyWorkCompletePermitInfo> callback)
        {
            // Completion is reported by the client, and the server's permit info is the result to
            // apply.
            this.client.RequestWithLoading<ModifyWorkCompleteRequestInfo, ModifyWorkCompletePermitInfo>(
                "/item/modifydone",
                info,
                callback
                );
        }

        /// <summary>
        /// 제작한다.
        /// </summary>
        public void Craft(int itemIndex, CallbackDelegate<ItemInfo> callback)
        {
            // The int index is widened to long because the endpoint's request type is long; 7 is
            // sent as 7L.
            this.client.RequestWithLoading<long, ItemInfo>(
                "/item/craft",
                (long)itemIndex,
                callback
                );
        }

        /// <summary>
        /// 재분류를 요청한다.
        /// </summary>
        public void Reclassify(ReclassifyRequestInfo info, CallbackDelegate<ItemInfo> callback)
        {
            // The result type is the same ItemInfo as Craft, so one handler can serve both calls.
            this.client.RequestWithLoading<ReclassifyRequestInfo, ItemInfo>(
                "/item/reclassify",
                info,
                callback
                );
        }
    }
}
