// The example start plays the Unity editor's part and no more: it builds the scene that the scripts
// expect, with their inspector fields set, runs five seconds of frames on a 1920x1080 screen and prints
// what a player would see.
using System;
using System.Linq;
using UnityEngine;

public static class Example {
	public static PromiseLoading loading;
	public static SpriteRenderer background;
	public static UnityAdsExample ads;

	public static void BuildScene () {
		Engine.Reset ();
		Screen.width = 1920;
		Screen.height = 1080;
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
		background = new GameObject ("Background").AddComponent<SpriteRenderer> ();
		// Blank placeholder art: a 1024x768 sprite with no pixels.
		background.sprite = new Sprite { textureRect = new Rect (0, 0, 1024, 768) };
		background.gameObject.AddComponent<localscale> ().spriteRenderer = background;
		loading = new GameObject ("Loading").AddComponent<PromiseLoading> ();
		loading.thisCam = new GameObject ("Loading Camera").AddComponent<Camera> ();
		loading.loadingTxt = new GameObject ("Caption").AddComponent<TextMesh> ();
		loading.plystore = new GameObject ("Play Store logo").AddComponent<SpriteRenderer> ().gameObject;
		loading.timuzlogo = new GameObject ("Studio logo").AddComponent<SpriteRenderer> ().gameObject;
		ads = new GameObject ("Ads").AddComponent<UnityAdsExample> ();
		new GameObject ("In-app purchases").AddComponent<AndroidInApps> ();
	}

	public static float Alpha (GameObject logo) => logo.GetComponent<SpriteRenderer> ().color.a;

	static void Main () {
		BuildScene ();
		for (int frame = 0; frame <= 250; frame++) {
			Engine.Frame ();
			if (frame % 25 == 0)
				Console.WriteLine ($"{Time.time:F1} s {loading.loadingTxt.text,-10} camera {loading.thisCam.backgroundColor} logos {Alpha (loading.plystore):F2} {Alpha (loading.timuzlogo):F2} rotation {loading.transform.eulerAngles}");
		}
		Console.WriteLine ("background scale " + background.transform.localScale);
		foreach (var key in new[] { "UnityRotAd", "noadsBuy", "UnlockedLevels" }.Concat (SharkGameEnum._sharkBought))
			Console.WriteLine (key + " = " + PlayerPrefs.GetInt (key));
	}
}
