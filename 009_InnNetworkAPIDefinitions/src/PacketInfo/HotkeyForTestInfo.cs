/*
 * Carries one test command to the server: a CommandType value plus one integer argument whose
 * meaning depends on the command. The commands grant currencies, heroes and items, level up heroes
 * and floors, open content, clear inventories and create test records.
 */
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class HotkeyForTestInfo
    {
        /// <summary>
        /// Every member has an explicit value, so reordering members does not change a command's
        /// number. The numbering skips 4, and a new command needs a number no member already uses.
        /// </summary>
        public enum CommandType
        {
            CreateItemMaterial = 1,
            CreateRandomEquipment = 2,
            CreateRandomRune = 3,
            GetAllHero = 5,
            LevelUpAllHero = 6, 
            LevelMaxAllHero = 7,
            GetRich = 8,
            OpenAllStages = 9,
            AddPartyMaxCount = 10,
            GetGold = 11,
            GetGem = 12,
            GetMedal = 13,
            GetInfiniteStamina = 14,
            ClearScenarioStage = 15,
            GetAllEquipmentItem = 16,
            CreateConsumableItem = 17,
            AccountLevelUp = 18,
            ExtendInventory = 19,
            MainQuestForceComplete = 20,
            QuestReset = 21,
            GetTutorialReward = 22,
            FloorLevelUp = 23,
            FloorLevelUpMax = 24,
            OpenAllExplorationRegions = 25,
            GetAllGrade1NormalHero = 26,
            GetAllGrade5NormalHero = 27,
            GetAllGrade1HonorHero = 28,
            GetAllGrade5HonorHero = 29,
            Add1000HonorPvPAccount = 30,
            SkillLevelUpAllHero = 31,
            UseCustomDayOfWeek = 32,
            NotUseCustomDayOfWeek = 33,
            RemoveSuperGrandSlamRuneRecord = 34,
            GetGuildPoint = 35,
            ReservePush = 36,
            ClearAllEquipmentItem = 37,
            ClearAllMiscItem = 38,
            GetVoiceTestHeroes = 39,
            ResetEventQuest = 40,
            Add2500HonorPvPAccount_TieBreak = 41,
            Add2500PvPAccount_TieBreak = 42,
            Add2500MimicAccount_TieBreak = 43,
            CreateDummyGuild = 44,
            TestDocumentLockWithDelay = 45,
            TestDocumentLockWithoutDelay = 46,
            CreateRandomRelic = 47,
            CreateGameRoom = 48,
            SendGuildRaidReward = 49,
        }

        public CommandType command;
        /// <summary>
        /// The one argument shared by every command; it is an int, so amounts above int.MaxValue
        /// cannot be sent.
        /// </summary>
        public int value;
    }
}
