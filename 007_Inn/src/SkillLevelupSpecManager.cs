/*
 * Turns skill level-up specs into a gold cost table keyed by hero grade and skill level. Cost
 * queries for unknown keys return a marker value instead of throwing.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.Spec;

public class SkillLevelUpSpecManager
{
	private List<SkillLevelUpSpec> specList = new List<SkillLevelUpSpec>();
	private Dictionary<KeyValuePair<HeroGrade, int>, int> costMap = new Dictionary<KeyValuePair<HeroGrade, int>, int>();

  public SkillLevelUpSpecManager(Inn.Base.Common.Spec.ISpecLoader<SkillLevelUpSpec> specLoader)
  {
    List<SkillLevelUpSpec> specList = specLoader.GetAllSpecList();

    foreach (SkillLevelUpSpec spec in specList)
    {
      var key = new KeyValuePair<HeroGrade, int>(spec.HeroGrade, spec.SkillLevel);
      // A repeated pair of grade and skill level makes Add throw during construction.
      costMap.Add(key, spec.GoldCost);
    }
  }

  public int GetSkillLevelUpCost(HeroGrade grade, int skillLevel)
  {
    int cost;
    var key = new KeyValuePair<HeroGrade, int>(grade, skillLevel);
    // A missing pair returns -1 instead of a cost. For example, a skill level with no spec gives
    // -1, so callers must check for it before charging gold.
    if (costMap.TryGetValue(key, out cost))
    {
      return cost;
    }
    else
      return -1;
  }
}
