// Stand-in for iTween, the tweening library the scripts call. No registry serves it, so this is a
// small working replacement written from its callers: each call adds one tween to its object, and
// the tweens run side by side on game time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInBack,
		easeInOutBack,
		easeInOutBounce,
		easeInElastic,
		easeInBounce
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	enum Kind
	{
		Move,
		Scale,
		Rotate,
		RotateFrom,
		RotateBy,
		Punch,
		Shake
	}

	Kind kind;
	Hashtable args;
	Vector3 from, to;
	float duration, delay, elapsed;
	bool launched, paused, backward;

	/// <summary>
	/// Keys are matched without regard to case.
	/// </summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		// An odd trailing argument is dropped here. iTween itself logs an error and returns null
		// for an odd count.
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Add (target, Kind.Move, args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Add (target, Kind.Scale, args);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Add (target, Kind.Rotate, args);
	}

	/// <summary>
	/// Starts at the given angles and comes back to the present ones.
	/// </summary>
	public static void RotateFrom (GameObject target, Hashtable args)
	{
		iTween tween = Add (target, Kind.RotateFrom, args);
		tween.to = target.transform.rotation.eulerAngles;
		tween.from = tween.Given (tween.to);
		tween.Write (tween.from);
	}

	public static void RotateBy (GameObject target, Hashtable args)
	{
		Add (target, Kind.RotateBy, args);
	}

	public static void PunchScale (GameObject target, Hashtable args)
	{
		Add (target, Kind.Punch, args);
	}

	public static void ShakePosition (GameObject target, Hashtable args)
	{
		Add (target, Kind.Shake, args);
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			Destroy (tween);
	}

	public static void Pause (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			tween.paused = true;
	}

	public static void Resume (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			tween.paused = false;
	}

	static iTween Add (GameObject target, Kind kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number ("delay", 0f, args);
		return tween;
	}

	static float Number (string key, float otherwise, Hashtable args)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key], System.Globalization.CultureInfo.InvariantCulture) : otherwise;
	}

	/// <summary>
	/// The vector with each axis the call names set to its value.
	/// </summary>
	Vector3 Given (Vector3 otherwise)
	{
		return new Vector3 (Number ("x", otherwise.x, args), Number ("y", otherwise.y, args), Number ("z", otherwise.z, args));
	}

	Vector3 Read ()
	{
		if (kind == Kind.Move || kind == Kind.Shake)
			return transform.position;
		if (kind == Kind.Scale || kind == Kind.Punch)
			return transform.localScale;
		return transform.rotation.eulerAngles;
	}

	/// <summary>
	/// Writes only the axes the call names, so tweens of other axes run beside it.
	/// </summary>
	void Write (Vector3 value)
	{
		Vector3 v = Read ();
		if (args.ContainsKey ("x"))
			v.x = value.x;
		if (args.ContainsKey ("y"))
			v.y = value.y;
		if (args.ContainsKey ("z"))
			v.z = value.z;
		if (kind == Kind.Move || kind == Kind.Shake)
			transform.position = v;
		else if (kind == Kind.Scale || kind == Kind.Punch)
			transform.localScale = v;
		else
			transform.rotation = Quaternion.Euler (v);
	}

	void Launch ()
	{
		launched = true;
		if (kind != Kind.RotateFrom)
			from = Read ();
		if (kind == Kind.RotateBy)
			to = from + Given (new Vector3 ());
		else if (kind == Kind.Punch || kind == Kind.Shake)
			to = Given (new Vector3 ());
		else if (kind != Kind.RotateFrom)
			to = Given (from);
		float distance = kind == Kind.Punch || kind == Kind.Shake ? to.magnitude : (to - from).magnitude;
		duration = args.ContainsKey ("speed") ? distance / Number ("speed", 1f, args) : Number ("time", 1f, args);
	}

	void Update ()
	{
		if (paused)
			return;
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!launched)
			Launch ();
		float p = duration > 0f ? (elapsed - delay) / duration : 1f;
		LoopType loop = args ["looptype"] is LoopType l ? l : LoopType.none;
		if (p >= 1f && loop == LoopType.none) {
			Write (At (1f));
			Destroy (this);
			Complete ();
			return;
		}
		for (; p >= 1f && duration > 0f; p -= 1f) {
			elapsed -= duration;
			backward ^= loop == LoopType.pingPong;
		}
		Write (At (Math.Min (p, 1f)));
	}

	Vector3 At (float p)
	{
		if (kind == Kind.Punch)
			return from + to * ((float)Math.Sin (p * Math.PI * 4) * (1f - p));
		if (kind == Kind.Shake)
			return from + new Vector3 (to.x * UnityEngine.Random.Range (-1f, 1f), to.y * UnityEngine.Random.Range (-1f, 1f), to.z * UnityEngine.Random.Range (-1f, 1f)) * (1f - p);
		return from + (to - from) * Ease (backward ? 1f - p : p);
	}

	/// <summary>
	/// Sends oncomplete, with oncompleteparams where given, to oncompletetarget or the tweened
	/// object. An empty name sends nothing.
	/// </summary>
	void Complete ()
	{
		string message = args ["oncomplete"] as string;
		GameObject target = args ["oncompletetarget"] as GameObject ?? gameObject;
		if (string.IsNullOrEmpty (message) || target == null)
			return;
		if (args.ContainsKey ("oncompleteparams"))
			target.SendMessage (message, args ["oncompleteparams"]);
		else
			target.SendMessage (message);
	}

	float Ease (float t)
	{
		const float back = 1.70158f;
		switch (args ["easetype"] as EaseType?) {
		case EaseType.linear:
			return t;
		case EaseType.easeInBack:
			return t * t * ((back + 1f) * t - back);
		case EaseType.easeInOutBack:
			const float s = back * 1.525f;
			t *= 2f;
			if (t < 1f)
				return 0.5f * t * t * ((s + 1f) * t - s);
			t -= 2f;
			return 0.5f * (t * t * ((s + 1f) * t + s) + 2f);
		case EaseType.easeInBounce:
			return 1f - BounceOut (1f - t);
		case EaseType.easeInOutBounce:
			return t < 0.5f ? (1f - BounceOut (1f - 2f * t)) * 0.5f : BounceOut (2f * t - 1f) * 0.5f + 0.5f;
		case EaseType.easeInElastic:
			if (t <= 0f || t >= 1f)
				return t;
			return -(float)(Math.Pow (2, 10 * (t - 1)) * Math.Sin ((t - 1.075) * 2 * Math.PI / 0.3));
		// With no easetype, this stub eases in and out quadratically, whereas iTween's default
		// ease is easeOutExpo.
		default:
			return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
		}
	}

	static float BounceOut (float t)
	{
		if (t < 1f / 2.75f)
			return 7.5625f * t * t;
		if (t < 2f / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
