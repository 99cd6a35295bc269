// Stand-in for iTween (an outside tweening library): Hash, MoveBy and MoveTo, moving the object
// evenly over the given time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from, to;
	float startTime, duration;

	public static Hashtable Hash (params object[] args) {
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	// x, y, z: how far to move along each axis.
	public static void MoveBy (GameObject target, Hashtable args) {
		Vector3 p = target.transform.position;
		Move(target, p + new Vector3(Amount(args, "x", 0), Amount(args, "y", 0), Amount(args, "z", 0)), args);
	}

	// x, y, z: where to end; an axis not given stays.
	public static void MoveTo (GameObject target, Hashtable args) {
		Vector3 p = target.transform.position;
		Move(target, new Vector3(Amount(args, "x", p.x), Amount(args, "y", p.y), Amount(args, "z", p.z)), args);
	}

	static float Amount (Hashtable args, string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static void Move (GameObject target, Vector3 to, Hashtable args) {
		var tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = to;
		tween.startTime = Time.time;
		tween.duration = Amount(args, "time", 1);
	}

	void Update () {
		float t = duration > 0 ? (Time.time - startTime) / duration : 1;
		transform.position = Vector3.Lerp(from, to, t);
		if (t >= 1) Destroy(this);
	}
}
