/*
 * Builds chat packets announcing the local player's events (free text, acquired items, acquired
 * heroes and guild shop purchases) and sends each one through the chat client's general channel.
 * The chat client is passed in once through the constructor, and every method sends through it.
 * Every Notice method first returns when the local account's user name contains "GM", so those
 * accounts broadcast no notices. Item notices build their packet with
 * GenerateTakeItemMessageHelper. NoticeTakedItem also checks the item spec table, while
 * NoticeTakedItem_For_SR does not.
 */
using System;
using System.Collections.Generic;
using ChatServer.Client;
using ChatServer.Definition.Packet;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using UnityEngine;
using Assets._02.Scripts.Chat.MessageSenders;

namespace Assets._02.Scripts.Chat.GameEventMessageSenders
{
    public class GeneralChannelMessageSender
    {
        /// <summary>
        /// Chat client that every method here sends its packet through; it is set only in the
        /// constructor.
        /// </summary>
        private Chat chatClient;

        public GeneralChannelMessageSender(Chat chatClient)
        {
            this.chatClient = chatClient;
        }

        /// <summary>
        /// Input that is empty or only whitespace is dropped. Otherwise the untrimmed text is sent
        /// under the "message" key, with the local account name as sender.
        /// </summary>
        public void SendGeneralMessage(string message)
        {
            if (string.IsNullOrEmpty(message.Trim()))
            {
                return;
            }

            var sendPacket = new SendMessagePacket
                                 {
                                     SenderName =
                                         GameInstance.Instance.PlayerData.AccountData.UserName,
                                     MessageType = "general_message",
                                     MessageParameters = new Dictionary<string, string> { { "message", message } }
                                 };
            chatClient.SendGeneralChannelMessageRaw(sendPacket);
        }

        public void NoticeTakedItem(
            int baseItemIndex,
            int[] options,
            float[] optionValues,
            Rarity rarity,
            ItemInnerGrade innerGrade,
            string takeLocationType,
            string userName)
        {
            var dummyData = GameInstance.Instance.PlayerData.AccountData;
            if (dummyData.UserName.Contains("GM"))
            {
                return;
            }

            // The filter goes by the base item spec, not by the rarity passed in; the passed
            // rarity and options only shape the message text.
            if (!CheckOverGrade5EquipmentItem(baseItemIndex))
            {
                return;
            }

            var sendPacket = GenerateTakeItemMessageHelper.GenerateTakeItemWithoutLocationLevelMessage(
                                     baseItemIndex, 
                                     options, 
                                     optionValues, 
                                     rarity, 
                                     innerGrade, 
                                     takeLocationType,
                                     userName);

            chatClient.SendGeneralChannelMessageRaw(sendPacket);
        }

        /// <summary>
        /// Sends the same packet as NoticeTakedItem but without the weapon/armor and spec-rarity
        /// check, so any item reaching it is announced, apart from GM accounts.
        /// </summary>
        public void NoticeTakedItem_For_SR(
            int baseItemIndex,
            int[] options,
            float[] optionValues,
            Rarity rarity,
            ItemInnerGrade innerGrade,
            string takeLocationType,
            string userName)
        {
            var dummyData = GameInstance.Instance.PlayerData.AccountData;
            if (dummyData.UserName.Contains("GM"))
            {
                return;
            }

            var sendPacket = GenerateTakeItemMessageHelper.GenerateTakeItemWithoutLocationLevelMessage(
                baseItemIndex,
                options,
                optionValues,
                rarity,
                innerGrade,
                takeLocationType,
                userName);

            chatClient.SendGeneralChannelMessageRaw(sendPacket);
        }

        private bool CheckOverGrade5EquipmentItem(int baseItemIndex)
        {
            var itemSpec = GameInstance.Instance.ItemGenSpec.FindBaseSpec(baseItemIndex);

            // Both conditions must hold: the sub-category is Weapon or Armor, and the spec rarity is
            // SSS (Grade5) or above.
            return (itemSpec.ItemSubCategory == ItemSubCategory.Weapon
                    || itemSpec.ItemSubCategory == ItemSubCategory.Armor) && itemSpec.Rarity >= Rarity.Grade5;
        }

        public void NoticeTakedHero(HeroSpec heroSpec, string takeLocationType)
        {
            var dummyData = GameInstance.Instance.PlayerData.AccountData;
            if (dummyData.UserName.Contains("GM"))
            {
                return;
            }

            var messageParameters = new Dictionary<string, string>();
            messageParameters["take_location_type"] = takeLocationType;
            // The grade is sent one-based, as the enum's integer value plus one, so a Grade whose
            // value is 4 is sent as "5".
            messageParameters["hero_grade_number"] = (Convert.ToInt32(heroSpec.Grade) + 1).ToString();
            messageParameters["hero_unique_name"] = heroSpec.UniqueName;

            var sendPacket = new SendMessagePacket
                                 {
                                     SenderName = dummyData.UserName,
                                     MessageType = "take_hero",
                                     MessageParameters = messageParameters
                                 };
            chatClient.SendGeneralChannelMessageRaw(sendPacket);
        }

        public void NoticeTakeGuildShopProduct(string productNameLang)
        {
            var dummyData = GameInstance.Instance.PlayerData.AccountData;
            if (dummyData.UserName.Contains("GM"))
            {
                return;
            }

            var messageParameters = new Dictionary<string, string>();
            messageParameters["guildshop_product_lang"] = productNameLang;

            // SenderName stays null, which UIWinChat renders as an orange system notice rather
            // than as a player line.
            var sendPacket = new SendMessagePacket
            {
                SenderName = null,
                MessageType = "guildshop_productpurchased",
                MessageParameters = messageParameters
            };
            chatClient.SendGeneralChannelMessageRaw(sendPacket);
        }
    }
}
