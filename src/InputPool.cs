using UnityEngine;

/// <summary>
/// Static flags that input code raises and game states read, shared by every caller until one of
/// the Clear methods resets them.
/// </summary>
public class InputPool {
	
	//finger touch down
	public static bool FingerTouchDown = false;
	//finger touch up
	public static bool FingerTouchUp = false;
	//finger start positon
	public static Vector2 FingerTouchStartPos = Vector2.zero;
	//finger current positon
	public static Vector2 FingerTouchCurrentPos = Vector2.zero;
	//has Generic Gesture[Swipe,LongPress,Tap,Drag[is inner not update to pool],TwistRotation[can directly set by FingerGestures.Fingers[0].twistRotationTotal]]
	public static bool HasGenaricGesture = false;
	//has Swipe Direction
	public static bool HasSwipeDirection = false;
	//Swipe Direction
	public static FingerGestures.SwipeDirection SwipeDirection;
	
	//button Left is pressed
	public static bool buttonAvoidLeftIsPressed=false;
	//button Left is up
	public static bool buttonAvoidLeftIsButtonUp=false;
	//button Left is touch
	public static bool buttonAvoidLeftIsTouching=false;
	//button Right is pressed
	public static bool buttonAvoidRightIsPressed=false;
	//button Right is up
	public static bool buttonAvoidRightIsButtonUp=false;
	//button Right is touch
	public static bool buttonAvoidRightIsTouching=false;	
	
	
	//button shield is pressed
	public static bool buttonShieldIsPressed=false;
	//button shield is up
	public static bool buttonShieldIsButtonUp=false;
	//button shield is touch
	public static bool buttonShieldIsTouching=false;
	
	//button magic is clicked
	public static bool buttonMagicIsClicked=false;
	
	//button touch fighting is clicked
	public static bool buttonTouchFightingIsClicked=false;
	
	//button must kill is clicked
	public static bool buttonMustKill=false;
	
	//button fight again is clicked
	public static bool buttonFightingAgain=false;
	
	//clear generic pool
	public static void ClearPool()
	{
		// Resets every flag except HasGenaricGesture, which this method never clears.
		FingerTouchDown = false;
		FingerTouchUp = false;
		FingerTouchStartPos = Vector2.zero;
		FingerTouchCurrentPos = Vector2.zero;
		HasSwipeDirection = false;
		SwipeDirection = FingerGestures.SwipeDirection.None;

		//button Left
		buttonAvoidLeftIsPressed=false;
		buttonAvoidLeftIsButtonUp=false;
		buttonAvoidLeftIsTouching=false;
		buttonAvoidRightIsPressed=false;
		buttonAvoidRightIsButtonUp=false;
		buttonAvoidRightIsTouching=false;		
		
		
		//button shield
		buttonShieldIsPressed=false;
		buttonShieldIsButtonUp=false;
		buttonShieldIsTouching=false;

		
		//button magic
		buttonMagicIsClicked=false;
		
		//button touch fighting
		buttonTouchFightingIsClicked=false;
		
		//button must kill
		buttonMustKill=false;
		
		//button fight again
		buttonFightingAgain=false;
	}

	/// <summary>
	/// Resets only the shield button flags and leaves touch, swipe and other buttons as they are.
	/// </summary>
	public static void ClearShield()
	{
		buttonShieldIsPressed=false;
		buttonShieldIsButtonUp=false;
		buttonShieldIsTouching=false;
	}	
	
	/// <summary>
	/// Clears everything through ClearPool and then restores the three shield flags, so a held
	/// shield survives the reset.
	/// </summary>
	public static void ClearExceptShield()
	{
		bool tempIsPressed=buttonShieldIsPressed;
		bool tempIsButtonUp=buttonShieldIsButtonUp;
		bool tempTouching=buttonShieldIsTouching;
		ClearPool();
		buttonShieldIsPressed=tempIsPressed;
		buttonShieldIsButtonUp=tempIsButtonUp;
		buttonShieldIsTouching=tempTouching;
	}
	
	/// <summary>
	/// Like ClearExceptShield, but also keeps a pending swipe direction so it can still be read
	/// after the reset.
	/// </summary>
	public static void ClearExceptShieldAndSwipe()
	{
		bool tempIsPressed=buttonShieldIsPressed;
		bool tempIsButtonUp=buttonShieldIsButtonUp;
		bool tempTouching=buttonShieldIsTouching;	
		bool tempIsGesture=HasSwipeDirection;
		// The direction is saved before ClearPool sets it to None, and restored only after it.
		FingerGestures.SwipeDirection tempSwapDir=SwipeDirection;
		ClearPool();
		buttonShieldIsPressed=tempIsPressed;
		buttonShieldIsButtonUp=tempIsButtonUp;
		buttonShieldIsTouching=tempTouching;
		HasSwipeDirection=tempIsGesture;
		SwipeDirection=tempSwapDir;
	}
}
