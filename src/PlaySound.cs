/*
 * Plays the named sound once, at Start for the start type or on each pointer click for the click
 * type.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PlaySound : MonoBehaviour ,IPointerClickHandler  {
	
	public enum Type{
		start, click
	}
	public string audioName;
	
	public Type type = Type.click;
	
	void Start () {
		if( type == Type.start ){
			AudioController.Play(audioName);
		}
	}
	
	public void OnPointerClick(PointerEventData eventData){
		if( type == Type.click ){
			AudioController.Play(audioName);
		}
	}
}
