using Inn.Network.API.Definitions.Types;

/// <summary>
/// The text of one clear condition of a broker request.
/// </summary>
public static class MercenaryConditionTypeProcedure
{
    /// <summary>
    /// Class and sex conditions name the class or sex, a level condition the level; the mastery,
    /// stat and honour conditions show their kind and value. All and None show nothing.
    /// </summary>
    public static string GetConditionString(MercenaryConditionType conditionType, float conditionValue)
    {
        switch (conditionType)
        {
            case MercenaryConditionType.ClassArcher:
                return string.Format(ConstString.UI_MercenaryBroker_ConditionClassFormat, ConstString.UI_Filtering_Archer);
            case MercenaryConditionType.ClassTanker:
                return string.Format(ConstString.UI_MercenaryBroker_ConditionClassFormat, ConstString.UI_Filtering_Tanker);
            case MercenaryConditionType.ClassMagician:
                return string.Format(ConstString.UI_MercenaryBroker_ConditionClassFormat, ConstString.UI_Filtering_Magician);
            case MercenaryConditionType.ClassSupporter:
                return string.Format(ConstString.UI_MercenaryBroker_ConditionClassFormat, ConstString.UI_Filtering_Supporter);
            case MercenaryConditionType.ClassDealer:
                return string.Format(ConstString.UI_MercenaryBroker_ConditionClassFormat, ConstString.UI_Filtering_Dealer);
            case MercenaryConditionType.SexMale:
                return ConstString.UI_SexMale;
            case MercenaryConditionType.SexFemale:
                return ConstString.UI_SexFemale;
            case MercenaryConditionType.HeroMinLevel:
                return string.Format(ConstString.UI_MercenaryTradeHeroRequiredLevel, conditionValue);
            case MercenaryConditionType.HonorHero:
                return ConstString.UI_MercenaryBroker_HonorHero;
            case MercenaryConditionType.All:
            case MercenaryConditionType.None:
                return string.Empty;
            default:
                return string.Format(ConstString.UI_MercenaryBroker_ConditionStatFormat, conditionType, conditionValue);
        }
    }
}
