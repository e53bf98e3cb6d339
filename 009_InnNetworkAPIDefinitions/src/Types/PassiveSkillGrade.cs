/*
 * Grades ordered by value from F at 0 up to S at 5.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum PassiveSkillGrade
	{
		F,
		D,
		C,
		B,
		A,
		S
	}
}
