using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs of the map screen, through the example's builder and SendMessage as the start joins
/// them. PlayerPrefs, the clock and the console are shared, so each test sets what it reads.
/// </summary>
public class MapTests
{
	/// <summary>
	/// What the screen printed.
	/// </summary>
	private readonly StringWriter printed = new StringWriter ();

	/// <summary>
	/// The screen.
	/// </summary>
	private map screen;

	/// <summary>
	/// Lets earlier timers run out, saves money, map and ad 0, and opens the screen.
	/// </summary>
	private void Open (int money, int mapa)
	{
		Time.Pass (3f);
		PlayerPrefs.SetInt ("money", money);
		PlayerPrefs.SetInt ("map", mapa);
		PlayerPrefs.SetInt ("ad", 0);
		Application.loadedLevelName = null;
		Console.SetOut (printed);
		screen = Example.Build ();
		hint = screen.labely [1].GetComponent<UILabel> ();
		Tap ("Start");
	}

	/// <summary>
	/// Taps the button.
	/// </summary>
	private void Tap (string button)
	{
		screen.gameObject.SendMessage (button);
	}

	/// <summary>
	/// The screen's hint label.
	/// </summary>
	private UILabel hint;

	/// <summary>
	/// Asserts a level load: loading and an ad at once, the scene after the delay.
	/// </summary>
	private void LoadsAfter (float delay, string scene)
	{
		Assert.True (screen.loading.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("ad"));
		Time.Pass (delay - 0.5f);
		Assert.Null (Application.loadedLevelName);
		Time.Pass (0.5f);
		Assert.Equal (scene, Application.loadedLevelName);
	}

	/// <summary>
	/// Opening the screen.
	/// </summary>
	[Fact]
	public void OpeningShowsMoneyAndUnlockedLevels ()
	{
		Screen.sleepTimeout = 0;
		Open (700, 2);
		Assert.Equal ("Money: 700$", screen.labely [0].GetComponent<UILabel> ().text);
		Assert.Equal (new[] { "orange", "orange", "grey", "grey" }, screen.backg.Select (sprite => sprite.spriteName));
		Assert.Equal (-1, Screen.sleepTimeout);
	}

	/// <summary>
	/// Playing level 1.
	/// </summary>
	[Fact]
	public void LevelOneLoadsASecondAfterAnAd ()
	{
		Open (0, 0);
		Tap ("mapa1");
		LoadsAfter (1f, "11");
	}

	/// <summary>
	/// An unlocked level, with just enough levels unlocked.
	/// </summary>
	[Theory]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	[InlineData (5)]
	public void UnlockedLevelClicksAndLoadsASecondAfterAnAd (int level)
	{
		Open (100, level - 1);
		Tap ("mapa" + level);
		Assert.Contains ("Sound: click", printed.ToString ());
		LoadsAfter (1f, level * 11 + "");
		Assert.Equal (100, PlayerPrefs.GetInt ("money"));
	}

	/// <summary>
	/// Buying the next level with just the price.
	/// </summary>
	[Theory]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	[InlineData (5)]
	public void BuyingTheNextLevelSavesAtOnceAndLoadsTwoSecondsLater (int level)
	{
		Open (5000 * (level - 1), level - 2);
		Tap ("mapa" + level);
		Assert.Equal (0, PlayerPrefs.GetInt ("money"));
		Assert.Equal (level - 1, PlayerPrefs.GetInt ("map"));
		Assert.Contains ("Sound: unlock", printed.ToString ());
		LoadsAfter (2f, level * 11 + "");
	}

	/// <summary>
	/// A locked level, without the money or out of order: the hint stays 3 s after the last tap.
	/// </summary>
	[Theory]
	[InlineData (9999, 1)]
	[InlineData (100000, 0)]
	public void LockedLevelShowsItsPriceUntil3SecondsAfterTheLastTap (int money, int mapa)
	{
		Open (money, mapa);
		Tap ("mapa3");
		Assert.Equal ("Sound: locked" + Environment.NewLine, printed.ToString ());
		Time.Pass (2f);
		Tap ("mapa3");
		Time.Pass (2f);
		Assert.Equal ("10 000 $ to unlock", hint.text);
		Time.Pass (1f);
		Assert.Equal (string.Empty, hint.text);
		Assert.Null (Application.loadedLevelName);
		Assert.Equal (money, PlayerPrefs.GetInt ("money"));
		Assert.Equal (mapa, PlayerPrefs.GetInt ("map"));
	}

	/// <summary>
	/// The ads, with "ad" wrapping from 2 to 0.
	/// </summary>
	[Fact]
	public void AdsRotateThroughTheThreeNetworks ()
	{
		Open (0, 0);
		for (int i = 0; i < 4; i++) {
			Tap ("mapa1");
		}
		Assert.Equal ("Ad: Chartboost,Ad: Unity Ads,Ad: AppLovin,Ad: Chartboost,", printed.ToString ().Replace (Environment.NewLine, ","));
		Assert.Equal (1, PlayerPrefs.GetInt ("ad"));
	}

	/// <summary>
	/// The leaderboards, shop and back buttons.
	/// </summary>
	[Theory]
	[InlineData ("leaderBoards", 0f, "CustomLeaderborUIExample")]
	[InlineData ("shop", 1f, "shop")]
	[InlineData ("back", 1f, "mainMenu")]
	public void MenuButtonLoadsItsScene (string button, float delay, string scene)
	{
		Open (0, 0);
		Tap (button);
		Assert.Equal (delay == 0f ? scene : null, Application.loadedLevelName);
		Time.Pass (delay);
		Assert.Equal (scene, Application.loadedLevelName);
	}

	/// <summary>
	/// While canClick is false the level buttons do nothing.
	/// </summary>
	[Fact]
	public void LevelButtonsWaitForCanClick ()
	{
		Open (100000, 3);
		screen.canClick = false;
		for (int level = 1; level <= 5; level++) {
			Tap ("mapa" + level);
		}
		Time.Pass (3f);
		Assert.Equal (string.Empty, printed.ToString ());
		Assert.False (screen.loading.activeSelf);
	}
}
