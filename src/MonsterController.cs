/*
 * Drives a patrolling monster: each frame it plays its state's animation and moves along its local
 * x, turning at ledges, walls, boxes and other monsters. Every 30 frames it runs when the hero is
 * at a similar height and walks otherwise. Hero attacks lower Life, stunning it for two seconds
 * or, at zero, fading and destroying it while counting a kill toward an achievement.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using iBoxDB.LocalServer;

public class MonsterController : MonoBehaviour {
	
	public enum State{
		Idle, Walk, Run, Stun, Attack,Die
	}
	
	private Transform trans;
	private Animator monsterAnimator;
	private Rigidbody2D monsterRigid;
	
	public float walkSpeed;
	public float runSpeed;
	
	/// <summary>
	/// Hits left; once this reaches zero, Update only plays the die animation.
	/// </summary>
	public int Life;
	
	private Transform v_ground;
	[HideInInspector]
	public Transform v_hit;
	[HideInInspector]
	public State theState;
	
	private int idleHash = Animator.StringToHash("idle");
	private int stunHash = Animator.StringToHash("stun");
	private int walkHash = Animator.StringToHash("walk");
	private int runHash = Animator.StringToHash("run");
	
	private int attackHash = Animator.StringToHash("attack");
	private int dieHash = Animator.StringToHash("die");
	
	DateBase.Date theCommon;
	
	void Start(){
		trans = transform;
		
		theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
		
		monsterAnimator = trans.GetComponentInChildren<Animator>();
		monsterRigid = trans.GetComponent<Rigidbody2D>();
		

		v_hit = Golbal.FindChildren(trans,"v_hit");
		
		v_ground = Golbal.FindChildren(trans,"v_ground");
	}
	
	void Update(){
		
		if (Life > 0) {
			if( IsGround() ){
				switch(theState){
				case State.Idle:
					monsterAnimator.Play(idleHash);
					break;
				case State.Walk:
					monsterAnimator.Play(walkHash);
					// Translate is in local space, so a 180 degree turn reverses the direction of
					// travel.
					trans.Translate( walkSpeed * Time.deltaTime , 0, 0 );
					break;		
				case State.Run:
					monsterAnimator.Play(runHash);
					trans.Translate( runSpeed * Time.deltaTime , 0, 0 );
					break;
				case State.Attack:
					monsterAnimator.Play(attackHash);
					break;
				case State.Stun:
					monsterAnimator.Play(stunHash);
					break;
				}
			}else{
				// With no floor under the probe point the monster flips, so it turns back at
				// ledges instead of walking off.
				TurnAround();
			}
			
			// Within 2.5 units of the hero's height it switches to Run unless attacking or
			// stunned. Farther away it drops back to Walk whatever animation is playing.
			if (Time.frameCount % 30 == 0) {
				if( Mathf.Abs(trans.position.y - MonoSingleton<LevelManager>.Instance.theHero.position.y) < 2.5f ){
					if( monsterAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash != attackHash ){
						if( monsterAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash != stunHash ){
							theState = State.Run;
						}
					}
				}else{
					theState = State.Walk;
				}
			}
		}else {
			monsterAnimator.Play(dieHash);
		}

	}
	
	public bool IsGround(){
		// Casts from the body to the v_ground child against the Floor layer only.
		return Physics2D.Linecast(trans.position,v_ground.position,1 << LayerMask.NameToLayer("Floor"));
	}
	
	void OnCollisionEnter2D(Collision2D col){
		switch (col.gameObject.tag) {
		case "wallSide" :
			TurnAround();
			break;
		case "box" :
			TurnAround();
			break;
		case "monster" :
			TurnAround();
			break;
		case "Player" :
			// Only first contact starts an attack; the stay handler below ignores the player.
			theState = State.Attack;
			break;
		}
	}
	
	void OnCollisionStay2D(Collision2D col){
		switch (col.gameObject.tag) {
		case "wallSide" :
			TurnAround();
			break;
		case "box" :
			TurnAround();
			break;
		case "monster" :
			TurnAround();
			break;
		}
	}
	
	void OnTriggerEnter2D(Collider2D col){
		switch (col.tag) {
		case "heroAttack" :
			// A dead monster stays until it is destroyed; its kill is counted once.
			if( Life <= 0 ){
				break;
			}
			Life--;
			if( Life <= 0 ){
				Dead();
			}else{
				StartCoroutine(WaitStun());
			}
			break;
		}
	}
	
	void TurnAround(){
		// Only an exact 0 or 180 yaw flips; any other rotation is left as it is.
		if( trans.rotation == Quaternion.Euler( 0, 0, 0 ) ){
			trans.rotation = Quaternion.Euler( 0, 180, 0 );
		}else if( trans.rotation == Quaternion.Euler( 0, 180, 0 ) ){
			trans.rotation = Quaternion.Euler( 0, 0, 0 );
		}
	}
	
	IEnumerator WaitStun(){
		theState = State.Stun;
		// For two seconds, kinematic and trigger let the hero pass through. Each hit starts its
		// own coroutine, and the first one to finish restores walking and physics.
		monsterRigid.isKinematic = true;
		trans.GetComponent<Collider2D>().isTrigger = true;
		yield return new WaitForSeconds(2);
		theState = State.Walk;
		monsterRigid.isKinematic = false;
		trans.GetComponent<Collider2D>().isTrigger = false;
	}
	
	public void Dead(){
		monsterRigid.isKinematic = true;
		trans.GetComponent<Collider2D>().isTrigger = true;
		// The fade starts after 1 s and lasts 3 s, ending as the object is destroyed at 4 s.
		trans.GetComponentInChildren<SkinnedMeshRenderer>().material.DOFade(0,3f).SetDelay(1f);
		Destroy(trans.gameObject,4f);
		
		DateBase.Date theDate = DateBase.db.SelectKey<DateBase.Date>("dates","achievement_killMonster01");
		theDate["value"] = (int)theDate["value"] + 1;
		// The counter grows on every kill, but the score gets 100 only once: when the count first
		// reaches maxValue while the state is still start.
		if( (int)theDate["value"] >= (int)theDate["maxValue"] && theDate["state"].ToString() == "start" ){
			theDate["state"] = "complete";
			// Read afresh: the record may have changed since Start.
			theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
			theCommon["score"] = (int)theCommon["score"] + 100;
			DateBase.db.Update<DateBase.Date>("dates",theCommon);
		}
		DateBase.db.Update<DateBase.Date>("dates",theDate);
	}
}
