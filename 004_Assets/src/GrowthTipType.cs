/// <summary>
/// The growth tips a player can look up: equipment and hero enhancement, hero transcendence,
/// equipment evolution, hero skill-up and equipment modification.
/// </summary>
public enum GrowthTipType
{
    EnhanceEquip,
    EnhanceHero,
    TranscendHero,
    EvolveEquip,
    SkillUpHero,
    ModifyEquip,
}
