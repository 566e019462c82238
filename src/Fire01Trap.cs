/*
 * Runs a fire trap in a loop after DelayTime. Each pass clears the flame, lights three child
 * stages one at a time, then turns on the fire effect and collider for two seconds before starting
 * over.
 */
using UnityEngine;
using System.Collections;

public class Fire01Trap : MonoBehaviour
{

	private Transform trans;

	[HideInInspector]
	public float FireTime;
	[HideInInspector]
	public float DelayTime;

	private float everyTime;
	
	void Start ()
	{
		trans = transform;
		// Each of the three warning stages takes a third of FireTime, so a FireTime of 1.5 gives
		// 0.5 s per stage.
		everyTime = FireTime / 3;
		Invoke ("Fire", DelayTime);
	}

	void Fire ()
	{
		StartCoroutine (WaitFire ());
	}

	IEnumerator WaitFire ()
	{
		trans.FindChild ("effect_fire").GetComponent<ParticleSystem> ().Stop ();
		trans.GetComponent<BoxCollider2D> ().enabled = false;
		trans.FindChild ("1").gameObject.SetActive (false);
		trans.FindChild ("2").gameObject.SetActive (false);
		trans.FindChild ("3").gameObject.SetActive (false);
		yield return new WaitForSeconds (everyTime);
		
		trans.FindChild ("1").gameObject.SetActive (true);
		yield return new WaitForSeconds (everyTime);
		
		trans.FindChild ("2").gameObject.SetActive (true);
		yield return new WaitForSeconds (everyTime);
		
		trans.FindChild ("3").gameObject.SetActive (true);
		trans.FindChild ("effect_fire").GetComponent<ParticleSystem> ().Play ();
		trans.GetComponent<BoxCollider2D> ().enabled = true;
		AudioController.Play("fire01");

		// After the two-second burn, a fresh coroutine starts the next cycle, so the loop runs
		// until the object is disabled or destroyed.
		yield return new WaitForSeconds (2f);
		StartCoroutine (WaitFire ());
	}
}
