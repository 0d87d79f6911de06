/*
 * Plays a short scale pop on this object. PlayGemsEffect arms a 0.1 second delay, then Update
 * lerps localScale from FromLocalScale to ToLocalScale over ScaleTime and settles on ToLocalScale.
 * Both phases are timed in real time, so the effect still runs when Time.timeScale is zero.
 */
using UnityEngine;

public class UI_TweenScaleRecover : MonoBehaviour {
	public Vector3 FromLocalScale=Vector3.one;
	public Vector3 ToLocalScale=Vector3.one;
	public float ScaleTime=0.2f;
	private ScaleState currentState;
	private float startTime;
	FlexibleRealTimeRegulator realTimeRegulator = new FlexibleRealTimeRegulator();
	void Update()
	{
		switch(currentState)
		{
		case ScaleState.None:
			
			break;
		case ScaleState.ReadyToIncrease:
			if(realTimeRegulator.IsTimeEnd())
			{
				realTimeRegulator.DisableRegulator();
				startTime=Time.realtimeSinceStartup;
				transform.localScale=FromLocalScale;
				currentState=ScaleState.Increase;
			}
			break;

		case ScaleState.Increase:
			// With ScaleTime 0.2, at 0.1 s the lerp factor is 0.5, halfway between the two scales.
			if(Time.realtimeSinceStartup-startTime>=ScaleTime)
			{
				SetInitState();
			}
			else{
				transform.localScale=Vector3.Lerp(FromLocalScale,ToLocalScale,(Time.realtimeSinceStartup-startTime)/ScaleTime);
			}
			break;
		}
	}
	public void SetInitState()
	{
		transform.localScale=ToLocalScale;
		currentState=ScaleState.None;
	}

	/// <summary>
	/// A call during the effect restarts the delay, and the scale then starts again from
	/// FromLocalScale.
	/// </summary>
	public void PlayGemsEffect()
	{
		realTimeRegulator.ResetPeriodTime(0.1f);
		currentState=ScaleState.ReadyToIncrease;
	}
}
