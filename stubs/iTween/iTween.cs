// Replaces iTween: a small working version with only the members the game's scripts call. Each call
// puts an iTween component on the tweened object, which steps it every frame and then removes itself.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// Steps one tween per iTween component from Update, easing between start and end values read in
/// Begin, and removes itself at the end unless ping-ponging.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutExpo, easeInOutBack, easeOutElastic, easeInBack, easeInCubic, easeInOutSine, easeOutExpo }
	enum Kind { Value, Move, MoveBy, Scale, ScaleFrom, Fade, FadeFrom, RotateBy }

	Kind kind;
	Hashtable args;
	EaseType ease;
	float delay, time, elapsed, fromValue, toValue;
	Vector3 from, to;
	Quaternion startRotation;
	bool began, pingPong, backwards, stopped;

	// Keys match in any case.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, Kind.Value, args); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, Kind.MoveBy, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, Kind.ScaleFrom, args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, Kind.Fade, args); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, Kind.FadeFrom, args); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, Kind.RotateBy, args); }

	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.components.OfType<iTween>().ToArray())
		{
			t.stopped = true;
			t.enabled = false;
			Destroy(t);
		}
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween t in target.components.OfType<iTween>())
			if (!t.stopped) t.enabled = true;
	}

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.delay = t.Number("delay", 0f);
		t.time = t.Number("time", 1f);
		object e = args["easetype"];
		if (e is EaseType) t.ease = (EaseType)e;
		else if (!(e is string) || !Enum.TryParse((string)e, true, out t.ease)) t.ease = EaseType.easeOutExpo;
		// A looptype of "loop" is not handled here and plays once, unlike iTween, which restarts
		// it.
		t.pingPong = "pingPong".Equals(args["looptype"] as string, StringComparison.OrdinalIgnoreCase);
		// The From tweens show their start values at once, before any delay.
		if (kind == Kind.ScaleFrom || kind == Kind.FadeFrom) t.Begin();
	}

	float Number(string key, float otherwise) { return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise; }

	Vector3 With(Vector3 v)
	{
		return new Vector3(Number("x", v.x), Number("y", v.y), Number("z", v.z));
	}

	void Begin()
	{
		began = true;
		Vector3 p = transform.position, s = transform.localScale;
		float alpha = renderer != null ? renderer.material.color.a : 1f;
		switch (kind)
		{
			case Kind.Value: fromValue = Number("from", 0f); toValue = Number("to", 0f); break;
			// Only the x, y and z keys are read; iTween's position, path and islocal keys are
			// ignored.
			case Kind.Move: from = p; to = With(p); break;
			case Kind.MoveBy: from = p; to = p + With(Vector3.zero); break;
			case Kind.Scale: from = s; to = args.Contains("scale") ? (Vector3)args["scale"] : With(s); break;
			case Kind.ScaleFrom: to = s; from = (Vector3)args["scale"]; break;
			case Kind.Fade: fromValue = alpha; toValue = Number("alpha", 0f); break;
			case Kind.FadeFrom: toValue = alpha; fromValue = Number("alpha", 0f); break;
			case Kind.RotateBy: startRotation = transform.localRotation; to = With(Vector3.zero) * 360f; break;
		}
		Apply(0f);
	}

	void Apply(float f)
	{
		float value = fromValue + (toValue - fromValue) * f;
		Vector3 v = from + (to - from) * f;
		switch (kind)
		{
			case Kind.Value:
				if (args["onupdate"] is string) gameObject.SendMessage((string)args["onupdate"], value);
				break;
			case Kind.Move:
			case Kind.MoveBy: transform.position = v; break;
			case Kind.Scale:
			case Kind.ScaleFrom: transform.localScale = v; break;
			case Kind.Fade:
			case Kind.FadeFrom:
				// Only this object's renderer fades; iTween fades the children too unless
				// includechildren is false.
				if (renderer == null) break;
				Color c = renderer.material.color;
				c.a = value;
				renderer.material.color = c;
				break;
			case Kind.RotateBy: transform.localRotation = startRotation * Quaternion.Euler(to * f); break;
		}
	}

	void Update()
	{
		if (delay > 0) { delay -= Time.deltaTime; return; }
		if (!began) Begin();
		elapsed += Time.deltaTime;
		float p = time <= 0 ? 1f : Math.Min(elapsed / time, 1f);
		Apply(Ease(ease, backwards ? 1 - p : p));
		if (p < 1) return;
		if (pingPong)
		{
			// There and back, forever.
			elapsed = 0;
			backwards = !backwards;
			return;
		}
		stopped = true;
		enabled = false;
		Destroy(this);
		if (args["oncomplete"] is string) gameObject.SendMessage((string)args["oncomplete"]);
	}

	static float Ease(EaseType ease, float t)
	{
		const float back = 1.70158f, backInOut = back * 1.525f;
		switch (ease)
		{
			case EaseType.linear: return t;
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeInOutSine: return (float)(1 - Math.Cos(Math.PI * t)) / 2;
			case EaseType.easeInBack: return (back + 1) * t * t * t - back * t * t;
			case EaseType.easeInOutBack:
				float u = 2 * t;
				return u < 1 ? u * u * ((backInOut + 1) * u - backInOut) / 2 : ((u - 2) * (u - 2) * ((backInOut + 1) * (u - 2) + backInOut) + 2) / 2;
			case EaseType.easeInOutExpo:
				if (t <= 0 || t >= 1) return t;
				return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, -20 * t + 10)) / 2;
			case EaseType.easeOutElastic:
				if (t <= 0 || t >= 1) return t;
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
			default: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
		}
	}
}
