using System;
using gartaVel.Engine.Time;
using UnityEngine;

/// <summary>
/// The time left until a phase of the advent ends, counted down each frame as days and
/// hh:mm:ss; at the end it stays at zero and the advent counts as not active.
/// </summary>
public class AdventRemainTimeControl : MonoBehaviour
{
    public UILabel RemainTimeLabel;

    private UTCDateTime finishTime;

    public void Init(UTCDateTime finishTime)
    {
        this.finishTime = finishTime;
        this.Update();
    }

    public bool AdventIsNotActive
    {
        get { return this.finishTime <= UTCDateTime.Now; }
    }

    private void Update()
    {
        TimeSpan remainTime = this.AdventIsNotActive ? TimeSpan.Zero : this.finishTime - UTCDateTime.Now;
        RemainTimeLabel.text = string.Format("{0}d {1:00}:{2:00}:{3:00}", remainTime.Days, remainTime.Hours, remainTime.Minutes, remainTime.Seconds);
    }
}
