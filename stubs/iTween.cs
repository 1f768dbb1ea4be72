// Stand-in of iTween (outside code): a small working replacement of MoveTo, which moves one axis of an object's
// position to a value over "time" seconds after "delay", frame by frame, easing in for "easeInStrong".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string axis;
	float to, time, delay, elapsed;
	float? from;
	bool easeIn;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		foreach (string a in new[] { "x", "y", "z" })
			if (args.ContainsKey(a))
			{
				tween.axis = a;
				tween.to = Convert.ToSingle(args[a]);
			}
		tween.time = Convert.ToSingle(args["time"]);
		tween.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0;
		tween.easeIn = (args["easetype"] as string) == "easeInStrong";
	}

	void Update()
	{
		if (axis == null || (elapsed += Time.deltaTime) < delay)
			return;
		Vector3 p = transform.position;
		from ??= axis == "x" ? p.x : axis == "y" ? p.y : p.z;
		float t = time > 0 ? Mathf.Clamp01((elapsed - delay) / time) : 1;
		float v = from.Value + (to - from.Value) * (easeIn ? t * t * t * t : t);
		if (axis == "x") p.x = v; else if (axis == "y") p.y = v; else p.z = v;
		transform.position = p;
		if (t >= 1)
			axis = null;
	}
}
