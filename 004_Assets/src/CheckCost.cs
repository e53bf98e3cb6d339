using System;
using UnityEngine;

/// <summary>
/// A gold cost, written red when the player has less gold.
/// </summary>
public class CheckCost : MonoBehaviour
{
    public UILabel AmountLabel;

    /// <summary>
    /// Shows the amount and tells onChecked (may be null) whether the player's gold covers it.
    /// </summary>
    public void SetAmount(int amount, Action<bool> onChecked)
    {
        bool isEnough = GameInstance.Instance.PlayerData.AccountData.GoldCount >= amount;
        AmountLabel.text = isEnough ? amount.ToString() : string.Format("[ff4b4b]{0}[-]", amount);
        if (onChecked != null)
        {
            onChecked(isEnough);
        }
    }
}
