/// <summary>
/// The sprites of a tab button: highlighted (chosen), activated (can be chosen) and deactivated.
/// </summary>
public static class ButtonSpriteProcedure
{
    private const string HighlightedSpriteName = "ui_img_button_divideh";
    private const string ActivatedSpriteName = "ui_img_button_divide";
    private const string DeactivatedSpriteName = "ui_img_button_divide_off";
    private const string SubtractionSpriteName = "ui_btn_subtraction";
    private const string SubtractionDisableSpriteName = "ui_btn_subtraction_off";
    private const string TopbarBuySpriteName = "ui_btn_topbar_buy";
    private const string TopbarBuyDisableSpriteName = "ui_btn_topbar_buy_off";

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

    /// <summary>
    /// The minus button, and the plus button (drawn as the top bar's buy button), usable or greyed out.
    /// </summary>
    public static void SetSubtractionButtonSprite(UISprite sprite)
    {
        sprite.spriteName = SubtractionSpriteName;
    }

    public static void SetSubtractionButtonDisableSprite(UISprite sprite)
    {
        sprite.spriteName = SubtractionDisableSpriteName;
    }

    public static void SetTopbarBuyButtonSprite(UISprite sprite)
    {
        sprite.spriteName = TopbarBuySpriteName;
    }

    public static void SetTopbarBuyButtonDisableSprite(UISprite sprite)
    {
        sprite.spriteName = TopbarBuyDisableSpriteName;
    }
}
