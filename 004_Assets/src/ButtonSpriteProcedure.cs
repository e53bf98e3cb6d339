/// <summary>
/// The button sprites of each button state.
/// </summary>
public static class ButtonSpriteProcedure
{
    public static void SetHighlightedButtonSprite(UISprite sprite)
    {
        sprite.spriteName = "ui_btn_highlighted";
    }

    public static void SetActivatedButtonSprite(UISprite sprite)
    {
        sprite.spriteName = "ui_btn_activated";
    }
}
