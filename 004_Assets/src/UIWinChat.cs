/*
 * Chat window that shows the recent messages of the current channel, a global notice and a guild
 * notice. The player can send text, switch between general and guild chat, or type a channel
 * number. General channel indices are packed as language value × 200 + channel number, and the
 * label shows only the remainder. Opening goes through Create, which logs in first if needed and
 * then runs Init, Show, a first render and a subscription to the client's MessageListChanged
 * event; OnCloseButton removes that subscription. Update polls the chat client every frame to pick
 * up the server's channel index and report channel login once.
 */
using System;
using System.Collections.Generic;
using Assets._02.Scripts.Chat;
using Assets._02.Scripts.Chat.GameEventMessageSenders;
using ChatServer.Client;
using ChatServer.Definition.Packet;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using System.Linq;
using UnityEngine;

using Object = UnityEngine.Object;

public class UIWinChat : UiWindow
{
    public UITextList ChatTextList;
    public UIInput ChatTextInput;
    public UILabel EntireChatButtonLabel;
    public UILabel GuildChatButtonLabel;
    public UILabel SendButtonLabel;
    public UISprite EntireChatButtonBackground;
    public UISprite GuildChatButtonBackground;
    public UILabel ChannelTextLabel;
    public GameObject ChatContent;
    public UISprite SystemMessageControlButtonSprite;
    public UILabel SystemMessageControlButtonLabel;
    public UILabel ChannelTextLabelForEditor;
    public GameObject ChannelTextAreaForEditor;
    public UiComboBox LanguageComboBox;
    public GameObject LanguageButton;
    public GameObject SystemMessageControlButton;
    public GameObject ChannelButton;
    public UILabel ChatTextListLabel;
    public UILabel GuildNoticeLabel;
    public UILabel EntireNoticeLabel;
    public GameObject GlobalLanguageButtonGroup;
    public GameObject NALanguageButtonGroup;

    private enum TextInputModes
    {
        SendMessage,
        ChangeChannel
    }

    /// <summary>
    /// Starts true, so ChannelLoginSuccess is not reported until Update has adopted a channel index
    /// and cleared this flag.
    /// </summary>
    private bool chatStartNotified = true;
    /// <summary>
    /// Selects the 200-wide block of channel indices. It starts at the enum's default value and
    /// changes only in ChangeChatLanguageChannel.
    /// </summary>
    private LanguageType currentLanguage;
    private string channelType = string.Empty;
    /// <summary>
    /// Index of the joined channel, or the guild key while in guild chat. -1 means not yet known,
    /// and while it is negative, sending and channel changes are refused.
    /// </summary>
    private int currentChannelIndex = -1;
    /// <summary>
    /// Last general-channel index, kept so the Entire button can return to it after guild chat.
    /// </summary>
    private int currentGeneralChannelIndex = -1;
    /// <summary>
    /// Decides whether the next submit sends text or is parsed as a channel number.
    /// </summary>
    private TextInputModes TextInputMode;
    private bool systemMessageStatus;

    private void Awake()
    {
        EntireChatButtonLabel.text = ConstString.Normal;
        GuildChatButtonLabel.text = ConstString.Guild;
        SendButtonLabel.text = ConstString.Send;
        ExternalInputController.Instance.SetEscapeKeyEvent(new System.Action(this.OnCloseButton));

        ChannelTextAreaForEditor.SetActive(false);
        bool isKrVersion = true;

        GlobalLanguageButtonGroup.SetActive(false);
        NALanguageButtonGroup.SetActive(!isKrVersion);

        SystemMessageControlButton.SetActive(true);
        // This also triggers a first render, which shows the connection-failure line if chat is
        // not logged in yet.
        SetSystemMessageControlButton();
    }

