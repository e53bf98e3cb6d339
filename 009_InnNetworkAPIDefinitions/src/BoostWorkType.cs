/// <summary>
/// Lists the kinds of work a boost can target; Invalid is zero, the default.
/// </summary>
public enum BoostWorkType
{
	Invalid,
	Alchemy,
	Cook,
	FloorReinforce,
	ItemModify,
}
