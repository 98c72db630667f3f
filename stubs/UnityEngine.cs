// Stand-in for the Unity engine (a host program, not rebuilt): the members that src/map.cs and the
// example call, and a clock that the host moves on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// The base of every engine object.
/// </summary>
public class Object
{
	/// <summary>
	/// The name.
	/// </summary>
	public string name;

	/// <summary>
	/// Calls the named method, private too.
	/// </summary>
	internal void Call (string methodName)
	{
		GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}
}

/// <summary>
/// A scene object that holds components.
/// </summary>
public class GameObject : Object
{
	/// <summary>
	/// The components.
	/// </summary>
	private readonly List<Component> components = new ();

	/// <summary>
	/// Whether the object is active.
	/// </summary>
	public bool activeSelf = true;

	/// <summary>
	/// The audio source on this object.
	/// </summary>
	public AudioSource audio => GetComponent<AudioSource> ();

	/// <summary>
	/// Adds a component of type T.
	/// </summary>
	public T AddComponent<T> () where T : Component, new ()
	{
		T component = new T ();
		component.gameObject = this;
		components.Add (component);
		return component;
	}

	/// <summary>
	/// Gets the first component of type T, or null.
	/// </summary>
	public T GetComponent<T> () where T : Component
	{
		return components.OfType<T> ().FirstOrDefault ();
	}

	/// <summary>
	/// Activates or deactivates the object.
	/// </summary>
	public void SetActive (bool value)
	{
		activeSelf = value;
	}

	/// <summary>
	/// Calls the named method on each component.
	/// </summary>
	public void SendMessage (string methodName)
	{
		foreach (Component component in components) {
			component.Call (methodName);
		}
	}
}

/// <summary>
/// A part of a game object.
/// </summary>
public class Component : Object
{
	/// <summary>
	/// The object this component is on.
	/// </summary>
	public GameObject gameObject;
}

/// <summary>
/// A script component, with timed calls by name.
/// </summary>
public class MonoBehaviour : Component
{
	/// <summary>
	/// Calls the named method when the given seconds have passed.
	/// </summary>
	public void Invoke (string methodName, float time)
	{
		Time.timers.Add ((Time.time + time, this, methodName));
	}

	/// <summary>
	/// Cancels the pending calls of the named method.
	/// </summary>
	public void CancelInvoke (string methodName)
	{
		Time.timers.RemoveAll (timer => timer.target == this && timer.method == methodName);
	}
}

/// <summary>
/// The game clock.
/// </summary>
public static class Time
{
	/// <summary>
	/// The seconds since the game started.
	/// </summary>
	public static float time;

	/// <summary>
	/// The pending Invoke calls.
	/// </summary>
	internal static readonly List<(float due, MonoBehaviour target, string method)> timers = new ();

	/// <summary>
	/// Host side: lets the seconds pass, making each pending call when due.
	/// </summary>
	public static void Pass (float seconds)
	{
		float end = time + seconds;
		var due = timers.Where (timer => timer.due <= end).OrderBy (timer => timer.due);
		while (due.Any ()) {
			var timer = due.First ();
			timers.Remove (timer);
			time = timer.due;
			timer.target.Call (timer.method);
		}
		time = end;
	}
}

/// <summary>
/// A sound.
/// </summary>
public class AudioClip : Object
{
}

/// <summary>
/// Plays sounds; here it prints them.
/// </summary>
public class AudioSource : Component
{
	/// <summary>
	/// Plays the clip once.
	/// </summary>
	public void PlayOneShot (AudioClip clip)
	{
		Console.WriteLine ("Sound: " + clip.name);
	}
}

/// <summary>
/// Saved values, kept in memory.
/// </summary>
public static class PlayerPrefs
{
	/// <summary>
	/// The values.
	/// </summary>
	private static readonly Dictionary<string, int> values = new ();

	/// <summary>
	/// Gets the saved int, or 0.
	/// </summary>
	public static int GetInt (string key)
	{
		return values.GetValueOrDefault (key);
	}

	/// <summary>
	/// Saves the int.
	/// </summary>
	public static void SetInt (string key, int value)
	{
		values [key] = value;
	}
}

/// <summary>
/// The device screen.
/// </summary>
public static class Screen
{
	/// <summary>
	/// Seconds before the screen dims; -1 never.
	/// </summary>
	public static int sleepTimeout;
}

/// <summary>
/// Screen sleep timeouts.
/// </summary>
public static class SleepTimeout
{
	/// <summary>
	/// The screen never dims.
	/// </summary>
	public const int NeverSleep = -1;
}

/// <summary>
/// The running game.
/// </summary>
public static class Application
{
	/// <summary>
	/// The name of the scene loaded last.
	/// </summary>
	public static string loadedLevelName;

	/// <summary>
	/// Loads the scene: records and prints its name.
	/// </summary>
	public static void LoadLevel (string name)
	{
		loadedLevelName = name;
		Console.WriteLine ("Scene: " + name);
	}
}
