// Stand-in for the iTween tween library: MoveTo, ScaleTo and RotateTo over a time or at a speed, with delay, easing, loops, oncomplete, Pause and Resume.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeInOutCubic, easeInOutBack, easeOutBounce, easeInOutBounce, easeOutElastic, easeInOutElastic }
	public enum LoopType { loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float delay, duration, elapsed;
	bool begun, backward;

	// Keys in any case; numbers as int, float or double.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i].ToString().ToLower()] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { launch(target, "rotate", args); }

	public static void Pause(GameObject target) { foreach (iTween tween in target.components.OfType<iTween>()) tween.enabled = false; }
	public static void Resume(GameObject target) { foreach (iTween tween in target.components.OfType<iTween>()) tween.enabled = true; }

	static void launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = number("delay", args, 0);
	}

	static float number(string key, Hashtable args, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

	bool local { get { return kind != "move" || (args.ContainsKey("islocal") && (bool)args["islocal"]); } }

	Vector3 value
	{
		get { return kind == "scale" ? transform.localScale : kind == "rotate" ? transform.localEulerAngles : local ? transform.localPosition : transform.position; }
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind == "rotate") transform.localEulerAngles = value;
			else if (local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void begin()
	{
		begun = true;
		from = value;
		to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
		to = new Vector3(number("x", args, to.x), number("y", args, to.y), number("z", args, to.z));
		duration = args.ContainsKey("speed") ? Vector3.Distance(from, to) / number("speed", args, 1) : number("time", args, 1);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) begin();
		float t = duration > 0 ? (elapsed - delay) / duration : 1;
		if (t < 1)
		{
			float eased = ease(backward ? 1 - t : t);
			value = from + (to - from) * eased;
			return;
		}
		if (args["looptype"] is LoopType loop)
		{
			elapsed -= duration;
			if (loop == LoopType.pingPong) backward = !backward;
			value = backward ? to : from;
			return;
		}
		value = to;
		Destroy(this);
		string message = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(message)) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
	}

	float ease(float t)
	{
		EaseType type = args["easetype"] is EaseType given ? given : EaseType.linear;
		switch (type)
		{
			case EaseType.linear: return t;
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeInOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - (float)Math.Pow(2 - 2 * t, 3) / 2;
			case EaseType.easeInOutBack:
				const float c = 1.70158f * 1.525f;
				return t < 0.5f ? (2 * t) * (2 * t) * ((c + 1) * 2 * t - c) / 2 : ((2 * t - 2) * (2 * t - 2) * ((c + 1) * (2 * t - 2) + c) + 2) / 2;
			case EaseType.easeOutBounce: return bounce(t);
			case EaseType.easeInOutBounce: return t < 0.5f ? (1 - bounce(1 - 2 * t)) / 2 : (1 + bounce(2 * t - 1)) / 2;
			case EaseType.easeOutElastic: return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
			default:
				double s = Math.Sin((20 * t - 11.125) * 2 * Math.PI / 4.5);
				return (float)(t < 0.5f ? -Math.Pow(2, 20 * t - 10) * s / 2 : Math.Pow(2, -20 * t + 10) * s / 2 + 1);
		}
	}

	static float bounce(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
