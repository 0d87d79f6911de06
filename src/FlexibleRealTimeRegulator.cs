using UnityEngine;

/// <summary>
/// A period timer on real time (Time.realtimeSinceStartup), so it runs while game time is paused.
/// </summary>
public class FlexibleRealTimeRegulator
{
    private float endTime;
    private bool isEnable;

    /// <summary>Starts a new period of the given seconds from now.</summary>
    public void ResetPeriodTime(float periodTime)
    {
        endTime = Time.realtimeSinceStartup + periodTime;
        isEnable = true;
    }

    /// <summary>True once the period has run out; a disabled timer never ends.</summary>
    public bool IsTimeEnd()
    {
        return isEnable && Time.realtimeSinceStartup >= endTime;
    }

    public void DisableRegulator()
    {
        isEnable = false;
    }
}
