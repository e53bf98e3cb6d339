/*
 * Tracks the player's event quest state: the current quest index, the running instance id, the
 * progress count and five flags for which NPC dialogs have been shown. The state is filled from
 * account info, and later from server callbacks. Starting and completing a quest are network
 * requests, and their callbacks update this state and refresh the EventQuestManager. An instance
 * id of 0 means no quest is running. CheckNewEventQuest uses that to decide whether to show the
 * before-appear dialog. The dialog flags are mirrored to the server, and each server reply
 * replaces the local array.
 */
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Spec.Battle.Stage;
using Inn.Client.Network.RawClients;
using System;
using System.Collections.Generic;
using UnityEngine;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;
using Assets._02.Scripts.InnCustomizing.FloorReinforces;

public class EventQuestDataManager
{
    public delegate void CallbackDelegate();

    public MainQuestNotifyIconControl NotiIconController { get; private set; }

    public int CurrentProgress { get; private set; }
    /// <summary>
    /// Goes through SetCurrentProgress, so the value simply becomes CurrentProgress + 1.
    /// </summary>
    public void IncreaseCurrentProgress() { SetCurrentProgress(CurrentProgress + 1); }
    public void SetCurrentProgress(int value) {
        CurrentProgress = value;
    }
    private List<int> clearedQuestID = null;
    

    public long CurrentInstanceID { get; private set; }
    public void SetCurrentInstanceID(long value) {
        CurrentInstanceID = value;
    }
    

    public int CurrQuestIndex { get; private set; }
    /// <summary>
    /// Choosing a quest resets the instance id to 0, so the quest counts as not started until
    /// StartQuest stores a server-issued id.
    /// </summary>
    public void SetCurrentQuestIndex(int value) { CurrQuestIndex = value; CurrentInstanceID = 0; }
    /// <summary>
    /// One flag per NPC description slot 1 to 5, with slot n kept at n - 1; replaced wholesale by
    /// server data in LoadFromServer and the network callbacks.
    /// </summary>
    bool[] dialogShown = new bool[5];

    public EventQuestDataManager()
    {
        NotiIconController = new MainQuestNotifyIconControl();
    }

    public void LoadFromServer(AccountInfo info)
    {
        var mainQuestInfo = info.EventQuestInfo;
        // Returns without touching any field when the event is inactive at TimeManager.Now or
        // there is no quest info, so the defaults remain: index 0, instance 0, all dialog flags
        // false.
        if (false == CommonCalculator.IsEventActivated(info.EventInfo, LimitedEventType.EventQuest, TimeManager.Now) || mainQuestInfo == null)
        {
            return;
        }
        

        CurrentInstanceID = mainQuestInfo.CurrentInstanceID;
        clearedQuestID = mainQuestInfo.ClearedQuests;
        CurrQuestIndex = mainQuestInfo.CurrentQuestIndex;
        CurrentProgress = mainQuestInfo.CurrentProgress;

        dialogShown = mainQuestInfo.DialogShown;
    }

    /// <summary>
    /// MainScenario quests are always available. StageClear quests need the stage named by
    /// RequestLevel to be cleared. Any other appear type throws InvalidOperationException.
    /// </summary>
    public bool IsActivated(EventQuestSpec spec)
    {
        switch (spec.AppearType)
        {
            case PubRequestAppearType.MainScenario:
                {
                    break;
                }
            case PubRequestAppearType.StageClear:
                {
                    StageSpec nextStageSpec = GameInstance.Instance.ScenarioDungeonStageSpec.FindByName(spec.RequestLevel);
                    if (false == GameInstance.Instance.StageClearInfoManager.IsCleared(nextStageSpec))
                        return false;
                    break;
                }
            default:
                throw new System.InvalidOperationException();
        }
        return true;
    }

    /// <summary>
    /// Looked up on every access from CurrQuestIndex, so it can be null when no spec has that
    /// index.
    /// </summary>
    public EventQuestSpec CurrentQuestSpec
    {
        get 
        {
            return GameInstance.Instance.EventQuestSpecManager.FindQuestByIndex(CurrQuestIndex);
        }
    }