    /// <summary>
    /// Returns the window when chat is already logged in. Otherwise it returns null at once and
    /// creates the window later from the login callback, so callers cannot rely on the return
    /// value.
    /// </summary>
    public static UIWinChat Create()
    {
        if (GameInstance.Instance.Chat.IsLogined)
        {
            return CreateWindow();
        }

        GameInstance.Instance.Chat.TryLogin
        (
            () =>
            {
                CreateWindow();
            }
        );

        return null;
    }

    private static UIWinChat CreateWindow()
    {
        var winChat = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/M01.WinChat") as UIWinChat;

        winChat.Init();
        winChat.Show();
        winChat.OnMessageListChanged();

        // The handler is subscribed after the first render; OnCloseButton removes it.
        GameInstance.Instance.Chat.MessageListChanged += winChat.OnMessageListChanged;

        return winChat;
    }

    public void Init()
    {
        var userdata = GameInstance.Instance.Chat.UserData;

        bool isGuildBtn = false;

        ClearGuildNotice();
        ClearEntireNotice();

        // Guild or general mode is picked from the chat client's current channel. Only a general
        // channel's index is remembered as the one to return to.
        if (userdata != null)
        {
            channelType = userdata.ChannelType;
            currentChannelIndex = userdata.ChannelIndex;

            if (channelType == "Guild")
            {
                isGuildBtn = true;
            }

            if (currentChannelIndex >= 0 && !isGuildBtn)
            {
                currentGeneralChannelIndex = currentChannelIndex;
            }
        }

        if (isGuildBtn)
        {
            long guildId = GameInstance.Instance.PlayerData.GuildDataManager.GuildID;
            // In a guild channel without a guild, this falls back to channel 0 of the current
            // language block (language value 1 gives index 200) and switches to it.
            if (guildId < 0)
            {
                currentGeneralChannelIndex = ((int)currentLanguage * 200);

                OnEntireButton();
            }
            else
            {
                // With a guild, the general fallback is still channel 0 of the language block,
                // since the server supplied no general index.
                currentGeneralChannelIndex = ((int)currentLanguage * 200);

                GuildButtonChange();
            }
        }
        else
        {
            EntireButtonChange();
        }

        LanguageComboBox.CloseComboBox();

        LanguageButton.SetActive(false);
    }

    /// <summary>
    /// Reads the stored setting (0 means off) into systemMessageStatus and into the button's label
    /// and sprite, then re-renders the list.
    /// </summary>
    private void SetSystemMessageControlButton()
    {
        if (GameInstance.Instance.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.SystemMessage) == 0)
        {
            systemMessageStatus = false;
            SystemMessageControlButtonLabel.text = ConstString.UI_SystemMessageOFF;
            SystemMessageControlButtonSprite.spriteName = "ui_img_button_divide_off";
        }
        else
        {
            systemMessageStatus = true;
            SystemMessageControlButtonLabel.text = ConstString.UI_SystemMessageON;
            SystemMessageControlButtonSprite.spriteName = "ui_img_button_divide2";
        }

