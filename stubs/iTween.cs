// Stand-in for the iTween tween library and its iTweenPath part: a small working tweener.
// MoveTo (world position, or a path walked node by node), ScaleTo (local scale) and RotateTo
// (z angle, from the current angle, so 1080 is three turns); time or speed (speed wins), delay,
// ease and loop types; when a tween ends, its oncomplete goes to its oncompletetarget. A new tween
// replaces the running one of its kind on the object. The engine stand-in's player loop updates
// the tweens after the scripts' Update. Only what the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		linear,
		easeInBounce,
		easeOutBounce,
		easeInOutBounce,
		easeOutElastic
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	static readonly List<iTween> tweens = new List<iTween> ();

	readonly GameObject target;
	readonly string kind;
	readonly Hashtable args;
	float delay, elapsed, duration;
	bool paused, begun;
	Vector3 from, to;
	Vector3[] path;

	iTween (GameObject target, string kind, Hashtable args)
	{
		this.target = target;
		this.kind = kind;
		this.args = args;
		delay = Number ("delay", 0);
		tweens.RemoveAll (t => t.target == target && t.kind == kind);
		tweens.Add (this);
	}

	/// <summary>Keys are read without regard to case (easeType, easetype).</summary>
	public static Hashtable Hash (params object[] args)
	{
		var table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) => new iTween (target, "move", args);

	public static void ScaleTo (GameObject target, Hashtable args) => new iTween (target, "scale", args);

	public static void RotateTo (GameObject target, Hashtable args) => new iTween (target, "rotate", args);

	public static void Pause (GameObject target) => tweens.FindAll (t => t.target == target).ForEach (t => t.paused = true);

	public static void Resume (GameObject target) => tweens.FindAll (t => t.target == target).ForEach (t => t.paused = false);

	public static void Stop (GameObject target) => tweens.RemoveAll (t => t.target == target);

	/// <summary>Advances every running tween by one frame; tweens of objects that are gone are dropped.</summary>
	internal static void Tick (float deltaTime)
	{
		foreach (iTween tween in tweens.ToArray ())
			if (tween.target.destroyed)
				tweens.Remove (tween);
			else if (!tween.paused && tweens.Contains (tween))
				tween.Advance (deltaTime);
	}

	void Advance (float deltaTime)
	{
		if (delay > 0)
		{
			delay -= deltaTime;
			return;
		}
		if (!begun)
			Begin ();
		elapsed += deltaTime;
		float progress = duration > 0 ? elapsed / duration : 1;
		LoopType loop = args["looptype"] is LoopType given ? given : LoopType.none;
		if (loop == LoopType.none && progress >= 1)
		{
			Apply (1);
			tweens.Remove (this);
			if (args["oncomplete"] is string message && message != "")
				(args["oncompletetarget"] as GameObject ?? target).SendMessage (message);
			return;
		}
		if (loop == LoopType.loop)
			progress %= 1;
		else if (loop == LoopType.pingPong)
			progress = (int)progress % 2 == 0 ? progress % 1 : 1 - progress % 1;
		Apply (Ease (args["easetype"] is EaseType ease ? ease : EaseType.linear, progress));
	}

	/// <summary>Takes the start when the delay is over; an axis not given keeps its value.</summary>
	void Begin ()
	{
		begun = true;
		from = kind == "move" ? target.transform.position : kind == "scale" ? target.transform.localScale : target.transform.eulerAngles;
		to = new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
		path = args["path"] as Vector3[];
		float distance = path == null ? Vector3.Distance (from, to) : path.Zip (path.Skip (1), Vector3.Distance).Sum ();
		duration = args["speed"] != null ? distance / Number ("speed", 1) : Number ("time", 1);
	}

	void Apply (float eased)
	{
		Vector3 value = path == null ? Lerp (from, to, eased) : OnPath (eased);
		if (kind == "move")
			target.transform.position = value;
		else if (kind == "scale")
			target.transform.localScale = value;
		else
			target.transform.eulerAngles = value;
	}

	/// <summary>The point that far along the path, each leg from one node to the next taking an equal share.</summary>
	Vector3 OnPath (float progress)
	{
		float along = progress * (path.Length - 1);
		int node = Math.Min ((int)along, path.Length - 2);
		return Lerp (path[node], path[node + 1], along - node);
	}

	/// <summary>Gives exactly the end value at 1, and goes past it for the eases that overshoot.</summary>
	static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a * (1 - t) + b * t;

	/// <summary>Numbers may come as int, float or double.</summary>
	float Number (string key, float fallback) => args[key] == null ? fallback : Convert.ToSingle (args[key]);

	static float Ease (EaseType ease, float p)
	{
		switch (ease)
		{
		case EaseType.easeInBounce:
			return 1 - OutBounce (1 - p);
		case EaseType.easeOutBounce:
			return OutBounce (p);
		case EaseType.easeInOutBounce:
			return p < 0.5f ? (1 - OutBounce (1 - 2 * p)) / 2 : OutBounce (2 * p - 1) / 2 + 0.5f;
		case EaseType.easeOutElastic:
			return p <= 0 || p >= 1 ? p : (float)(Math.Pow (2, -10 * p) * Math.Sin ((p * 10 - 0.75) * 2 * Math.PI / 3) + 1);
		default:
			return p;
		}
	}

	static float OutBounce (float p)
	{
		if (p < 1 / 2.75f)
			return 7.5625f * p * p;
		if (p < 2 / 2.75f)
			return 7.5625f * (p -= 1.5f / 2.75f) * p + 0.75f;
		if (p < 2.5f / 2.75f)
			return 7.5625f * (p -= 2.25f / 2.75f) * p + 0.9375f;
		return 7.5625f * (p -= 2.625f / 2.75f) * p + 0.984375f;
	}
}

/// <summary>A path laid out in the scene: its name and its nodes.</summary>
public class iTweenPath : Component
{
	public string pathName;
	public Vector3[] nodes;

	/// <summary>The nodes of the scene's path of that name.</summary>
	public static Vector3[] GetPath (string requestedName)
	{
		return UnityEngine.Object.FindObjectsOfType<iTweenPath> ().First (p => p.pathName == requestedName).nodes;
	}
}
