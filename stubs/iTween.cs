// Small working replacement for iTween (not iTween itself): each tween is a script added to its
// object that moves or scales the transform over game time, with linear easing. A new tween of
// the same kind replaces the one running on that object.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInBack, easeOutBounce, easeInOutCirc, easeInOutBack }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Vector3 from;
	Vector3 to;
	float duration;
	float elapsed;
	LoopType loop;

	/// <summary>
	/// Name and value pairs; names are read whatever their case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return hash;
	}

	/// <summary>
	/// To "position", or to "x" on the same line.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 position = target.transform.position;
		Vector3 end = args.Contains("position") ? (Vector3)args["position"] : new Vector3(Number(args, "x", position.x), position.y, position.z);
		Launch(target, "move", position, end, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Vector3 scale = target.transform.localScale;
		Launch(target, "scale", scale, new Vector3(Number(args, "x", scale.x), Number(args, "y", scale.y), scale.z), args);
	}

	/// <summary>
	/// The scale grows by the given size and settles back over the time.
	/// </summary>
	public static void PunchScale(GameObject target, Hashtable args)
	{
		Launch(target, "punch", target.transform.localScale, new Vector3(Number(args, "x", 0), Number(args, "y", 0), 0), args);
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween>().ToArray())
			Destroy(tween);
	}

	static float Number(Hashtable args, string name, float otherwise)
	{
		return args.Contains(name) ? Convert.ToSingle(args[name]) : otherwise;
	}

	static void Launch(GameObject target, string kind, Vector3 from, Vector3 to, Hashtable args)
	{
		foreach (iTween old in target.components.OfType<iTween>().Where(t => t.kind == kind).ToArray())
		{
			// A punch cut short leaves the scale where it started.
			if (kind == "punch")
				target.transform.localScale = from = old.from;
			Destroy(old);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = from;
		tween.to = to;
		Vector3 d = to - from;
		float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		tween.duration = args.Contains("speed") ? distance / Number(args, "speed", 1) : Number(args, "time", 1);
		tween.loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
	}

	static Vector3 Lerp(Vector3 a, Vector3 b, float t)
	{
		return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float p = duration > 0 ? Math.Min(elapsed / duration, 1) : 1;
		if (kind == "move")
			transform.position = Lerp(from, to, p);
		else if (kind == "scale")
			transform.localScale = Lerp(from, to, p);
		else
			transform.localScale = Lerp(from, from + to, (float)(Math.Sin(p * Math.PI * 2) * (1 - p)));
		if (p < 1)
			return;
		elapsed = 0;
		if (loop == LoopType.none)
		{
			Destroy(this);
		}
		else if (loop == LoopType.pingPong && kind != "punch")
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
	}
}
