// Stand-in for the analytics bridge: records and logs each event it is given, sends nothing.
using System.Collections.Generic;

public class AndroidUnityInteract
{
    public enum FlurryType { Step }

    public static readonly List<string> events = new List<string>();

    public static void FlurryTouched(FlurryType type, int value)
    {
        events.Add(type + ":" + value);
        UnityEngine.Debug.Log("Flurry " + type + ":" + value);
    }
}
