/*
 * Indexes inn management specs in two ways: by the pair of class number and floor level type, and
 * by unique ID. It also keeps the whole list ordered by SortIndex. The constructor sorts before it
 * indexes, so GetSortedAll always returns specs in ascending SortIndex.
 */
using System;
using System.Collections.Generic;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;

namespace Inn.Base.Common.Spec
{
  public class InnManagementSpecManager
  {
    /// <summary>
    /// The key is (Class, FloorLevelType). A repeated pair stops construction with an exception
    /// that names both values.
    /// </summary>
    private Dictionary<KeyValuePair<int, LevelType>,InnManagementSpec> levelTypeMap =
      new Dictionary<KeyValuePair<int, LevelType>, InnManagementSpec>();
    private Dictionary<int, InnManagementSpec> idMap =
      new Dictionary<int, InnManagementSpec>();
    private List<InnManagementSpec> sortedAllSpecList;
    private static Comparison<InnManagementSpec> compareSortIndex =
      (InnManagementSpec a, InnManagementSpec b) => { return a.SortIndex.CompareTo(b.SortIndex); };

    public InnManagementSpecManager(ISpecLoader<InnManagementSpec> specLoader)
    {
      sortedAllSpecList = specLoader.GetAllSpecList();
      // The sort comes first because it decides which spec is kept when two specs share a
      // UniqueID.
      sortedAllSpecList.Sort(compareSortIndex);

      foreach (var spec in sortedAllSpecList)
      {
        var key = new KeyValuePair<int, LevelType>(spec.Class, spec.FloorLevelType);
        if (levelTypeMap.ContainsKey(key))
        {
          throw new Exception(String.Format("duplicated key:{0}, {1}", spec.Class, spec.FloorLevelType));
        }
        levelTypeMap.Add(key, spec);
        // The ID map uses the indexer, not Add. A repeated UniqueID therefore does not throw; the
        // spec that comes later in the sorted list replaces the earlier one.
        idMap[spec.UniqueID] = spec;
      }

    }

    public InnManagementSpec[] GetSortedAll()
    {
      return sortedAllSpecList.ToArray();
    }

    public InnManagementSpec TryGet(int level, LevelType floorType)
    {
      InnManagementSpec retVal;
      // On a miss, TryGetValue leaves retVal null, so an unknown pair of level and floor type
      // returns null.
      levelTypeMap.TryGetValue(new KeyValuePair<int, LevelType>(level, floorType), out retVal);
      return retVal;
    }

    public InnManagementSpec FindByID(int id)
    {
      InnManagementSpec retVal = null;
      if (idMap.TryGetValue(id, out retVal))
        return retVal;
      return null;
    }

  }
}
