/*
 * Runs a trap that lights three child stages a second apart and then fires an effect out of the
 * v_attack child. The effect travels in the direction from the trap to v_attack. The trap then
 * waits DelayTime and repeats.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Fire02Trap : MonoBehaviour
{
	private Transform trans;

	[HideInInspector]
	public float DelayTime;
	[HideInInspector]
	public float Speed;

	private Transform v_attack;

	private GameObject effect_item_fire02;

	private Vector2 direction;
	
	void Start ()
	{
		trans = transform;
		// The direction is the offset from the trap to v_attack, taken once at Start, so later
		// movement or rotation of the trap doesn't change it.
		v_attack = trans.Find ("v_attack");
		//load resources
		effect_item_fire02 = Resources.Load("effect/other/effect_item_fire02",typeof(GameObject)) as GameObject;
		//计算向量
		direction = v_attack.position - trans.position;
		trans.FindChild ("1").gameObject.SetActive (false);
		trans.FindChild ("2").gameObject.SetActive (false);
		trans.FindChild ("3").gameObject.SetActive (false);
		
		// The first cycle starts one second after Start; DelayTime only sets the pause between
		// later cycles.
		Invoke ("Fire", 1);
	}
	
	void Fire ()
	{
		StartCoroutine (WaitFire ());
	}
	
	IEnumerator WaitFire ()
	{
		trans.FindChild ("1").gameObject.SetActive (false);
		trans.FindChild ("2").gameObject.SetActive (false);
		trans.FindChild ("3").gameObject.SetActive (false);
		yield return new WaitForSeconds (1f);
		
		trans.FindChild ("1").gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);
		
		trans.FindChild ("2").gameObject.SetActive (true);
		yield return new WaitForSeconds (1f);		
		trans.FindChild ("3").gameObject.SetActive (true);
		
		GameObject _effect = Instantiate (effect_item_fire02, v_attack.position, Quaternion.identity) as GameObject;
		// SetSpeedBased turns Speed into units per second. Moving by direction times 1000 makes
		// the path long enough that the effect keeps going in a straight line until it is
		// destroyed after 10 s.
		_effect.transform.DOBlendableMoveBy(direction*1000,Speed).SetEase(Ease.Linear).SetSpeedBased();
		Destroy (_effect,10f);
		AudioController.Play("fire01");
		
		// This pause follows the shot, so a full cycle lasts 3 s plus DelayTime.
		yield return new WaitForSeconds (DelayTime);
		StartCoroutine (WaitFire ());
	}
}
