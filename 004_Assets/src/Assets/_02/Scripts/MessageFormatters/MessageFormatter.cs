using System.Collections.Generic;
using ChatServer.Definition.Packet;

namespace Assets._02.Scripts.MessageFormatters
{
    /// <summary>
    /// Renders a message template of the string table: {SenderName} and each {parameter name} are
    /// replaced by the message's own values; a hero, item or place key by its name in the reader's language.
    /// </summary>
    public static class MessageFormatter
    {
        public static string ChatMessageFormat(string templateName, ReceiveMessagePacket message)
        {
            string text = GameInstance.Instance.ConstStringDataSpecManager.GetValue(templateName, GameInstance.Instance.Language);
            text = text.Replace("{SenderName}", message.SenderName);
            foreach (KeyValuePair<string, string> parameter in message.MessageParameters)
            {
                string value = parameter.Key switch
                {
                    "hero_unique_name" => GameInstance.Instance.HeroName(parameter.Value),
                    "base_item_index" => GameInstance.Instance.ItemNameLangSpec.FindByName(GameInstance.Instance.ItemGenSpec.FindBaseSpec(int.Parse(parameter.Value))?.UiNameId ?? parameter.Value),
                    "take_location_type" => GameInstance.Instance.LocationNameLangSpec.FindByName(parameter.Value),
                    _ => parameter.Value,
                };
                text = text.Replace("{" + parameter.Key + "}", value);
            }
            return text;
        }
    }
}
