/*
 * Scene singleton that exposes the swipe recognizer and tap handler; GetInstance logs an error and
 * returns null before Awake runs.
 */
using UnityEngine;

public class FingerGestureManager : MonoBehaviour {
	
	private static FingerGestureManager instance;
	
	public MySwipeRecognizer mySwipeRecognizer;
	public TapTutorial tapTutorial;
	
	// Use this for initialization
	void Awake () {
		instance = this;
	}
		
	public static FingerGestureManager GetInstance()
	{
		if(instance==null){
			Debug.LogError("FingerGestureManager.instance==null");
		}
		return instance;
	}
}
