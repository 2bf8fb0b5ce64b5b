// Replacement for iTween, the tween library, which no registry serves: own code written from this
// game's calls, not iTween's. Each tween is a component on the object that it moves, scales or
// rotates, run on the engine stand-in's frames. It changes only the axes it names, so tweens on
// one object run together; when one with no loop ends, its oncomplete goes to oncompletetarget.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		spring,
		easeInOutBounce
	}

	public enum LoopType
	{
		none,
		pingPong
	}

	// What a tween drives, and how its numbers give the end value: the value itself, an amount
	// added, or a factor.
	enum Property
	{
		position,
		scale,
		rotation
	}

	enum Mode
	{
		to,
		by,
		times
	}

	Property property;
	Mode mode;
	float?[] amount = new float?[3];
	Vector3 from, to;
	float time = 1, delay, elapsed;
	EaseType easetype = EaseType.linear;
	LoopType looptype = LoopType.none;
	string oncomplete;
	GameObject oncompletetarget;
	bool begun, stopped;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Property.position, Mode.to);
	}

	public static void MoveBy (GameObject target, Hashtable args)
	{
		Launch (target, args, Property.position, Mode.by);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Property.scale, Mode.to);
	}

	public static void ScaleBy (GameObject target, Hashtable args)
	{
		Launch (target, args, Property.scale, Mode.times);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, args, Property.rotation, Mode.to);
	}

	// In full turns, as iTween counts them: 1 is 360 degrees.
	public static void RotateBy (GameObject target, Hashtable args)
	{
		Launch (target, args, Property.rotation, Mode.by);
	}

	// Ends every tween on target where it stands, with no oncomplete.
	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ()) {
			tween.stopped = true;
			Destroy (tween);
		}
	}

	static void Launch (GameObject target, Hashtable args, Property property, Mode mode)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.property = property;
		tween.mode = mode;
		string[] axes = { "x", "y", "z" };
		// RotateBy's numbers are full turns.
		float unit = property == Property.rotation && mode == Mode.by ? 360 : 1;
		for (int i = 0; i < 3; i++) {
			if (args.ContainsKey ("rotation"))
				tween.amount [i] = ((Vector3)args ["rotation"]) [i];
			else if (args.ContainsKey (axes [i]))
				tween.amount [i] = Convert.ToSingle (args [axes [i]]) * unit;
		}
		if (args.ContainsKey ("time"))
			tween.time = Convert.ToSingle (args ["time"]);
		if (args.ContainsKey ("delay"))
			tween.delay = Convert.ToSingle (args ["delay"]);
		if (args.ContainsKey ("easetype"))
			tween.easetype = (EaseType)args ["easetype"];
		if (args.ContainsKey ("looptype"))
			tween.looptype = (LoopType)args ["looptype"];
		tween.oncomplete = args ["oncomplete"] as string;
		tween.oncompletetarget = args ["oncompletetarget"] as GameObject ?? target;
	}

	void Update ()
	{
		if (stopped)
			return;
		elapsed += Time.deltaTime;
		if (elapsed < delay - 0.0001f)
			return;
		if (!begun) {
			// The start values are taken when the delay is over.
			begun = true;
			from = to = Value;
			for (int i = 0; i < 3; i++)
				if (amount [i].HasValue)
					to [i] = mode == Mode.to ? amount [i].Value : mode == Mode.by ? from [i] + amount [i].Value : from [i] * amount [i].Value;
		}
		float t = (elapsed - delay) / time;
		bool done = looptype == LoopType.none && t >= 0.9999f;
		if (looptype == LoopType.pingPong) {
			t %= 2;
			if (t > 1)
				t = 2 - t;
		}
		float eased = done ? 1 : Ease (Math.Min (t, 1));
		Vector3 value = Value;
		for (int i = 0; i < 3; i++)
			if (amount [i].HasValue)
				value [i] = from [i] + (to [i] - from [i]) * eased;
		Value = value;
		if (done) {
			stopped = true;
			Destroy (this);
			if (!string.IsNullOrEmpty (oncomplete))
				oncompletetarget.SendMessage (oncomplete);
		}
	}

	Vector3 Value {
		get { return property == Property.position ? transform.position : property == Property.scale ? transform.localScale : transform.eulerAngles; }
		set {
			if (property == Property.position)
				transform.position = value;
			else if (property == Property.scale)
				transform.localScale = value;
			else
				transform.eulerAngles = value;
		}
	}

	// From 0 at the start to 1 at the end of the tween.
	float Ease (float t)
	{
		if (easetype == EaseType.spring)
			return 1 - (float)Math.Cos (t * Math.PI * 3.5) * (1 - t);
		if (easetype == EaseType.easeInOutBounce)
			return t < 0.5f ? (1 - Bounce (1 - 2 * t)) / 2 : (1 + Bounce (2 * t - 1)) / 2;
		return t;
	}

	// Falls to 1 and bounces up again, lower each time.
	static float Bounce (float t)
	{
		return 1 - Math.Abs ((float)Math.Cos (t * Math.PI * 2.5)) * (1 - t) * (1 - t);
	}
}
