using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// What a help item does, as its description text.
/// </summary>
public static class HelpItemStringMaker
{
    /// <summary>
    /// The exploration point its passive skill adds (UI_ExplorationPointDescription with the
    /// value), the value in blue when withColor; empty for an item with no passive skill.
    /// </summary>
    public static string HelpItemDescription(ItemGenBaseSpec spec, bool withColor)
    {
        PassiveSkillSpec passive = GameInstance.Instance.PassiveSkillSpec.GetSpecByIdAndLevel(spec.HasPassiveID);
        if (passive == null)
        {
            return string.Empty;
        }
        string value = "+" + passive.ExplorationPoint;
        if (withColor)
        {
            value = string.Format("[{0}]{1}[-]", BBCodeProcedure.GetBBCode(BBCodeType.Blue), value);
        }
        return string.Format(ConstString.UI_ExplorationPointDescription, value);
    }
}
