// Replacement for the iTween animation library: a small working tween, written from the game's
// calls, of position, scale, rotation and GUITexture alpha with the keys the game passes (x, y, z,
// alpha, rotation, time, delay, onComplete, onCompleteTarget); other keys, such as easetype, are
// ignored and every move is linear. It runs as a behaviour on its target, driven by the player loop.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float elapsed;
	bool moving;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

	/// <summary>A new tween of the same kind on the same object replaces the one still running.</summary>
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = Array.Find(target.GetComponents<iTween>(), running => running.kind == kind) ?? target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.elapsed = 0;
		tween.moving = false;
		tween.enabled = true;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay"), time = Number("time");
		if (elapsed < delay)
			return;
		if (!moving)
		{
			moving = true;
			from = Read();
			to = args["rotation"] is Vector3 rotation ? rotation : from;
			if (args.ContainsKey("x")) to.x = Number("x");
			if (args.ContainsKey("y")) to.y = Number("y");
			if (args.ContainsKey("z")) to.z = Number("z");
			if (args.ContainsKey("alpha")) to.x = Number("alpha");
		}
		float done = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		Write(done < 1 ? from + (to - from) * done : to);
		if (done < 1)
			return;
		enabled = false;
		if (args["oncomplete"] is string message)
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
	}

	float Number(string key)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key], CultureInfo.InvariantCulture) : 0;
	}

	Vector3 Read()
	{
		switch (kind)
		{
			case "move": return transform.position;
			case "scale": return transform.localScale;
			case "rotate": return transform.eulerAngles;
			default: return new Vector3(guiTexture.color.a, 0, 0);
		}
	}

	void Write(Vector3 value)
	{
		switch (kind)
		{
			case "move": transform.position = value; break;
			case "scale": transform.localScale = value; break;
			case "rotate": transform.eulerAngles = value; break;
			default:
				Color color = guiTexture.color;
				color.a = value.x;
				guiTexture.color = color;
				break;
		}
	}
}
