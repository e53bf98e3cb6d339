/// <summary>
/// The sprites of a tab button: highlighted (chosen), activated (can be chosen) and deactivated.
/// </summary>
public static class ButtonSpriteProcedure
{
    private const string HighlightedSpriteName = "ui_img_button_divideh";
    private const string ActivatedSpriteName = "ui_img_button_divide";
    private const string DeactivatedSpriteName = "ui_img_button_divide_off";

    public static bool IsButtonHighlighted(UISprite sprite)
    {
        return sprite.spriteName == HighlightedSpriteName;
    }

    public static void SetHighlightedButtonSprite(UISprite sprite)
    {
        sprite.spriteName = HighlightedSpriteName;
    }

    public static void SetActivatedButtonSprite(UISprite sprite)
    {
        sprite.spriteName = ActivatedSpriteName;
    }

    public static void SetDeactivatedButtonSprite(UISprite sprite)
    {
        sprite.spriteName = DeactivatedSpriteName;
    }
}
