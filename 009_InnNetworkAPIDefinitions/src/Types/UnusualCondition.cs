/*
 * Bit flags, one bit per condition, so several combine with bitwise OR, and None is zero.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum UnusualCondition
	{
		None = 0x0,
		Stun = 0x1,
		Petrify = 0x2,
		Freezing = 0x4,
		Confusion = 0x8,
		Silence = 0x10,
		Poison = 0x20,
		Burn = 0x40,
		Bleed = 0x80,
		Thorn = 0x100,
		Aggro = 0x200,
		ClearAggro = 0x400,
		Fury = 0x800,
		/// <summary>
		/// Max is the next unused bit above Fury.
		/// </summary>
		Max = 0x1000
	}
}
