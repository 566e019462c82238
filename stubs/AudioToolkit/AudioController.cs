// Stand-in for the Audio Toolkit (AudioController): plays nothing, prints what it would play; keeps each
// category's volume and pause state. Play uses category "SFX", PlayMusic category "Music".
using System;
using System.Collections.Generic;

public class AudioController : UnityEngine.MonoBehaviour
{
	static readonly Dictionary<string, float> volumes = new Dictionary<string, float>();
	static readonly HashSet<string> paused = new HashSet<string>();

	static bool Audible(string category) => !paused.Contains(category) && (!volumes.TryGetValue(category, out var v) || v > 0);

	public static void Play(string name)
	{
		if (Audible("SFX")) Console.WriteLine("Audio: play " + name);
	}

	public static void PlayMusic(string name)
	{
		if (Audible("Music")) Console.WriteLine("Audio: music " + name);
	}

	public static void SetCategoryVolume(string category, float volume) => volumes[category] = volume;

	public static void PauseCategory(string category, float fadeOut = 0)
	{
		if (paused.Add(category)) Console.WriteLine("Audio: pause " + category);
	}

	public static void UnpauseCategory(string category, float fadeIn = 0)
	{
		if (paused.Remove(category)) Console.WriteLine("Audio: unpause " + category);
	}
}