    public void CheckNewEventQuest()
    {
        // Icons are cleared before the null check, so they are reset even when there is no current
        // quest.
        NotiIconController.ClearAll();
        if (CurrentQuestSpec == null)
        {
            return;
        }

        // A before-appear dialog is considered only while no instance is running.
        if (CurrentInstanceID == 0)
        {
            // When the top window is a story player, the dialog is handed to its outer callback so
            // it follows the story; otherwise it is shown at once.
            UiWinStoryPlayer storyPlayer = MainUiConnector.Instance.WindowStack.Peek() as UiWinStoryPlayer;
            switch (CurrentQuestSpec.AppearType)
            {
                case PubRequestAppearType.MainScenario:
                {
                    if (storyPlayer != null)
                    {
                        storyPlayer.SetOuterCallBack(delegate
                        {
                            EventQuestDialogProcedure.ShowDialog(CurrentQuestSpec, MainQuestDescType.BeforeAppear, false);
                        });
                    }
                    else
                    {
                        EventQuestDialogProcedure.ShowDialog(CurrentQuestSpec, MainQuestDescType.BeforeAppear, false);
                    }
                    break;
                }
                case PubRequestAppearType.StageClear:
                {
                    // The dialog appears only after the required stage is cleared; otherwise
                    // nothing is shown and the method returns.
                    StageSpec stageSpec = GameInstance.Instance.ScenarioDungeonStageSpec.FindByName(CurrentQuestSpec.RequestLevel);
                    if (GameInstance.Instance.StageClearInfoManager.IsCleared(stageSpec))
                    {
                        if (storyPlayer != null)
                        {
                            storyPlayer.SetOuterCallBack(delegate
                            {
                                EventQuestDialogProcedure.ShowDialog(CurrentQuestSpec, MainQuestDescType.BeforeAppear, false);
                            });
                        }
                        else
                        {
                            EventQuestDialogProcedure.ShowDialog(CurrentQuestSpec, MainQuestDescType.BeforeAppear, false);
                        }
                    }
                    break;
                }
                default:
                {
                    DebugLath.LogError("Cannot Reach Here! MainQuestType Only can be PubRequestAppearType.MainScenario, PubRequestAppearType.StageClear");
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Sends the quest's id, request type and running time. On reply it stores the instance id,
    /// resets progress to 0 and records the quest index, then refreshes the manager. Only after
    /// RefreshState does it seed progress for rare floor-reinforce missions. Finally it runs the
    /// post-start procedure, whose continuation invokes the caller's callback.
    /// </summary>
    public void StartQuest(EventQuestSpec spec, CallbackDelegate callback)
    {
        //요청 보냄
        StartEventQuestInfo param = new StartEventQuestInfo();
        param.QuestIndex = spec.Id;
        param.QuestType = spec.RequestType;
        param.QuestRunningTime = spec.RunningTime;
        GameInstance.Instance.Network.EventQuest.StartEventQuest(param,
        delegate (StartEventQuestResultInfo response)
        {
            CurrentInstanceID = response.InstanceID;
            CurrentProgress = 0;
            CurrQuestIndex = spec.Id;
            GameInstance.Instance.EventQuestManager.RefreshState();

            if (spec.RequestType == PubRequestType.Rare
                && spec.ActingSpec.MissionType == PubRareRequestMissionType.FloorReinforceLevel)
            {
                // "All" takes the lowest floor level in the tavern. Any other target must be a
                // LevelType name, or Enum.Parse throws.
                if (spec.ActingSpec.MissionTarget == "All")
                {
                    CurrentProgress = FloorReinforce.GetMinFloorLevelOfTavern();
                }
                else
                {
                    LevelType target = (LevelType)System.Enum.Parse(typeof(LevelType), spec.ActingSpec.MissionTarget);
                    CurrentProgress = GameInstance.Instance.PlayerData.LevelManager.FindLevel(target).Level;
                }
            }

            EventQuestStartProcedure.AfterStartQuest(spec, delegate
            {
                if (callback != null)
                {
                    callback();
                }
            });
        });
    }

    /// <summary>
    /// Sends the current instance id. The state is reset only inside AfterCompleteQuest's
    /// continuation, so the instance id stays set while that procedure runs.
    /// </summary>
    public void CompleteQuest(EventQuestSpec spec, CallbackDelegate callback) 
    {
        ClearEventQuestInfo param = new ClearEventQuestInfo();
        param.InstanceID = CurrentInstanceID;
        GameInstance.Instance.Network.EventQuest.CompleteEventQuest(param, 
        delegate (ClearEventQuestResultInfo response)
        {
            EventQuestCompleteProcedure.AfterCompleteQuest(spec, response,
                delegate 
                {
                    CurrentInstanceID = 0;
                    CurrentProgress = 0;
                    GameInstance.Instance.EventQuestManager.RefreshState();
                    if (callback != null)
                    {
                        callback();
                    }
                });
        });
    }

    /// <summary>
    /// Decides completion per request type. A null spec is never complete, and unlisted types throw
    /// NotSupportedException.
    /// </summary>
    public bool CheckQuestCompleted(PubRequestSpec spec, int progress)
    {
        if (spec == null)
        {
            return false;
        }

        switch(spec.RequestType)
        {
            case PubRequestType.Collecting:
                {
                    // ItemID and Number are read as parallel lists. Items with no base spec are
                    // skipped. Every other item needs an inventory total of at least its number,
                    // so needing 3 of an item and holding 2 returns false.
                    for (int i = 0; i < spec.CollectingSpec.ItemID.Count; ++i)
                    {
                        int itemId = spec.CollectingSpec.ItemID[i];
                        int itemNum = spec.CollectingSpec.Number[i];

                        ItemGenBaseSpec miscSpec = GameInstance.Instance.ItemGenSpec.FindBaseSpec(itemId);
                        if (null != miscSpec)
                        {
                            int count = GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(itemId);
                            if (count < itemNum)
                                return false;
                        }
                    }

                    return true;
                }
            case PubRequestType.Rare:
                {
                    // Only floor-reinforce missions ignore the passed progress and read the live
                    // level instead. For example, with ClearConditionNum 5 and a minimum floor
                    // level of 4, the result is false.
                    if (spec.ActingSpec.MissionType != PubRareRequestMissionType.FloorReinforceLevel)
                    {
                        if (progress >= spec.ActingSpec.ClearConditionNum)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        int realProgress = 0;
                        if (spec.ActingSpec.MissionTarget == "All")
                        {
                            realProgress = FloorReinforce.GetMinFloorLevelOfTavern();
                        }
                        else
                        {
                            LevelType target = (LevelType)System.Enum.Parse(typeof(LevelType), spec.ActingSpec.MissionTarget);
                            realProgress = GameInstance.Instance.PlayerData.LevelManager.FindLevel(target).Level;
                        }

                        if (realProgress >= spec.ActingSpec.ClearConditionNum)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            case PubRequestType.Playing:
                {
                    if (progress >= spec.PlayingSpec.ClearConditionNum)
                    {
                        return true;
                    }
                    return false;
                }
            case PubRequestType.None:
                {
                    //일단 의뢰하고 바로 완료하는 형태는 없으니 이렇게.
                    return false;
                }
            // Story expansion requests count as complete as soon as they are checked.
            case PubRequestType.StoryExpansion:
                {
                    return true;
                }
            default:
                throw new System.NotSupportedException();
        }
    }

    /// <summary>
    /// Scans slots 1 to 5 in order and picks the first slot whose type matches descType and has not
    /// been shown. It returns that slot's script name, or an empty string if none matches. For
    /// QuestCompleted, all flags are cleared on the server instead of one being marked. For
    /// example, if slots 1 and 3 are BeforeAppear and slot 1 was shown, slot 3's value is returned
    /// and slot 3 is marked.
    /// </summary>
    public string FindStoryScriptName(EventQuestSpec spec, MainQuestDescType descType)
    {
        int findIndex = 0;
        string dialogScriptName = string.Empty;
        if (spec.NpcDescType1 == descType && false == CheckDialogShown(1))
        {
            findIndex = 1;
            dialogScriptName = spec.NpcDescTypeValue1;
        }
        else if (spec.NpcDescType2 == descType && false == CheckDialogShown(2))
        {
            findIndex = 2;
            dialogScriptName = spec.NpcDescTypeValue2;
        }
        else if (spec.NpcDescType3 == descType && false == CheckDialogShown(3))
        {
            findIndex = 3;
            dialogScriptName = spec.NpcDescTypeValue3;
        }
        else if (spec.NpcDescType4 == descType && false == CheckDialogShown(4))
        {
            findIndex = 4;
            dialogScriptName = spec.NpcDescTypeValue4;
        }
        else if (spec.NpcDescType5 == descType && false == CheckDialogShown(5))
        {
            findIndex = 5;
            dialogScriptName = spec.NpcDescTypeValue5;
        }

        if (descType == MainQuestDescType.QuestCompleted)
        {
            DialogShownLogClear();
        }
        else if (findIndex > 0)
        {
            UpdateDialogShown(findIndex);
        }

        return dialogScriptName;
    }

    public void GetDialogShownLog()
    {
        // The local flags change only when the server responds, and are then replaced by its
        // array.
        GameInstance.Instance.Network.EventQuest.GetDialogStatus(delegate (EventQuestDialogStatusInfo response) {
            dialogShown = response.DialogStatus;
        });
    }

    public void DialogShownLogClear()
    {
        // Until the server replies, CheckDialogShown still sees the old flags.
        GameInstance.Instance.Network.EventQuest.ClearDialogStatus(delegate (EventQuestDialogStatusInfo response) {
            dialogShown = response.DialogStatus;
        });
    }

    /// <summary>
    /// The index is 1-based: slots 1 to 5 map to array positions 0 to 4.
    /// </summary>
    public bool CheckDialogShown(int index)
    {
        return dialogShown[index - 1];
    }

    public void UpdateDialogShown(int index)
    {
        // The local flag is set first, so later checks see it at once. The whole array is then
        // sent, and the server's reply replaces it.
        dialogShown[index - 1] = true;
        GameInstance.Instance.Network.EventQuest.UpdateDialogStatus(new EventQuestDialogStatusInfo() { DialogStatus = dialogShown},
        delegate (EventQuestDialogStatusInfo response) {
            dialogShown = response.DialogStatus;
        });
    }
}
