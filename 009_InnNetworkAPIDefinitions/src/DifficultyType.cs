// DifficultyType 사용하는 곳
// ScenarioDungeon 멀티스테이지
// 일반 던전
// 일일 던전
// 길드레이드

public enum DifficultyType
{
	/// <summary>
	/// Implicit values run from 0 to 4, and the order goes from easiest to hardest, so the values
	/// can be compared.
	/// </summary>
	VeryEasy,
	Easy,
	Normal,
	Hard,
	VeryHard,
}
