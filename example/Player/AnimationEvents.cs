using UnityEngine;

/// <summary>
/// The events of an object's animation clip, which the scenes held: each method is sent to the
/// object once its time has passed since the object started.
/// </summary>
public class AnimationEvents : MonoBehaviour
{
	public float[] times;
	public string[] methods;
	float start;
	int next;

	void Start()
	{
		start = Time.time;
	}

	void Update()
	{
		while (next < times.Length && Time.time - start >= times[next])
			gameObject.SendMessage(methods[next++]);
	}
}
