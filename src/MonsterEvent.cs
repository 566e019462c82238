/*
 * Sits on the monster's animated child and spawns attack effects at the parent's v_hit point,
 * facing the current rotation. When the attack ends it returns the parent to Idle. Start copies
 * v_hit from the parent, so the parent's Start must have run first.
 */
using UnityEngine;

public class MonsterEvent : MonoBehaviour {
	
	private Transform trans;
	private Transform v_hit;
	
	private GameObject effect_monster_attackLeft;
	private GameObject effect_monster_attackRight;
	
	void Start(){
		trans = transform;
		v_hit = trans.GetComponentInParent<MonsterController>().v_hit;
		effect_monster_attackLeft = Resources.Load ("effect/other/effect_monster_attackLeft", typeof(GameObject)) as GameObject;
		effect_monster_attackRight = Resources.Load ("effect/other/effect_monster_attackRight", typeof(GameObject)) as GameObject;
	}
	
	public void Attack(){
		if( trans.rotation == Quaternion.Euler( 0, 0, 0 ) ){
			Instantiate (effect_monster_attackRight, v_hit.position, Quaternion.identity);
		}else if( trans.rotation == Quaternion.Euler( 0, 180, 0 ) ){
			Instantiate (effect_monster_attackLeft, v_hit.position, Quaternion.identity);
		}
	}
	
	public void AttackEnd(){
		// While the die animation plays, the state is left alone.
		if( trans.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).shortNameHash != Animator.StringToHash("die") ){
			trans.GetComponentInParent<MonsterController>().theState = MonsterController.State.Idle;
			Debug.Log("attackend");
		}
	}
	
}
