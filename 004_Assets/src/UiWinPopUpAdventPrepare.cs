/*
 * A pop-up shown during the advent preparation phase, for the player's current advent quest.
 * Create refuses to open it unless the advent status is Prepare. Otherwise it pushes the window
 * and calls Init, which reads the quest spec and fills the labels, materials, rewards and buttons
 * in that order. The click handlers pass start and reward actions to the quest data manager. For
 * rare missions, the link button closes the window stack and jumps to the room, dungeon or
 * exploration spot that the mission targets.
 */
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Spec.Battle.Stage;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UiWinPopUpAdventPrepare : UiWindow
{
    #region Inspector Variables

    public UILabel MainTitleLabel;

    public UISprite DungeonSprite;
    public UILabel AdventTips;

    public AdventRemainTimeControl AdventTimeController;
    public AdventQuestAchievementControl AdventProgressController;


    public UILabel EpisodeTitleLabel;
    public UILabel EpisodeStoryLabel;
    public UILabel ClearConditionLabel;
    public List<StandardIconDefaultHolder> Materials;

    public UILabel RewardTitleLabel;
    public List<StandardIconDefaultHolder> Rewards;

    public UILabel StartButtonLabel;
    public UILabel RewardButtonLabel;
    public UILabel LinkButtonLabel;

    public GameObject StartButton;
    public GameObject RewardButton;
    public GameObject LinkButton;

    #endregion

    /// <summary>
    /// Starts at -1 until Init copies the group ID from the advent spec manager.
    /// </summary>
    private int adventGroupID = -1;
    private int currentQuestID;
    private AdventQuestSpec currentSpec;

    private LangSpecManager adventLang;
    private int totalQuestNum;

    #region Static Create functions

    public static UiWinPopUpAdventPrepare Create()
    {
        // Outside the Prepare status only a notice is shown, and null is returned, so callers must
        // handle a null window.
        if (GameInstance.Instance.AdventSpecManager.AdventDungeonStatus != AdventStatus.Prepare)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_AdventPrepareNotOpenedMsg);
            return null;
        }

        // The prefab path must resolve to this component. If it does not, the as cast yields null
        // and Init throws.
        var winUi = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/AdventDungeon/WinPopUpAdventPrepare")
            as UiWinPopUpAdventPrepare;
        winUi.Init();
        winUi.Show();
        return winUi;
    }

    #endregion

    #region Local Functions

    /// <summary>
    /// Init reads the current quest index and spec from the player's advent data, so currentSpec
    /// must be non-null before any label is filled.
    /// </summary>
    public void Init()
    {
        adventLang = GameInstance.Instance.AdventLang;

        totalQuestNum = GameInstance.Instance.AdventQuestSpecManager.LastQuestID(GameInstance.Instance.AdventSpecManager.AdventGroupID);
        adventGroupID = GameInstance.Instance.AdventSpecManager.AdventGroupID;

        currentQuestID = GameInstance.Instance.PlayerData.AdventQuestDataManager.CurrentQuestIndex;
        currentSpec = GameInstance.Instance.PlayerData.AdventQuestDataManager.CurrentSpec;

        MainTitleLabel.text = adventLang.FindByName(currentSpec.UiTitleID);

        AdventTips.text = ConstString.UI_PrepareForAdventTip;
        AdventTimeController.Init(GameInstance.Instance.AdventSpecManager.FinishPrepareTime);
        AdventProgressController.Init();

        // The episode title is formatted from the numeric quest ID together with the localized
        // quest name.
        EpisodeTitleLabel.text = string.Format(ConstString.UI_AdventEpisodeFormat, currentSpec.QuestID, adventLang.FindByName(currentSpec.UiNameID));
        EpisodeStoryLabel.text = adventLang.FindByName(currentSpec.RequestDescriptionID);

        RewardTitleLabel.text = ConstString.UI_RewardText;

        StartButtonLabel.text = ConstString.UI_AdventQuestStartButtonText;
        RewardButtonLabel.text = ConstString.UI_GetRewardText;
        LinkButtonLabel.text = ConstString.UI_QuestLinkButtonLabel;

        // UpdateMaterials runs before UpdateButtonStatus because both toggle LinkButton. In the
        // else branch, UpdateButtonStatus leaves the link button in the state UpdateMaterials
        // chose.
        UpdateMaterials();
        UpdateRewards();
        UpdateButtonStatus();
    }

    void UpdateMaterials()
    {
        switch (currentSpec.RequestType)
        {
            // Gathering quests show required item counts in the material slots and hide both the
            // clear-condition text and the link button.
            case AdventQuestType.미니게임_채집:
                ClearConditionLabel.gameObject.SetActive(false);
                LinkButton.SetActive(false);

                // Every slot is first shown but blanked, so slots beyond the required item count
                // stay as empty frames.
                foreach (var item in Materials)
                {
                    item.gameObject.SetActive(true);
                    item.Icon.HideAllContentsToMakeInvisibleIcon();
                }

                // ItemID and Num are parallel lists indexed together, and Materials needs at least
                // as many slots as ItemID has entries.
                for (int i = 0; i < currentSpec.baseSpec.ItemID.Count; ++i)
                {
                    var itemId = currentSpec.baseSpec.ItemID[i];
                    var needNum = currentSpec.baseSpec.Num[i];
                    var itemSpec = GameInstance.Instance.ItemGenSpec.FindBaseSpec(itemId);
                    // An item ID with no base spec leaves its slot blank instead of failing.
                    if (itemSpec != null)
                    {
                        Materials[i].Icon.UpdateFrom(itemSpec);
                        var totalNum = GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(itemId);
                        // The owned count is capped at the needed count. For example, owning 7 of
                        // 5 shows "5/5", and owning 3 of 5 shows "3/5".
                        if (totalNum > needNum)
                        {
                            totalNum = needNum;
                        }

                        Materials[i].Icon.MiscItemIconControl.CountLabel.text = string.Format("{0}/{1}", totalNum, needNum);
                    }
                }
                break;

            // Rare missions hide every material slot and show a clear-condition sentence plus a
            // progress line instead.
            case AdventQuestType.레어_미션_보스_퇴치:
                ClearConditionLabel.gameObject.SetActive(true);

                foreach (var item in Materials)
                {
                    item.gameObject.SetActive(false);
                }

                string mainMsg;
                // The description format takes different arguments per mission type. Raid uses a
                // stage name, exploration uses a location name and sub-name, and others use the
                // required count.
                switch (currentSpec.rareSpec.MissionType)
                {
                    case AdventRareQuestMissionType.마왕_구출_레이드_전투:
                        mainMsg = string.Format(adventLang.FindByName(currentSpec.rareSpec.ClearConditionDesc), GameInstance.Instance.StageNameScenarioLangSpec.FindByName(currentSpec.rareSpec.MissionTarget));
                        break;
                    case AdventRareQuestMissionType.모험_탐사_채집:
                        // For exploration missions, MissionTarget holds a numeric exploration ID
                        // as text. Convert.ToInt32 throws a FormatException if it is not numeric.
                        int exploreID = Convert.ToInt32(currentSpec.rareSpec.MissionTarget);
                        ExplorationSpec exploreSpec = GameInstance.Instance.ExplorationSpec.GetSpec(exploreID);

                        mainMsg = string.Format(adventLang.FindByName(currentSpec.rareSpec.ClearConditionDesc), GameInstance.Instance.LocationNameLangSpec.FindByName(exploreSpec.UiNameId), GameInstance.Instance.LocationNameLangSpec.FindByName(exploreSpec.UiSubNameId));
                        break;
                    default:
                        mainMsg = string.Format(adventLang.FindByName(currentSpec.rareSpec.ClearConditionDesc), currentSpec.rareSpec.ClearConditionNum);
                        break;
                }

                // Progress is capped at the target in the same way. For example, progress 12 with
                // target 10 shows "\n10 / 10", and progress 4 shows "\n4 / 10".
                ClearConditionLabel.text = mainMsg + string.Format("\n{0} / {1}", GameInstance.Instance.PlayerData.AdventQuestDataManager.CurrentProgress < currentSpec.rareSpec.ClearConditionNum ? GameInstance.Instance.PlayerData.AdventQuestDataManager.CurrentProgress : currentSpec.rareSpec.ClearConditionNum, currentSpec.rareSpec.ClearConditionNum);
                break;

            // Other quest types leave the material slots and condition label in whatever state the
            // prefab or a previous call left them.
            default:
                break;
        }
    }

    void UpdateRewards()
    {
        // The quest's drop set lists the reward item IDs. Every Rewards slot is blanked first so
        // that unused slots appear empty.
        var itemDropSet = GameInstance.Instance.ItemDropSetManager.FindById(currentSpec.DropSetId);

        // 드랍 아이템 UI
        for (int i = 0; i < Rewards.Count; ++i)
        {
            Rewards[i].Icon.HideAllContentsToMakeInvisibleIcon();
        }

        // Rewards must have at least as many slots as the drop set has IDs.
        for (int i = 0; i < itemDropSet.baseItemIdList.Count; ++i)
        {
            var itemId = itemDropSet.baseItemIdList[i];
            var itemSpec = GameInstance.Instance.ItemGenSpec.FindBaseSpec(itemId);
            Rewards[i].Icon.UpdateFrom(itemSpec);
        }
    }

    

    /// <summary>
    /// The index is re-read from the player data instead of using currentQuestID. An index below 1
    /// shows only the start button. Any other index shows the reward button.
    /// </summary>
    void UpdateButtonStatus()
    {
        int currentIndex = GameInstance.Instance.PlayerData.AdventQuestDataManager.CurrentQuestIndex;
        if (currentIndex < 1)
        {
            StartButton.SetActive(true);
            RewardButton.SetActive(false);
            LinkButton.SetActive(false);
        }
        else
        {
            StartButton.SetActive(false);
            RewardButton.SetActive(true);
        }
    }
    #endregion

    #region UI Clicked Callbacks
    /// <summary>
    /// Both buttons delegate to the quest data manager and do not refresh this window themselves.
    /// </summary>
    public void OnClickStartButton()
    {
        GameInstance.Instance.PlayerData.AdventQuestDataManager.StartQuest();
    }

    public void OnClickRewardButton()
    {
        GameInstance.Instance.PlayerData.AdventQuestDataManager.CompleteQuest();
    }

    public void OnClickLinkButton()
    {
        // A window that was never initialized ignores the click.
        if (currentSpec == null)
        {
            return;
        }

        // Only rare missions have a navigation target, so any other request type throws.
        if (currentSpec.RequestType != AdventQuestType.레어_미션_보스_퇴치)
        {
            throw new InvalidOperationException();
        }

        var inn = GameInstance.Instance.PlayerData;

        // Each room mission first checks that the inn has that floor level. If not, it shows a
        // notice naming the room and stays here. Otherwise it clears the window stack and opens
        // that room's window.
        switch (currentSpec.rareSpec.MissionType)
        {
            case AdventRareQuestMissionType.연금방_사용_짓기:
                if (inn.LevelManager.FindLevel(LevelType.Alchemy) == null)
                {
                    UiWinSimpleNotification.CreateA1(string.Format(ConstString.UI_NotAvailableInnFloorMsgFormat, ConstString.UI_MainTitle_Alchemy));
                    return;
                }
                MainUiConnector.Instance.WindowStack.CloseAllWindowStack();
                UiWinAlchemyRoom.Create();
                break;

            case AdventRareQuestMissionType.여관방_사용_짓기:
                if (inn.LevelManager.FindLevel(LevelType.Bedroom) == null)
                {
                    UiWinSimpleNotification.CreateA1(string.Format(ConstString.UI_NotAvailableInnFloorMsgFormat, ConstString.UI_MainTitle_Bedroom));
                    return;
                }
                MainUiConnector.Instance.WindowStack.CloseAllWindowStack();
                UiWinBedroom.Create();
                break;

            case AdventRareQuestMissionType.식당_사용:
                if (inn.LevelManager.FindLevel(LevelType.Restaurant) == null)
                {
                    UiWinSimpleNotification.CreateA1(string.Format(ConstString.UI_NotAvailableInnFloorMsgFormat, ConstString.UI_MainTitle_Restaurant));
                    return;
                }
                MainUiConnector.Instance.WindowStack.CloseAllWindowStack();
                UiWinRestaurant.Create();
                break;

            // The raid stage is looked up by name from MissionTarget. After switching to the
            // scenario dungeon view, the party selection opens only if that view's world map is
            // active. If it is not, the view changes but this window stays.
            case AdventRareQuestMissionType.마왕_구출_레이드_전투:
                var stageSpec = GameInstance.Instance.ScenarioDungeonStageSpec.FindByName(currentSpec.rareSpec.MissionTarget);
                if (!GameInstance.Instance.StageClearInfoManager.IsOpened(stageSpec))
                {
                    UiWinSimpleNotification.CreateA1(ConstString.UI_NotAvailableDungeonMsg);
                    return;
                }
                MainViewTargetGroupController.Instance.ChangeViewTo(ScreenType.ScenarioDungeon);
                if (MainViewTargetGroupController.Instance.ScenarioDungeonView.WorldMap.gameObject.activeSelf)
                {
                    MainUiConnector.Instance.WindowStack.CloseAllWindowStack();
                    UIWinPopUpDungeonPartySelection.Create(stageSpec);
                }
                break;

            case AdventRareQuestMissionType.모험_탐사_채집:
                var exploreSpec = GameInstance.Instance.ExplorationSpec.GetAllSpecs()
                                        .Find(x => x.UniqueIndex == Convert.ToInt32(currentSpec.rareSpec.MissionTarget));
                // A notice is shown and nothing else happens while the target area is not unlocked.
                if (!GameInstance.Instance.PlayerData.ExplorationRegionDataManager.IsUnlocked(exploreSpec.UniqueIndex))
                {
                    UiWinSimpleNotification.CreateA1(ConstString.UI_NotAvailableExplorationMsg);
                    return;
                }

                // Every region spot whose spec matches the target is visited. An open spot
                // triggers navigation and its click handler, and any other state shows an
                // in-exploration notice.
                foreach(var region in MainViewTargetGroupController.Instance.ExplorationView.Map.RegionItems)
                {
                    foreach(var spot in region.SpotList)
                    {
                        if(spot.targetSpec.UniqueIndex == exploreSpec.UniqueIndex)
                        {
                            if(spot.currentState == UiExplorationRegionSpot.State.Open)
                            {
                                MainViewTargetGroupController.Instance.ChangeViewTo(ScreenType.Exploration);
                                MainUiConnector.Instance.WindowStack.CloseAllWindowStack();
                                spot.OnSpotClicked();
                            }
                            else
                            {
                                UiWinSimpleNotification.CreateA1(ConstString.UI_InExplorationAreaMsg);
                            }
                        }
                    }
                }
                break;

            default:
                break;
        }
    }
    #endregion
}
