using System.Collections;
using System.Collections.Generic;
using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// Base of the result pop-ups: the party, the gold earned and the reward items with an added gem
/// icon. Once the window is open ShowResult runs; it sets coroutineCompleted when done.
/// </summary>
public class UiWinPopUpResultBase : UiWindow
{
    public UiPointEarningAnimator Gold;
    public UILabel TopGroupLabel;
    public UILabel BottomGroupLabel;
    public StandardIconDefaultHolders PartyMemberHolders;
    public UiResultItemReward ItemReward;

    protected bool coroutineCompleted;

    protected void InitBaseWithAdditionalGemIcon(List<long> partyMemberIdList, List<ItemInfo> rewardItems, int rewardGem)
    {
        for (int i = 0; i < PartyMemberHolders.Icons.Count; ++i)
        {
            if (i < partyMemberIdList.Count)
            {
                PartyMemberHolders.Icons[i].UpdateFrom(GameInstance.Instance.PlayerData.HeroManager.FindById(partyMemberIdList[i]));
            }
            else
            {
                PartyMemberHolders.Icons[i].ClearAndShowBaseBackgroundImage();
            }
        }
        ItemReward.SetRewards(rewardItems, rewardGem);
    }

    protected override void OnOpenEvent(bool isByRefresh)
    {
        if (!isByRefresh)
        {
            StartCoroutine(ShowResult());
        }
    }

    protected virtual IEnumerator ShowResult()
    {
        coroutineCompleted = true;
        yield break;
    }

    /// <summary>
    /// Nothing to refresh: no window or manager of this client starts or offers a main quest, and
    /// the current one's marks are read as their windows open (a retry's ready window is new).
    /// </summary>
    protected void CheckNewMainQuest()
    {
    }
}
