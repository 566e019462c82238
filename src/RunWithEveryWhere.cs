/*
 * Makes sure a DateBase and an AudioController exist, creating each under this object only when
 * none is found in the scene.
 */
using UnityEngine;

public class RunWithEveryWhere : MonoBehaviour {
	public Transform theAudioController;
	
	void Awake(){
		DateBase theDataBaseExist = FindObjectOfType<DateBase>();
		if (theDataBaseExist == null) {
			GameObject obj = new GameObject("DateBase");
			obj.AddComponent<DateBase>();
			obj.transform.parent = this.transform;
		}

		AudioController theAudioControllerExist = FindObjectOfType<AudioController>();
		if (theAudioControllerExist == null) {
			// Clones the prefab assigned to theAudioController in the Inspector.
			Transform audioController = Instantiate(theAudioController);
			audioController.parent = transform;
		}
	}
}
