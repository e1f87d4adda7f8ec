// Stand-in for iTween, outside code that no registry serves: only Hash, FadeTo and FadeFrom, written
// from PromiseLoading's calls. A fade is a component on its target that moves the alpha of the target's
// SpriteRenderer colour across the engine stand-in's frames, then sends "oncomplete" by name.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	float from, to, start;

	public static Hashtable Hash (params object[] args) {
		var hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2) hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void FadeTo (GameObject target, Hashtable args) => Fade (target, args, false);

	public static void FadeFrom (GameObject target, Hashtable args) => Fade (target, args, true);

	static void Fade (GameObject target, Hashtable args, bool fromAlpha) {
		var tween = target.AddComponent<iTween> ();
		float alpha = target.GetComponent<SpriteRenderer> ().color.a, given = Number (args, "a");
		tween.from = fromAlpha ? given : alpha;
		tween.to = fromAlpha ? alpha : given;
		tween.start = Time.time + Number (args, "delay");
		tween.args = args;
		tween.Update ();
	}

	static float Number (Hashtable args, string key) => Convert.ToSingle (args [key]);

	void Update () {
		var renderer = gameObject.GetComponent<SpriteRenderer> ();
		float progress = Math.Clamp ((Time.time - start) / Number (args, "time"), 0, 1);
		renderer.color = renderer.color with { a = from + (to - from) * progress };
		if (progress < 1) return;
		gameObject.components.Remove (this);
		if (args ["oncomplete"] is string method) ((GameObject) args ["oncompletetarget"] ?? gameObject).SendMessage (method);
	}
}
