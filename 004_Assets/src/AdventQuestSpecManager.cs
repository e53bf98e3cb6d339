using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The advent quests (SharedConstants.SpecName_AdventDungeonQuestSpec), each joined with its row of
/// the gather (base) or rare mission table; a base row's numbered items are also put in its
/// parallel ItemID, Num and ShortCut lists, as far as an item is set.
/// </summary>
public class AdventQuestSpecManager
{
    private List<AdventQuestSpec> specs;

    public AdventQuestSpecManager(ISpecLoader<AdventQuestSpec> questSpecLoader, ISpecLoader<AdventBaseQuestSpec> baseSpecLoader, ISpecLoader<AdventRareQuestSpec> rareSpecLoader)
    {
        this.specs = questSpecLoader.GetAllSpecList();
        List<AdventBaseQuestSpec> baseSpecs = baseSpecLoader.GetAllSpecList();
        List<AdventRareQuestSpec> rareSpecs = rareSpecLoader.GetAllSpecList();
        foreach (AdventBaseQuestSpec baseSpec in baseSpecs)
        {
            baseSpec.ItemID = new List<int>();
            baseSpec.Num = new List<int>();
            baseSpec.ShortCut = new List<int>();
            int[,] slots =
            {
                { baseSpec.ItemID_01, baseSpec.Num_01, baseSpec.ShortCut_01 },
                { baseSpec.ItemID_02, baseSpec.Num_02, baseSpec.ShortCut_02 },
                { baseSpec.ItemID_03, baseSpec.Num_03, baseSpec.ShortCut_03 },
                { baseSpec.ItemID_04, baseSpec.Num_04, baseSpec.ShortCut_04 },
                { baseSpec.ItemID_05, baseSpec.Num_05, baseSpec.ShortCut_05 },
            };
            for (int i = 0; i < slots.GetLength(0) && slots[i, 0] != 0; ++i)
            {
                baseSpec.ItemID.Add(slots[i, 0]);
                baseSpec.Num.Add(slots[i, 1]);
                baseSpec.ShortCut.Add(slots[i, 2]);
            }
        }
        foreach (AdventQuestSpec spec in this.specs)
        {
            spec.baseSpec = baseSpecs.Find(baseSpec => baseSpec.UniqueID == spec.RequestTypeBase);
            spec.rareSpec = rareSpecs.Find(rareSpec => rareSpec.UniqueID == spec.RequestTypeRare);
        }
    }

    public AdventQuestSpec FindSpec(int questGroupID, int questID)
    {
        return this.specs.Find(spec => spec.QuestGroupID == questGroupID && spec.QuestID == questID);
    }

    /// <summary>
    /// The highest quest ID of the group, 0 for a group without quests.
    /// </summary>
    public int LastQuestID(int questGroupID)
    {
        int lastQuestID = 0;
        foreach (AdventQuestSpec spec in this.specs.FindAll(spec => spec.QuestGroupID == questGroupID))
        {
            if (spec.QuestID > lastQuestID)
            {
                lastQuestID = spec.QuestID;
            }
        }
        return lastQuestID;
    }
}
