// Stand-in for Fader, the screen-fade helper bedShowing calls: not served anywhere, so a small
// working replacement. Its steps queue up and run one after another on game time.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fader : MonoBehaviour
{
	private static Fader instance;
	readonly Queue<IEnumerator> steps = new Queue<IEnumerator> ();
	bool running;

	/// <summary>
	/// How dark the screen is: 0 clear, 1 black.
	/// </summary>
	public float darkness;

	/// <summary>
	/// Kept through level loads.
	/// </summary>
	public static Fader Instance {
		get {
			if (instance == null) {
				GameObject holder = new GameObject ("Fader");
				DontDestroyOnLoad (holder);
				instance = holder.AddComponent<Fader> ();
			}
			return instance;
		}
	}

	/// <summary>
	/// Fades to black.
	/// </summary>
	public Fader FadeIn (float seconds)
	{
		return Queue (Fade (1f, seconds));
	}

	public Fader Pause (float seconds)
	{
		return Queue (Wait (seconds));
	}

	public Fader LoadLevel (int level)
	{
		return Queue (Load (level));
	}

	/// <summary>
	/// Fades back from black.
	/// </summary>
	public Fader FadeOut (float seconds)
	{
		return Queue (Fade (0f, seconds));
	}

	Fader Queue (IEnumerator step)
	{
		steps.Enqueue (step);
		if (!running)
			StartCoroutine (RunSteps ());
		return this;
	}

	IEnumerator RunSteps ()
	{
		running = true;
		while (steps.Count > 0)
			for (IEnumerator step = steps.Dequeue (); step.MoveNext ();)
				yield return step.Current;
		running = false;
	}

	IEnumerator Fade (float target, float seconds)
	{
		float start = darkness;
		for (float t = 0f; t < seconds;) {
			yield return null;
			t += Time.deltaTime;
			darkness = start + (target - start) * System.Math.Min (1f, t / seconds);
		}
	}

	IEnumerator Wait (float seconds)
	{
		yield return new WaitForSeconds (seconds);
	}

	IEnumerator Load (int level)
	{
		Application.LoadLevel (level);
		yield return null;
	}
}
