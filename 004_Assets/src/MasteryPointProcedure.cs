/// <summary>
/// Whether a party's mastery (power) is enough for a job, and its power label.
/// </summary>
public static class MasteryPointProcedure
{
    private const string ReadyColor = "63c132";
    private const string NotReadyColor = "ff4b4b";

    /// <summary>
    /// A party can set out when its power reaches the required point, or when it is full and can
    /// grow no stronger.
    /// </summary>
    public static bool IsReadyToWork(int power, int requiredPoint, int memberCount, int maxMemberCount)
    {
        return memberCount > 0 && (power >= requiredPoint || memberCount >= maxMemberCount);
    }

    public static string GetRequiredPointLabel(int power, int requiredPoint, int memberCount, int maxMemberCount)
    {
        return GetRequiredPointLabel(power, requiredPoint, memberCount, maxMemberCount, false);
    }

    /// <summary>
    /// "power / required", the power coloured by IsReadyToWork; a lowered required point is blue.
    /// </summary>
    public static string GetRequiredPointLabel(int power, int requiredPoint, int memberCount, int maxMemberCount, bool isRequiredPointLowered)
    {
        string powerColor = IsReadyToWork(power, requiredPoint, memberCount, maxMemberCount) ? ReadyColor : NotReadyColor;
        string required = requiredPoint.ToString();
        if (isRequiredPointLowered)
        {
            required = string.Format("[{0}]{1}[-]", BBCodeProcedure.GetBBCode(BBCodeType.Blue), required);
        }
        return string.Format("[{0}]{1}[-] / {2}", powerColor, power, required);
    }
}
