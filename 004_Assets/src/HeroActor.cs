using UnityEngine;

/// <summary>
/// A hero's body in the scene, with the state it is in.
/// </summary>
public class HeroActor : MonoBehaviour
{
    public HeroActorStatus Status = new HeroActorStatus();
}
