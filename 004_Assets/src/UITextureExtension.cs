using System;
using System.Runtime.CompilerServices;

/// <summary>
/// The game's additions to NGUI's UITexture: the icon a texture shows is remembered, so it is
/// released through its manager when the texture gets another.
/// </summary>
public static class UITextureExtension
{
    private static ConditionalWeakTable<UITexture, Tuple<UITextureType, string>> resources = new ConditionalWeakTable<UITexture, Tuple<UITextureType, string>>();

    public static void SetResource(this UITexture texture, UITextureType type, string textureName)
    {
        resources.AddOrUpdate(texture, Tuple.Create(type, textureName));
    }

    public static void ReleaseResource(this UITexture texture)
    {
        Tuple<UITextureType, string> resource;
        if (resources.TryGetValue(texture, out resource) == false)
        {
            return;
        }
        resources.Remove(texture);
        switch (resource.Item1)
        {
            case UITextureType.ItemIcon:
                GameInstance.Instance.ItemIconTextureResourceManager.UnloadTexture(resource.Item2);
                break;
            case UITextureType.SkillIcon:
                GameInstance.Instance.SkillIconTextureResourceManager.UnloadTexture(resource.Item2);
                break;
        }
    }
}
