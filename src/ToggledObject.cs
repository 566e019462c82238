/*
 * Shows or hides this object to match a UI toggle's on state.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggledObject : MonoBehaviour {
	
	public void OnToggle(Toggle tg){
		gameObject.SetActive(tg.isOn);
	}
	
}
