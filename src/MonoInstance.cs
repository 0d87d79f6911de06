using UnityEngine;

/// <summary>A panel with one live instance, registered when it wakes.</summary>
public class MonoInstance<T> : MonoBehaviour where T : MonoInstance<T>
{
    public static T instance;

    protected virtual void Awake()
    {
        instance = (T)this;
    }
}
