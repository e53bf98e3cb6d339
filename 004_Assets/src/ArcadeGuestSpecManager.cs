using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec.Arcade;

/// <summary>
/// The game room's guest table: one row per game machine, in machine order.
/// </summary>
public class ArcadeGuestSpecManager
{
    public ArcadeGuestSpec[] ArcadeGuestSpecArray { get; private set; }

    public ArcadeGuestSpecManager(ISpecLoader<ArcadeGuestSpec> specLoader)
    {
        this.ArcadeGuestSpecArray = specLoader.GetAllSpecList().ToArray();
    }
}
