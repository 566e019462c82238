/*
 * Turns off the collider on the linked NextDoor for a given time, then turns it back on.
 */
using UnityEngine;
using System.Collections;

public class DoorTransfer : MonoBehaviour
{

	[HideInInspector]
	public Transform NextDoor;
	[HideInInspector]
	public Vector2 NextPos;

	void Start ()
	{

	}

	public void ReloadOpenDoor (float time)
	{
		// Stopping by name first restarts the timer, so the disabled period is measured from the
		// latest call.
		StopCoroutine ("WaitOpenDoor");
		StartCoroutine ("WaitOpenDoor", time);
	}

	IEnumerator WaitOpenDoor (float time)
	{
		NextDoor.GetComponent<BoxCollider2D> ().enabled = false;
		yield return new WaitForSeconds (time);
		NextDoor.GetComponent<BoxCollider2D> ().enabled = true;
	}
}
