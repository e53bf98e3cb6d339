using System;
using System.Collections.Generic;
using System.Linq;
using Assets._02.Scripts.Chat.GameEventMessageSenders;
using ChatServer.Client;
using ChatServer.Client.Base.RawClients;
using ChatServer.Definition.Channel;
using ChatServer.Definition.Packet;
using gartaVel.Engine.Serialize.SerializerWrapper;
using Inn.Network.API.Definitions.Network;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

namespace Assets._02.Scripts.Chat
{
    /// <summary>
    /// The game's side of the chat server: logs the player in, keeps the messages the long poll
    /// brings, and sends and changes channels for the chat window and the game's event messages.
    /// </summary>
    public class Chat
    {
        public const string GeneralMessageType = "general_message";

        private ChatAPI chatAPI;
        private List<ReceiveMessagePacket> messageList = new List<ReceiveMessagePacket>();

        /// <summary>
        /// Raised when messages arrive, and when the connection is lost.
        /// </summary>
        public event Action MessageListChanged;

        public bool IsLogined { get; private set; }
        public GeneralChannelMessageSender GeneralChannel { get; private set; }

        public IUserDataReadOnly UserData
        {
            get { return this.chatAPI.UserData; }
        }

        /// <summary>
        /// Every message received since the first login, the general channel's since the last channel
        /// change. While the system message setting is off, the game's event messages (all but the
        /// players' own lines and the notices) are left out.
        /// </summary>
        public IEnumerable<ReceiveMessagePacket> MessageList
        {
            get
            {
                if (GameInstance.Instance.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.SystemMessage) == 0)
                {
                    return this.messageList.Where(x => x.MessageType == GeneralMessageType || x.ChannelType == "Notice");
                }
                return this.messageList;
            }
        }

        public Chat(IWebClient defaultChannel, IWebClient longPollingChannel)
        {
            this.chatAPI = new ChatAPI(defaultChannel, longPollingChannel, new JsonSerializerWrapper(), this.DefaultFailover);
            this.GeneralChannel = new GeneralChannelMessageSender(this);
        }

        /// <summary>
        /// Reads the player's guild from the game server, logs in to chat with the account and that
        /// guild, starts the long poll and then runs onLogin.
        /// </summary>
        public void TryLogin(Action onLogin)
        {
            PlayerData playerData = GameInstance.Instance.PlayerData;
            GameInstance.Instance.Network.Guild.GetGuildInfo(delegate (GuildInfo guildInfo)
            {
                playerData.GuildDataManager.Info = guildInfo;
                long guildId = playerData.GuildDataManager.GuildID;
                AccountData account = playerData.AccountData;
                this.chatAPI.Auth.Login(PlatformTypes.DEV, LocalAccountAPI.GenAccessToken(false), account.UserID.ToString(), account.UserName, account.AccountLang, guildId < 0 ? null : guildId.ToString(), delegate (string haltReason)
                {
                    if (haltReason != null)
                    {
                        UiWinSimpleNotification.CreateA1(ConstString.UI_ChatServerConnectFailed);
                        return;
                    }
                    this.IsLogined = true;
                    this.GetMessage();
                    onLogin();
                });
            });
        }

        /// <summary>
        /// The long poll: the next request goes out as soon as a reply comes back.
        /// </summary>
        private void GetMessage()
        {
            this.chatAPI.LongPollingChannel.GetMessage(this.OnMessageReceived, this.OnLongPollingFailed);
        }

        private void OnMessageReceived(LongPollingChannelMessage message, string haltReason)
        {
            if (haltReason != null)
            {
                this.OnDisconnected();
                return;
            }
            if (message.GeneralChannelMessages != null && message.GeneralChannelMessages.Length > 0)
            {
                this.messageList.AddRange(message.GeneralChannelMessages);
                this.RaiseMessageListChanged();
            }
            this.GetMessage();
        }

        private FailoverActions OnLongPollingFailed(int statusCode, string responseContent)
        {
            this.OnDisconnected();
            return FailoverActions.NONE;
        }

        /// <summary>
        /// Until the next TryLogin the chat counts as logged out, and the views show so.
        /// </summary>
        private void OnDisconnected()
        {
            this.IsLogined = false;
            this.RaiseMessageListChanged();
        }

        private FailoverActions DefaultFailover(int statusCode, string responseContent)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_ChatServerConnectFailed);
            return FailoverActions.NONE;
        }

        private void RaiseMessageListChanged()
        {
            if (this.MessageListChanged != null)
            {
                this.MessageListChanged();
            }
        }

        public void ChangeChannel(int channelIndex)
        {
            this.messageList.RemoveAll(x => x.ChannelType == "General");
            this.chatAPI.GeneralChannel.ChangeChannel(channelIndex);
        }

        public void ChangeToGuildChannel(int guildKey)
        {
            this.chatAPI.GeneralChannel.ChangeToGuildChannel(guildKey);
        }

        /// <summary>
        /// The window saw the channel joined: the views redraw that channel's messages.
        /// </summary>
        public void ChannelLoginSuccess(int channelIndex, string channelType)
        {
            this.RaiseMessageListChanged();
        }

        public void SendGeneralChannelMessageRaw(SendMessagePacket message)
        {
            this.chatAPI.GeneralChannel.SendMessage(message);
        }
    }
}
