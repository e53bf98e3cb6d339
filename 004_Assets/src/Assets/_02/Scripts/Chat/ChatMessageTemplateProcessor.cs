/*
 * Turns a received chat packet into a list item. A template is looked up by message type, its text
 * is filled in with the packet through MessageFormatter, and the result is swear-filtered.
 * Templates are loaded once from the "ChatMessageTemplate" JSON spec on first lookup and then
 * cached statically.
 */
using System;
using System.Collections.Generic;
using Assets._02.Scripts.MessageFormatters;
using Assets._10.Shared.Scripts.Spec.JsonSpecLoader;
using ChatServer.Definition.Packet;
using System.Linq;

namespace Assets._02.Scripts.Chat
{
    class ChatMessageTemplateProcessor
    {
        /// <summary>
        /// Stays null until the first GetMessageTemplate call loads it. After that it is reused and
        /// never reloaded.
        /// </summary>
        private static List<ChatMessageTemplateData> chatMessageTemplate;


        /// <summary>
        /// Chooses the template by the packet's own MessageType.
        /// </summary>
        public static ChatMessageListItem GenerateChatMessageListItem(ReceiveMessagePacket message)
        {
            return GenerateChatMessageListItem(message.MessageType, message);
        }

        public static ChatMessageListItem GenerateChatMessageListItem(string messageType, ReceiveMessagePacket message)
        {
            var mt = GetMessageTemplate(messageType);
            var chatMessageListItemContent = MessageFormatter.ChatMessageFormat(mt.MessageTemplateName, message);
            // The filter runs after formatting, so text filled in from packet parameters is also
            // filtered.
            chatMessageListItemContent = GameInstance.Instance.SwearFilter.Replace(chatMessageListItemContent);
            return new ChatMessageListItem
            {
                GameUserID = message.GameUserID,
                Message = chatMessageListItemContent,
                Parameters = message.MessageParameters,
                ActionType = mt.ActionType,
                SenderName = message.SenderName,
            };
        }

        private static void LoadMailTemplate()
        {
            chatMessageTemplate = JsonSpecLoader.Load<List<ChatMessageTemplateData>>("ChatMessageTemplate");
        }

        public static ChatMessageTemplateData GetMessageTemplate(string messageType)
        {
            if (chatMessageTemplate is null)
                LoadMailTemplate();

            var messageTemplate = chatMessageTemplate.FirstOrDefault(r => r.MessageType == messageType);
            // An unmatched type falls back to the entry whose MessageType is "unknown". If there
            // is no such entry, null is returned.
            if (messageTemplate is null)
                return chatMessageTemplate.FirstOrDefault(r => r.MessageType == "unknown");

            return messageTemplate;
        }
    }
}
