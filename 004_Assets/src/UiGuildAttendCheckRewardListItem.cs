/*
 * Fills one row of the guild attendance reward table. The item data is a Data holding a guild
 * level and its attendance specs. Each spec becomes one tier that shows the number of attending
 * members it requires and the stamina it grants.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.Spec;

public class UiGuildAttendCheckRewardListItem : BaseListItem
{
    public UILabel LevelLabel;

    public List<UILabel> ConditionLabel;
    public List<UILabel> RewardLabel;

    public class Data
    {
        public int SpecGuildLevel;
        public List<GuildAttendSpec> SpecList;
    }

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);

        Init((Data)obj);
    }

    private void Init(Data data)
    {
        var specs = data.SpecList;
        LevelLabel.text = string.Format("Lv.{0}", data.SpecGuildLevel);

        // Exactly three tiers are written, so SpecList, ConditionLabel and RewardLabel each need
        // at least three entries, or indexing throws.
        for(int i = 0; i < 3; ++i)
        {
            ConditionLabel[i].text = specs[i].AttendCheckedMembers.ToString() + ConstString.UI_Person;
            RewardLabel[i].text = string.Format("x{0}", specs[i].StaminaAmount);
        }
    }
}
