/*
 * Turns pointer presses on this UI element into hero commands: a tap of 0.3 s or less turns the
 * hero, holding longer sets Run while held, and the first release starts the game in Walk.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class InputController : MonoBehaviour , IPointerDownHandler,IPointerUpHandler {

	// Use this for initialization
	void Start () {
	
	}

	//判断按下
	public bool isDown;
	private float downTime;

	public void OnPointerDown (PointerEventData eventData) {
		isDown = true;
		downTime = 0;
		// Restarting the named coroutine keeps only one timer counting per press.
		StopCoroutine("WaitDown");
		StartCoroutine("WaitDown");
	}

	public void OnPointerUp (PointerEventData eventData) {
		if(isDown){
			isDown = false;
			if(Golbal.IsGameStart){
				// Example: a release after 0.2 s turns the hero around, while a release after 0.5
				// s falls back to Walk unless the hero is attacking.
				if(downTime <= timeToRun){
					MonoSingleton<LevelManager>.Instance.thePlayerController.TurnAround();
				}
				else if(MonoSingleton<LevelManager>.Instance.thePlayerController.theHeroState != PlayerController.HeroState.Attack){
					MonoSingleton<LevelManager>.Instance.thePlayerController.theHeroState = PlayerController.HeroState.Walk;
				}
			}
			else{
				Golbal.IsGameStart = true;
				MonoSingleton<LevelManager>.Instance.thePlayerController.theHeroState = PlayerController.HeroState.Walk;
			}
		}

	}

	float timeToRun = 0.3f;
	IEnumerator WaitDown () {
		// Counts once per frame while held, and exits when the release clears isDown.
		while (true) {
			if (isDown) {
				downTime += Time.deltaTime;
				if (downTime > timeToRun && Golbal.IsGameStart && MonoSingleton<LevelManager>.Instance.thePlayerController.theHeroState != PlayerController.HeroState.Attack) {
					MonoSingleton<LevelManager>.Instance.thePlayerController.theHeroState = PlayerController.HeroState.Run;
				}
			}
			else{
				break;
			}
			yield return null;
		}
	}
}
