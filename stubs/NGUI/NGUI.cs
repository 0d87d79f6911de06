// Stand-in for the NGUI plug-in: the widgets, click listener and tween this project uses.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";
}

/// <summary>Holds the click handler of one object; the host calls onClick for a click.</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        return listener != null ? listener : go.AddComponent<UIEventListener>();
    }
}

/// <summary>
/// Moves its factor from 0 to 1 (forward) or 1 to 0 (reverse) over duration after delay; at the
/// end it disables itself and sends callWhenFinished to eventReceiver.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public float duration = 1;
    public float delay;
    public GameObject eventReceiver;
    public string callWhenFinished;
    private float factor;
    private float direction = 1;
    private float waited;

    public void PlayForward()
    {
        Play(1);
    }

    public void PlayReverse()
    {
        Play(-1);
    }

    private void Play(float dir)
    {
        direction = dir;
        factor = dir > 0 ? 0 : 1;
        waited = 0;
        enabled = true;
        OnUpdate(factor);
    }

    void Update()
    {
        waited += Time.deltaTime;
        if (waited < delay)
        {
            return;
        }
        factor += direction * Time.deltaTime / duration;
        bool finished = factor >= 1 || factor <= 0;
        factor = factor > 1 ? 1 : (factor < 0 ? 0 : factor);
        OnUpdate(factor);
        if (finished)
        {
            enabled = false;
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
            {
                eventReceiver.SendMessage(callWhenFinished);
            }
        }
    }

    protected abstract void OnUpdate(float factor);
}

public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    protected override void OnUpdate(float factor)
    {
        transform.position = Vector3.Lerp(from.position, to.position, factor);
    }
}
