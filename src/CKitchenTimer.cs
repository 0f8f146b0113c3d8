/*
 * Counts frame time toward a fixed duration, and isDone turns true once the time added by
 * UpdateDeltaTime reaches it.
 */
using UnityEngine;

public class CKitchenTimer
{
	float duration;
	float elapsed;

	public bool isDone
	{
		get { return elapsed >= duration; }
	}

	public CKitchenTimer(float seconds)
	{
		duration = seconds;
	}

	public void UpdateDeltaTime()
	{
		elapsed += Time.deltaTime;
	}
}
