using UnityEngine;

/// <summary>
/// The rendering resolution: a share of the screen's own size (half, three quarters or all of it).
/// </summary>
public static class ResolutionSetting
{
    private static int nativeWidth;
    private static int nativeHeight;

    public static void SetLowQuality()
    {
        SetScale(0.5f);
    }

    public static void SetNormalQuality()
    {
        SetScale(0.75f);
    }

    public static void SetHighQuality()
    {
        SetScale(1f);
    }

    private static void SetScale(float scale)
    {
        // The screen's own size is what it had before the first change.
        if (nativeWidth == 0)
        {
            nativeWidth = Screen.width;
            nativeHeight = Screen.height;
        }
        Screen.SetResolution((int)(nativeWidth * scale), (int)(nativeHeight * scale), true);
    }
}