        OnMessageListChanged();
    }

    /// <summary>
    /// Toggles the stored setting between 0 and 1 and refreshes the button from it.
    /// </summary>
    public void OnClick_SystemMessageControlButton()
    {
        if (systemMessageStatus)
        {
            GameInstance.Instance.GlobalObjects.SettingHolder.SetSettingValue(SettingDataLocalStorage.SettingTypes.SystemMessage, 0);
            systemMessageStatus = false;
            SetSystemMessageControlButton();
        }
        else
        {
            GameInstance.Instance.GlobalObjects.SettingHolder.SetSettingValue(SettingDataLocalStorage.SettingTypes.SystemMessage, 1);
            systemMessageStatus = true;
            SetSystemMessageControlButton();
        }
    }

    /// <summary>
    /// Moves to the same channel number in another language's block. With currentChannelIndex 415
    /// and a target language value of 1: 415 % 200 = 15, and 15 + 200 = 215. The combo box button's
    /// name must match a LanguageType member, or Enum.Parse throws.
    /// </summary>
    private void ChangeChatLanguageChannel(UiComboBox.ButtonType targetLanguageType)
    {
        if (GameInstance.Instance.Chat.UserData == null)
        {
            return;
        }

        var languageType = (LanguageType)Enum.Parse(typeof(LanguageType), targetLanguageType.ToString());
        if (languageType == currentLanguage)
        {
            return;
        }
        var channelIndex = currentChannelIndex % 200;
        currentLanguage = languageType;
        channelIndex += (int)languageType * 200;
        // No request is sent when the server already reports that index.
        if (channelIndex != GameInstance.Instance.Chat.UserData.ChannelIndex)
        {
            GameInstance.Instance.Chat.ChangeChannel(channelIndex);
            currentChannelIndex = channelIndex;
        }
    }

    /// <summary>
    /// Repurposes the text field for channel entry. OnTextInputSubmit reads the mode and restores
    /// the default keyboard afterwards.
    /// </summary>
    public void OnClickChangeChannelButton()
    {
        if ((GameInstance.Instance.Chat.IsLogined == false) || (currentChannelIndex < 0))
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_ChatServerConnectFailed);
            return;
        }

        ChatTextInput.keyboardType = UIInput.KeyboardType.NumberPad;
        TextInputMode = TextInputModes.ChangeChannel;
        ChatTextInput.value = string.Empty;
        ChatTextInput.isSelected = true;
    }

    /// <summary>
    /// Unsubscribes from MessageListChanged and refreshes the top chat bar so it shows the current
    /// list once the window is gone.
    /// </summary>
    public void OnCloseButton()
    {
        ExternalInputController.Instance.ResetEscapeKeyEvent();
        MainTopPanel.Instance.SetShowChatBar(true);
        MainUiConnector.Instance.WindowStack.CloseTopWindow();
        GameInstance.Instance.Chat.MessageListChanged -= this.OnMessageListChanged;
        MainTopPanel.Instance.ChatBar.OnMessageListChanged();
    }

    public void OnEntireButton()
    {
        // A highlighted button means general chat is already active, so nothing is cleared or
        // rejoined.
        if (ButtonSpriteProcedure.IsButtonHighlighted(EntireChatButtonBackground) == false)
        {
            EntireButtonChange();
            ChatTextList.Clear();
            GameInstance.Instance.Chat.ChangeChannel(currentGeneralChannelIndex);
            currentChannelIndex = currentGeneralChannelIndex;
        }
    }

    public void OnGuildButton()
    {
        long guildId = GameInstance.Instance.PlayerData.GuildDataManager.GuildID;
        if (guildId < 0)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_GuildNotJoined);
            return;
        }

        if (ButtonSpriteProcedure.IsButtonHighlighted(GuildChatButtonBackground) == false)
        {
            GuildButtonChange();
            ChatTextList.Clear();

            // The guild ID must fit in an int; Convert.ToInt32 throws OverflowException otherwise.
            int guildKey = Convert.ToInt32(guildId);
            GameInstance.Instance.Chat.ChangeToGuildChannel(guildKey);
            // Saves the general index before currentChannelIndex is overwritten with the guild
            // key, so OnEntireButton can go back to it.
            currentGeneralChannelIndex = currentChannelIndex;
            currentChannelIndex = guildKey;
        }
    }

    private void EntireButtonChange()
    {
        ButtonSpriteProcedure.SetHighlightedButtonSprite(EntireChatButtonBackground);
        var playerData = GameInstance.Instance.PlayerData;
        var guildId = playerData.GuildDataManager.GuildID;
        // The guild button is greyed out when the player has no guild (negative ID).
        if (guildId < 0)
        {
            ButtonSpriteProcedure.SetDeactivatedButtonSprite(GuildChatButtonBackground);
        }
        else
        {
            ButtonSpriteProcedure.SetActivatedButtonSprite(GuildChatButtonBackground);
        }

        LanguageButton.SetActive(false);
        ChannelButton.SetActive(true);

        SetEntireChannel();
    }

    private void GuildButtonChange()
    {
        ButtonSpriteProcedure.SetHighlightedButtonSprite(GuildChatButtonBackground);
        ButtonSpriteProcedure.SetActivatedButtonSprite(EntireChatButtonBackground);
        LanguageButton.SetActive(false);
        // Channel numbers only apply to general chat, so the channel button is hidden here.
        ChannelButton.SetActive(false);

        SetGuildChannel();
    }

    public void OnMessageListChanged()
    {
        // Any failure, including the deliberate throw when not logged in, ends in the catch block,
        // which replaces the list with a single connection-failure line.
        try
        {
            if (GameInstance.Instance.Chat.IsLogined == false)
            {
                throw new Exception();
            }

            channelType = GameInstance.Instance.Chat.UserData.ChannelType;

            var messageList = GameInstance.Instance.Chat.MessageList.Where(x => x.ChannelType == channelType).ToList();

            // Only messages of the client's current channel type are shown. In guild chat, system
            // messages (null sender) and messages from current guild members are kept, and all
            // others are dropped.
            if (channelType == "Guild")
            {
                var guildMemberUserNames = GameInstance.Instance.PlayerData.GuildDataManager.Info.MemberInfos.Select(x => x.UserName).ToList();
                messageList = messageList.Where(x => x.SenderName == null || guildMemberUserNames.Contains(x.SenderName)).ToList();
            }

            // The global notice is the latest message on the "Notice" channel, whatever channel is
            // shown. It is applied only when it carries text for the current language; otherwise
            // the notice label stays as it was.
            var noticeMessage = GameInstance.Instance.Chat.MessageList.LastOrDefault(x => x.ChannelType == "Notice");
            if (noticeMessage != null)
            {
                var languageType = GameInstance.Instance.Language.ToString();
                // 메시지 파라미터로 언어 정보가 들어오는 경우만 처리 한다.				
                if (noticeMessage.MessageParameters.ContainsKey(languageType))
                {
                    // ExpireTime is read as a 64-bit UTC time value and converted to client time.
                    // A missing or non-numeric value throws into the catch block.
                    var expireTime = TimeManager.GetClientTime(new gartaVel.Engine.Time.UTCDateTime(Convert.ToInt64(noticeMessage.MessageParameters["ExpireTime"])));

                    // 만료 시간을 넘기거나, 메세지 시간이 이후이면 NOTICE 제거. 				
                    if ((expireTime < TimeManager.Now) || (noticeMessage.WriteTime > TimeManager.Now))
                    {
                        ClearEntireNotice();
                    }
                    else
                    {
                        SetEntireNotice(noticeMessage.MessageParameters[languageType]);
                    }
                }
            }

            // Keeps the last 30 messages. With 45 messages, Skip(15) leaves the newest 30; with 10
            // messages, Skip(-20) skips nothing and keeps all 10.
            var tmpMessageList = messageList.Skip(messageList.Count - 30).ToArray();

            List<string> textListMessageList = new List<string>();

            // Text is built newest first; the second loop below walks it backwards, so
            // ChatTextList receives lines oldest first.
            for (int ii = tmpMessageList.Length - 1; ii >= 0; --ii)
            {
                var chatMessage = tmpMessageList[ii];
                ChatMessageListItem messageTemplate = ChatMessageTemplateProcessor.GenerateChatMessageListItem(chatMessage);

                // The sender decides the style. An empty sender is an orange system notice.
                // Exactly "GM" uses the GM name template in yellow. Any other name starting with
                // "GM" shows the raw name in brackets in yellow. Everyone else gets the own or
                // other sender template.
                if (string.IsNullOrEmpty(chatMessage.SenderName))
                {
                    ChatMessageListItem tempNameTemplate = ChatMessageTemplateProcessor.GenerateChatMessageListItem("sender_name_notice", chatMessage);

                    textListMessageList.Add(BBCodeProcedure.SetBBCode(BBCodeType.Orange, string.Format("{0} {1}", tempNameTemplate.Message, messageTemplate.Message)));
                }
                else if (chatMessage.SenderName == "GM")
                {
                    ChatMessageListItem tempNameTemplate = ChatMessageTemplateProcessor.GenerateChatMessageListItem("sender_name_GM", chatMessage);

                    textListMessageList.Add(BBCodeProcedure.SetBBCode(BBCodeType.Yellow, string.Format("{0} {1}", tempNameTemplate.Message, messageTemplate.Message)));
                }
                else if (chatMessage.SenderName.StartsWith("GM"))
                {
                    textListMessageList.Add(BBCodeProcedure.SetBBCode(BBCodeType.Yellow, string.Format("[{0}] {1}", chatMessage.SenderName, messageTemplate.Message)));
                }
                else
                {
                    // A message counts as the player's own when its GameUserID string equals the
                    // account's UserID as text.
                    bool isMine = chatMessage.GameUserID == GameInstance.Instance.PlayerData.AccountData.UserID.ToString();
                    ChatMessageListItem tempNameTemplate =
                        ChatMessageTemplateProcessor.GenerateChatMessageListItem(
                            isMine ? "sender_name_own" : "sender_name",
                            chatMessage);
                    
                    textListMessageList.Add(tempNameTemplate.Message + messageTemplate.Message);
                }
            }

            ChatTextList.Clear();
            for (int jj = textListMessageList.Count - 1; jj >= 0; --jj)
            {
                var textMessage = textListMessageList[jj];
                ChatTextList.Add(textMessage);
            }

            ChatTextList.scrollValue = 1f;
        }
        catch
        {
            ChatTextList.Clear();
            ChatTextList.Add(BBCodeProcedure.SetBBCode(BBCodeType.Yellow, string.Format("{0}", ConstString.UI_ChatServerConnectFailed)));
            ChatTextList.scrollValue = 1f;
        }
    }

    public void OnTextInputSubmit()
    {
        // Nothing is sent or changed until chat is logged in and a channel index is known.
        if ((GameInstance.Instance.Chat.IsLogined == false) || (currentChannelIndex < 0))
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_ChatServerConnectFailed);
            return;
        }

        var userData = GameInstance.Instance.Chat.UserData;
        if (userData != null)
        {
            switch (TextInputMode)
            {
                case TextInputModes.SendMessage:
                    GameInstance.Instance.Chat.GeneralChannel.SendGeneralMessage(ChatTextInput.value);
                    break;
                case TextInputModes.ChangeChannel:
                    {
                        int channelNumber;
                        // Input that does not parse as a number falls through and just restores
                        // send mode.
                        if (int.TryParse(ChatTextInput.value.Trim(), out channelNumber))
                        {
                            // The typed number is local to the current language block: language
                            // value 2 with channel 15 gives 415.
                            int channelIndex = (int)currentLanguage * 200 + channelNumber;
                            if (channelIndex == currentChannelIndex)
                            {
                                return;
                            }

                            // Numbers from 200 up would spill into the next language's block,
                            // and negative ones into the one before.
                            if (channelNumber >= 200 || channelNumber < 0)
                            {
                                UiWinSimpleNotification.CreateA1(ConstString.UI_AvailableChannelsMsg);
                                return;
                            }

                            if (channelNumber != GameInstance.Instance.Chat.UserData.ChannelIndex)
                            {
                                GameInstance.Instance.Chat.ChangeChannel(channelIndex);
                                currentChannelIndex = channelIndex;
                                // The general index is also updated, so the Entire button returns
                                // to this channel after guild chat.
                                currentGeneralChannelIndex = channelIndex;
                            }
                        }

                        ChatTextInput.keyboardType = UIInput.KeyboardType.Default;
                        TextInputMode = TextInputModes.SendMessage;
                    }
                    break;
            }
        }

        // The field is cleared on every path that reaches here, including input that failed to
        // parse.
        ChatTextInput.value = string.Empty;
    }

    /// <summary>
    /// Runs every frame. Exceptions are swallowed, so missing chat user data does not interrupt the
    /// window.
    /// </summary>
    private void Update()
    {
        try
        {
            // Adopts the server's channel index when none is known, and arms the one-time login
            // report below.
            if ((GameInstance.Instance.Chat != null) && (currentChannelIndex < 0))
            {
                IUserDataReadOnly userData = GameInstance.Instance.Chat.UserData;
                if (userData != null)
                {
                    currentChannelIndex = userData.ChannelIndex;
                    ChannelTextLabel.text = string.Format(ConstString.UI_Channel_Text_Format, currentChannelIndex % 200);
                }
                chatStartNotified = false;
            }

            if (!chatStartNotified && currentChannelIndex >= 0)
            {
                channelType = GameInstance.Instance.Chat.UserData.ChannelType;
                // Reported once per adoption, because the flag is set back to true right after.
                GameInstance.Instance.Chat.ChannelLoginSuccess(currentChannelIndex, channelType);

                if (channelType == "Guild")
                {
                    GuildButtonChange();
                }

                chatStartNotified = true;
            }
            else if (GameInstance.Instance.Chat == null || GameInstance.Instance.Chat.IsLogined == false || currentChannelIndex < 0)
            {
                // "X" marks that chat has no login or no channel yet.
                ChannelTextLabel.text = "X";
            }
            else
            {
                IUserDataReadOnly userData = GameInstance.Instance.Chat.UserData;
                // In general chat, the index follows the server, so a channel change confirmed
                // later shows up here (index 415 displays as 15). Guild chat leaves the index and
                // label alone.
                if (userData.ChannelType == "General")
                {
                    currentChannelIndex = userData.ChannelIndex;

                    ChannelTextLabel.text = string.Format(ConstString.UI_Channel_Text_Format, currentChannelIndex % 200);
                }
            }
        }
        catch
        {
        }
    }

    private void SetEntireChannel()
    {
        ClearGuildNotice();
    }

    private void SetGuildChannel()
    {
        // Shows the guild's notice, or hides the label when the notice is empty.
        var notice = GameInstance.Instance.PlayerData.GuildDataManager.Info.Notice;
        if (String.IsNullOrEmpty(notice))
        {
            ClearGuildNotice();
        }
        else
        {
            SetGuildNotice(notice);
        }
    }

    public void OnLanguageClickShieldClicked()
    {
        LanguageComboBox.CloseComboBox();
    }

    private void ClearGuildNotice()
    {
        GuildNoticeLabel.text = String.Empty;
        // Notice labels are hidden by scaling to zero, and SetGuildNotice and SetEntireNotice show
        // them again by scaling back to one.
        GuildNoticeLabel.transform.localScale = Vector3.zero;
    }

    private void ClearEntireNotice()
    {
        EntireNoticeLabel.text = String.Empty;
        EntireNoticeLabel.transform.localScale = Vector3.zero;
    }

    private void SetGuildNotice(string text)
    {
        GuildNoticeLabel.text = BBCodeProcedure.SetBBCode(BBCodeType.SkyBlue, string.Format(ConstString.UI_GuildNoticeFormat, text));
        GuildNoticeLabel.transform.localScale = Vector3.one;
    }

    private void SetEntireNotice(string text)
    {
        EntireNoticeLabel.text = BBCodeProcedure.SetBBCode(BBCodeType.Yellow, string.Format(ConstString.UI_EntireChatNoticeFormat, text));
        EntireNoticeLabel.transform.localScale = Vector3.one;
    }

}
