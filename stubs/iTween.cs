// Stand-in for iTween, an outside Unity tweening script that is not on these machines: Hash,
// MoveTo and ScaleTo. The object reaches the "x" and "y" given (an axis not given keeps its
// value) after "delay", over "time", in game time; the easing is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	static readonly System.Collections.Generic.List<iTween> active = new System.Collections.Generic.List<iTween>();
	readonly GameObject target;
	readonly bool move;
	readonly Hashtable args;
	readonly float startAt, duration;
	Vector3 from, to;
	bool running;

	iTween(GameObject target, bool move, Hashtable args)
	{
		this.target = target;
		this.move = move;
		this.args = args;
		startAt = Time.time + Get("delay", 0);
		duration = Get("time", 1);
		Engine.timed.Add(Step);
		active.Add(this);
	}

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (var i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { new iTween(target, true, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { new iTween(target, false, args); }

	float Get(string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	Vector3 Value { get => move ? target.transform.position : target.transform.localScale; set { if (move) target.transform.position = value; else target.transform.localScale = value; } }

	/// <summary>At its start a tween stops the earlier tweens of its kind on the same object.</summary>
	void Step()
	{
		if (!target || Time.time < startAt) return;
		if (!running)
		{
			running = true;
			foreach (var other in active.ToArray())
				if (other != this && other.target == target && other.move == move && other.running) other.Finish();
			from = Value;
			to = new Vector3(Get("x", from.x), Get("y", from.y), from.z);
		}
		var t = duration <= 0 ? 1 : Math.Min(1, (Time.time - startAt) / duration);
		Value = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z);
		if (t >= 1) Finish();
	}

	void Finish() { Engine.timed.Remove(Step); active.Remove(this); }
}
