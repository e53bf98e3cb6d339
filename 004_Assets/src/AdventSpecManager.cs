using System.Collections.Generic;
using gartaVel.Engine.Time;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The advent of now, from the advent time table: it is in preparation from its prepare open time
/// for PreparatoryTime hours, then in its dungeon phase from its dungeon open time for AdventTime
/// hours. The advent's index names its row of the advent table and its stage and quest groups.
/// </summary>
public class AdventSpecManager
{
    private List<AdventTimeSpec> timeSpecs;
    private List<AdventSpec> adventSpecs;

    public AdventSpecManager(ISpecLoader<AdventTimeSpec> timeSpecLoader, ISpecLoader<AdventSpec> adventSpecLoader)
    {
        this.timeSpecs = timeSpecLoader.GetAllSpecList();
        this.adventSpecs = adventSpecLoader.GetAllSpecList();
    }

    /// <summary>
    /// The latest advent whose preparation has begun; null before the first.
    /// </summary>
    private AdventTimeSpec CurrentTimeSpec
    {
        get
        {
            AdventTimeSpec current = null;
            foreach (AdventTimeSpec timeSpec in this.timeSpecs)
            {
                if (timeSpec.AdventPrepareOpenTime <= UTCDateTime.Now && (current == null || current.AdventPrepareOpenTime < timeSpec.AdventPrepareOpenTime))
                {
                    current = timeSpec;
                }
            }
            return current;
        }
    }

    public int AdventGroupID
    {
        get { return this.CurrentTimeSpec == null ? 0 : this.CurrentTimeSpec.AdventIndex; }
    }

    public AdventSpec CurrentSpec
    {
        get { return this.adventSpecs.Find(spec => spec.UniqueID == this.AdventGroupID); }
    }

    public UTCDateTime FinishPrepareTime
    {
        get { return this.CurrentTimeSpec.AdventPrepareOpenTime.AddHours(this.CurrentSpec.PreparatoryTime); }
    }

    public UTCDateTime FinishDungeonTime
    {
        get { return this.CurrentTimeSpec.AdventDungeonOpenTime.AddHours(this.CurrentSpec.AdventTime); }
    }

    public AdventStatus AdventDungeonStatus
    {
        get
        {
            if (this.CurrentSpec == null)
            {
                return AdventStatus.Invalid;
            }
            UTCDateTime now = UTCDateTime.Now;
            if (this.CurrentTimeSpec.AdventDungeonOpenTime <= now && now < this.FinishDungeonTime)
            {
                return AdventStatus.Dungeon;
            }
            if (now < this.FinishPrepareTime)
            {
                return AdventStatus.Prepare;
            }
            return AdventStatus.Invalid;
        }
    }
}
