/*
 * On each Escape press, acts by the current scene name. Main opens its quit panel and Level opens
 * its pause panel. LevelChoose goes back to Main, and the other listed scenes return to
 * LevelChoose, with Story also unpausing the Music category first. Scenes not listed ignore the
 * key.
 */
using UnityEngine;

public class InputEscape : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if( Input.GetKeyDown(KeyCode.Escape) ){
			switch (Application.loadedLevelName) {
			case "Main":
				MonoSingleton<MainManager>.Instance.theMainUI.OpenQuitGamePanel();
				break;
			case "Story" :
				AudioController.UnpauseCategory("Music", 0);
				Application.LoadLevel( "LevelChoose" );
				break;
			case "Shop":
				Application.LoadLevel( "LevelChoose" );
				break;
			case "LevelChoose" :
				Application.LoadLevel( "Main" );
				break;
			case "Leaderboard" :
				Application.LoadLevel( "LevelChoose" );
				break;
			case "Level" :
				MonoSingleton<LevelManager>.Instance.theLevelUI.OpenPausePanel();
				break;
			case "Achievement" :
				Application.LoadLevel( "LevelChoose" );
				break;
			}
		}
	}
}
