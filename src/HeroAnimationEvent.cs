/*
 * Runs from hero animation events: Attack spawns a left- or right-facing slash effect at the
 * player's hit point, chosen by which way the hero faces, and AttackEnd sends the hero back to
 * walking.
 */
using UnityEngine;

public class HeroAnimationEvent : MonoBehaviour {

	Transform trans;
	GameObject effect_hero_attackLeft;
	GameObject effect_hero_attackRight;

	// Use this for initialization
	void Start () {
		trans = transform;
		effect_hero_attackLeft = Resources.Load("effect/hero/effect_hero_attackLeft",typeof(GameObject)) as GameObject;
		effect_hero_attackRight = Resources.Load("effect/hero/effect_hero_attackRight",typeof(GameObject)) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Attack(){
		// Only exact Y rotations of 0 and 180 degrees spawn an effect; any other rotation spawns
		// nothing.
		if(trans.rotation == Quaternion.Euler(0,0,0)){
			Instantiate(effect_hero_attackRight,
			            MonoSingleton<LevelManager>.Instance.thePlayerController.hero_v_hit.position,
			            Quaternion.identity);
		}
		else if(trans.rotation == Quaternion.Euler(0,180,0)){
			Instantiate(effect_hero_attackLeft,
			            MonoSingleton<LevelManager>.Instance.thePlayerController.hero_v_hit.position,
			            Quaternion.identity);
		}
	}

	public void AttackEnd(){
		// The state goes back to Walk before TurnAroundQuickly runs, so that call sees a
		// non-Attack state.
		MonoSingleton<LevelManager>.Instance.thePlayerController.theHeroState = PlayerController.HeroState.Walk;
		MonoSingleton<LevelManager>.Instance.thePlayerController.TurnAroundQuickly();
	}
}
