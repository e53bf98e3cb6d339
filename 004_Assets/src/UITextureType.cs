/// <summary>
/// Which manager loaded the texture a UITexture shows.
/// </summary>
public enum UITextureType
{
    ItemIcon,
    SkillIcon,
}
