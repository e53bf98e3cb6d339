/// <summary>
/// Lists reward mail kinds; Maintenance is zero, so an unset value reads as Maintenance.
/// </summary>
public enum RewardMailType
{
	Maintenance,
	Comeback,
}
