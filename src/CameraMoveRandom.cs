using UnityEngine;

/// <summary>Lets the camera drift to a new random point around its start every two seconds.</summary>
public class CameraMoveRandom : MonoBehaviour
{
	private Vector3 moveRange;
	private Vector3 startPosition;
	private Vector3 target;
	private float nextTime;

	/// <summary>Starts drifting within range of where the camera is now.</summary>
	public void SetCameraMoveRandom(Vector3 range)
	{
		moveRange = range;
		startPosition = transform.position;
		target = startPosition;
		nextTime = Time.time;
	}

	void Update()
	{
		if (Time.time >= nextTime)
		{
			nextTime = Time.time + 2;
			target = new Vector3(startPosition.x + Random() * moveRange.x, startPosition.y + Random() * moveRange.y, startPosition.z + Random() * moveRange.z);
		}
		transform.position = Vector3.Lerp(transform.position, target, Time.deltaTime);
	}

	static float Random()
	{
		return MyRange.GetRandomInt(-100, 100) / 100f;
	}
}
