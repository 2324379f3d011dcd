// Small working replacement for the iTween tween library (not iTween): linear move, rotate and scale over time.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	string kind, oncomplete;
	GameObject oncompletetarget;
	Vector3 from, to;
	float time, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time) => MoveTo(target, Hash("x", position.x, "y", position.y, "z", position.z, "time", time));
	public static void RotateTo(GameObject target, Vector3 rotation, float time) => Launch(target, "rotate", Hash("x", rotation.x, "y", rotation.y, "z", rotation.z, "time", time));
	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		var tween = target.components.OfType<iTween>().FirstOrDefault(t => t.kind == kind) ?? target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = tween.Value;
		tween.to = new Vector3(Axis(args, "x", tween.from.x), Axis(args, "y", tween.from.y), Axis(args, "z", tween.from.z));
		// A missing time gives 0 here, so the tween ends on its first frame, whereas iTween
		// defaults to one second.
		tween.time = Convert.ToSingle(args["time"]);
		tween.elapsed = 0;
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
	}

	static float Axis(Hashtable args, string axis, float current) => args.ContainsKey(axis) ? Convert.ToSingle(args[axis]) : current;

	Vector3 Value
	{
		get => kind == "move" ? transform.position : kind == "rotate" ? transform.eulerAngles : transform.localScale;
		set
		{
			if (kind == "move")
				transform.position = value;
			else if (kind == "rotate")
				transform.eulerAngles = value;
			else
				transform.localScale = value;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		// The tween is always linear and ignores any easetype argument, whereas iTween's default
		// ease is not linear.
		Value = from + (to - from) * Math.Min(1, elapsed / time);
		if (elapsed < time)
			return;
		Destroy(this);
		if (oncomplete != null)
			oncompletetarget.SendMessage(oncomplete);
	}
}
