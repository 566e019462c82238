/*
 * Implements a lever. Start shows the off state. On rotates the controller to 75 degrees, then
 * switches to the on visuals, plays a sound and moves Body to BodyEndPos.
 */
using UnityEngine;
using DG.Tweening;

public class Mechanism01 : MonoBehaviour
{

	private Transform trans;

	[HideInInspector]
	public Transform Body;
	[HideInInspector]
	public float Speed;
	[HideInInspector]
	public Vector2 BodyEndPos;
	
	void Start ()
	{
		trans = transform;
		Off ();
	}

	void Off ()
	{
		trans.Find ("controller").rotation = Quaternion.Euler (0, 0, 2);
		trans.Find ("off").gameObject.SetActive (true);
		trans.Find ("on").gameObject.SetActive (false);
	}

	public void On ()
	{
		// The tag is cleared before the tween starts, so anything checking this object's tag sees
		// "Untagged" from then on.
		trans.tag = "Untagged";
		trans.Find ("controller").DORotate (new Vector3 (0, 0, 75), 0.5f).SetEase (Ease.InBack).OnComplete (OnCompleteController);
	}

	void OnCompleteController ()
	{
		// Because of SetSpeedBased, Speed is a rate in units per second, so the travel time
		// depends on the distance to BodyEndPos.
		Body.DOMove (BodyEndPos, Speed).SetSpeedBased().SetEase (Ease.InOutCubic);
		trans.Find ("off").gameObject.SetActive (false);
		trans.Find ("on").gameObject.SetActive (true);
		AudioController.Play("mechanism01");
	}
}
