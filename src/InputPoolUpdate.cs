/*
 * Copies the first touch and the left mouse button into InputPool each frame unless input is
 * disabled. Touch is read first and mouse second, so on a frame with both, the mouse branch
 * overwrites the positions. This code only sets flags to true; resetting them is left to the
 * InputPool clear methods.
 */
using UnityEngine;

public class InputPoolUpdate {
	
	public static bool enableInput=true;
	
	public static void SetInputEnable(bool enable)
	{
		enableInput=enable;
	}
	
	public static void MyUpdate()
	{
		if(!enableInput)
		{
			return;
		}
		
		if(Input.touchCount>0)
		{
			InputPool.FingerTouchCurrentPos=Input.GetTouch(0).position;
			switch(Input.GetTouch(0).phase)	
			{
				case(TouchPhase.Began):
					InputPool.FingerTouchDown=true;
					InputPool.FingerTouchUp=false;
					InputPool.FingerTouchStartPos=Input.GetTouch(0).position;
					break;
				case(TouchPhase.Stationary):
				case(TouchPhase.Moved):
					break;
				case(TouchPhase.Ended):
				case(TouchPhase.Canceled):
					InputPool.FingerTouchUp=true;	
					break;
			}
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			InputPool.FingerTouchDown=true;
			InputPool.FingerTouchUp=false;
			InputPool.FingerTouchStartPos=Input.mousePosition;
			InputPool.FingerTouchCurrentPos=InputPool.FingerTouchStartPos;
		}
		else if(Input.GetMouseButtonUp(0))
		{
			InputPool.FingerTouchCurrentPos=Input.mousePosition;
			InputPool.FingerTouchUp=true;
		}
		else if(Input.GetMouseButton(0))
		{
			InputPool.FingerTouchCurrentPos=Input.mousePosition;
		}	
	}
}
