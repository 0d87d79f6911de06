/*
 * Receives swipe messages and stores the direction in InputPool as a pending swipe.
 */
using UnityEngine;

public class TapTutorial : MonoBehaviour {
	
	void OnMySwipe( FingerGestures.SwipeDirection dir )
	{
		InputPool.HasSwipeDirection=true;
		InputPool.SwipeDirection=dir;
	}
}
