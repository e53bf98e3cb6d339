/*
 * Fills the reward slots from the won items and hides all of them, then a coroutine shows the
 * filled slots one by one at fixed intervals, with the gem icon last. SetRewards must run before
 * ShowReward, which reads the counts it stores.
 */
using System.Collections;
using System.Collections.Generic;
using Inn.Network.API.Definitions.PacketInfo;
using UnityEngine;

/// <summary>
/// The reward icons of a result pop-up, hidden until ShowReward brings them out one by one, the
/// gem icon (when gems were won) last.
/// </summary>
public class UiResultItemReward : MonoBehaviour
{
    private const float ShowInterval = 0.2f;

    public StandardIconDefaultHolders RewardIconHolders;
    public GameObject GemIcon;
    public UILabel GemCountLabel;

    private int rewardCount;
    private int rewardGem;

    public void SetRewards(List<ItemInfo> rewardItems, int gem)
    {
        rewardCount = 0;
        for (int i = 0; i < RewardIconHolders.Icons.Count; ++i)
        {
            StandardIconHandler icon = RewardIconHolders.Icons[i];
            // Items beyond the slot count are dropped; for example, 7 items and 5 slots give a
            // rewardCount of 5.
            if (i < rewardItems.Count)
            {
                icon.UpdateFrom(GameInstance.Instance.ItemGenSpec.FindBaseSpec(rewardItems[i].BaseItemIndex), rewardItems[i].StackCount);
                rewardCount++;
            }
            else
            {
                icon.ClearAndShowBaseBackgroundImage();
            }
            icon.gameObject.SetActive(false);
        }
        rewardGem = gem;
        GemCountLabel.text = gem.ToString();
        GemIcon.SetActive(false);
    }

    public IEnumerator ShowReward()
    {
        // Only the first rewardCount slots are shown; the cleared slots stay hidden.
        for (int i = 0; i < rewardCount; ++i)
        {
            RewardIconHolders.Icons[i].gameObject.SetActive(true);
            yield return new WaitForSeconds(ShowInterval);
        }
        // Zero gems keep the gem icon hidden.
        if (rewardGem > 0)
        {
            GemIcon.SetActive(true);
        }
    }
}
