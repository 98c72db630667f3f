using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for the map screen, from the command line.
/// </summary>
public static class Example
{
	/// <summary>
	/// Builds the screen's objects and fills its fields, as the editor would.
	/// </summary>
	public static map Build ()
	{
		map screen = new GameObject ().AddComponent<map> ();
		screen.labely = new GameObject[] { Holding<UILabel> (), Holding<UILabel> () };
		screen.backg = new UISprite[4];
		for (int i = 0; i < screen.backg.Length; i++) {
			screen.backg [i] = new GameObject ().AddComponent<UISprite> ();
			screen.backg [i].spriteName = "grey";
		}
		screen.klip = new AudioClip[] { new AudioClip { name = "click" }, new AudioClip { name = "unlock" }, new AudioClip { name = "locked" } };
		screen.kamera = Holding<AudioSource> ();
		screen.loading = new GameObject ();
		screen.loading.SetActive (false);
		screen.reklamy = new GameObject[] { Holding<ChartBoostC> (), Holding<UnityAdsPlay> (), Holding<Applovin_example> () };
		return screen;
	}

	/// <summary>
	/// Makes an object that holds a component of type T.
	/// </summary>
	private static GameObject Holding<T> () where T : Component, new ()
	{
		return new GameObject ().AddComponent<T> ().gameObject;
	}

	/// <summary>
	/// Saves each key=value, opens the screen, then lets each number of seconds pass and taps
	/// each other word's button, printing the screen after each step.
	/// </summary>
	public static void Main (string[] args)
	{
		foreach (string arg in args.Where (arg => arg.Contains ('='))) {
			string[] pair = arg.Split ('=');
			PlayerPrefs.SetInt (pair [0], int.Parse (pair [1]));
		}
		map screen = Build ();
		screen.gameObject.SendMessage ("Start");
		Show (screen);
		foreach (string arg in args.Where (arg => !arg.Contains ('='))) {
			if (float.TryParse (arg, CultureInfo.InvariantCulture, out float seconds)) {
				Time.Pass (seconds);
			} else {
				screen.gameObject.SendMessage (arg);
			}
			Show (screen);
		}
		// 3 s is the longest timer that map.cs sets.
		Time.Pass (3f);
		Show (screen);
		Console.WriteLine ("Saved: money=" + PlayerPrefs.GetInt ("money") + " map=" + PlayerPrefs.GetInt ("map") + " ad=" + PlayerPrefs.GetInt ("ad"));
	}

	/// <summary>
	/// Prints the time and what the screen shows.
	/// </summary>
	private static void Show (map screen)
	{
		Console.WriteLine ("[" + Time.time.ToString (CultureInfo.InvariantCulture) + " s] "
		+ screen.labely [0].GetComponent<UILabel> ().text
		+ " | hint: " + screen.labely [1].GetComponent<UILabel> ().text
		+ " | loading: " + (screen.loading.activeSelf ? "shown" : "hidden")
		+ " | backgrounds: " + string.Join (" ", screen.backg.Select (sprite => sprite.spriteName)));
	}
}
