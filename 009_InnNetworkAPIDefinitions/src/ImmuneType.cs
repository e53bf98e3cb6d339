/// <summary>
/// Bit flags with one power of two per immunity, so values combine with bitwise OR, for example
/// Stun | Poison = 33; Max is the next bit after Fury.
/// </summary>
public enum ImmuneType
{
	None = 0,
	Stun = 1,
	Petrify = 2,
	Freezing = 4,
	Confusion = 8,
	Silence = 16,
	Poison = 32,
	Burn = 64,
	Bleed = 128,
	KnockDown = 256,
	Aggro = 512,
	ClearAggro = 1024,
	Thorn = 2048,
	ElectricShock = 4096,
	Frostbite = 8192,
	Fury = 16384,
	Max = 32768,
}
