/*
 * Turns an acquired item's data into the string key/value parameters of a chat packet.
 * ExtractEquipmentItemParameters flattens the base index, rarity, inner grade and numbered option
 * pairs into a dictionary. GenerateTakeItemWithoutLocationLevelMessage adds the acquisition source
 * and a user name, then wraps everything in a "take_item_without_location_level" packet whose
 * sender is the local account. Both methods are static, so the empty constructor plays no part in
 * building messages.
 */
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;
using ChatServer.Definition.Packet;
using UnityEngine;
using System;

namespace Assets._02.Scripts.Chat.MessageSenders
{
    public class GenerateTakeItemMessageHelper
    {
        
        public GenerateTakeItemMessageHelper()
        {
           
        }

        

        public static Dictionary<string, string> ExtractEquipmentItemParameters(
            int baseItemIndex,
            int[] options,
            float[] optionValues,
            Rarity rarity,
            ItemInnerGrade innerGrade)
        {
            // Rarity is sent one-based (enum value plus one), while inner grade is sent as its raw
            // enum value.
            var messageParameters = new Dictionary<string, string>()
                                        {
                                            { "base_item_index", baseItemIndex.ToString() },
                                            {
                                                "item_rarity", (Convert.ToInt32(rarity) + 1).ToString()
                                            },
                                            {
                                                "item_grade", Convert.ToInt32(innerGrade).ToString()
                                            }
                                        };

            // Options become numbered key pairs starting at 1: options {7, 12} with values {5, 3}
            // give option1=7, optionvalue1=5, option2=12, optionvalue2=3. optionValues must be at
            // least as long as options or the indexer throws; extra values are ignored.
            for (int ii = 0; ii < options.Length; ++ii)
            {
                var optionName = "option" + (ii + 1);
                messageParameters[optionName] = options[ii].ToString();
                optionName = "optionvalue" + (ii + 1);
                messageParameters[optionName] = optionValues[ii].ToString();
            }

            return messageParameters;
        }

        

        public static SendMessagePacket GenerateTakeItemWithoutLocationLevelMessage(
            int baseItemIndex,
            int[] options,
            float[] optionValues,
            Rarity rarity,
            ItemInnerGrade innerGrade,
            string takeLocationType,
            string userName)
        {
            var messageParameters = ExtractEquipmentItemParameters(
                baseItemIndex,
                options,
                optionValues,
                rarity,
                innerGrade);

            messageParameters["take_location_type"] = takeLocationType;
            // The user name passed in is kept as a parameter separate from SenderName, which is
            // set to the local account's name.
            messageParameters["userName"] = userName;

            var chatMessage = new SendMessagePacket
            {
                SenderName = GameInstance.Instance.PlayerData.AccountData.UserName,
                MessageType = "take_item_without_location_level",
                MessageParameters = messageParameters
            };

            return chatMessage;
        }

    }
}
