using UnityEngine;
using System;

/// <summary>The loading screen: its bar fills toward the progress it is given, a second at most.</summary>
public class UI_GameLoading : MonoBehaviour
{
	private float progress;
	private float shownProgress;

	public void SetProgress(float value)
	{
		progress = value;
	}

	void Update()
	{
		shownProgress = Math.Min(progress, shownProgress + Time.deltaTime);
	}

	/// <summary>True once the bar is full.</summary>
	public bool GetLoadingOver()
	{
		return shownProgress >= 1;
	}

	/// <summary>Hides the screen, then calls afterHide when one is given.</summary>
	public void Hide(Action afterHide)
	{
		gameObject.SetActiveRecursively(false);
		if (afterHide != null)
		{
			afterHide();
		}
	}
}
