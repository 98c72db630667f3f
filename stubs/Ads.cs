// Stand-ins for the ad networks' scripts (ad services, not rebuilt): each show prints a line.
using System;
using UnityEngine;

/// <summary>
/// Chartboost ads.
/// </summary>
public class ChartBoostC : MonoBehaviour
{
	/// <summary>
	/// Shows a Chartboost ad.
	/// </summary>
	public void ShowCharboostAd ()
	{
		Console.WriteLine ("Ad: Chartboost");
	}
}

/// <summary>
/// Unity Ads.
/// </summary>
public class UnityAdsPlay : MonoBehaviour
{
	/// <summary>
	/// Shows a Unity Ads ad.
	/// </summary>
	public void ShowUnityAd ()
	{
		Console.WriteLine ("Ad: Unity Ads");
	}
}

/// <summary>
/// AppLovin ads.
/// </summary>
public class Applovin_example : MonoBehaviour
{
	/// <summary>
	/// Shows a full-screen AppLovin ad.
	/// </summary>
	public void showAddFullScreen ()
	{
		Console.WriteLine ("Ad: AppLovin");
	}
}
