using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Prime31;
using UnityEngine;
using Xunit;

// One class, so that xunit runs these one at a time on the engine stand-in's static state.
public class GameTests {
	/// <summary>
	/// Covers the private backing fields of the plugin's static events and the private
	/// androidGameId field.
	/// </summary>
	const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
	List<GoogleSkuInfo> skus;
	int queries;

	public GameTests () {
		PlayerPrefs.DeleteAll ();
		// Static events outlive each test instance, so handlers left by earlier tests, bound to
		// their own instance, are dropped here.
		foreach (var field in typeof (GoogleIABManager).GetFields (Hidden)) field.SetValue (null, null);
		GoogleIABManager.queryInventorySucceededEvent += (purchases, skus) => { this.skus = skus; queries++; };
		Launch ();
	}

	static void Launch () {
		Example.BuildScene ();
		Engine.Frame ();
	}

	// Plays the store's part, as the plugin's callbacks would.
	static void Raise (string storeEvent, params object[] args) => ((Delegate) typeof (GoogleIABManager).GetField (storeEvent, Hidden).GetValue (null)).DynamicInvoke (args);

	/// <summary>
	/// The index follows the order of the last SKU list answered, so Purchase (3) is the fourth
	/// SKU.
	/// </summary>
	GooglePurchase Purchase (int sku) => new GooglePurchase { productId = skus [sku].productId };

	[Fact]
	public void BackgroundFillsTheMainCameraView () {
		var scale = Example.background.transform.localScale;
		// 1.736 is the view width of 17.78 units (10 units of height at orthographic size 5, times
		// 1920/1080) over the sprite's 10.24 units (1024 pixels at 100 per unit); 1.302 is 10 over
		// 7.68.
		Assert.Equal (1.736, scale.x, 3);
		Assert.Equal (1.302, scale.y, 3);
	}

	[Fact]
	public void LoadingScreenCyclesItsCaptionFadesTheLogosAndTurnsTheCameraWhite () {
		var loading = Example.loading;
		Assert.Equal (new Vector3 (0, 0, 357), loading.transform.eulerAngles);
		var captions = new List<string> { loading.loadingTxt.text };
		// The camera may turn white only after 1.45 s, and the captions are sampled until 2.6 s.
		while (Time.time < 2.6f) {
			Assert.True (Time.time > 1.45f || loading.thisCam.backgroundColor != Color.white);
			Engine.Frame ();
			// A caption is added only when it changes, so the list holds the sequence of distinct
			// captions.
			if (captions [^1] != loading.loadingTxt.text) captions.Add (loading.loadingTxt.text);
		}
		Assert.Equal (new[] { "Loading.", "Loading..", "Loading...", "Loading.", "Loading.." }, captions);
		Assert.Equal (Color.white, loading.thisCam.backgroundColor);
		Assert.Equal (Color.black, loading.loadingTxt.color);
		while (Time.time < 4.1f) Engine.Frame ();
		Assert.Equal (0, Example.Alpha (loading.plystore));
		Assert.Equal (1, Example.Alpha (loading.timuzlogo));
	}

	[Fact]
	public void LaunchesAlternateBetweenTheTwoAdAccounts () {
		foreach (var account in new[] { 1, 2, 1 }) {
			Assert.Equal ("YOUR_ANDROID_GAME_ID_" + account, typeof (UnityAdsExample).GetField ("androidGameId", Hidden).GetValue (Example.ads));
			// UnityRotAd holds the other account (1 gives 2, 2 gives 1), and it survives Launch,
			// so the next launch uses it.
			Assert.Equal (3 - account, PlayerPrefs.GetInt ("UnityRotAd"));
			Launch ();
		}
	}

	[Fact]
	public void UnpaidStartUnlocksNothingAndAPurchaseUnlocksWhatItBought () {
		Assert.Equal (4, skus.Count);
		Assert.All (SharkGameEnum._sharkBought.Append ("noadsBuy").Append ("UnlockedLevels"), key => Assert.Equal (0, PlayerPrefs.GetInt (key)));
		// The fourth SKU unlocks 50 levels and every shark but not noadsBuy.
		Raise ("purchaseSucceededEvent", Purchase (3));
		Assert.Equal (50, PlayerPrefs.GetInt ("UnlockedLevels"));
		Assert.All (SharkGameEnum._sharkBought, key => Assert.Equal (1, PlayerPrefs.GetInt (key)));
		Assert.Equal (0, PlayerPrefs.GetInt ("noadsBuy"));
	}

	[Fact]
	public void RestoredPurchaseUnlocksAndFailedPurchaseQueriesAgain () {
		// A restored purchase arrives as an inventory answer that lists SKU 0.
		Raise ("queryInventorySucceededEvent", new List<GooglePurchase> { Purchase (0) }, skus);
		Assert.Equal (1, PlayerPrefs.GetInt ("noadsBuy"));
		int before = queries;
		// A failed purchase must trigger exactly one new inventory query.
		Raise ("purchaseFailedEvent", "declined", 1);
		Assert.Equal (before + 1, queries);
	}
}
