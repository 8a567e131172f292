using System;
using System.IO;
using SA.Analytics.Google;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	public MenuTests () => Application.LoadLevel ("test");

	static string Printed (Action action)
	{
		TextWriter console = Console.Out;
		var printed = new StringWriter ();
		Console.SetOut (printed);
		action ();
		Console.SetOut (console);
		return printed.ToString ();
	}

	[Theory]
	[InlineData (4, 4)]
	[InlineData (0, 1)]// no saved progress: level 1 is saved and open
	public void MenuUnlocksLevelsUpToSavedProgress (int saved, int unlocked)
	{
		PlayerPrefs.SetInt ("level", saved);
		AdmobMIRETRA.bannerShown = Manager.tracking = false;
		anamenu menu = Program.NewMenu ();
		Engine.Run (1, 0.1f);
		// With a save of 0, the stored level reads 1 after the first frame; a save of 4 stays 4.
		Assert.Equal (unlocked, PlayerPrefs.GetInt ("level"));
		for (int i = 1; i <= 15; i++) {
			var button = (Button)typeof (anamenu).GetField ("p" + i).GetValue (menu);
			Assert.Same (i <= unlocked ? menu.unlockimage : menu.lockimage, button.GetComponent<Image> ().sprite);
			Assert.Equal (i <= unlocked, button.enabled);
			Assert.Equal (i <= unlocked, button.GetComponentInChildren<Text> ().enabled);
		}
		Assert.False (menu.levelselect.activeSelf || menu.loading.activeSelf);
		Assert.True (AdmobMIRETRA.bannerShown && Manager.tracking);
	}

	[Fact]
	public void MenuButtonsSendEventsOpenLinksAndLoadLevels ()
	{
		anamenu menu = Program.NewMenu ();
		Engine.Run (1, 0.1f);
		Manager.Client.hits.Clear ();
		string printed = Printed (() => {
			menu.playbutton ();
			Assert.False (AdmobMIRETRA.bannerShown);
			Assert.True (menu.levelselect.activeSelf);
			menu.morebutton ();
			menu.facebutton ();
			menu.oyunreklam ();
			menu.oyunreklam2 ();
			menu.shadowdarkness ();
			menu.Level ("level3");
		});
		Assert.True (menu.loading.activeSelf);
		// Level ends in LoadLevel, which destroys the menu within the call, so the menu's bool is
		// false at once. The loading object's active flag stays as the menu set it.
		Assert.False (menu);
		Assert.Equal (new [] { "play", "more", "facebook", "reklam", "reklam2", "level" }, Manager.Client.hits.ConvertAll (h => h.Split (' ') [1]));
		Assert.Equal (new [] {
			"OpenURL: market://details?id=com.example.gameone", "OpenURL: https://www.facebook.com/examplestudio",
			"OpenURL: market://details?id=com.example.gameone", "OpenURL: market://details?id=com.example.gametwo",
			"OpenURL: market://details?id=com.example.gamethree", "LoadLevel: level3" },
			Array.FindAll (printed.Split (Environment.NewLine), l => l.StartsWith ("OpenURL") || l.StartsWith ("LoadLevel")));
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]// none loaded: the tap is still sent, nothing is shown
	public void RewardedAdShowsOnlyALoadedAd (bool loaded)
	{
		anamenu menu = Program.NewMenu ();
		Advertisement.ready.Clear ();
		if (loaded)
			Advertisement.ready.Add ("rewardedVideo");
		Manager.Client.hits.Clear ();
		string printed = Printed (menu.ShowRewardedAd);
		Assert.Equal (new [] { "menu videoreklam buton 1" }, Manager.Client.hits);
		Assert.Equal (loaded, printed.Contains ("showing rewardedVideo"));
		Assert.Equal (loaded, printed.Contains ("The ad was successfully shown."));
		// Either way no rewardedVideo is left ready, because Show removes the one that was loaded.
		Assert.False (Advertisement.IsReady ("rewardedVideo"));
	}
}
