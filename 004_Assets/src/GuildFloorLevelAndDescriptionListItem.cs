/*
 * Fills one row of a guild floor reinforcement list from a GuildReinforceSpec passed as the item
 * data. The row shows the spec's level and its localized description, and highlights itself when
 * the guild's floor is at that level.
 */
using Inn.Network.API.Definitions.Spec;
using UnityEngine;

internal class GuildFloorLevelAndDescriptionListItem : BaseListItem
{
    public UILabel LevelLabel;
    public UILabel DescLabel;
    public GameObject CurrentLevelIndicator;

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);

        GuildReinforceSpec spec = obj as GuildReinforceSpec;

        var guildInfo = GameInstance.Instance.PlayerData.GuildDataManager.Info;

        // The guild's current status for this spec's floor type decides the highlight: the
        // indicator is shown only when that status level equals the spec's Class.
        var status = guildInfo.FloorStatus[spec.GuildFloorType];

        var isCurrentLevel = status.Level == spec.Class;

        CurrentLevelIndicator.SetActive(isCurrentLevel);

        LevelLabel.text = ConstString.UI_FloorLevelFormat.Replace("{level}", spec.Class.ToString());
        // The localized description acts as a format string, and its {0} receives ReinforceValue.
        DescLabel.text = string.Format(
            GameInstance.Instance.GuildReinforceLang.FindByName(spec.ReinforceDescriptionID), spec.ReinforceValue);
    }
}
