/*
 * Finds the scene's LevelChooseUI in Awake and keeps it for other scripts.
 */
using UnityEngine;

public class LevelChooseManager : MonoSingleton<LevelChooseManager>
{
	[HideInInspector]
	public LevelChooseUI theLevelChooseUI;

	void Awake ()
	{
		theLevelChooseUI = FindObjectOfType<LevelChooseUI> ();
	}
}
