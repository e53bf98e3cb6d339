using UnityEngine;

/// <summary>
/// How many quests of the current advent the player has cleared, of all of them.
/// </summary>
public class AdventQuestAchievementControl : MonoBehaviour
{
    public UILabel ProgressLabel;

    public void Init()
    {
        int lastQuestID = GameInstance.Instance.AdventQuestSpecManager.LastQuestID(GameInstance.Instance.AdventSpecManager.AdventGroupID);
        ProgressLabel.text = string.Format("{0}/{1}", GameInstance.Instance.PlayerData.AdventQuestDataManager.ClearedQuestCount, lastQuestID);
    }
}
