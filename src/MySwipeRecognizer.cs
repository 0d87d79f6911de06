using UnityEngine;

/// <summary>
/// Turns the buffered start and current positions into a swipe direction once the finger has moved
/// far enough.
/// </summary>
public class MySwipeRecognizer : MonoBehaviour {

	
	// The minimum travel distance quired for the event to occur
	public static float MinDistance = 0.1f;
	
		
	public GameObject MessageTarget;
	
	//cache sqared pixels minimum distance
	private static float MinDistanceToPixels;
	
	//min distance unit
	private DistanceUnit distanceUnit = DistanceUnit.Millimeters;
	
	// Use this for initialization
	void Start () {
		// Without a target, messages go to this object itself.
		if(!MessageTarget)
		{
			MessageTarget=this.gameObject;
		}
		
		
		// Squared once here so MyUpdate can compare against sqrMagnitude without a square root.
		// MyUpdate compares against zero until Start has run.
		MinDistanceToPixels=ToPixels(MinDistance);
		MinDistanceToPixels=MinDistanceToPixels*MinDistanceToPixels;
	}
	
	//similar to Internal_ToPixels in gesture
	public float ToPixels( float distance )
	{
		return distance.Convert( distanceUnit, DistanceUnit.Pixels );
	}
	
	public static void MyUpdate()
	{
		if(InputPool.FingerTouchDown)
		{
			// Keeps re-evaluating while the finger is down, so the direction follows the latest
			// position rather than the first one that passed the threshold.
			if((InputPool.FingerTouchCurrentPos-InputPool.FingerTouchStartPos).sqrMagnitude>=MinDistanceToPixels)
			{
				InputPool.HasSwipeDirection=true;
				InputPool.SwipeDirection=FingerGestures.GetSwipeDirection(InputPool.FingerTouchCurrentPos-InputPool.FingerTouchStartPos,1f);
			}
		}
	}
}
